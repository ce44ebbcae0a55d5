/*
 * Statistics for a whole report range. Per-sensor entries can be read all at once or filtered by
 * PDF ID. Joined figures across sensors cover temperature and relative humidity, transit duration
 * against its maximum, zone times and statuses, violation strings, longest excursions, MKT
 * statuses and one overall status. Several results come as strings rather than numbers.
 */
using System;
using System.Collections.ObjectModel;

namespace FENRETOR.Viewer.Common
{
    public interface IDataReportStatistics
    {
        /// <summary>
        /// Both members return ReadOnlyCollection, so callers cannot add or remove entries through
        /// them.
        /// </summary>
        ReadOnlyCollection<IDataReportStatisticSensor> StatisticSensors { get; }
        ReadOnlyCollection<IDataReportStatisticSensor> GetStatisticSensors(int pdfID);

        DateTime ReportRangeBegin { get; }
        DateTime ReportRangeEnd { get; }


        /// <summary>
        /// The duration check consists of an active flag, the allowed maximum, the current duration
        /// and the resulting status.
        /// </summary>
        bool DurationThresholdActive { get; }
        TimeSpan MaximumAllowedDuration { get; }

        bool DurationStatus { get; }

        TimeSpan DurationCurrent { get; }

        /// <summary>
        /// Averages and extremes are nullable doubles, but their DateTime partners are not, so a
        /// time can be present while its value is null.
        /// </summary>
        double? OverallAverageTemperature { get; }
        double? MinTemperatureThreshold { get; }
        double? MaxTemperatureThreshold { get; }
        double? MinTemperatureValue { get; }
        DateTime JoinMinTempValueDateTime { get; }
        double? MaxTemperatureValue { get; }
        DateTime JoinMaxTempValueDateTime { get; }

        double? OverallAverageRelHumidity { get; }
        double? MinRelHumidityValue { get; }
        DateTime JoinMinRelHumidityValueDateTime { get; }
        double? MaxRelHumidityValue { get; }
        DateTime JoinMaxRelHumidityValueDateTime { get; }

        double? MinHumidityThreshold { get; }
        double? MaxHumidityThreshold { get; }
        /// <summary>
        /// The joined MKT has a nullable value, a separate NotAvailable flag and an activation
        /// energy.
        /// </summary>
        double? JoinOverallMKT { get; }
        bool JoinOverallMKTNotAvailable { get; }
        bool JoinExitReport { get; }
        uint JoinOverallMKTActivationEnergy { get; }

        double? JoinOverallAverageTemp { get; }
        double? JoinOverallVarianceTemp { get; }
        double? JoinOverallStdDeviationTemp { get;  }
        bool JoinInvalidPointsTemp { get; }
        double? JoinMinTemperatureValue { get; }
        double? JoinMaxTemperatureValue { get; }
        /// <summary>
        /// Time below, above, outside and inside the limits all come as strings, and only below and
        /// above have a bool status.
        /// </summary>
        string JoinTimeSmallerMinTemperatureValue { get; }
        bool JoinTimeSmallerMinTemperatureStatus { get; }
        string JoinTimeGreaterMaxTemperatureValue { get; }
        bool JoinTimeGreaterMaxTemperatureStatus { get; }
        string JoinTimeOutMinMaxTemperatureValue { get; }
        string JoinTimeInMinMaxTemperatureValue { get; }
        string JoinTempUnit { get; }

        /// <summary>
        /// The same block for relative humidity, headed by a flag for whether every joined sensor
        /// is a humidity sensor.
        /// </summary>
        bool JoinAllSensorsAreHumidity { get;  }
        double? JoinOverallAverageRelHumidity { get; }
        double? JoinOverallVarianceRelHumidity { get; }
        double? JoinOverallStdDeviationRelHumidity { get; }
        bool JoinInvalidPointsRelHumidity { get; }
        double? JoinMinRelHumidityValue { get; }
        double? JoinMaxRelHumidityValue { get; }
        string JoinTimeSmallerMinRelHumidityValue { get; }
        bool JoinTimeSmallerMinRelHumidityStatus { get; }
        string JoinTimeGreaterMaxRelHumidityValue { get; }
        bool JoinTimeGreaterMaxRelHumidityStatus { get; }
        string JoinTimeOutMinMaxRelHumidityValue { get;  }
        string JoinTimeInMinMaxRelHumidityValue { get; }
        string JoinRelHumidityUnit { get; }

        /// <summary>
        /// Zone 4 has a time but no status, violation string or longest excursion, as in the
        /// per-sensor interface.
        /// </summary>
        TimeSpan Z0Time { get; }
        TimeSpan Z1Time { get; }
        TimeSpan Z2Time { get; }
        TimeSpan Z3Time { get; }
        TimeSpan Z4Time { get; }
        TimeSpan Z5Time { get; }
        TimeSpan Z6Time { get; }
        TimeSpan Z7Time { get; }
        bool Z0Status { get; }
        bool Z1Status { get; }
        bool Z2Status { get; }
        bool Z3Status { get; }
        bool Z5Status { get; }
        bool Z6Status { get; }
        bool Z7Status { get; }

        /// <summary>
        /// Each zone's violation count comes as one string that holds both the number and the
        /// allowed count.
        /// </summary>
        string NumberAndAllowedViolations0 { get; }
        string NumberAndAllowedViolations1 { get; }
        string NumberAndAllowedViolations2 { get; }
        string NumberAndAllowedViolations3 { get; }
        string NumberAndAllowedViolations5 { get; }
        string NumberAndAllowedViolations6 { get; }
        string NumberAndAllowedViolations7 { get; }

        TimeSpan Z0TimeLongestExcursion { get; }
        TimeSpan Z1TimeLongestExcursion { get; }
        TimeSpan Z2TimeLongestExcursion { get; }
        TimeSpan Z3TimeLongestExcursion { get; }
        TimeSpan Z5TimeLongestExcursion { get; }
        TimeSpan Z6TimeLongestExcursion { get; }
        TimeSpan Z7TimeLongestExcursion { get; }

        bool MktMaxStatus { get; }
        bool MktMinStatus { get; }

        /// <summary>
        /// A single overall bool, kept beside the separate zone, duration and MKT statuses.
        /// </summary>
        bool OverallStatus { get; }

    }
}
