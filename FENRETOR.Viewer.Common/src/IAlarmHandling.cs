/*
 * Read-only view of a file's alarm settings: an alarm state, the transit-duration limit with its
 * flag, and per-sensor settings reached through the list or by sensor ID.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandling
    {
        AlarmStateEnum AlarmState { get; }

        bool? AlarmOnTransitDuration { get; }

        TimeSpan? MaximumTransitDuration { get; }
        bool? MaximumTransitDurationAlarmFlag { get; }


        List<IAlarmHandlingSensor> AlarmHandlingSensorList { get; }

        IAlarmHandlingSensor GetSensorByID(uint sensorID);
    }
}
