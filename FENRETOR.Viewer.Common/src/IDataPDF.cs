/*
 * Read-only view of one loaded PDF file: its name, unique ID, join window and overlay offset,
 * password and read-error flags, and the parsed sections from device through to Libero Manager
 * data.
 */
using System;
using System.Drawing;

namespace FENRETOR.Viewer.Common
{
    public interface IDataPDF
    {
        string FileName { get; }
        int UniqueID { get; }
        DateTime JoinStartTime { get; }
        DateTime JoinEndTime { get; }

        /// <summary>
        /// The offset timespan setted by the user. It is convenient to use OverlayOffsetTimeAdded.
        /// </summary>
        TimeSpan OverlayOffset { get; }
        bool RequirePassword { get; }
        bool ErrorWhileReadingPDFFile { get; }


        /// <summary>
        /// Each parsed section has its own interface, so a sensor's settings are found through a
        /// section, for example Configuration.GetSensorByID.
        /// </summary>
        IDevice Device { get; }
        IDescription Description { get; }
        IConfiguration Configuration { get; }
        ILoggingResults LoggingResults { get; }
        IAlarmHandling AlarmHandling { get; }
        IValues Values { get; }
        ICalibration Calibration { get; }
        ILiberoManagerData LiberoManagerData { get; }

        Color GetChartColor(uint sensorID);
        /// <summary>
        /// Unit text is looked up per configuration sensor, while chart color is looked up per
        /// sensor ID.
        /// </summary>
        string GetUnitString(IConfigurationSensor configurationSensor);
    }
}
