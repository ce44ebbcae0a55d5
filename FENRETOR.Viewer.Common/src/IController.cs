using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Controller contract between the view and the model. Many members from
    /// IsXAxisGridSettingEnabled onward repeat IModel with the same signatures and are passed on to
    /// it, so both interfaces must change together.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Takes full file paths to add to the project.
        /// </summary>
        void AddPdfsFromFileNames(List<string> filesToLoad);

        /// <summary>
        /// Show Save File Dialog with filter set on Libero Manager. After adding filename to filename,
        /// the Libero Manager pachage will build with current data and saved.
        /// </summary>
        /// <param name="fileName"></param>
        void AddLiberoManagerPackage(string fileName);

        /// <summary>
        /// Show the alarm bars. Tell the model to show or hide zone alarm data into the report.
        /// </summary>
        void SetShowAlarmZones(ShowAlarmZonesEnum showAlarmZonesEnum);

        /// <summary>
        /// Show or hide the cursor.
        /// </summary>
        void SetShowCursor(ShowCursorSettingEnum showCursorSetting);

        /// <summary>
        /// Show the joined data or only the data of a single PDF file in menu Zoom.
        /// </summary>
        /// <param name="dataRangeType"></param>
        void SetDataRangeType(ReportDataRangeType dataRangeType);


        /// <summary>
        /// Toggle between show all SingleGraphs in one chart or one multigraph each
        /// </summary>
        /// <param name="multiGraphSettingEnum">The new setting (not toggeled setting)</param>
        void ChangeMultiGraphSetting(MultiGraphSettingEnum multiGraphSetting);

        #region DataPDF
        /// <summary>
        /// Set master according to the selection in the view.
        /// Tell model to set the selected PDF file as the master file, all other files will be joined or overlayed with this files.
        /// </summary>
        void SetMaster(int masterID);


        /// <summary>
        /// Tell the Modell to set all selected DataPDFs in Libero list, Config list and MetaData list.
        /// </summary>
        /// <param name="setSelectedDictionary"></param>
        void SetSelected(Dictionary<int, bool> setSelectedDictionary, Dictionary<int, bool> newSelectedValuePerPDFID);

        /// <summary>
        /// Tell the Modell to select the PDF that the value useForEvaluation of the PDF 
        /// with the pdfID will be set to isSelected.
        /// </summary>
        /// <param name="pdfID"></param>
        void SetSelectedSensor(int pdfID, uint sensorID, bool isSelected);

        /// <summary>
        /// Tell the Modell to deselect all PDFs in Libero list, Config list and MetaData list.
        /// Selects the PDF that the value useForEvaluation of the PDF with the 
        /// pdfID will be set to isSelected.
        /// </summary>
        /// <param name="pdfID"></param>
        void SetSelectedSensors(Dictionary<KeyValuePair<int, uint>, bool> setSelectedSensorDictionary);

        /// <summary>
        /// Tell the Modell to remove PDF.
        /// Omit this give a view false because  DataSetModel continue providing chart (Chart since delete from pdf list) 
        /// and setup viewing from old but now not valid datas (e.g. range out of range).
        /// </summary>
        /// <param name="idToRemove"></param>
        RemoveFileResult RemovePDF(int idToRemove);

        /// <summary>
        /// Tell the Modell to remove PDFs.
        /// The result hase to be a dictionary because end user can pres Abbrechen befor the end.
        /// Omit this give a view false because  DataSetModel continue providing chart (Chart since delete from pdf list) 
        /// and setup viewing from old but now not valid datas (e.g. range out of range).
        /// </summary>
        /// <param name="idsToRemove"></param>
        Dictionary<int, RemoveFileResult> RemovePDF(List<int> pdfIdsToRemove);

        /// <summary>
        /// Set the chart color for one pdf for one of it sensors with the specified sensorID.
        /// </summary>
        /// <param name="dataPDFId"></param>
        /// <param name="sensorId"></param>
        /// <param name="chartColor"></param>
        void SetChartColor(int dataPDFId, uint sensorId, Color chartColor);

        /// <summary>
        /// Set the JoinStartTime of the PDF file with the pdfID.
        /// </summary>
        /// <param name="dataPDFId"></param>
        /// <param name="startTime"></param>
        void SetJoinStartTime(int dataPDFId, DateTime startTime);

        /// <summary>
        /// Set the JoinEndTime of the PDF file with the pdfID.
        /// </summary>
        /// <param name="dataPDFId"></param>
        /// <param name="endTime"></param>
        void SetJoinEndTime(int dataPDFId, DateTime endTime);

        /// <summary>
        /// Set the JoinValue of the PDF file with the pdfID.
        /// </summary>
        /// <param name="dataPDFId"></param>
        /// <param name="sensorID"></param>
        /// <param name="value"></param>
        void SetJoinValue(int dataPDFId, uint sensorID, double value);

        /// <summary>
        /// Set the JoinComment of the PDF file with the pdfID.
        /// </summary>
        /// <param name="dataPDFId"></param>
        /// <param name="sensorID"></param>
        /// <param name="comment"></param>
        void SetJoinComment(int dataPDFId, uint sensorID, string comment);

        /// <summary>
        /// Set the OverlayOffset of the PDF file with the pdfID.
        /// </summary>
        /// <param name="pdfID"></param>
        /// <param name="date"></param>
        void AddOverlayOffsetToPDFData(int dataPDFId, TimeSpan timeSpan);

        #endregion DataPDF

        #region Marker
        /// <summary>
        /// Returns whether a marker was added. A null pdfId or sensorId gives a marker that is tied
        /// to a time only; the delta values place the label relative to the point.
        /// </summary>
        bool AddMarker(DateTime pdfDateTime, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, double? labelDataCoordDeltaY);
        /// <summary>
        /// Remove an IDataMarker with the given label.
        /// </summary>
        /// <param name="label"></param>
        void RemoveMarker(char label);

        #endregion

        #region Zoom & Data & Statitics

        /// <summary>
        /// /// Save/saves current zoom/view with the name or the guid containing the IDataZoom object.
        /// If zoom already exist and pressed Freigeben is pressed or not will be set through saveIfZoomExists(boolean).
        /// </summary>
        /// <param name="name"></param>
        SaveZoomResult SaveCurrentZoom(String name, DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min, double y2Max, bool replaceExistingView);


        /// <summary>
        /// Collect needed parameter and hand it over to IModel.SaveZoomAndStatisticsToReportData.
        /// </summary>
        /// <param name="zoomIdentification"></param>
        /// <param name="currentStatistics"></param>
        /// <param name="image"></param>
        void SaveZoomAndStatisticsToReportData(string zoomIdentification, DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics currentStatistics);

        /// <summary>
        /// The legend table, the legend data set and the painted markers per view are stored in the
        /// report data used for output.
        /// </summary>
        void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties);

        void SaveLegendUserControlToReportData(DataSet legendUserControl);

        /// <summary>
        /// The dictionary is keyed by view name and lists the marker labels painted in that view.
        /// </summary>
        void SavePaintedMarkerPerZoomToReportData(Dictionary<string, List<char>> allPaintetMarkerLabelPerZoom);

        /// <summary>
        /// Returns the collected report data set.
        /// </summary>
        DataSet GetReportData();

        /// <summary>
        /// The three report setting methods each return whether the dictionary was accepted.
        /// </summary>
        bool SetReportSettingStandard(Dictionary<string, object> reportSettingsStandard);

        bool SetReportSettingMapping(Dictionary<string, object> reportSettingsMapping);

        bool SetReportSettingAssessment(Dictionary<string, object> reportSettingsAssessment);

        /// <summary>
        /// Returns the parameters the report output is built from.
        /// </summary>
        Dictionary<string, object> GetReportParameter();
        #endregion

        /// <summary>
        /// Tell the Modell to rename View
        /// </summary>
        /// <param name="newViewName"></param>
        RenameViewResult RenameView(string viewToRename, string newViewName);

        /// <summary>
        /// tell the model to change the current view to the view with the specified name
        /// after it is guaranteed that the data is present in the model.
        /// </summary>
        /// <param name="zoomToOpen"></param>
        void OpenZoom(string zoomToOpen);

        /// <summary>
        /// Tell the Modell to delete zoom
        /// </summary>
        /// <param name="zoomToDelete"></param>
        void DeleteZoom(string zoomToDelete);

        /// <summary>
        /// Warn the Model to not set the zoom to save but sets the zoom identifier for the statistics.
        /// </summary>
        /// <param name="zoomName"></param>
        void SetCurrentZoomName(string zoomName);

        /// <summary>
        /// Tell the model to create a new project. This clears all data.
        /// </summary>
        bool CreateNewProject();

        /// <summary>
        /// Tell the model to free all resources hold by the project and thus close it
        /// </summary>
        void CloseProject();

        /// <summary>
        /// Determine how the data in a multigraph chart should be combined.
        /// </summary>
        /// <param name="thresholdMode"></param>
        void SetThresholdMode(ThresholdModeEnum thresholdMode);

        /// <summary>
        /// Tell Model the alarm handling values of the sensor type temperature.
        /// </summary>
        /// <param name="alarmHandlingSensorTemperature"></param>
        void SetThresholdSettingsTemperature(IAlarmHandlingSensor alarmHandlingSensorTemperature);

        /// <summary>
        /// Tell Model the alarm handling values of the sensor type humidity.
        /// </summary>
        /// <param name="alarmHandlingSensorHumidity"></param>
        void SetThresholdSettingsHumidity(IAlarmHandlingSensor alarmHandlingSensorHumidity);

        /// <summary>
        /// Tell Model the alarm handling values of the transit duration.
        /// </summary>
        /// <param name="alarmHandlingUserSpecified"></param>
        void SetThresholdSettingsDuration(IAlarmHandlingUserSpecified alarmHandlingUserSpecified);

        /// <summary>
        /// Sets the time range of the current view; start should not be later than end.
        /// </summary>
        void SetCurrentViewRange(DateTime start, DateTime end);

        #region ExportImport

        /// <summary>
        /// From here down the members match IModel and keep the same meaning.
        /// </summary>
        bool IsXAxisGridSettingEnabled { get; }
        void EnableXAxisGridSetting(bool enable);

        bool IsXAxisTimeUnitSettingEnabled { get; }
        void EnableXAxisTimeUnitSetting(bool enable);

        void SetTimeZone(TimeZoneEnum timeZone);
        void SetTimeZoneManual(bool isTimeZoneManual);
        void SetTimeZoneManualDaylightSaving(bool isDaylightSavingActive);

        void SetCurrentReport(ReportType reportType);

        SaveProjectResult SaveProjectAs();

        /// <summary>
        /// Only the controller offers this; it saves the assessments attached with
        /// SetAssessmentReportForPackage.
        /// </summary>
        SaveAssessmentPackageResult SaveAssessmentPackage();


        void SetAssessmentReportForPackage(int uniqueID_int, string assessmentNumber, Stream singleAssessmentPDF, string comment);
        void SetAssessmentReportForPackageToNull(int uniqueID_int);

        void OpenProject();
        void OpenProject(bool supressAskingForSaveProject, string completeFilename);

        SaveProjectResult SaveProject();

        /// <summary>
        /// The factories and deep copies below create user-specified alarm objects without the view
        /// depending on the model classes.
        /// </summary>
        IAlarmHandlingUserSpecified CreateNewIAlarmHandlingUserSpecified();
        IAlarmHandlingSensorUserSpecified CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum alarmMode);
        IAlarmHandling AlarmHandlingUserSpecifiedCopyDeep(IAlarmHandling alarmHandlingToCopy);
        IAlarmHandlingSensorUserSpecified AlarmHandlingSensorUserSpecifiedCopyDeep(IAlarmHandlingSensor alarmHandlingSensorToCopy);

        /// <summary>
        /// A null argument leaves that zone property unset.
        /// </summary>
        IAlarmHandlingSensorZoneUserSpecified CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber, ZoneEnabledEnum zoneEnabled, double? threshold, TimeSpan? allowedDuration, bool? unlimitedViolationAllowed, uint? allowedViolations, ZoneModeEnum? zoneMode);

        #region ReportTemplate

        void LoadReportTemplate(string completeFileName);

        SaveReportTemplateResult SaveReportTemplateAs();

        #endregion

        #endregion

        #region Method from Modell use to update the whole view
        /// <summary>
        /// Occurs when the project data has been updated.
        /// </summary>
        event EventHandler<DataProjectEventArgs> UpdateView;

        /// <summary>
        /// Occurs when a pdf in the project model has been changed.
        /// e.g. Deselcet, Reparsed or the whole project model has been cleared or a complete new model has been created.
        /// </summary>
        event EventHandler<DataViewEventArgs> UpdateViewFromView;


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
        /// The memo belongs to the current view, so that view must be set first.
        /// </summary>
        void AddMemoEntryForCurrentView(string text);

        void RemoveMemoEntry(uint memoEntryID);

        #region Marker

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
        /// Both cursor times are in the displayed time zone of the view.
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
