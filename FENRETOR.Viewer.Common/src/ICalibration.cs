/*
 * Read-only calibration record of a file: state, who calibrated it and when, a comment, and
 * per-sensor calibration data.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface ICalibration
    {
        CalibrationStateEnum CalibrationState { get; }
        string LastCalibrationBy { get; }
        DateTime? LastCalibrationTime { get; }
        string CalibrationComment { get; }
        List<ICalibrationSensor> CalibrationSensorList { get; }
    }
}
