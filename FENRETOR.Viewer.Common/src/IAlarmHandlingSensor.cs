/*
 * Read-only alarm settings of one sensor, keyed by ID: alarm mode, zone coupling, MKT thresholds
 * with their flags, and zone settings fetched per ZoneNumber.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandlingSensor
    {
        uint ID { get; }
        bool? AlarmOnMKT { get; }
        AlarmModeEnum AlarmMode { get; }
        CoupledZone3And5Enum CoupledZone3And5 { get; }
        TimeSpan DurationWithoutAlarm { get; }

        bool? MKTUpperThresholdAlarmFlag { get; }
        bool? MKTLowerThresholdAlarmFlag { get; }

        double? MKTUpperThreshold { get; }
        double? MKTLowerThreshold { get; }


        IAlarmHandlingSensorZone GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber zoneNumber);

        /// <summary>
        /// Returns both bounds through out parameters, and either one may be null.
        /// </summary>
        void GetTopAndLowermostThresholds(out double? minThreshold, out double? maxThreshold);
    }
}
