/*
 * Computed statistics for one sensor of one PDF, keyed by DataPDFID and SensorID. They cover the
 * average, MKT values, variance and standard deviation, and the extremes with their times. For
 * each zone there is a threshold, a time, a violation count, a status and a longest excursion,
 * plus excursion times in the first and last segment. Zone 4 has only a time, with no threshold,
 * count, status or excursion members. Zones 0 to 7 otherwise share one naming pattern.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IDataReportStatisticSensor
    {
        int DataPDFID { get; }
        uint SensorID { get; }
        /// <summary>
        /// Keeps the sensor's alarm settings beside the derived figures.
        /// </summary>
        IAlarmHandlingSensor CurrentAlarmHandlingSensor { get; }
        bool HasStatisticValues { get; }
        bool HasThresholdValues { get; }
        PropertyEnum SensorType { get; }
        double AverageValue { get; }
        double Mkt { get; }
        double MktExact { get; }
        int CountValidPoints { get; }
        bool HasInvalidMeasurePoints { get; }
        int DeltaT { get; }
        uint ActivationEnergy { get; }
        bool AlarmOnMKT { get; }

        double MKTUpperThreshold { get; }
        double MKTLowerThreshold { get; }
        bool MKTMinStatus { get; }
        bool MKTMaxStatus { get; }
        double Variance { get; }
        double StandardDeviation { get; }
        double MinValue { get; }
        DateTime MinValueDateTime { get; }
        double MaxValue { get; }
        DateTime MaxValueDateTime { get; }

        /// <summary>
        /// Zone thresholds are nullable, while the time, count and status members of each zone are
        /// not.
        /// </summary>
        double? Z0Threshold { get; }
        TimeSpan Z0Time { get; }
        int Z0NoViolations { get; }
        bool Z0Status { get; }
        TimeSpan Z0TimeLongestExcursion { get; }
        double? Z1Threshold { get; }
        TimeSpan Z1Time { get; }
        int Z1NoViolations { get; }
        bool Z1Status { get; }
        TimeSpan Z1TimeLongestExcursion { get; }
        double? Z2Threshold { get; }
        TimeSpan Z2Time { get; }
        int Z2NoViolations { get; }
        bool Z2Status { get; }
        double? Z3Threshold { get; }
        TimeSpan Z2TimeLongestExcursion { get; }
        TimeSpan Z3Time { get; }
        int Z3NoViolations { get; }
        bool Z3Status { get; }
        TimeSpan Z3TimeLongestExcursion { get; }
        TimeSpan Z4Time { get; }
        double? Z5Threshold { get; }
        TimeSpan Z5Time { get; }
        int Z5NoViolations { get; }
        bool Z5Status { get; }
        TimeSpan Z5TimeLongestExcursion { get; }
        double? Z6Threshold { get; }
        TimeSpan Z6Time { get; }
        int Z6NoViolations { get; }
        bool Z6Status { get; }
        TimeSpan Z6TimeLongestExcursion { get; }
        double? Z7Threshold { get; }
        TimeSpan Z7Time { get; }
        int Z7NoViolations { get; }
        bool Z7Status { get; }
        TimeSpan Z7TimeLongestExcursion { get; }

        /// <summary>
        /// The FirstSegment and LastSegment groups cover zones 0 to 7 except 4, and each group ends
        /// with an IntervalZone value for its segment.
        /// </summary>
        TimeSpan FirstSegmentZ0TimeExcursion { get; }
        TimeSpan FirstSegmentZ1TimeExcursion { get; }
        TimeSpan FirstSegmentZ2TimeExcursion { get; }
        TimeSpan FirstSegmentZ3TimeExcursion { get; }
        TimeSpan FirstSegmentZ5TimeExcursion { get; }
        TimeSpan FirstSegmentZ6TimeExcursion { get; }
        TimeSpan FirstSegmentZ7TimeExcursion { get; }
        IntervalZone FirstSegmentIntervalZone { get; }

        TimeSpan LastSegmentZ0TimeExcursion { get; }
        TimeSpan LastSegmentZ1TimeExcursion { get; }
        TimeSpan LastSegmentZ2TimeExcursion { get; }
        TimeSpan LastSegmentZ3TimeExcursion { get; }
        TimeSpan LastSegmentZ5TimeExcursion { get; }
        TimeSpan LastSegmentZ6TimeExcursion { get; }
        TimeSpan LastSegmentZ7TimeExcursion { get; }
        IntervalZone LastSegmentIntervalZone { get; }
    }
}
