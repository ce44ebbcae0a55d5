/*
 * Writable mirror of IAlarmHandlingSensorZone: every property is re-declared with new and given a
 * setter. CreateNewAlarmHandlingSensorZoneUserSpecified takes the same seven settings as its
 * parameters.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandlingSensorZoneUserSpecified : IAlarmHandlingSensorZone
    {
        new ZoneNumber ZoneNumber { get; set; }
        new ZoneEnabledEnum ZoneEnabled { get; set; }
        new double? Threshold { get; set; }
        new TimeSpan? AllowedDuration { get; set; }
        new bool? UnlimitedViolationsAllowed { get; set; }
        new uint? AllowedViolations { get; set; }
        new ZoneModeEnum? ZoneMode { get; set; }

        #region Data after logger is stopped
        /// <summary>
        /// The stopped-logger results are settable here as well.
        /// </summary>
        new TimeSpan? DurationLastEvent { get; set; }
        new TimeSpan? DurationTotal { get; set; }
        new uint? ViolationCounter { get; set; }
        new AlarmFlagEnum? AlarmFlag { get; set; }
        new DateTime? AlarmTime { get; set; }
        #endregion


    }
}
