/*
 * Read-only settings of one alarm zone of a sensor, identified by ZoneNumber, plus results that
 * belong to the logger's stopped state.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandlingSensorZone
    {
        ZoneNumber ZoneNumber { get; }
        ZoneEnabledEnum ZoneEnabled { get; }
        double? Threshold { get; }
        TimeSpan? AllowedDuration { get; }
        bool? UnlimitedViolationsAllowed { get; }
        uint? AllowedViolations { get; }
        ZoneModeEnum? ZoneMode { get; }

        #region Data after logger is stopped
        /// <summary>
        /// Every member in this region is nullable, so callers must check HasValue before using it.
        /// </summary>
        TimeSpan? DurationLastEvent { get; }
        TimeSpan? DurationTotal { get; }
        uint? ViolationCounter { get; }
        AlarmFlagEnum? AlarmFlag { get; }
        DateTime? AlarmTime { get; }
        #endregion


    }
}
