using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using FENRETOR.Libero.DataConverter;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Read-only view of the open project: recordings keyed by integer ID, saved views, selection,
    /// cursors, thresholds, time zone and report settings.
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// Keyed by the unique PDF ID used by every pdfID parameter below; sorted so iteration
        /// follows ID order.
        /// </summary>
        SortedDictionary<int, IDataPDF> DataPDFDictionary { get; }

        ReportType CurrentReportType { get; }

        string CurrentReportTypeString { get; }

        ReportDataRangeType CurrentReportDataRangeType { get; }

        DateTime CurrentViewRangeStart { get; }

        DateTime CurrentViewRangeEnd { get; }

        DateTime CursorLeftPosition { get; }

        DateTime CursorRightPosition { get; }

        List<ReportDataRangeType> CurrentDataRangeTypeList { get; }

        bool IsAlarmZoneSettingsEnabled { get; }

        MultiGraphSettingEnum MultiGraphSetting { get; }

        ShowCursorSettingEnum ShowCursorSetting { get; }

        ThresholdModeEnum ThresholdMode { get; }

        /// <summary>
        /// ID of the master recording whose logger configuration supplies thresholds when
        /// ThresholdMode is Master.
        /// </summary>
        int MasterIndex { get; }

        List<IDataMarker> GetDataMarkerList();

        /// <summary>
        /// Try pattern: returns false when no raw value exists for that recording, sensor and time,
        /// and the out value must not be used.
        /// </summary>
        bool GetRawValuesPoint(int id, uint sensorId, DateTime dateTime, out MeasurementValue dataRawValuePoint);

        /// <summary>
        /// Saved views keyed by name, so view names are unique.
        /// </summary>
        Dictionary<string, IZoom> ZoomDictionary { get; }

        string CurrentZoomName { get; }

        ReadOnlyCollection<IMemoEntry> AllViewMemoEntries { get; }

        string ProjectName { get; }
        string ProjectDirectory { get; }

        /// <summary>
        /// The user-specified thresholds below apply when ThresholdMode is Manual.
        /// </summary>
        IAlarmHandling UserSpecifiedAlarmHandling { get; }
        IAlarmHandlingSensor UserSpecifiedTempThreshold { get; }
        IAlarmHandlingSensor UserSpecifiedHumidityThreshold { get; }

        /// <summary>
        /// When TimeZoneManual is set, TimeZone and daylight saving come from the user instead of
        /// the recordings.
        /// </summary>
        bool TimeZoneManual { get; }
        TimeZoneEnum TimeZone { get; }
        TimeSpan TimeZoneOffset { get; }
        bool TimeZoneDaylightSavingActive { get; }

        /// <summary>
        /// Builds a new statistics object for the given range, limited to the recordings and
        /// sensors in the dictionary (PDF ID to sensor IDs).
        /// </summary>
        IDataReportStatistics GetDataReportStatisticsNewInstance(DateTime reportRangeBegin, DateTime reportRangeEnd,
            Dictionary<int, List<uint>> pdfAndSensorIdsToAnalyse);

        /// <summary>
        /// Returns the thresholds in effect for the current ThresholdMode.
        /// </summary>
        IAlarmHandling GetCurrentAlarmHandling();

        IAlarmHandling GetCurrentMasterAlarmHandling();

        /// <summary>
        /// Returns the thresholds of one recording, addressed by its PDF ID.
        /// </summary>
        IAlarmHandling GetAlarmHandling(int pdfID);

        IAlarmHandlingSensor GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType);

        IAlarmHandlingSensor GetCurrentMasterAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType);

        IAlarmHandlingSensor GetSpecificAlarmHandlingSensor(AlarmHandlingSensorType alarmHandlingSensorType, int pdfID);

        bool IsOneSelectedChannelOnRightYAxis();

        bool IsOneSelectedChannelOnLeftYAxis();

        /// <summary>
        /// Report settings per report type; these are read-only copies and are changed through the
        /// IModelWritable setters.
        /// </summary>
        Dictionary<string, object> ReportSettingsStandardReadonly { get; }

        Dictionary<string, object> ReportSettingsMappingReadonly { get; }

        Dictionary<string, object> ReportSettingsAssessmentReadonly { get; }

        int GetNumberSelectedPDF();
        string GetFileNameOfPDF(int pdfIndex);
        int GetNumberSelectedSensors();

        /// <summary>
        /// One entry per loaded recording.
        /// </summary>
        int[] GetUniquePDFIDsOfFiles();
        /// <summary>
        /// Returns a dictionary, that maps Unique Pdf ID to a list off
        /// sensor ids of all sensors, that are selected for the current view range
        /// </summary>
        /// <returns>Dictionary Pdf ID -> list of Sensor IDs</returns>
        Dictionary<int, List<uint>> GetSelectedPdfAndSensorIds();

        bool IsProjectClosed { get; }

        /// <summary>
        /// Order in which recordings are joined in the JoinNow and JoinEdit multigraph settings.
        /// </summary>
        LinkedList<int> MultiGraphJoinOrderList { get; }
        LinkedList<int> MultiGraphManualEntryList { get; }
        Dictionary<int, IDataManualEntryJoin> DataManualEntryListJoin { get; }

        /// <summary>
        /// Reads per pdf if pdf is selected for current view from collections
        /// </summary>
        /// <param name="pdfID">PDF ID</param>
        /// <returns>true - selected, false - not selected</returns>
        bool GetIsSelectedForCurrentZoom(int pdfID);

        /// <summary>
        /// Reads per pdf/sensor if sensor is selected for current view from collections
        /// </summary>
        /// <param name="pdfID">PDF ID</param>
        /// <param name="sensorID">Sensor ID</param>
        /// <returns>true - selected, false - not selected</returns>
        bool GetIsSelectedSensorForCurrentZoom(int pdfID, uint sensorID);

        /// <summary>
        /// Which y axis is the selected for the given pdf and sensor
        /// </summary>
        /// <param name="pdfID">pdf id of sensor</param>
        /// <param name="sensorID">unique sensor id</param>
        /// <returns>left or right y axis</returns>
        YAxisSide GetYAxisSide(int pdfID, uint sensorID);

        /// <summary>
        /// Gets all selected sensors per pdf for current view
        /// </summary>
        Dictionary<int, Dictionary<uint, bool>> SelectedSensorsPerPDFForCurrentZoom { get; }

        string[] GetLInformation();

        List<ReportType> GetReportTypesShownForThisViewerEdition();

        string EncryptString(string str);

        string DecryptString(string str);

        void ResetProjectSettingsChanged();

        /// <summary>
        /// Encrypts / decrypts a text kept in the settings (saved PDF passwords), as EncryptString / DecryptString do.
        /// </summary>
        string SerializeString(string str);

        string DeserializeString(string str);
    }
}
