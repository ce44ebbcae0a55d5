namespace FENRETOR.Viewer.View
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using FENRETOR.Viewer.Common;
    using Infragistics.Win.UltraWinToolbars;

    public partial class FormApplication : Form
    {
        /// <summary>
        /// Hands files that arrive on the poll thread over to the UI thread.
        /// </summary>
        private class FileListContext
        {
            public List<string> Files;

            public FormApplication Owner;

            public void AddFilesToProject()
            {
                this.Owner.ActivateAndOpenFiles(this.Files);
            }
        }

        /// <summary>
        /// Handles ToolClick for every ribbon button and dispatches on the tool key; combo value
        /// changes go to OnToolValueChanged.
        /// </summary>
        private void OnToolClick(object sender, ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            StateButtonTool stateTool = e.Tool as StateButtonTool;

            if (key.StartsWith("RecentFile", StringComparison.Ordinal))
            {
                int index = int.Parse(key.Substring("RecentFile".Length), CultureInfo.InvariantCulture);
                if (ApplicationSettingsProfile.Instance.RecentProject.Count >= index)
                {
                    this.ClearChartMode();
                    this.controller.OpenProject(false, ApplicationSettingsProfile.Instance.RecentProject[index - 1]);
                }
                return;
            }

            // The state tools of the chart modes set the interaction mode while checked.
            if (key == ResourceMenu.ButtonToolZoomString)
            {
                this.chartView.InteractionMode = stateTool.Checked ? ChartWorkspace.InteractionState.Zoom : ChartWorkspace.InteractionState.None;
                return;
            }
            if (key == "StateButtonToolChartZoomPan")
            {
                this.chartView.InteractionMode = stateTool.Checked ? ChartWorkspace.InteractionState.Pan : ChartWorkspace.InteractionState.None;
                return;
            }
            if (key == "StateButtonToolChartAddMarker")
            {
                this.chartView.InteractionMode = stateTool.Checked ? ChartWorkspace.InteractionState.Crosshair : ChartWorkspace.InteractionState.None;
                return;
            }

            // Option sets: the Y axis the zoom acts on, multigraph, cursors and alarm limits.
            if (key == ResourceMenu.CheckBoxZoomYAxisBothString)
            {
                this.chartView.ActiveSeries = ChartWorkspace.SeriesSide.Both;
                return;
            }
            if (key == ResourceMenu.CheckBoxZoomYAxisLeftString)
            {
                this.chartView.ActiveSeries = ChartWorkspace.SeriesSide.First;
                return;
            }
            if (key == ResourceMenu.CheckBoxZoomYAxisRightString)
            {
                this.chartView.ActiveSeries = ChartWorkspace.SeriesSide.Second;
                return;
            }
            if (key == ResourceMenu.StateButtonToolMultiGraphRealtime)
            {
                this.ClearChartMode();
                this.controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.Realtime);
                return;
            }
            if (key == ResourceMenu.StateButtonToolMultiGraphOverlay)
            {
                this.ClearChartMode();
                this.controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.Overlay);
                return;
            }
            if (key == ResourceMenu.StateButtonToolMultiGraphJoin)
            {
                this.ClearChartMode();
                this.controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                return;
            }
            if (key == ResourceMenu.StateButtonToolCursorsHide)
            {
                this.controller.SetShowCursor(ShowCursorSettingEnum.None);
                return;
            }
            if (key == ResourceMenu.StateButtonToolCursorsOne)
            {
                this.controller.SetShowCursor(ShowCursorSettingEnum.One);
                return;
            }
            if (key == ResourceMenu.StateButtonToolCursorsTwo)
            {
                this.controller.SetShowCursor(ShowCursorSettingEnum.Two);
                return;
            }
            if (key == ResourceMenu.StateButtonToolAlarmLimitsHide)
            {
                this.controller.SetShowAlarmZones(ShowAlarmZonesEnum.None);
                return;
            }
            if (key == ResourceMenu.StateButtonToolAlarmLimitLine)
            {
                this.controller.SetShowAlarmZones(ShowAlarmZonesEnum.Lines);
                return;
            }
            if (key == ResourceMenu.StateButtonToolAlarmLimitArea)
            {
                this.controller.SetShowAlarmZones(ShowAlarmZonesEnum.Fill);
                return;
            }
            if (key == ResourceMenu.StateButtonToolTransitArrivedStrongLine)
            {
                ApplicationSettingsProfile.Instance.MakeTransitLineThick = stateTool.Checked;
                return;
            }
            if (key == ResourceMenu.StateButtonShowLastTransitArrived)
            {
                ApplicationSettingsProfile.Instance.ShowLastTransitArrived = stateTool.Checked;
                return;
            }

            this.ClearChartMode();
            switch (key)
            {
                case "ButtonToolProjectNew":
                    this.controller.CreateNewProject();
                    break;
                case "ButtonToolProjectOpen":
                    this.controller.OpenProject();
                    break;
                case "ButtonToolProjectSave":
                    this.PromptSaveUnsavedZoom();
                    if (this.controller.SaveProject() == SaveProjectResult.Failed)
                    {
                        ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                    }
                    break;
                case "ButtonToolProjectSaveAs":
                    this.PromptSaveUnsavedZoom();
                    if (this.controller.SaveProjectAs() == SaveProjectResult.Failed)
                    {
                        ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveProjectFile);
                    }
                    break;
                case "ButtonToolProjectClose":
                    this.controller.CloseProject();
                    break;
                case "buttonToolAbout":
                    new DialogAbout().ShowDialog(this);
                    break;
                case "ButtonToolOptionsOpen":
                    new DialogOptions(this.model).ShowDialog(this);
                    break;
                case "ButtonToolApplicationExit":
                    this.Close();
                    break;
                case "ButtonToolHelp":
                    this.controller.ShowHelp(this);
                    break;
                case "ButtonToolDataAddPdfFile":
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Multiselect = true;
                        dialog.Filter = "PDF (*.pdf)|*.pdf";
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            this.controller.AddPdfsFromFileNames(new List<string>(dialog.FileNames));
                        }
                    }
                    break;
                case "ButtonToolDataAddPdfFolder":
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                    {
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            this.controller.AddPdfsFromFileNames(new List<string>(Directory.GetFiles(dialog.SelectedPath, "*.pdf")));
                        }
                    }
                    break;
                case "ButtonToolAddLiberoManagerPackage":
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Filter = string.Format(CultureInfo.CurrentCulture, ResourceMenu.AddLiberoManagerPackageFileFilterName + "|*.{0}", ApplicationGlobals.LiberoManagerPackageFileEnding);
                        if (dialog.ShowDialog(this) == DialogResult.OK)
                        {
                            this.controller.AddLiberoManagerPackage(dialog.FileName);
                        }
                    }
                    break;
                case "ButtonToolSetThreshold":
                    new DialogThresholdRange(this.model, this.controller).ShowDialog(this);
                    break;
                case "ButtonToolSetTimeZone":
                    this.ChooseTimeZone();
                    break;
                case "ButtonToolViewPrintReport":
                    this.reportMain.SaveAllReportData();
                    this.ShowReportPreview();
                    break;
                case "ButtonToolChartZoomPrevious":
                    this.chartView.RestoreZoomHistory();
                    break;
                case "ButtonToolChartZoomAllData":
                    this.tabStrip.SelectedTab = this.tabStrip.Tabs[ViewGlobals.TabStripKeyAllData];
                    this.chartView.ResetZoom();
                    break;
                case "ButtonToolChartZoomSetVertical":
                    if (this.chartView.ActiveSeries != ChartWorkspace.SeriesSide.Second)
                    {
                        this.chartView.ZoomYAxis(YAxisSide.Leftyaxis);
                    }
                    if (this.chartView.ActiveSeries != ChartWorkspace.SeriesSide.First)
                    {
                        this.chartView.ZoomYAxis(YAxisSide.Rightyaxis);
                    }
                    break;
                case "ButtonToolChartZoomSetHorizontal":
                    this.chartView.ResetChart();
                    break;
                case "ButtonToolChartZoomSkipBackward":
                    this.chartView.ZoomToLeftCursor();
                    break;
                case "ButtonToolChartZoomSkipForward":
                    this.chartView.ZoomToRightCursor();
                    break;
                case "ButtonToolChartZoomSave":
                    this.SaveCurrentZoom();
                    break;
                case "ButtonToolChartZoomRename":
                    new DialogRenameView(this.model.CurrentZoomName, this.controller).ShowDialog(this);
                    break;
                case "ButtonToolChartZoomDelete":
                    if (MessageBox.Show(this, this.model.CurrentZoomName, ResourceMenu.ButtonToolZoomDelete, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        this.controller.DeleteZoom(this.model.CurrentZoomName);
                    }
                    break;
                case "ButtonToolChartAddMarkerTimeBased":
                    // A time-based marker is set at the left cursor's time, without a series.
                    if (this.chartView.LeftCursorTime.HasValue
                        && !this.controller.AddMarker(this.chartView.LeftCursorTime.Value, null, null, null, null))
                    {
                        ErrorHandler.ShowWarningMessage(ResourceApplication.InfoCantAddMoreMarker);
                    }
                    break;
                case "ButtonToolChartAddMemo":
                    using (DialogEnterText dialog = new DialogEnterText(ApplicationGlobals.MaxCharViewName, string.Empty))
                    {
                        if (dialog.ShowDialog(this) == DialogResult.OK && dialog.TextBoxText.Trim().Length > 0)
                        {
                            this.controller.AddMemoEntryForCurrentView(dialog.TextBoxText);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Ends a zoom, pan or marker mode of the chart; the mode tools are reset through
        /// OnInteractionModeChanged.
        /// </summary>
        private void ClearChartMode()
        {
            this.chartView.InteractionMode = ChartWorkspace.InteractionState.None;
        }

        /// <summary>
        /// Asks for a name and stores the visible ranges as a view. An empty name is refused; a
        /// name in use may replace that view.
        /// </summary>
        private void SaveCurrentZoom()
        {
            using (DialogEnterText dialog = new DialogEnterText(ApplicationGlobals.MaxCharViewName, string.Empty))
            {
                dialog.Text = ResourceMenu.ButtonToolZoomSave;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string name = dialog.TextBoxText.Trim();
                if (name.Length == 0)
                {
                    ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceMenu.DialogSaveRenameMaxChar, ApplicationGlobals.MaxCharViewName));
                    return;
                }
                DateTime xMin, xMax;
                double yMin, yMax, y2Min, y2Max;
                if (!this.chartView.TryGetVisibleRangeAllAxes(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max))
                {
                    return;
                }
                SaveZoomResult result = this.controller.SaveCurrentZoom(name, xMin, xMax, yMin, yMax, y2Min, y2Max, false);
                if (result == SaveZoomResult.NameInUse
                    && MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorViewNameInUse, name), ResourceMenu.ButtonToolZoomSave, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    result = this.controller.SaveCurrentZoom(name, xMin, xMax, yMin, yMax, y2Min, y2Max, true);
                }
                if (result == SaveZoomResult.MaxCountReached)
                {
                    ErrorHandler.ShowWarningMessage(ResourceMenu.ButtonToolZoomSave);
                }
            }
        }

        /// <summary>
        /// Offers to save a view that was zoomed but not saved yet, before the project is saved
        /// or closed.
        /// </summary>
        private void PromptSaveUnsavedZoom()
        {
            if (this.model.CurrentZoomName == DynamicProxyLoader.LookupString(27467)
                && MessageBox.Show(this, ResourceMenu.ButtonToolZoomSave, ResourceApplication.GeneralMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.SaveCurrentZoom();
            }
        }

        /// <summary>
        /// Opens dropped or handed-over files: a project file opens the project, a manager
        /// package is added as such, PDF files and the PDF files of folders are added together.
        /// </summary>
        private void AddDroppedFiles(string[] filesToAdd)
        {
            List<string> pdfFiles = new List<string>();
            foreach (string path in filesToAdd)
            {
                if (Directory.Exists(path))
                {
                    pdfFiles.AddRange(Directory.GetFiles(path, "*.pdf"));
                }
                else if (path.EndsWith("." + ApplicationGlobals.ViewerProjectFileEnding, StringComparison.OrdinalIgnoreCase))
                {
                    this.controller.OpenProject(false, path);
                }
                else if (path.EndsWith("." + ApplicationGlobals.LiberoManagerPackageFileEnding, StringComparison.OrdinalIgnoreCase))
                {
                    this.controller.AddLiberoManagerPackage(path);
                }
                else if (path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    pdfFiles.Add(path);
                }
            }
            if (pdfFiles.Count > 0)
            {
                this.controller.AddPdfsFromFileNames(pdfFiles);
            }
        }
    }
}
