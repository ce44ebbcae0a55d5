using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Drawing;

namespace FENRETOR.Viewer.Controller
{
    /// <summary>
    ///     Provides a class for the controller in the model view controller pattern implementation
    ///     of the viewer application.
    /// </summary>
    public sealed class MVCController : IController, IDisposable
    {
        #region 'CLASS INTERNAL ACCESIBLE'

        #region 'EVENTS'

        private EventHandler<DataProjectEventArgs> _UpdateView;

        /// <summary>
        ///     Occurs, when the data project is updated.
        /// </summary>
        public event EventHandler<DataProjectEventArgs> UpdateView
        {
            add { _UpdateView = (EventHandler<DataProjectEventArgs>)System.Delegate.Combine(_UpdateView, value); }
            remove { _UpdateView = (EventHandler<DataProjectEventArgs>)System.Delegate.Remove(_UpdateView, value); }
        }

        private EventHandler<DataViewEventArgs> _UpdateViewFromView;

        /// <summary>
        ///     Occurs, when the data project is updated from the view itself.
        /// </summary>
        public event EventHandler<DataViewEventArgs> UpdateViewFromView
        {
            add { _UpdateViewFromView = (EventHandler<DataViewEventArgs>)System.Delegate.Combine(_UpdateViewFromView, value); }
            remove { _UpdateViewFromView = (EventHandler<DataViewEventArgs>)System.Delegate.Remove(_UpdateViewFromView, value); }
        }

        #endregion

        #region 'METHODS'

        /// <summary>
        ///     Adds the pdfs, represented by the given filenames.
        /// </summary>
        /// <param name="filesToLoad">The complete filenames, which have to be loaded.</param>
        public void AddPdfsFromFileNames(List<string> filesToLoad)
        {
            // Pattern for all worker operations: create the progress dialog, start the worker,
            // then block in ShowDialog. The dialog's modal loop keeps the UI thread pumping, so
            // RunWorkerCompleted runs on it and closes the dialog.
            _dlg_progress = new FormProgress(backgroundWorkerAddPDF, ResourceApplication.FormProgressOperationNameAddPDF);
            backgroundWorkerAddPDF.RunWorkerAsync(filesToLoad);
            _dlg_progress.ShowDialog();
        }

        private void backgroundWorkerAddPDF_DoWork(object sender, DoWorkEventArgs e)
        {
            // Worker threads do not take on the UI culture, so the culture is set from the
            // language setting before any resource text or formatting is used.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            try
            {
                // The batch starts on the worker thread. The matching EndUpdateData runs in
                // RunWorkerCompleted, even when loading failed, so batching is always ended.
                StartUpdateData();
                _modelWritable.AddFromFile(((List<string>)e.Argument).ToArray(), backgroundWorkerAddPDF);
            }
            catch (Exception ex)
            {
                // The error is shown from the worker thread. The exception is not passed on, so
                // RunWorkerCompleted still runs normally.
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorReadPDF, ex);
            }
        }

        /// <summary>
        /// Batching ends before the dialog closes, so the views receive the queued changes while
        /// the dialog is still up.
        /// </summary>
        private void backgroundWorkerAddPDF_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.EndUpdateData();
            this.CloseFormProgress(null);
        }

        /// <summary>
        /// Adds a libero manager package.
        /// </summary>
        /// <param name="fileName">The file name of the package.</param>
        public void AddLiberoManagerPackage(string fileName)
        {
            _dlg_progress = new FormProgress(_BackgroundWorkerAddLiberoManagerPackage, ResourceApplication.FormProgressOperationNameAddLiberoManagerPackage);
            _BackgroundWorkerAddLiberoManagerPackage.RunWorkerAsync(fileName);
            _dlg_progress.ShowDialog();
        }

        private void _BackgroundWorkerAddLiberoManagerPackage_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            try
            {
                StartUpdateData();
                _modelWritable.AddLiberoManagerPackage((string)e.Argument, _BackgroundWorkerAddLiberoManagerPackage);
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorReadPDF, ex);
            }
        }

        private void _BackgroundWorkerAddLiberoManagerPackage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.EndUpdateData();
            this.CloseFormProgress(null);
        }

        /// <summary>
        ///     Changes the chart type to the given show alarm zones setting.
        /// </summary>
        /// <param name="showAlarmZonesEnum">The show alarm zones setting.</param>
        public void SetShowAlarmZones(ShowAlarmZonesEnum showAlarmZonesEnum)
        {
            ApplicationSettingsProfile.Instance.ShowAlarmZones = showAlarmZonesEnum;
        }

        /// <summary>
        ///     Sets the show cursor mode for the report.
        /// </summary>
        /// <param name="showCursorSetting">Enum stating if the cursor should be used and if so how many.</param>
        public void SetShowCursor(ShowCursorSettingEnum showCursorSetting)
        {
            _modelWritable.ShowCursorSetting = showCursorSetting;
        }

        /// <summary>
        ///     Sets the source of the data range for the report.
        /// </summary>
        /// <param name="dataRangeType">The source of the data range.</param>
        public void SetDataRangeType(ReportDataRangeType dataRangeType)
        {
            // Cursor range needs two cursors. The user is warned, but the range type is still set.
            if (dataRangeType == ReportDataRangeType.Cursors && _modelWritable.ShowCursorSetting != ShowCursorSettingEnum.Two)
            {
                ErrorHandler.ShowWarningMessage(ResourceApplication.WarningSetDataRangeTypeToCursorsButCursorSettingNotTwo);
            }

            _modelWritable.CurrentReportDataRangeType = dataRangeType;
        }

        /// <summary>
        ///     Changes the multigraph layout setting.
        /// </summary>
        /// <param name="multiGraphSetting">The multigraph setting.</param>
        public void ChangeMultiGraphSetting(MultiGraphSettingEnum multiGraphSetting)
        {
            // The setting change is batched, so the reporter rebuild and the view refresh arrive
            // as one notice at the end.
            StartUpdateData();
            _modelWritable.MultiGraphSetting = multiGraphSetting;
            EndUpdateData();
        }

        /// <summary>
        ///     Sets the master of the diagram.
        /// </summary>
        /// <param name="masterID">The new masterID.</param>
        public void SetMaster(int masterID)
        {
            _modelWritable.MasterIndex = masterID;
        }

        /// <summary>
        ///     Sets the selected state of the given PDFs.
        /// </summary>
        /// <param name="setSelectedDictionary">The selection settings per PDF.</param>
        /// <param name="newSelectedValuePerPDFID">The new selected value per PDF.</param>
        public void SetSelected(Dictionary<Int32, Boolean> setSelectedDictionary, Dictionary<Int32, Boolean> newSelectedValuePerPDFID)
        {
            _modelWritable.SetSelected(setSelectedDictionary, newSelectedValuePerPDFID);
        }
        
        /// <summary>
        ///     Sets the selected state of the given sensor.
        /// </summary>
        /// <param name="pdfID">The PDF.</param>
        /// <param name="sensorID">The sensor.</param>
        /// <param name="isSelected">If set to <c>true</c>, the sensor is selected.</param>
        public void SetSelectedSensor(Int32 pdfID, UInt32 sensorID, bool isSelected)
        {
            _modelWritable.SetSelectedSensor(pdfID, sensorID, isSelected);
        }

        /// <summary>
		/// Sets the sensor can be selected in a dictionary.
		/// </summary>
		/// <param name="setSelectedSensorDictionary">The dictionary with a keyValuePair containning a datapdfID and sensorID and a bool indicating the setting.</param>
        public void SetSelectedSensors(Dictionary<KeyValuePair<Int32, UInt32>, Boolean> setSelectedSensorDictionary)
        {
            _modelWritable.SetSelectedSensors(setSelectedSensorDictionary);
        }

        /// <summary>
        /// Sets all selected sensors per pdf.
        /// </summary>
        /// <param name="allSelectedSensorsPerPDF">All selected sensors per pdf.</param>
        public void SetAllSelectedSensorsPerPDF(Dictionary<int, Dictionary<uint, bool>> allSelectedSensorsPerPDF)
        {
            _modelWritable.SetAllSelectedSensorsPerPDF(allSelectedSensorsPerPDF);
        }

        /// <summary>
        ///     Removes the specified PDF from the data project.
        /// </summary>
        /// <param name="idToRemove">The ID of the PDF to remove.</param>
        /// <returns>A <see cref="RemoveFileResult"/> value, indicating the result of the removal.</returns>
        public RemoveFileResult RemovePDF(Int32 idToRemove)
        {
            return _modelWritable.RemoveFile(idToRemove);
        }

        /// <summary>
        ///     Removes the specified PDFs from the data project.
        /// </summary>
        /// <param name="pdfIdsToRemove">The PDFs to remove.</param>
        public Dictionary<Int32, RemoveFileResult> RemovePDF(List<Int32> pdfIdsToRemove)
        {
            // This is reset before the worker runs. The worker replaces it with the model's
            // result, and it is read only after the modal dialog returns.
            _removeFilesResult = new Dictionary<int, RemoveFileResult>();

            // As for the other operations, the dialog exists before the worker starts, so the
            // worker's completion closes this dialog.
            _dlg_progress = new FormProgress(backgroundWorkerRemovePDF, ResourceApplication.FormProgressOperationNameRemovePDF);
            backgroundWorkerRemovePDF.RunWorkerAsync(pdfIdsToRemove);
            _dlg_progress.ShowDialog();
            return _removeFilesResult;
        }

        private void backgroundWorkerRemovePDF_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);
            // Progress is only reported at fixed points, 20 and 100, around the single model call.
            backgroundWorkerRemovePDF.ReportProgress(20);
            StartUpdateData();
            _removeFilesResult = _modelWritable.RemoveFile((List<Int32>)e.Argument);
            backgroundWorkerRemovePDF.ReportProgress(100);
        }

        private void backgroundWorkerRemovePDF_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.EndUpdateData();
            this.CloseFormProgress(null);
        }

        /// <summary>
        /// Removes the marker.
        /// </summary>
        /// <param name="label">The label of the marker.</param>
        public void RemoveMarker(Char label)
        {
            _modelWritable.RemoveMarker(label);
        }

        /// <summary>
        /// Sets the color of the chart.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="sensorId">The sensor id.</param>
        /// <param name="chartColor">Color of the chart.</param>
        public void SetChartColor(Int32 dataPDFId, UInt32 sensorId, Color chartColor)
        {
            // IDs below ManualIDOffset are loaded recordings. IDs from the offset up are manual
            // entries and live in a separate collection.
            if (dataPDFId < ApplicationGlobals.ManualIDOffset)
            {
                _modelWritable.DataPDFWritableDictionary[dataPDFId].SetChartColor(sensorId, chartColor);
            }
            else
            {
                _modelWritable.DataManualEntryListJoin[dataPDFId].SetChartColor(sensorId, chartColor);
            }
        }
		
        /// <summary>
        /// Sets the join start time of the PDF.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="startTime">The start time.</param>
        public void SetJoinStartTime(Int32 dataPDFId, DateTime startTime)
        {
            // Join times apply only to loaded recordings. Manual entry IDs are ignored without any
            // message.
            if (dataPDFId < ApplicationGlobals.ManualIDOffset)
            {
                _modelWritable.DataPDFWritableDictionary[dataPDFId].JoinStartTime = startTime;
            }
        }

        /// <summary>
        /// Sets the join end time of the PDF.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="endTime">The end time.</param>
        public void SetJoinEndTime(Int32 dataPDFId, DateTime endTime)
        {
            if (dataPDFId < ApplicationGlobals.ManualIDOffset)
            {
                _modelWritable.DataPDFWritableDictionary[dataPDFId].JoinEndTime = endTime;
            }
        }

        /// <summary>
        /// Sets the value of the manual entry.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="sensorId">The sensor id.</param>
        /// <param name="value">The value.</param>
        public void SetJoinValue(Int32 dataPDFId, UInt32 sensorId, Double value)
        {
            // Values only exist for manual entries. The change is batched so that the views get a
            // single notice.
            if (dataPDFId >= ApplicationGlobals.ManualIDOffset)
            {
                StartUpdateData();
                _modelWritable.DataManualEntryListJoin[dataPDFId].SetEntryValue(sensorId, value);
                EndUpdateData();
            }
        }

        /// <summary>
        /// Sets the comment of the manual entry.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="sensorId">The sensor id.</param>
        /// <param name="comment">The comment.</param>
        public void SetJoinComment(Int32 dataPDFId, UInt32 sensorId, String comment)
        {
            // Comments only exist for manual entries, and other IDs are ignored.
            if (dataPDFId >= ApplicationGlobals.ManualIDOffset)
            {
                _modelWritable.DataManualEntryListJoin[dataPDFId].SetEntryComment(sensorId, comment);
            }
        }

        /// <summary>
        /// Adds a marker at the given data/location or correct it.
        /// </summary>
        /// <param name="pdfDateTime">The pdf date time.</param>
        /// <param name="pdfId">The pdf id.</param>
        /// <param name="sensorId">The sensor id.</param>
        /// <param name="labelTimeSpanDeltaX">The label time span delta X.</param>
        /// <param name="labelDataCoordDeltaY">The label data coord delta Y.</param>
        public Boolean AddMarker(DateTime pdfDateTime, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, Double? labelDataCoordDeltaY)
        {
            return _modelWritable.AddMarker(pdfDateTime, pdfId, sensorId, labelTimeSpanDeltaX, labelDataCoordDeltaY);
        }

        /// <summary>
        /// Adds timespan delta to overlay offset to pdf data.
        /// </summary>
        /// <param name="dataPDFId">The data PDF id.</param>
        /// <param name="timeSpan">The timespan delta.</param>
        public void AddOverlayOffsetToPDFData(Int32 dataPDFId, TimeSpan timeSpan)
        {
            // The first and last points of the first sensor bound the shifted graph. A recording
            // without sensors is left unchanged.
            if (_modelWritable.DataPDFWritableDictionary[dataPDFId].Values.ValuesSensorList.Count > 0)
            {
                List<Libero.DataConverter.MeasurementValue>
                    valueList = _modelWritable.DataPDFWritableDictionary[dataPDFId].Values.ValuesSensorList[0].GetDataPointListCurrentTimeZone(_modelWritable);

                // The total offset is checked in ticks against DateTime bounds before it is
                // applied. Example: if the last point is 1 day below MaxValue and the offset plus
                // delta is 2 days, a warning is shown and the offset is not changed.
                if ((valueList[0].Time.Ticks + (_modelWritable.DataPDFWritableDictionary[dataPDFId].OverlayOffset + timeSpan).Ticks > DateTime.MinValue.Ticks) &&
                    (valueList[valueList.Count - 1].Time.Ticks + (_modelWritable.DataPDFWritableDictionary[dataPDFId].OverlayOffset + timeSpan).Ticks < DateTime.MaxValue.Ticks))
                {
                    _modelWritable.DataPDFWritableDictionary[dataPDFId].OverlayOffset += timeSpan;
                }
                else
                {
                    ErrorHandler.ShowWarningMessage(ResourceApplication.WarningOverlayOffsetsSetsGraphOutOffDateTimeRange);
                }
            }
        }

        /// <summary>
        ///     Saves the information of zoom and statistics to report data.
        /// </summary>
        /// <param name="zoomIdentification">The zoom identification.</param>
        /// <param name="xMin">The X min.</param>
        /// <param name="xMax">The X max.</param>
        /// <param name="yMin">The Y min.</param>
        /// <param name="yMax">The Y max.</param>
        /// <param name="y2Min">The Y2 min.</param>
        /// <param name="y2Max">The Y2 max.</param>
        /// <param name="image">The image.</param>
        /// <param name="currentStatistics">The statistics.</param>
        public void SaveZoomAndStatisticsToReportData(string zoomIdentification, DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min, double y2Max, byte[] image, IDataReportStatistics currentStatistics)
        {
            _currentReporter.SaveZoomAndStatisticsToReportData(zoomIdentification, xMin, xMax, yMin, yMax, y2Min, y2Max, image, currentStatistics);
        }

        /// <summary>
        /// Saves legend user controll properties table to report data.
        /// </summary>
        /// <param name="legendUserControlProperties">The legend user control data table.</param>
        public void SaveLegendUserControlPropertiesToReportData(DataTable legendUserControlProperties)
        {
            _currentReporter.SaveLegendUserControlPropertiesToReportData(legendUserControlProperties);
        }

        /// <summary>
        /// Saves legend user control data set to report data.
        /// </summary>
        /// <param name="legendUserControl">The legend user control data set.</param>
        public void SaveLegendUserControlToReportData(DataSet legendUserControl)
        {
            _currentReporter.SaveLegendUserControlToReportData(legendUserControl);
        }

        /// <summary>
        ///     Saves the painted markers per zoom to report data.
        /// </summary>
        /// <param name="allPaintetMarkerLabelPerZoom">The painted marker per zoom.</param>
        public void SavePaintedMarkerPerZoomToReportData(Dictionary<String, List<Char>> allPaintetMarkerLabelPerZoom)
        {
            _currentReporter.SavePaintedMarkerPerZoomToReportData(allPaintetMarkerLabelPerZoom);
        }

        /// <summary>
        ///     Gets the report data.
        /// </summary>
        /// <returns>The DataSet of the report data.</returns>
        public DataSet GetReportData()
        {
            return _currentReporter.GetReportData();
        }

        /// <summary>
        /// Sets the report setting standard.
        /// </summary>
        /// <param name="reportSettingsStandard">The report settings standard.</param>
        /// <returns></returns>
        public Boolean SetReportSettingStandard(System.Collections.Generic.Dictionary<System.String, Object> reportSettingsStandard)
        {
            return _modelWritable.SetReportSettingsStandard(reportSettingsStandard);
        }

        /// <summary>
        /// Sets the report setting mapping.
        /// </summary>
        /// <param name="reportSettingsMapping">The report settings mapping.</param>
        /// <returns></returns>
        public Boolean SetReportSettingMapping(System.Collections.Generic.Dictionary<System.String, Object> reportSettingsMapping)
        {
            return _modelWritable.SetReportSettingsMapping(reportSettingsMapping);
        }

        /// <summary>
        /// Sets the report setting assessment.
        /// </summary>
        /// <param name="reportSettingsAssessment">The report settings assessment.</param>
        /// <returns></returns>
        public Boolean SetReportSettingAssessment(System.Collections.Generic.Dictionary<System.String, Object> reportSettingsAssessment)
        {
            return _modelWritable.SetReportSettingsAssessment(reportSettingsAssessment);
        }

        /// <summary>
        ///     Gets the report parameter.
        /// </summary>
        /// <returns>A dictionary containing all parameters which are requested.</returns>
        public Dictionary<System.String, Object> GetReportParameter()
        {
            return _currentReporter.GetReportParameter();
        }

        /// <summary>
        ///     Saves the current zoom.
        /// </summary>
        /// <param name="name">The zoom name.</param>
        /// <param name="xMin">The x-min coordinate.</param>
        /// <param name="xMax">The x-max coordinate.</param>
        /// <param name="yMin">The y-min coordinate.</param>
        /// <param name="yMax">The y-max coordinate.</param>
        /// <param name="y2Min">The y2-min coordinate.</param>
        /// <param name="y2Max">The y2-max coordinate.</param>
        /// <param name="replaceExistingView">if set to <c>true</c>, an existing view will be replaced without asking.</param>
        public SaveZoomResult SaveCurrentZoom(String name, DateTime xMin, DateTime xMax, double yMin,
                                                     double yMax, double y2Min,
                                                     double y2Max, bool replaceExistingView)
        {
            // The zoom change is batched so that several model events reach the views as one
            // update. The result is returned after the batch ends.
            StartUpdateData();
            SaveZoomResult result = _modelWritable.SaveCurrentZoom(name, xMin, xMax, yMin, yMax, y2Min, y2Max, replaceExistingView);
            EndUpdateData();

            return result;
        }

        /// <summary>
        /// Renames the view.
        /// </summary>
        /// <param name="viewToRename">The view to rename.</param>
        /// <param name="newViewName">Name of the new view.</param>
        public RenameViewResult RenameView(String viewToRename, String newViewName)
        {
            StartUpdateData();
            RenameViewResult result = _modelWritable.RenameView(viewToRename, newViewName);
            EndUpdateData();

            return result;
        }

        /// <summary>
        /// Opens the zoom.
        /// </summary>
        /// <param name="zoomToOpen">The zoom to open.</param>
        public void OpenZoom(String  zoomToOpen)
        {
            _modelWritable.OpenZoom(zoomToOpen);
        }

        /// <summary>
        /// Deletes the zoom.
        /// </summary>
        /// <param name="zoomToDelete">The zoom to delete.</param>
        public void DeleteZoom(String zoomToDelete)
        {
            StartUpdateData();
            _modelWritable.DeleteZoom(zoomToDelete);
            EndUpdateData();
        }

        /// <summary>
        /// Sets the current name of the zoom.
        /// </summary>
        /// <param name="zoomName">Name of the zoom.</param>
        public void SetCurrentZoomName(String zoomName)
        {
            _modelWritable.SetCurrentZoomName(zoomName);
        }

        /// <summary>
        /// Sets the report.
        /// </summary>
        /// <param name="reportType">Type of the report.</param>
        public void SetCurrentReport(ReportType reportType)
        {
            _modelWritable.CurrentReportType = reportType;
        }

        /// <summary>
        /// Creates a new project.
        /// </summary>
        public Boolean CreateNewProject()
        {
            // The result is true only when the current project may be discarded: nothing changed,
            // the user chose No, or saving succeeded. Only then is a new project created.
            Boolean result = false;

            if (IsProjectSettingChanged())
            {
                DialogResult wantToSaveDialogResult = MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture,
                    ResourceApplication.QuestionWantSaveCurrentProjectBeforeCont,
                    _modelWritable.ProjectName),
                    String.Empty,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                switch (wantToSaveDialogResult)
                {
                    case DialogResult.Yes:
                        {
                            SaveProjectResult saveResult = SaveProject();

                            switch (saveResult)
                            {
                                // If the user cancels the save dialog, the current project is
                                // kept.
                                case SaveProjectResult.Usercanceled:
                                    break;
                                case SaveProjectResult.Ok:
                                    result = true;
                                    break;
                                case SaveProjectResult.Failed:
                                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                                    break;
                                default:
                                    throw new System.InvalidOperationException("Unknown SaveProjectResult");
                            }
                            break;
                        }

                    case DialogResult.No:
                        result = true;
                        break;

                    // The dialog only offers Yes, No and Cancel, so any other answer is treated as
                    // an error.
                    default:
                        throw new System.InvalidOperationException("Unknown dialog result");
                    case DialogResult.Cancel:
                        break;
                }
            }
            else
            {
                result = true;
            }

            if (result)
            {
                _modelWritable.CreateNewProject();
            }

            return result;
        }

        /// <summary>
        /// Closes the project.
        /// </summary>
        public void CloseProject()
        {
            // Closing is a new project plus a flag. If the user cancels or saving fails, nothing
            // changes.
            if (CreateNewProject())
            {
                _modelWritable.SetIsCloseProjectTrue();
            }
        }

        /// <summary>
        /// Sets the threshold mode.
        /// </summary>
        /// <param name="thresholdMode">The threshold mode.</param>        
        public void SetThresholdMode(ThresholdModeEnum thresholdMode)
        {
            _modelWritable.ThresholdMode = thresholdMode;
        }

        /// <summary>
        ///     Sets threshold settings temperature.
        /// </summary>
        /// <param name="alarmHandlingSensorTemperature">The threshold settings temperature.</param>
        public void SetThresholdSettingsTemperature(IAlarmHandlingSensor alarmHandlingSensorTemperature)
        {
            _modelWritable.UserSpecifiedTempThreshold = alarmHandlingSensorTemperature;
        }

        /// <summary>
        ///     Sets threshold settings humidity.
        /// </summary>
        /// <param name="alarmHandlingSensorHumidity">The threshold settings humidity.</param>
        public void SetThresholdSettingsHumidity(IAlarmHandlingSensor alarmHandlingSensorHumidity)
        {
            _modelWritable.UserSpecifiedHumidityThreshold = alarmHandlingSensorHumidity;
        }

        /// <summary>
        ///     Sets threshold settings duration.
        /// </summary>
        /// <param name="alarmHandlingUserSpecified">The threshold settings duration.</param>
        public void SetThresholdSettingsDuration(IAlarmHandlingUserSpecified alarmHandlingUserSpecified)
        {
            _modelWritable.UserSpecifiedAlarmHandling = alarmHandlingUserSpecified;
        }

        /// <summary>
        ///     Sets the current view range to the given parameters.
        /// </summary>
        /// <param name="start">The start of the view range.</param>
        /// <param name="end">The end of the view range.</param>
        public void SetCurrentViewRange(DateTime start, DateTime end)
        {
            _modelWritable.SetCurrentViewRange(start, end);
        }

        /// <summary>
        /// Sets the position of the left cursor.
        /// </summary>
        /// <param name="leftPosDateTime">The new left position.</param>
        public void SetCursorLeftPosition(DateTime leftPosDateTime)
        {
            _modelWritable.CursorLeftPosition = leftPosDateTime;
        }

        /// <summary>
        /// Sets the position of the right cursor.
        /// </summary>
        /// <param name="rightPosDateTime">The new right position.</param>
        public void SetCursorRightPosition(DateTime rightPosDateTime)
        {
            _modelWritable.CursorRightPosition = rightPosDateTime;
        }

        /// <summary>
        /// Enables or disables the x axis grid setting.
        /// </summary>
        /// <param name="enable">Enable if true, else disable.</param>
        public void EnableXAxisGridSetting(Boolean enable)
        {
            // This is a view-only flag, not stored in the model, so the views are told directly.
            _isXAxisGridSettingEnabled = enable;
            this._UpdateData(new DataViewEventArgs(DataViewChangeType.EnableXAxisGridSetting));
        }

        /// <summary>
        /// Enables or disables the x axis time unit setting.
        /// </summary>
        /// <param name="enable">Enable if true, else disable.</param>
        public void EnableXAxisTimeUnitSetting(Boolean enable)
        {
            _isXAxisTimeUnitSettingEnabled = enable;
            this._UpdateData(new DataViewEventArgs(DataViewChangeType.EnableXAxisTimeUnitSetting));
        }

        /// <summary>
        /// Gets a value indicating whether the x axis grid setting is enabled.
        /// </summary>
        /// <value>
        /// True if the x axis grid setting is enabled; otherwise, false.
        /// </value>
        public Boolean IsXAxisGridSettingEnabled
        {
            get
            {
                return _isXAxisGridSettingEnabled;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the x axis time unit setting is enabled.
        /// </summary>
        /// <value>
        /// True if the x axis time unit setting is enabled; otherwise, false.
        /// </value>
        public Boolean IsXAxisTimeUnitSettingEnabled
        {
            get
            {
                return _isXAxisTimeUnitSettingEnabled;
            }
        }

        /// <summary>
        /// Sets the time zone.
        /// </summary>
        /// <param name="timeZone">The time zone.</param>
        public void SetTimeZone(TimeZoneEnum timeZone)
        {
            // A time zone is only applied in manual mode. A change arriving while the mode is
            // automatic is logged as an internal error and ignored. Setting the same zone again
            // does nothing.
            TimeZoneEnum oldTimeZone = _modelWritable.TimeZone;

            if (oldTimeZone != timeZone)
            {
                if (_modelWritable.TimeZoneManual)
                {
                    _modelWritable.TimeZone = timeZone;
                }
                else
                {
                    ErrorHandler.LogInternalError("Inconsistence between UI and internal logic concerning the timezone");
                }
            }
        }

        /// <summary>
        /// Sets the time zone Manual.
        /// </summary>
        /// <param name="isTimeZoneManual">True if manual, if false manual.</param>
        public void SetTimeZoneManual(bool isTimeZoneManual)
        {
            _modelWritable.TimeZoneManual = isTimeZoneManual;
        }

        /// <summary>
        /// Sets the time zone Daylight saving activated or not in time zone manual mode.
        /// </summary>
        /// <param name="isDaylightSavingActive">True if daylight saving is activated.</param>
        public void SetTimeZoneManualDaylightSaving(bool isDaylightSavingActive)
        {
            _modelWritable.TimeZoneDaylightSavingActive = isDaylightSavingActive;
        }

        /// <summary>
        /// Sets the assessment report for package.
        /// </summary>
        /// <param name="uniqueID_int">The unique ID_int.</param>
        /// <param name="assessmentNumber">The assessment number.</param>
        /// <param name="singleAssessmentPDF">The Stream containing single PDF.</param>
        /// <param name="comment">The comment.</param>
        public void SetAssessmentReportForPackage(Int32 uniqueID_int, String assessmentNumber, Stream singleAssessmentPDF,
            String comment)
        {
            _modelWritable.DataPDFWritableDictionary[uniqueID_int].SetAssessmentReport(assessmentNumber, singleAssessmentPDF, comment);
        }

        /// <summary>
        /// Sets the assessment report for package to null.
        /// </summary>
        /// <param name="uniqueID_int">The unique ID_int.</param>
        public void SetAssessmentReportForPackageToNull(Int32 uniqueID_int)
        {
            _modelWritable.DataPDFWritableDictionary[uniqueID_int].SetAssessmentReportToNull();
        }

        /// <summary>
        ///     Saves the project.
        /// </summary>
        public SaveProjectResult SaveProject()
        {
            // The project is saved in place when the file already exists. Otherwise the user is
            // asked for a path.
            SaveProjectResult result = SaveProjectResult.Failed;

            // Example: the directory "C:\p" and the name "a.dvp" give "C:\p\a.dvp".
            string completeFilename = _modelWritable.ProjectDirectory + Path.DirectorySeparatorChar + _modelWritable.ProjectName;

            if (File.Exists(completeFilename))
            {
                result = SaveProject(completeFilename);
            }
            else
            {
                result = SaveProjectAs();
            }

            return result;
        }

        /// <summary>
        ///     Saves the project as.
        /// </summary>
        public SaveProjectResult SaveProjectAs()
        {
            // The result stays ErrorOccured if the dialog or the save throws.
            SaveProjectResult result = SaveProjectResult.Failed;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The filter is the resource text followed by "|*." and the project extension.
                saveFileDialog.Filter = String.Format(CultureInfo.CurrentCulture, ResourceApplication.SaveProjectFileFilter + @"|*.{0}", ApplicationGlobals.ViewerProjectFileEnding);
                saveFileDialog.FileName = _modelWritable.ProjectName;

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {

                    result = SaveProject(saveFileDialog.FileName);
                }
                else
                {
                    result = SaveProjectResult.Usercanceled;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile, ex);
            }

            return result;
        }

        /// <summary>
        /// This returns the worker's result, which RunWorkerCompleted passes through
        /// CloseFormProgress into the dialog before closing it. The cast assumes DoWork always set
        /// a SaveProjectResult.
        /// </summary>
        private SaveProjectResult SaveProject(String completeFileName)
        {
            _dlg_progress = new FormProgress(backgroundWorkerSaveProject, ResourceApplication.FormProgressOperationNameSaveProject);
            backgroundWorkerSaveProject.RunWorkerAsync(completeFileName);
            _dlg_progress.ShowDialog();
            return (SaveProjectResult)_dlg_progress.WorkerResult;
        }

        private void backgroundWorkerSaveProject_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            try
            {
                // Any exception is mapped to ErrorOccured so that the caller's cast always has a
                // value.
                e.Result = _modelWritable.SaveProjectAs((String)e.Argument);
            }
            catch
            {
                e.Result = SaveProjectResult.Failed;
            }
        }

        /// <summary>
        /// There is no EndUpdateData here, because saving never starts a batch.
        /// </summary>
        private void backgroundWorkerSaveProject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.CloseFormProgress(e.Result);
        }

        /// <summary>
        ///     Opens the project.
        /// </summary>
        public void OpenProject()
        {
            Boolean continueOpen = true;

            if (IsProjectSettingChanged())
            {
                DialogResult wantToSaveDialogResult = MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture,
                    ResourceApplication.QuestionWantSaveCurrentProjectBeforeCont,
                    _modelWritable.ProjectName),
                    String.Empty,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                switch (wantToSaveDialogResult)
                {
                    case DialogResult.Yes:
                        {
                            SaveProjectResult saveResult = SaveProject();

                            switch (saveResult)
                            {
                                case SaveProjectResult.Failed:
                                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                                    continueOpen = false;
                                    break;
                                case SaveProjectResult.Usercanceled:
                                    continueOpen = false;
                                    break;
                                case SaveProjectResult.Ok:
                                    break;
                                default:
                                    throw new System.InvalidOperationException("Unknown SaveProjectResult");
                            }
                            break;
                        }

                    case DialogResult.No:
                        continueOpen = true;
                        break;

                    // Cancel, or any other answer, stops the open.
                    default:
                        continueOpen = false;
                        break;
                }

            }

            if (continueOpen)
            {
                try
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = String.Format(CultureInfo.CurrentCulture, ResourceApplication.SaveProjectFileFilter + @"|*.{0}", ApplicationGlobals.ViewerProjectFileEnding);

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        OpenProject(true, openFileDialog.FileName);
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorOpenProjectFile, ex);
                }
            }
        }

        /// <summary>
        /// Opens the project.
        /// </summary>
        /// <param name="supressAskingForSaveProject">if set to <c>true</c> [supress asking for save project].</param>
        /// <param name="completeFilename">The complete filename.</param>
        public void OpenProject(bool supressAskingForSaveProject, String completeFilename)
        {
            Boolean continueOpen = true;

            // This is true when the file to open is the current project file. In that case the
            // question offers to save under another name, so the current file is not overwritten
            // by itself before being reloaded.
            Boolean saveAs = completeFilename == _modelWritable.ProjectDirectory + Path.DirectorySeparatorChar + _modelWritable.ProjectName;

            String wantSaveQuestion = String.Empty;

            if (saveAs)
            {
                wantSaveQuestion = String.Format(CultureInfo.CurrentCulture,
                    ResourceApplication.QuestionWantSaveCurrentProjectToOtherNameBeforeCont,
                    _modelWritable.ProjectName);
            }
            else
            {
                wantSaveQuestion = String.Format(CultureInfo.CurrentCulture,
                    ResourceApplication.QuestionWantSaveCurrentProjectBeforeCont,
                    _modelWritable.ProjectName);
            }

            // Callers that have already asked, or that want to reopen directly, skip the save
            // question.
            if (!supressAskingForSaveProject && IsProjectSettingChanged())
            {
                DialogResult wantToSaveDialogResult = MessageBox.Show(
                    wantSaveQuestion,
                    String.Empty,
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (wantToSaveDialogResult == DialogResult.Cancel)
                {
                    continueOpen = false;
                }
                else
                {
                    if (wantToSaveDialogResult == DialogResult.Yes)
                    {
                        SaveProjectResult saveResult;

                        if (saveAs)
                        {
                            saveResult = SaveProjectAs();
                        }
                        else
                        {
                            saveResult = SaveProject();
                        }

                        switch (saveResult)
                        {
                            case SaveProjectResult.Failed:
                                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                                continueOpen = false;
                                break;
                            case SaveProjectResult.Usercanceled:
                                continueOpen = false;
                                break;
                            case SaveProjectResult.Ok:
                                break;
                            default:
                                throw new System.InvalidOperationException("Unknown SaveProjectResult");
                        }
                    }
                }
            }

            if (continueOpen)
            {
                _dlg_progress = new FormProgress(backgroundWorkerLoadProject, ResourceApplication.FormProgressOperationNameLoadProject);
                backgroundWorkerLoadProject.RunWorkerAsync(completeFilename);
                _dlg_progress.ShowDialog();
            }
        }

        private void backgroundWorkerLoadProject_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled or failed load leaves a partial project, so it is closed. CloseProject
            // may first ask whether to save it.
            FormProgress loadProgressDialog = _dlg_progress;
            if (e.Cancelled)
            {
                CloseProject();
            }
            _dlg_progress = loadProgressDialog;
            
            // This ends the batch started in DoWork, even after cancellation or an error.
            this.EndUpdateData();

            this.CloseFormProgress(null);
        }

        private void backgroundWorkerLoadProject_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            try
            {
                StartUpdateData();

                // The model reports user cancellation through its return value and not through
                // CancellationPending.
                if (_modelWritable.LoadProjectFromFile((String)e.Argument, backgroundWorkerLoadProject) == BackgroundWorkerCanceled.Canceled)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // An error is treated like a cancellation, so the completion handler closes the
                // partial project.
                e.Cancel = true;
                ErrorHandler.ShowErrorMessage(
                     String.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorCouldNotOpenProjectFile, e.Argument),
                     ex);
            }
        }

        /// <summary>
        /// The dialog stores the worker result before closing, so the code waiting in ShowDialog
        /// can read it afterwards. A null dialog is skipped.
        /// </summary>
        private void CloseFormProgress(Object e)
        {
            if (_dlg_progress != null)
            {
                _dlg_progress.WorkerResult = e;
                _dlg_progress.Close();
            }
        }

        /// <summary>
        ///     Saves the report template as.
        /// </summary>
        public SaveReportTemplateResult SaveReportTemplateAs()
        {
            SaveReportTemplateResult result = SaveReportTemplateResult.Failed;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = String.Format(CultureInfo.CurrentCulture, ResourceApplication.SaveReportTemplateFileFilter + @"|*.{0}", ApplicationGlobals.ViewerReportTemplateFileEnding);
                saveFileDialog.FileName = GetProjectTypeFileName();

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    result = _modelWritable.SaveReportTemplateAs(saveFileDialog.FileName);
                }
                else
                {
                    result = SaveReportTemplateResult.Usercanceled;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveReportTemplateFile, ex);
            }

            return result;
        }

        /// <summary>
        /// The default template file name follows the current report type. An unknown type throws,
        /// and SaveReportTemplateAs reports this as an error.
        /// </summary>
        private String GetProjectTypeFileName()
        {
            switch (_modelWritable.CurrentReportType)
            {
                case ReportType.Assessment:
                    return ResourceReportAssessment.DefaultTemplateFileName;

                case ReportType.Mapping:
                    return ResourceReportMapping.DefaultTemplateFileName;

                case ReportType.Standard:
                    return ResourceReportStandard.DefaultTemplateFileName;

                default:
                    throw new System.InvalidOperationException("Unknown reporttype");

            }
        }

        /// <summary>
        /// Saves the assessment package.
        /// </summary>
        /// <returns></returns>
        public SaveAssessmentPackageResult SaveAssessmentPackage()
        {
            SaveAssessmentPackageResult result = SaveAssessmentPackageResult.Failed;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = String.Format(CultureInfo.CurrentCulture, ResourceApplication.SaveLMPackageFilter + @"|*.{0}", ApplicationGlobals.LiberoManagerViewerExportPackageFileEnding);
                // The project name without its extension is suggested as the package name.
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(_modelWritable.ProjectName);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    result = SaveAssessmentPackage(saveFileDialog.FileName);
                }
                else
                {
                    result = SaveAssessmentPackageResult.Usercanceled;
                }
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveAssessmentPackage, ex);
            }

            return result;
        }

        private SaveAssessmentPackageResult SaveAssessmentPackage(String completeFileName)
        {

            _dlg_progress = new FormProgress(_BackgroundWorkerEPFIni, ResourceApplication.FormProgressOperationNameExportToLM);
            _BackgroundWorkerEPFIni.RunWorkerAsync(completeFileName);
            _dlg_progress.ShowDialog();
            return (SaveAssessmentPackageResult)_dlg_progress.WorkerResult;
        }

        private void _BackgroundWorkerEPFIni_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(ApplicationSettingsProfile.Instance.Language);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationSettingsProfile.Instance.Language);

            try
            {
                e.Result = _modelWritable.SaveAssessmentPackage((String)e.Argument);
            }
            catch (Exception ex)
            {
                ErrorHandler.ShowErrorMessage(
                    String.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorSaveAssessmentPackage, e.Argument),
                    ex);
                // Any failure becomes ErrorOccured, so the cast in SaveAssessmentPackage has a
                // value.
                e.Result = SaveAssessmentPackageResult.Failed;
            }
        }

        /// <summary>
        /// There is no batching here, since exporting a package does not change the model.
        /// </summary>
        private void _BackgroundWorkerEPFIni_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.CloseFormProgress(e.Result);
        }

        /// <summary>
        ///     Loads the report template.
        /// </summary>
        /// <param name="completeFileName"></param>
        public void LoadReportTemplate(String completeFileName)
        {
            _modelWritable.LoadReportTemplateFromFile(completeFileName);
        }

        /// <summary>
        /// Creates the new i alarm handling user specified.
        /// </summary>
        /// <returns></returns>
        public IAlarmHandlingUserSpecified CreateNewIAlarmHandlingUserSpecified()
        {
            return _modelWritable.CreateNewAlarmHandlingUserSpecified();
        }

        /// <summary>
        /// Creates the new IAlarmHandlingSensorUserSpecified.
        /// </summary>
        /// <param name="alarmMode">The alarm mode.</param>
        /// <returns></returns>
        public IAlarmHandlingSensorUserSpecified CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum alarmMode)
        {
            return _modelWritable.CreateNewAlarmHandlingSensorUserSpecified(alarmMode);
        }

        /// <summary>
        /// Creates the deep copy of the IAlarmHandlingUserSpecified from one to other.
        /// </summary>
        /// <param name="alarmHandlingToCopy">The alarmHandling to copy.</param>
        /// <returns>the new IAlarmHandlingUserSpecified.</returns>
        public IAlarmHandling AlarmHandlingUserSpecifiedCopyDeep(IAlarmHandling alarmHandlingToCopy)
        {
            return _modelWritable.AlarmHandlingUserSpecifiedCopyDeep(alarmHandlingToCopy);
        }

        /// <summary>
        /// Creates the deep copy of the IAlarmHandlingSensorUserSpecified from one to an other one.
        /// </summary>
        /// <param name="alarmHandlingSensorToCopy">The alarmHandlingSensorToCopy.</param>
        /// <returns>the new IAlarmHandlingSensorUserSpecified</returns>
        public IAlarmHandlingSensorUserSpecified AlarmHandlingSensorUserSpecifiedCopyDeep(IAlarmHandlingSensor alarmHandlingSensorToCopy)
        {
            return _modelWritable.AlarmHandlingSensorUserSpecifiedCopyDeep(alarmHandlingSensorToCopy);
        }

        /// <summary>
        /// Creates the new IAlarmHandlingSensorZoneUserSpecified.
        /// </summary>
        /// <param name="zoneNumber">The zone number.</param>
        /// <param name="zoneEnabled">The zone enabled setting.</param>
        /// <param name="threshold">The threshold.</param>
        /// <param name="allowedDuration">The allowed duration.</param>
        /// <param name="unlimitedViolationAllowed">Whether unlimited violations are allowed.</param>
        /// <param name="allowedViolations">The allowed violations.</param>
        /// <param name="zoneMode">The zone mode.</param>
        /// <returns></returns>
        public IAlarmHandlingSensorZoneUserSpecified CreateNewAlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber, ZoneEnabledEnum zoneEnabled, double? threshold, TimeSpan? allowedDuration, bool? unlimitedViolationAllowed, uint? allowedViolations, ZoneModeEnum? zoneMode)
        {
            return _modelWritable.CreateNewAlarmHandlingSensorZoneUserSpecified(zoneNumber, zoneEnabled, threshold, allowedDuration, unlimitedViolationAllowed, allowedViolations, zoneMode);
        }

        /// <summary>
        /// Determines whether [is project setting changed].
        /// </summary>
        /// <returns>
        ///     <c>true</c> if project settings changed; otherwise, <c>false</c> .
        /// </returns>
        public Boolean IsProjectSettingChanged()
        {
            return _modelWritable.IsProjectSettingsChanged();
        }

        public void MovePDFInMultigraphJoinOrderList(int idToMove, bool up)
        {
            _modelWritable.MovePDFInMultigraphJoinOrderList(idToMove, up);
        }

        /// <summary>
        /// Notificate view selected change at zoom unsaved.
        /// </summary>
        public void NotificateViewSelectedChangeAtZoomUnsaved()
        {
            this._UpdateData(new DataViewEventArgs(DataViewChangeType.ViewSelectedChangeAtZoomUnsaved));
        }

        /// <summary>
        /// Notificate view selected change at other zoom than unsaved.
        /// </summary>
        public void NotificateViewSelectedChangeAtOtherZoomThenUnsaved()
        {
            this._UpdateData(new DataViewEventArgs(DataViewChangeType.ViewSelectedChangeAtOtherZoomThenUnsaved));
        }

        /// <summary>
		/// Adds a memo entry to the current view.
		/// </summary>
		/// <param name="text">The memo text.</param>
		public void AddMemoEntryForCurrentView(string text)
		{
			_modelWritable.AddMemoEntryForCurrentView(text);
		}
		
			
		/// <summary>
		/// Removes the memo entry.
		/// </summary>
		/// <param name="memoEntryID">The memo entry ID.</param>
		public void RemoveMemoEntry(UInt32 memoEntryID)
		{
			_modelWritable.RemoveMemoEntry(memoEntryID);
		}
		
		/// <summary>
		/// Sets the marker label.
		/// </summary>
		/// <param name="label">The label of a allready existing preview marker.</param>
		/// <param name="comment">The comment.</param>
		public void SetMarkerComment(Char label, string comment)
		{
			_modelWritable.SetMarkerComment(label, comment);
		}

        /// <summary>
        /// Gets the highlighted series dict.
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<uint>> GetHighlightedSeriesDict()
        {
            // This returns a copy, so callers can change it without affecting the controller's
            // set. Keys without sensors are left out.
            Dictionary<int, List<uint>> highlightedSeriesDict = new Dictionary<int, List<uint>>();

            foreach (KeyValuePair<int, List<uint>> keyValuePair in this._highlightedSeriesDict)
            {
                foreach (uint sensorID in keyValuePair.Value)
                {
                    if (highlightedSeriesDict.ContainsKey(keyValuePair.Key))
                    {
                        highlightedSeriesDict[keyValuePair.Key].Add(sensorID);
                    }
                    else
                    {
                        List<uint> newSensorList = new List<uint>();
                        newSensorList.Add(sensorID);
                        highlightedSeriesDict.Add(keyValuePair.Key, newSensorList);
                    }
                }
            }

            return highlightedSeriesDict;
        }

        /// <summary>
        /// Sets the highlighted series dict.
        /// </summary>
        /// <param name="highlightedSeriesDict">The highlighted series dict.</param>
        public void SetHighlightedSeriesDict(Dictionary<int, List<uint>> highlightedSeriesDict)
        {
            // The set is replaced, not merged. A null argument clears it, and duplicate sensor IDs
            // are kept.
            this._highlightedSeriesDict.Clear();

            if (highlightedSeriesDict != null)
            {
                foreach (KeyValuePair<int, List<uint>> keyValuePair in highlightedSeriesDict)
                {
                    foreach (uint sensorID in keyValuePair.Value)
                    {
                        if (this._highlightedSeriesDict.ContainsKey(keyValuePair.Key))
                        {
                            this._highlightedSeriesDict[keyValuePair.Key].Add(sensorID);
                        }
                        else
                        {
                            List<uint> newSensorList = new List<uint>();
                            newSensorList.Add(sensorID);
                            this._highlightedSeriesDict.Add(keyValuePair.Key, newSensorList);
                        }
                    }
                }
            }

            // Highlight changes go out immediately as a view event, even during a bulk update.
            this._UpdateData(new DataViewEventArgs(DataViewChangeType.HighlightedSeriesChanged));
        }

        /// <summary>
        /// Gets a value indicating whether pause painting or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [pause painting while update data]; otherwise, <c>false</c>.
        /// </value>
        public bool PausePaintingWhileUpdataData
        {
            get
            {
                return _isPauseMode;
            }
        }

        /// <summary>
        /// Starts the update data.
        /// </summary>
        public void StartUpdateData()
        {
            // The notice is raised before the flag is set so that it reaches the views
            // immediately. If the two steps were swapped, it would be queued like any other change
            // and delivered only at the end.
            this._UpdateData(new DataProjectEventArgs(DataProjectEventArgs.DataProjectChangeType.StartUpdateData));
            _itIsUpdateDataTime = true;
            _isPauseMode = true;
        }

        /// <summary>
        /// Ends the update data.
        /// </summary>
        public void EndUpdateData()
        {
            // The flags are cleared first so that the replayed change types and the EndUpdateData
            // notice go straight to the views instead of back into the queue.
            _itIsUpdateDataTime = false;
            _isPauseMode = false;
            // The queued changes are replayed in the order the dictionary enumerates them. This is
            // not guaranteed to be the order in which they happened.
            foreach (DataProjectEventArgs.DataProjectChangeType valuePair in _DataProjectEventArgsList.Values)
            {
                this._UpdateData(new DataProjectEventArgs(valuePair));
            }
            // The queue is cleared after the replay, so the next bulk update starts empty.
            this._DataProjectEventArgsList.Clear();
            // EndUpdateData is sent last, after all queued changes, so views can resume painting
            // with the final state.
            this._UpdateData(new DataProjectEventArgs(DataProjectEventArgs.DataProjectChangeType.EndUpdateData));
        }

        /// <summary>
        ///     Shows the help.
        /// </summary>
        public void ShowHelp(Control parent)
        {

            Help.ShowHelp(parent, GetLanguageHelpFilename(), HelpNavigator.TableOfContents);
        }

        #endregion

        #endregion

        #region 'CLASS INTERNAL'

        /// <summary>
        /// The key is the change type's name, and a key that already exists marks that type as
        /// queued.
        /// </summary>
        private Dictionary<String, DataProjectEventArgs.DataProjectChangeType> _DataProjectEventArgsList = new Dictionary<string, DataProjectEventArgs.DataProjectChangeType>();

        #region 'CONSTRUCTORS'

        /// <summary>
        ///     This is the constructor of the model view controller. It links everything to the model.
        /// </summary>
        /// <param name="modelWritable">The writable model.</param>
        public MVCController(FENRETOR.Viewer.Common.IModelWritable modelWritable)
        {
            _modelWritable = modelWritable;
            // The reporter must exist before any report call. It is built from the model's current
            // report type and multigraph setting.
            CreateCurrentReporter();

            _isXAxisGridSettingEnabled = false;
            _isXAxisTimeUnitSettingEnabled = false;

            _highlightedSeriesDict = new Dictionary<int, List<uint>>();

            // The controller subscribes to the model for its whole life. Dispose removes this
            // handler.
            this._modelWritable.DataProjectChanged += new EventHandler<DataProjectEventArgs>(_modelWritable_DataProjectChanged);
            this._isPauseMode = false;

            backgroundWorkerSaveProject = new BackgroundWorker();
            backgroundWorkerSaveProject.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSaveProject_RunWorkerCompleted);
            backgroundWorkerSaveProject.DoWork += new DoWorkEventHandler(backgroundWorkerSaveProject_DoWork);
            backgroundWorkerSaveProject.WorkerReportsProgress = true;
            backgroundWorkerSaveProject.WorkerSupportsCancellation = true;

            backgroundWorkerLoadProject = new BackgroundWorker();
            backgroundWorkerLoadProject.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerLoadProject_RunWorkerCompleted);
            backgroundWorkerLoadProject.DoWork += new DoWorkEventHandler(backgroundWorkerLoadProject_DoWork);
            backgroundWorkerLoadProject.WorkerReportsProgress = true;
            backgroundWorkerLoadProject.WorkerSupportsCancellation = true;

            backgroundWorkerAddPDF = new BackgroundWorker();
            backgroundWorkerAddPDF.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerAddPDF_RunWorkerCompleted);
            backgroundWorkerAddPDF.DoWork += new DoWorkEventHandler(backgroundWorkerAddPDF_DoWork);
            backgroundWorkerAddPDF.WorkerReportsProgress = true;
            backgroundWorkerAddPDF.WorkerSupportsCancellation = true;

            _BackgroundWorkerAddLiberoManagerPackage = new BackgroundWorker();
            _BackgroundWorkerAddLiberoManagerPackage.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BackgroundWorkerAddLiberoManagerPackage_RunWorkerCompleted);
            _BackgroundWorkerAddLiberoManagerPackage.DoWork += new DoWorkEventHandler(_BackgroundWorkerAddLiberoManagerPackage_DoWork);
            _BackgroundWorkerAddLiberoManagerPackage.WorkerReportsProgress = true;
            _BackgroundWorkerAddLiberoManagerPackage.WorkerSupportsCancellation = true;

            backgroundWorkerRemovePDF = new BackgroundWorker();
            backgroundWorkerRemovePDF.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerRemovePDF_RunWorkerCompleted);
            backgroundWorkerRemovePDF.DoWork += new DoWorkEventHandler(backgroundWorkerRemovePDF_DoWork);
            backgroundWorkerRemovePDF.WorkerReportsProgress = true;
            backgroundWorkerRemovePDF.WorkerSupportsCancellation = true;

            _BackgroundWorkerEPFIni = new BackgroundWorker();
            _BackgroundWorkerEPFIni.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_BackgroundWorkerEPFIni_RunWorkerCompleted);
            _BackgroundWorkerEPFIni.DoWork += new DoWorkEventHandler(_BackgroundWorkerEPFIni_DoWork);
            _BackgroundWorkerEPFIni.WorkerReportsProgress = true;
            _BackgroundWorkerEPFIni.WorkerSupportsCancellation = true;
        }

        #endregion

        #region 'METHODS'

        /// <summary>
        ///     Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            if (_modelWritable != null)
            {
                // A new delegate made from the same method and target compares equal, so this
                // removes the handler added in the constructor.
                _modelWritable.DataProjectChanged -= new EventHandler<DataProjectEventArgs>(_modelWritable_DataProjectChanged);
            }
        }

        /// <summary>
        /// Start and End events coming from the model are turned into this controller's own
        /// batching. They return without forwarding, because StartUpdateData and EndUpdateData send
        /// their own notices.
        /// </summary>
        private void _modelWritable_DataProjectChanged(object sender, DataProjectEventArgs e)
        {
            switch (e.ChangeType)
            {
                case DataProjectEventArgs.DataProjectChangeType.StartUpdateData:
                    {
                        this.StartUpdateData();
                        return;
                    }
                case DataProjectEventArgs.DataProjectChangeType.EndUpdateData:
                    {
                        this.EndUpdateData();
                        return;
                    }
                // The reporter depends on both the report type and the multigraph setting, so a
                // change to either rebuilds it before the views are told.
                case DataProjectEventArgs.DataProjectChangeType.Report:
                case DataProjectEventArgs.DataProjectChangeType.MultiGraphSetting:
                    {
                        CreateCurrentReporter();
                        break;
                    }
                default:
                    break;
            }
            this._UpdateData(e);
        }

        /// <summary>
        /// This chooses the report builder. Assessment with Join uses ReportDataBuilder, and
        /// Assessment otherwise uses AssessmentReportBuilder. For an unmatched report type, the
        /// previous reporter is kept, and in the constructor it stays null.
        /// </summary>
        private void CreateCurrentReporter()
        {
            switch (_modelWritable.CurrentReportType)
            {
                case ReportType.Standard:
                    _currentReporter = new StandardReportBuilder(_modelWritable, this);
                    break;
                case ReportType.Assessment:
                    if (_modelWritable.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                    {
                        _currentReporter = new ReportDataBuilder(_modelWritable, this);

                    }
                    else
                    {
                        _currentReporter = new AssessmentReportBuilder(_modelWritable, this);
                    }
                    break;
                case ReportType.Mapping:
                    _currentReporter = new ReportMappingBuilder(_modelWritable, this);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// While a bulk update is running, change notifications are not raised. Each change type is
        /// recorded once, keyed by its name, and replayed by EndUpdateData. Example: three
        /// MultiGraphSettingChanged events during one load produce a single notification
        /// afterwards.
        /// </summary>
        private void _UpdateData(DataProjectEventArgs e)
        {
            if (_itIsUpdateDataTime)
            {
                // the if exist because if you change more than one property the event fired every time.
                if (!_DataProjectEventArgsList.ContainsKey(e.ChangeType.ToString()))
                {
                    _DataProjectEventArgsList.Add(e.ChangeType.ToString(), e.ChangeType);
                }

                return;
            }

            // This is reached only outside a bulk update. The StartUpdateData notice itself passes
            // here because StartUpdateData raises it before setting the flag.
            if (this._UpdateView != null)
            {
                this._UpdateView(this, e);
            }
        }

        /// <summary>
        /// View-originated changes are never batched and always go out immediately.
        /// </summary>
        private void _UpdateData(DataViewEventArgs e)
        {
            if (this._UpdateViewFromView != null)
            {
                this._UpdateViewFromView(this, e);
            }
        }

        private static string GetLanguageHelpFilename()
        {
            // The help file is taken from a folder named after the UI culture, for example
            // "de-DE". If no help file is there, the "English" folder is used. The file name is
            // always the same.
            var pathToLanguageDependentHelp = Path.Combine(Application.StartupPath, Thread.CurrentThread.CurrentUICulture.ToString());
            String filename;

            if (File.Exists(Path.Combine(pathToLanguageDependentHelp, "FENRETOR Viewer.chm")))
            {
                filename = pathToLanguageDependentHelp;
            }
            else
            {
                filename = Path.Combine(Application.StartupPath, "English");
            }

            return Path.Combine(filename, "FENRETOR Viewer.chm");
        }

        #endregion

        #region 'FIELDS'
        
        private readonly IModelWritable _modelWritable;
        private ReportBase _currentReporter;
        private bool _isXAxisGridSettingEnabled;
        private bool _isXAxisTimeUnitSettingEnabled;
        private Dictionary<int, List<uint>> _highlightedSeriesDict;

        private Boolean _itIsUpdateDataTime;
        private Boolean _isPauseMode;
        private readonly BackgroundWorker backgroundWorkerSaveProject;
        private readonly BackgroundWorker backgroundWorkerRemovePDF;
        private readonly BackgroundWorker backgroundWorkerLoadProject;
        private readonly BackgroundWorker backgroundWorkerAddPDF;
        /// <summary>
        /// This is written by the remove worker and read on the UI thread only after its dialog
        /// closes.
        /// </summary>
        private Dictionary<int, RemoveFileResult> _removeFilesResult;
        private readonly BackgroundWorker _BackgroundWorkerAddLiberoManagerPackage;
        private readonly BackgroundWorker _BackgroundWorkerEPFIni;
        /// <summary>
        /// There is one dialog field for all operations, so only one progress operation may run at
        /// a time.
        /// </summary>
        private FormProgress _dlg_progress;

        #endregion

        #endregion

    }
}
