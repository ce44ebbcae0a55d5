/*
 * Adds setters for the two transit-duration settings of IAlarmHandling; all other members stay
 * get-only.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandlingUserSpecified : IAlarmHandling
    {
        new bool? AlarmOnTransitDuration { get; set; }

        new TimeSpan? MaximumTransitDuration { get; set; }
    }
}
