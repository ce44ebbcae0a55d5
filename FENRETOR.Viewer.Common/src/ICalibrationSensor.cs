/*
 * Calibration data for one sensor ID: start delay, measuring time, a point count and the list of
 * calibration points.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface ICalibrationSensor
    {
        uint ID { get; }
        uint NumberOfCalibrationPoints { get; }
        TimeSpan StartDelay { get; }
        TimeSpan MeasuringTime { get; }
        List<ICalibrationPoint> CalibrationPointList { get; }
    }
}
