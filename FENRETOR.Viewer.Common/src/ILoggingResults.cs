/*
 * Logging outcome: nullable start, transit, arrival and first-alarm times, the first three each
 * paired with a bool flag, a non-nullable PDF creation time, and per-sensor results that
 * GetSensorByID looks up by ID.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface ILoggingResults
    {
        bool IsLoggerStarted { get; }
        DateTime? StartTime { get; }
        bool IsTransitStarted { get; }
        DateTime? TransitStart { get; }
        bool IsArrived { get; }
        DateTime? ArrivedAt { get; }
        DateTime? TimeFirstAlarm { get; }
        DateTime TimeOfPdfCreation { get; }
        bool IsStatisticAvailable { get; }
        List<ILoggingResultSensor> LoggingResultSensorList { get; }
        ILoggingResultSensor GetSensorByID(uint sensorID);
    }
}
