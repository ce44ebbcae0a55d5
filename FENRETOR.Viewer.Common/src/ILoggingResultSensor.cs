/*
 * Per-sensor logging results keyed by ID: highest and lowest values with their times, an average
 * and MKT, all nullable.
 */
using System;

namespace FENRETOR.Viewer.Common
{
    public interface ILoggingResultSensor
    {
        uint ID { get; }
        double? HighestValue { get; }
        DateTime? HighestValueTime { get; }
        double? LowestValue { get; }
        DateTime? LowestValueTime { get; }
        double? AverageValue { get; }
        double? MKT { get; }
    }
}
