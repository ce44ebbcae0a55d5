using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Model side of the viewer contract; many members mirror those on IController, so a signature
    /// change here usually has to be repeated there.
    /// </summary>
    public interface IModel
    {
        /// <summary>
        /// Occurs when a pdf has been added to the project.
        /// </summary>
        event EventHandler<DataProjectEventArgs> UpdateView;

        #region method from model used by View

        /// <summary>
        /// The X axis grid and time unit settings each pair a read-only flag with its setter, and
        /// the flag reports what the setter last applied.
        /// </summary>
        bool IsXAxisGridSettingEnabled { get; }
        void EnableXAxisGridSetting(bool enable);

        bool IsXAxisTimeUnitSettingEnabled { get; }
        void EnableXAxisTimeUnitSetting(bool enable);

        /// <summary>
        /// The time zone, manual flag and daylight saving setting together decide how stored UTC
        /// times are shown, as IDataMarker.GetPdfDateTimeCurrentTimeZone uses the model for that
        /// conversion.
        /// </summary>
        void SetTimeZone(TimeZoneEnum timeZone);
        void SetTimeZoneManual(bool isTimeZoneManual);
        void SetTimeZoneManualDaylightSaving(bool isDaylightSavingActive);

        void SetCurrentReport(ReportType reportType);

        SaveProjectResult SaveProjectAs();

        /// <summary>
        /// uniqueID_int is the project-wide PDF id; the stream is the assessment document stored
        /// with that PDF for a later package.
        /// </summary>
        void SetAssessmentReportForPackage(int uniqueID_int, string assessmentNumber, Stream singleAssessmentPDF, string comment);
        /// <summary>
        /// Clears the assessment attached to one PDF so it is left out of the next package.
        /// </summary>
        void SetAssessmentReportForPackageToNull(int uniqueID_int);

        void OpenProject();
        /// <summary>
        /// completeFilename must be a full path; supressAskingForSaveProject skips the prompt about
        /// unsaved changes in the current project.
        /// </summary>
        void OpenProject(bool supressAskingForSaveProject, string completeFilename);

        SaveProjectResult SaveProject();

        IAlarmHandlingUserSpecified CreateNewIAlarmHandlingUserSpecified();
        IAlarmHandlingSensorUserSpecified CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum alarmMode);
        /// <summary>
        /// Returns an independent copy so edits in a settings dialog do not change the alarm
        /// handling read from the report.
        /// </summary>
        IAlarmHandling AlarmHandlingUserSpecifiedCopyDeep(IAlarmHandling alarmHandlingToCopy);
        IAlarmHandlingSensorUserSpecified AlarmHandlingSensorUserSpecifiedCopyDeep(IAlarmHandlingSensor alarmHandlingSensorToCopy);

        /// <summary>
        /// Every nullable argument may be null to leave that zone property unset.
        /// </summary>
        IAlarmHandlingSensorZoneUserSpecified CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber, ZoneEnabledEnum zoneEnabled, double? threshold, TimeSpan? allowedDuration, bool? unlimitedViolationAllowed, uint? allowedViolations, ZoneModeEnum? zoneMode);

        #region ReportTemplate

        void LoadReportTemplate(string completeFileName);

        SaveReportTemplateResult SaveReportTemplateAs();

        #endregion

        /// <summary>
        /// Show if data was changed or should be changed because of toggling between setting checkboxes.
        /// The programm asks for saving the project the first time.
        /// After asking the programm become not more ask because of toggling between setting checkboxes.
        /// </summary>
        /// <returns></returns>
        bool IsProjectSettingChanged();

        /// <summary>
        /// Move the idToMove one position up or down within multigraph join order list.
        /// </summary>
        /// <param name="idToMove"></param>
        /// <param name="up"></param>
        void MovePDFInMultigraphJoinOrderList(int idToMove, bool up);

        /// <summary>
        /// Set the selected sensors of each pdf
        /// </summary>
        /// <param name="allSelectedSensorsPerPDF"></param>
        void SetAllSelectedSensorsPerPDF(Dictionary<int, Dictionary<uint, bool>> allSelectedSensorsPerPDF);

        /// <summary>
        /// Notificate that zoom identification was selected and the selection will be saved after painting the data in chart.
        /// </summary>
        void NotificateViewSelectedChangeAtZoomUnsaved();

        /// <summary>
        /// Notificate that the zoom identification was selected else were but not saved.
        /// All correlated zoom parameter like min and max x and y value will be reset and the data for statistics and memo cannot relate to an zoom identification.
        /// </summary>
        void NotificateViewSelectedChangeAtOtherZoomThenUnsaved();

        /// <summary>
        /// The memo is tied to the current view, so it should be added after the view name has been
        /// set.
        /// </summary>
        void AddMemoEntryForCurrentView(string text);

        void RemoveMemoEntry(uint memoEntryID);

        #region Marker

        /// <summary>
        /// Markers are keyed by their single character label.
        /// </summary>
        void SetMarkerComment(char label, string comment);

        #endregion

        #region HighlightedSeries
        /// <summary>
        /// Get the highlighted series per pdf
        /// </summary>
        /// <returns></returns>
        Dictionary<int, List<uint>> GetHighlightedSeriesDict();
        /// <summary>
        /// Set the highlighted series per pdf
        /// </summary>
        /// <param name="highlightedSeriesDict"></param>
        void SetHighlightedSeriesDict(Dictionary<int, List<uint>> highlightedSeriesDict);

        #endregion

        #region PausePaintingWhileUpdataData

        /// <summary>
        /// Tell Model that now pdf(s) will be removed/add and the controller will also update the entire view (not Config, not Zoom lists...) 
        /// after calling a method of Model, but it's not neccesary to fire for the model related data (correleates with pdf(s)) update the whole view, 
        /// it's enough if Model only update data him self without calling controller and controller only fire UpdateView in after calling StartUpdateData().
        /// This increase performance because otherwise method from e.g. MetaData that get called from Model be also fire UpdateView 
        /// (because e.g. DataProject.JoinOrderAdd fire update event when adding new pdf to the list).
        /// </summary>
        void StartUpdateData();
        /// <summary>
        /// Tell Model that now pdf(s) are already removed/add and the controller will also update the entire view (not Config, not Zoom lists...)
        /// before calling a method of Model, but it's not neccesary to fire for the model related data (correleates with pdf(s)) update the whole view,
        /// it's enough if Model only update data him self without calling controller, so controller  all at least to fire UpdateView in before the called sequence been finishi 
        /// and after calling StartUpdateData() but before calling IModel.EndUpdateData() and also not after the last call of IModel.EndUpdateData().
        /// </summary>
        void EndUpdateData();

        /// <summary>
        /// Indicates if painting while update date is paused.
        /// </summary>
        bool PausePaintingWhileUpdataData { get; }

        #endregion

        /// <summary>
        /// The left and right cursor positions are set independently; nothing in this contract
        /// orders them.
        /// </summary>
        void SetCursorLeftPosition(DateTime leftPosDateTime);

        void SetCursorRightPosition(DateTime rightPosDateTime);


        /// <summary>
        /// parent is the owner window for the help display.
        /// </summary>
        void ShowHelp(Control parent);
        #endregion
    }
}
