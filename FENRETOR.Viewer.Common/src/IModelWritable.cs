/*
 * Extends the read-only IModel with everything that changes a project. Redeclared properties add
 * set accessors. The methods load and remove files, select PDFs and sensors, and manage markers,
 * saved views, memos and report settings. They also create and copy alarm-handling objects and
 * save or load projects, assessment packages and report templates. Loading files or projects takes
 * a BackgroundWorker and returns BackgroundWorkerCanceled. Rename, remove and the save operations
 * return the result enums from the common enumerations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using FENRETOR.Libero.DataConverter;

namespace FENRETOR.Viewer.Common
{
    public interface IModelWritable : IModel
    {
        #region Collections and Fields

        /// <summary>
        /// The event is declared here only, not on IModel, so code holding just an IModel reference
        /// cannot subscribe to it.
        /// </summary>
        event EventHandler<DataProjectEventArgs> DataProjectChanged;

        /// <summary>
        /// This is a separate member from IModel.DataPDFDictionary, typed to IDataPDFWritable; both
        /// are keyed by int and kept sorted by key.
        /// </summary>
        SortedDictionary<int, IDataPDFWritable> DataPDFWritableDictionary { get; }

        /// <summary>
        /// Each new redeclaration hides the IModel member of the same name. A call through an
        /// IModel reference reaches IModel's getter, and a call through IModelWritable reaches this
        /// one. An implementing class satisfies both with one public get/set property, or it must
        /// implement each explicitly.
        /// </summary>
        new ReportType CurrentReportType { get; set; }

        new ReportDataRangeType CurrentReportDataRangeType { get; set; }

        new MultiGraphSettingEnum MultiGraphSetting { get; set; }

        /// <summary>
        /// The whole list can be replaced here; MovePDFInMultigraphJoinOrderList moves a single
        /// entry up or down instead.
        /// </summary>
        new LinkedList<int> MultiGraphJoinOrderList { get; set; }

        new ShowCursorSettingEnum ShowCursorSetting { get; set; }

        new Dictionary<int, IDataManualEntryJoin> DataManualEntryListJoin { get; set; }

        new ThresholdModeEnum ThresholdMode { get; set; }

        new int MasterIndex { get; set; }

        new IAlarmHandling UserSpecifiedAlarmHandling { get; set; }

        new IAlarmHandlingSensor UserSpecifiedTempThreshold { get; set; }

        new IAlarmHandlingSensor UserSpecifiedHumidityThreshold { get; set; }

        new bool TimeZoneManual { get; set; }

        /// <summary>
        /// TimeZoneOffset from IModel is not redeclared, so it stays read-only through this
        /// interface as well.
        /// </summary>
        new TimeZoneEnum TimeZone { get; set; }

        new bool TimeZoneDaylightSavingActive { get; set; }

        /// <summary>
        /// The collection as a whole can be assigned; AddMemoEntryForCurrentView and
        /// RemoveMemoEntry change single entries.
        /// </summary>
        new ReadOnlyCollection<IMemoEntry> AllViewMemoEntries { get; set; }

        new DateTime CursorLeftPosition { get; set; }

        new DateTime CursorRightPosition { get; set; }
        #endregion

        #region Operations/Actions

        bool SetReportSettingsStandard(Dictionary<string, object> reportSettingsStandard);
        bool SetReportSettingsMapping(Dictionary<string, object> reportSettingsMapping);
        bool SetReportSettingsAssessment(Dictionary<string, object> reportSettingsAssessment);

        /// <summary>
        /// IModel exposes CurrentViewRangeStart and CurrentViewRangeEnd with no setter, and this
        /// method is the only member here that takes both as arguments.
        /// </summary>
        void SetCurrentViewRange(DateTime start, DateTime end);

        void SetDefaultReportDataRangeType();

        void SetSelected(Dictionary<int, bool> setSelectedDictionary, Dictionary<int, bool> newSelectedValuePerPDFID);

        void SetSelectedSensor(int pdfID, uint sensorID, bool isSelected);

        /// <summary>
        /// Each key pairs a PDF ID with a sensor ID, the two values SetSelectedSensor takes
        /// separately; as dictionary keys, each pair appears at most once per call.
        /// </summary>
        void SetSelectedSensors(Dictionary<KeyValuePair<int, uint>, bool> setSelectedSensorDictionary);

        BackgroundWorkerCanceled AddLiberoManagerPackage(string fileName, BackgroundWorker bgw);

        /// <summary>
        /// Of the two overloads, this one takes only names and a BackgroundWorker. The one below
        /// takes PDF IDs mapped to file names and returns an AddFromFileResult per ID.
        /// </summary>
        BackgroundWorkerCanceled AddFromFile(string[] fileNames, BackgroundWorker bgw);

        /// <summary>
        /// Updates rawdata lists and combined views and removes relevant views, if settings changed
        /// </summary>
        /// <param name="fileNamesAndIDs">file names to load</param>
        /// <param name="list">you can give some metadata to update the pdf with</param>
        /// <returns>results</returns>
        Dictionary<int, AddFromFileResult> AddFromFile(Dictionary<int, string> fileNamesAndIDs, List<IDataProjectPDFMetadata> list);

        RemoveFileResult RemoveFile(int idToRemove);

        /// <summary>
        /// The list overload returns its results keyed by PDF ID, where the single-ID overload
        /// above returns just one RemoveFileResult.
        /// </summary>
        Dictionary<int, RemoveFileResult> RemoveFile(List<int> pdfIdsToRemove);

        bool AddMarker(DateTime pdfDateTime, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, double? labelDataCoordDeltaY);

        /// <summary>
        /// Markers are addressed by a char label, the same key RemoveMarker and SetMarkerComment
        /// take.
        /// </summary>
        void SetMarker(char label, bool empty, DateTime pdfDateTimeUTC, int? pdfID, uint? sensorId, TimeSpan? labelTimeSpanDeltaX,
            double? labelDataCoordDeltaY, string comment);

        /// <summary>
        /// The view is stored with an X range as DateTime values and two Y ranges; the result is
        /// Ok, NameInUse or MaxCountReached.
        /// </summary>
        SaveZoomResult SaveCurrentZoom(string name, DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min,
            double y2Max, bool replaceExistingView);

        SaveZoomResult SaveZoom(IZoom zoom);

        /// <summary>
        /// Returns a RenameViewResult: Ok, name in use for another view, problem while renaming, or
        /// view not in list.
        /// </summary>
        RenameViewResult RenameView(string viewToRename, string newViewName);

        /// <summary>
        /// Clears the current view and removes all saved views from the list
        /// </summary>
        void ClearZooms();

        /// <summary>
        /// OpenZoom, DeleteZoom and SetCurrentZoomName address views by string name, the key type
        /// of IModel.ZoomDictionary.
        /// </summary>
        void OpenZoom(String zoomToOpen);

        void DeleteZoom(string zoomToDelete);

        void SetCurrentZoomName(String zoomName);

        void RemoveMarker(char label);

        void CreateNewProject();

        SaveProjectResult SaveProjectAs(string completeFileName);

        SaveAssessmentPackageResult SaveAssessmentPackage(string completeFileName);

        BackgroundWorkerCanceled LoadProjectFromFile(string completeFileName, BackgroundWorker bgw);

        IAlarmHandling AlarmHandlingUserSpecifiedCopyDeep(IAlarmHandling alarmHandlingToCopy);

        IAlarmHandlingSensorUserSpecified AlarmHandlingSensorUserSpecifiedCopyDeep(IAlarmHandlingSensor ahsus);

        IAlarmHandlingSensorUserSpecified CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum alarmMode);

        IAlarmHandlingUserSpecified CreateNewAlarmHandlingUserSpecified();

        IAlarmHandlingSensorZoneUserSpecified CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber,
            ZoneEnabledEnum zoneEnabled, double? threshold, TimeSpan? allowedDuration,
            bool? unlimitedViolationAllowed, uint? allowedViolations, ZoneModeEnum? zoneMode);

        void LoadReportTemplateFromFile(string completeFileName);

        SaveReportTemplateResult SaveReportTemplateAs(string completeFileName);

        bool IsProjectSettingsChanged();

        /// <summary>
        /// Only call this function if you are closing the project,
        /// so that project not changed dialog is not shown
        /// </summary>
        void SetIsCloseProjectTrue();

        void MovePDFInMultigraphJoinOrderList(int idToMove, bool up);

        /// <summary>
        /// The argument has the shape of IModel.SelectedSensorsPerPDFForCurrentZoom and
        /// IZoom.SelectedSensorsPerPDF: PDF ID, then sensor ID, then a selected flag.
        /// </summary>
        void SetAllSelectedSensorsPerPDF(Dictionary<int, Dictionary<uint, bool>> allSelectedSensorsPerPDF);

        void AddMemoEntryForCurrentView(string text);

        /// <summary>
        /// Removes text from current view
        /// </summary>
        /// <param name="memoEntryId">ID of memo entry from any view</param>
        void RemoveMemoEntry(uint memoEntryId);

        void SetMarkerComment(char label, string comment);

        #endregion
    }
}
