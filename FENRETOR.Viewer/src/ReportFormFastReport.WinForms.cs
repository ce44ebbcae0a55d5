/*
 * Builds a report preview window for the current chart data and shows it through the FastReport
 * library. When the form loads, it renders chart images for zooms, files or sensors through the
 * chart workspace, using a resolution derived from how many items are selected. It hands those
 * images, statistics and legend settings to the controller. It then fetches the collected report
 * data and parameters back from the controller, loads the report template for the current report
 * type from embedded resources, fits every page to the configured paper size and shows the result
 * in the preview control. The report and its data set are created in LoadReport and shared with
 * the save-package button handler. OnClosing clears and disposes them.
 */
using FastReport.DevComponents.DotNetBar;
using FastReport.Preview;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

internal class ReportPreviewForm : Form
{
    #region Felder
    /// <summary>
    /// Controller that receives the rendered charts, statistics and legend data, and later returns
    /// them as the report data set and parameters.
    /// </summary>
    private readonly IController controller;
    private readonly IModel model;
    /// <summary>
    /// Chart workspace that is zoomed, re-ranged and rendered to image bytes for each report entry,
    /// then returned to the user's zoom afterwards.
    /// </summary>
    private readonly ChartWorkspace chartBuilder;
    private readonly LegendTablePanel legendTablePanel;
    /// <summary>
    /// Preview control that the report renders into; it is disposed and set to null in OnClosing.
    /// </summary>
    private PreviewControl previewControl;
    /// <summary>
    /// Extra toolbar button, created only for assessment reports by AddSaveAssessmentPackageItem.
    /// </summary>
    private ButtonItem buttonSaveAssessmentPackage;
    /// <summary>
    /// Report built in LoadReport and exported again by the save-package handler, so the handler
    /// depends on LoadReport having succeeded.
    /// </summary>
    private FastReport.Report reportFastReport;
    /// <summary>
    /// Report data set from the controller, registered with the report and searched by the
    /// save-package handler; cleared and set to null on closing.
    /// </summary>
    private DataSet FastReportData;
    /// <summary>
    /// Set only for a JoinNow assessment report whose parameters contain the assessment report data
    /// name; otherwise it stays null.
    /// </summary>
    private string assessmentReportDataName;
    #endregion

    #region Konstruktoren
    /// <summary>
    /// Initialisiert ein neues Objekt der <see cref="ReportPreviewForm"/> Klasse.
    /// </summary>
    public ReportPreviewForm(IModel model, IController controller, ChartWorkspace chartBuilder, LegendTablePanel legendTablePanel)
    {
        this.model = model;
        this.controller = controller;
        this.chartBuilder = chartBuilder;
        this.legendTablePanel = legendTablePanel;

        // The locale is loaded before InitializeComponent, so the preview control and its toolbar
        // are created after FastReport's language has been switched.
        this.SetFastReportLocale();

        this.InitializeComponent();
    }
    #endregion

    #region Methoden
    /// <summary>
    /// Setzt die Lokalisierung im FastReport.
    /// </summary>
    private void SetFastReportLocale()
    {
        try
        {
            // The English culture name, not the short culture code, is the lookup key for the
            // embedded language file.
            string cultureName = Thread.CurrentThread.CurrentUICulture.EnglishName;

            ResourceManager rm = ResourceFastReport.ResourceManager;
            // If there is no resource for this culture name, the result is null and FastReport
            // keeps its current language.
            byte[] rapFileData = (byte[])rm.GetObject(cultureName);

            if (rapFileData != null)
            {
                // Diese Zeile bewirkt, dass für die gesamte Programmausführung immer die hier geladene Sprache 
                // im FastReport verwendet wird. D.h. auch wenn der Anwender den Report mit Strg+P druckt, wird der
                // hier eingestellte FastReport verwendet und nicht der des Anwenders.
                FastReport.Utils.Res.LoadLocale(new MemoryStream(rapFileData));
            }
        }
        catch (Exception ex)
        {
            // Failures are only logged and not rethrown, so the form still opens, just without the
            // localized preview texts.
            ErrorHandler.LogInternalError("Error while trying to load FastReport Langauge.", ex);
        }
    }

    #region InitializeComponent
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.previewControl = new FastReport.Preview.PreviewControl();
        this.SuspendLayout();
        // 
        // previewControl
        // 
        this.previewControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
        this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.previewControl.Font = new System.Drawing.Font("Arial", 8F);
        this.previewControl.Location = new System.Drawing.Point(0, 0);
        this.previewControl.Name = "previewControl";
        this.previewControl.Size = new System.Drawing.Size(284, 264);
        this.previewControl.TabIndex = 0;
        this.previewControl.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
        ((System.Windows.Forms.ContainerControl)(this.previewControl)).AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.previewControl.ToolBar.Items[0].Enabled = true;
        this.previewControl.ToolBar.Items[0].Visible = true;
        this.previewControl.ToolBar.Items[1].Enabled = false;
        this.previewControl.ToolBar.Items[1].Visible = false;
        this.previewControl.ToolBar.Items[2].Enabled = true;
        this.previewControl.ToolBar.Items[2].Visible = true;
        this.previewControl.ToolBar.Items[3].Enabled = false;
        this.previewControl.ToolBar.Items[3].Visible = false;
        this.previewControl.ToolBar.Items[4].Enabled = false;
        this.previewControl.ToolBar.Items[4].Visible = false;
        this.previewControl.ToolBar.Items[5].Enabled = false;
        this.previewControl.ToolBar.Items[5].Visible = false;
        this.previewControl.ToolBar.Items[6].Enabled = false;
        this.previewControl.ToolBar.Items[6].Visible = false;
        this.previewControl.ToolBar.Items[7].Enabled = false;
        this.previewControl.ToolBar.Items[7].Visible = false;
        this.previewControl.ToolBar.Items[8].Enabled = false;
        this.previewControl.ToolBar.Items[8].Visible = false;
        this.previewControl.ToolBar.Items[9].Enabled = false;
        this.previewControl.ToolBar.Items[9].Visible = false;
        this.previewControl.ToolBar.Items[10].Enabled = true;
        this.previewControl.ToolBar.Items[10].Visible = true;
        this.previewControl.ToolBar.Items[11].Enabled = true;
        this.previewControl.ToolBar.Items[11].Visible = true;
        this.previewControl.ToolBar.Items[12].Enabled = true;
        this.previewControl.ToolBar.Items[12].Visible = true;
        this.previewControl.ToolBar.Items[13].Enabled = true;
        this.previewControl.ToolBar.Items[13].Visible = true;
        this.previewControl.ToolBar.Items[14].Enabled = true;
        this.previewControl.ToolBar.Items[14].Visible = true;
        this.previewControl.ToolBar.Items[15].Enabled = true;
        this.previewControl.ToolBar.Items[15].Visible = true;
        this.previewControl.ToolBar.Items[16].Enabled = true;
        this.previewControl.ToolBar.Items[16].Visible = true;

        this.previewControl.ToolBar.Items[2].SubItems[0].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[0].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[1].Enabled = true;
        this.previewControl.ToolBar.Items[2].SubItems[1].Visible = true;
        this.previewControl.ToolBar.Items[2].SubItems[2].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[2].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[3].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[3].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[4].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[4].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[5].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[5].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[6].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[6].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[7].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[7].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[8].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[8].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[9].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[9].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[10].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[10].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[11].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[11].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[12].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[12].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[13].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[13].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[14].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[14].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[15].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[15].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[16].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[16].Visible = false;
        this.previewControl.ToolBar.Items[2].SubItems[17].Enabled = false;
        this.previewControl.ToolBar.Items[2].SubItems[17].Visible = false;
        // 
        // ReportFormFastReport
        // 
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
        this.MinimizeBox = false;
        this.Name = "ReportFormFastReport";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.Controls.Add(this.previewControl);
        this.Text = ResourceApplication.ReportFormText;
        this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Speichert Grafiken, Legende und Legendenspalten im Datenmodell für den FastReport.
    /// </summary>
    private void BuildReport()
    {
        // Order of the three steps: chart images and statistics first, then legend rows, then the
        // visible legend columns. All three end up in the controller's report data, which
        // LoadReport reads afterwards.
        this.SaveChartsToDataSet();

        this.SaveToDataSet();

        this.CreateDataTableLegendUserControl();
    }

    /// <summary>
    /// Speichert je nach Berichtstyp die Grafiken, Zoombereiche und Statistiken im Datenmodell.
    /// </summary>
    private void SaveChartsToDataSet()
    {
        // Each report type derives the image resolution from a different count: visible zoom
        // elements, selected files or selected sensors.
        int resolution;

        switch (this.model.CurrentReportType)
        {
            case ReportType.Standard:
                {
                    // For a standard report the list of visible graph elements both sets the
                    // resolution and names the zooms that are rendered.
                    var visibilityElementsPDFGraph = (List<string>)this.model.ReportSettingsStandardReadonly[ResourceReport.ElementPDFGraphVisibilityElements];
                    resolution = this.CalculateResolution(visibilityElementsPDFGraph.Count);

                    // A standard report never draws marker ranges, setpoints or vector graphics,
                    // but does show intervals and alarm zones; the datalog setting decides between
                    // the current zoom only and the whole list.
                    this.SaveToDataSetZooms(false, true, false, false, true, resolution, (bool)this.model.ReportSettingsStandardReadonly[ResourceReport.ElementPDFGraphDatalog], (List<string>)this.model.ReportSettingsStandardReadonly[ResourceReport.ElementPDFGraphVisibilityElements]);
                    break;
                }

            case ReportType.Assessment:
                {
                    // The assessment path temporarily forces the alarm zone display to Fill and
                    // restores the user's previous setting afterwards.
                    bool showAlarmZones = true;
                    ShowAlarmZonesEnum previousShowAlarmZones = ApplicationSettingsProfile.Instance.ShowAlarmZones;
                    resolution = this.CalculateResolution(this.model.GetNumberSelectedPDF());

                    // With JoinNow, an all-data overview is rendered with alarm zones first, and
                    // the per-file charts that follow are then rendered without them.
                    if (this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                    {
                        showAlarmZones = false;
                        this.SaveToDataSetZooms(false, false, false, false, true, resolution, (bool)this.model.ReportSettingsStandardReadonly[ResourceReport.ElementPDFGraphDatalog], (List<string>)this.model.ReportSettingsStandardReadonly[ResourceReport.ElementPDFGraphVisibilityElements]);
                    }

                    // The per-file assessment charts are rendered while the Fill mode is active;
                    // the setting is restored directly after.
                    this.controller.SetShowAlarmZones(ShowAlarmZonesEnum.Fill);
                    this.SaveToDataSetAssessmentPackage(false, false, false, false, showAlarmZones, true, false, resolution);

                    this.controller.SetShowAlarmZones(previousShowAlarmZones);
                    break;
                }

            case ReportType.Mapping:
                // A mapping report first stores one overview chart at the full screenshot
                // resolution, then one chart per selected sensor at a resolution based on the
                // sensor count.
                this.SaveToDataSetAssessmentPackageMultiGraph(false, true, false, true, ApplicationGlobals.ResolutionReportChartScreenshot);

                resolution = this.CalculateResolution(this.model.GetNumberSelectedSensors());
                this.SaveToDataSetAssessmentPackage(true, false, true, false, false, false, true, resolution);
                break;

            default:
                // Any report type other than the three handled ones is rejected, so adding a new
                // type needs a case here and in LoadReport.
                throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Rechnet die Anzahl der PDFs und Sensoren in die gewünschte Auflösung um.
    /// </summary>
    /// <param name="number">Zahl; nicht null.</param>
    /// <returns>Angepasste Auflösung (in Pixel).</returns>
    private int CalculateResolution(int number)
    {
        // Range by which the resolution can exceed the standard resolution; the result always lies
        // between the standard and the screenshot resolution.
        int maxScreenshotResolution = ApplicationGlobals.ResolutionReportChartScreenshot - ApplicationGlobals.ResolutionReportChartStandard;

        int resolution;
        // 100 or more items get the plain standard resolution; 1 or fewer, including 0 and
        // negative counts, get the full screenshot resolution.
        if (number >= 100)
        {
            resolution = ApplicationGlobals.ResolutionReportChartStandard;
        }
        else if (number <= 1)
        {
            resolution = ApplicationGlobals.ResolutionReportChartScreenshot;
        }
        else
        {
            // y = d*10^(x/((dx+y)/2)) + e
            resolution = ApplicationGlobals.ResolutionReportChartStandard + (int)(maxScreenshotResolution * Math.Pow(10, -((double)number / (double)(100 - number / 2))));
        }

        return resolution;
    }

    /// <summary>
    /// Speichert die Grafiken, Zoombereiche und Statistiken der gewählten Zooms im Datenmodell.
    /// </summary>
    /// <param name="showMarkerRange">Die Anzeige der Marker wird gesetzt.</param>
    /// <param name="showInterval">Die Anzeige der Intervall wird gesetzt.</param>
    /// <param name="showSetpoint">Die Darstellung des Sollwerts wird gesetzt.</param>
    /// <param name="vectorGraphic">Die Grafik wird als Vektorgrafik gespeichert.</param>
    /// <param name="showAlarmZones">Die Alarmgrenze wird mit angezeigt.</param>
    /// <param name="resolution">Die Auflösung der PNG-Grafik wird gesetzt.</param>
    /// <param name="datalog">Nur der aktuelle Zoom wird gespeichert.</param>
    /// <param name="visibilityElementsPDFGraph">Namen der zu speichernden Zooms.</param>
    private void SaveToDataSetZooms(bool showMarkerRange, bool showInterval, bool showSetpoint, bool vectorGraphic, bool showAlarmZones, int resolution, bool datalog, IEnumerable<string> visibilityElementsPDFGraph)
    {
        // The user's zoom is remembered here and reopened at the end, because the loops below
        // switch the chart to other zooms while rendering.
        string lastZoom = this.model.CurrentZoomName;
        // Maps each stored zoom name to the label keys painted in its chart. Add throws on a
        // repeated name, so the element list must not name the same zoom twice.
        var lastPaintedMarkerPerZoom = new Dictionary<string, List<char>>();
        // Defaults for the datalog path; they stay at the widest date range and zero axis limits
        // if none of the branches below overwrites them.
        DateTime lastMarkerMin = DateTime.MinValue;
        DateTime lastMarkerMax = DateTime.MaxValue;
        double lastMarkerMinY1 = 0;
        double lastMarkerMaxY1 = 0;
        double lastMarkerMinY2 = 0;
        double lastMarkerMaxY2 = 0;

        // A JoinNow assessment always stores exactly the all-data zoom and ignores both the
        // datalog flag and the element list.
        if (this.model.CurrentReportType == ReportType.Assessment && this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
        {
            this.controller.OpenZoom(ApplicationGlobals.ZoomNameAllData);

            DateTime min;
            DateTime max;
            double minY1;
            double maxY1;
            double minY2;
            double maxY2;
            // Nothing is stored if the chart cannot report a visible range for all axes.
            if (this.chartBuilder.TryGetVisibleRangeAllAxes(out min, out max, out minY1, out maxY1, out minY2, out maxY2))
            {
                byte[] savedChart = this.chartBuilder.RenderReportChart(showMarkerRange, showInterval, showSetpoint, vectorGraphic, showAlarmZones, resolution);

                lastPaintedMarkerPerZoom.Add(ResourceApplication.ZoomNameAllData, this.chartBuilder.GetLabelKeys());

                // Statistics cover the selected files and sensors within the visible time range
                // returned above.
                Dictionary<int, List<uint>> pdfidSensorid = this.model.GetSelectedPdfAndSensorIds();
                IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(min, max, pdfidSensorid);

                this.controller.SaveZoomAndStatisticsToReportData(ResourceApplication.ZoomNameAllData, min, max, minY1, maxY1, minY2, maxY2, savedChart, dataReportStatistics);
            }
        }
        else if (datalog)
        {
            string name = this.model.CurrentZoomName;

            // A missing current zoom name is logged and stored under the name "Error", with the
            // default date range set above.
            if (name == null)
            {
                ErrorHandler.LogInternalError("Error in CurrentZoomName");
                name = "Error";
            }
            else if (name == ApplicationGlobals.ZoomNameCurrentChart)            // Speicherung Chartsbild
            {
                name = ResourceApplication.ReportZoomNameCurrentChart;
                this.chartBuilder.TryGetVisibleRangeAllAxes(out lastMarkerMin, out lastMarkerMax, out lastMarkerMinY1, out lastMarkerMaxY1, out lastMarkerMinY2, out lastMarkerMaxY2);
            }
            else if (name == ApplicationGlobals.ZoomNameAllData)  // Speicherung Alldata
            {
                name = ResourceApplication.ZoomNameAllData;
                this.chartBuilder.TryGetVisibleRangeAllAxes(out lastMarkerMin, out lastMarkerMax, out lastMarkerMinY1, out lastMarkerMaxY1, out lastMarkerMinY2, out lastMarkerMaxY2);
            }
            else                                                // Speicherung weiterer Zooms
            {
                // For a saved zoom, the limits come from the zoom definition, with the first Y
                // axis converted to the temperature unit currently selected.
                var zoomToBuild = this.model.ZoomDictionary[name];
                lastMarkerMin = zoomToBuild.XMin;
                lastMarkerMax = zoomToBuild.XMax;
                lastMarkerMinY1 = zoomToBuild.GetYMinAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit);
                lastMarkerMaxY1 = zoomToBuild.GetYMaxAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit);
                lastMarkerMinY2 = zoomToBuild.Y2Min;
                lastMarkerMaxY2 = zoomToBuild.Y2Max;
            }

            Dictionary<int, List<uint>> pdfidSensorid = this.model.GetSelectedPdfAndSensorIds();

            byte[] savedChart = this.chartBuilder.RenderReportChart(showMarkerRange, showInterval, showSetpoint, vectorGraphic, showAlarmZones, resolution);

            lastPaintedMarkerPerZoom.Add(name, this.chartBuilder.GetLabelKeys());

            IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(lastMarkerMin, lastMarkerMax, pdfidSensorid);
            this.controller.SaveZoomAndStatisticsToReportData(name, lastMarkerMin, lastMarkerMax, lastMarkerMinY1, lastMarkerMaxY1, lastMarkerMinY2, lastMarkerMaxY2, savedChart, dataReportStatistics);
        }
        else
        {
            // Elements that are neither the all-data zoom nor a known zoom name are skipped
            // silently.
            foreach (string visibilityElement in visibilityElementsPDFGraph)
            {
                if (visibilityElement == ApplicationGlobals.ZoomNameAllData)
                {
                    // Each zoom is opened before rendering, so the chart image and the label keys
                    // read afterwards belong to that zoom.
                    this.controller.OpenZoom(ApplicationGlobals.ZoomNameAllData);

                    DateTime min;
                    DateTime max;
                    double minY1;
                    double maxY1;
                    double minY2;
                    double maxY2;
                    if (this.chartBuilder.TryGetVisibleRangeAllAxes(out min, out max, out minY1, out maxY1, out minY2, out maxY2))
                    {
                        byte[] savedChart = this.chartBuilder.RenderReportChart(showMarkerRange, showInterval, showSetpoint, vectorGraphic, showAlarmZones, resolution);

                        lastPaintedMarkerPerZoom.Add(ResourceApplication.ZoomNameAllData, this.chartBuilder.GetLabelKeys());

                        Dictionary<int, List<uint>> pdfidSensorid = this.model.GetSelectedPdfAndSensorIds();
                        IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(min, max, pdfidSensorid);

                        this.controller.SaveZoomAndStatisticsToReportData(ResourceApplication.ZoomNameAllData, min, max, minY1, maxY1, minY2, maxY2, savedChart, dataReportStatistics);
                    }
                }
                else if (this.model.ZoomDictionary.ContainsKey(visibilityElement))
                {
                    this.controller.OpenZoom(visibilityElement);

                    Dictionary<int, List<uint>> pdfidSensorid = this.model.GetSelectedPdfAndSensorIds();
                    var zoomToBuild = this.model.ZoomDictionary[visibilityElement];

                    byte[] savedChart = this.chartBuilder.RenderReportChart(showMarkerRange, showInterval, showSetpoint, vectorGraphic, showAlarmZones, resolution);

                    lastPaintedMarkerPerZoom.Add(visibilityElement, this.chartBuilder.GetLabelKeys());

                    // Statistics for a saved zoom use the zoom's own time bounds rather than the
                    // chart's visible range.
                    IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(zoomToBuild.XMin, zoomToBuild.XMax, pdfidSensorid);
                    this.controller.SaveZoomAndStatisticsToReportData(
                        visibilityElement,
                        zoomToBuild.XMin,
                        zoomToBuild.XMax,
                        zoomToBuild.GetYMinAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit),
                        zoomToBuild.GetYMaxAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit),
                        zoomToBuild.Y2Min,
                        zoomToBuild.Y2Max,
                        savedChart,
                        dataReportStatistics);
                }
            }
        }

        // Precision is reset to 1.0 in case an earlier render, such as the multigraph overview,
        // raised it.
        this.chartBuilder.Chart.SetLevelOfPrecision(1.0d);

        // The live chart view is not a stored zoom, so it cannot be reopened by name; instead the
        // chart reapplies its zoom.
        if (lastZoom != ApplicationGlobals.ZoomNameCurrentChart)
        {
            this.controller.OpenZoom(lastZoom);
        }
        else
        {
            this.chartBuilder.ApplyZoomOrLogError();
        }

        // Label keys for all stored zooms are saved together after the loop, in a single call.
        this.controller.SavePaintedMarkerPerZoomToReportData(lastPaintedMarkerPerZoom);
    }

    /// <summary>
    /// Speichert die Grafiken und Statistiken je gewählter Datei oder je gewähltem Sensor im Datenmodell.
    /// </summary>
    /// <param name="bySensor">Für jeden gewählten Sensor wird eine eigene Grafik gespeichert.</param>
    /// <param name="showMarkerRange">Die Anzeige der Marker wird gesetzt.</param>
    /// <param name="showInterval">Die Anzeige der Intervall wird gesetzt.</param>
    /// <param name="showSetpoint">Die Darstellung des Sollwerts wird gesetzt.</param>
    /// <param name="showAlarmZones">Die Alarmgrenze wird mit angezeigt.</param>
    /// <param name="vectorGraphic">Die Grafik wird als Vektorgrafik gespeichert.</param>
    /// <param name="showDetails">Zusätzliche Angaben werden in der Grafik dargestellt.</param>
    /// <param name="resolution">Die Auflösung der PNG-Grafik wird gesetzt.</param>
    private void SaveToDataSetAssessmentPackage(bool bySensor, bool showMarkerRange, bool showInterval, bool showSetpoint, bool showAlarmZones, bool vectorGraphic, bool showDetails, int resolution)
    {
        // The current zoom is remembered because ZoomToCursors and FitYAxisToAlarms change the
        // chart's visible range.
        string lastZoom = this.model.CurrentZoomName;
        ReportDataRangeType reportDataRangeType = this.model.CurrentReportDataRangeType;

        if (reportDataRangeType == ReportDataRangeType.Cursors)
        {
            // With the cursor range setting, the chart is narrowed to the cursors before the
            // shared range is read.
            this.chartBuilder.ZoomToCursors();
        }

        if (this.model.CurrentReportType == ReportType.Assessment)
        {
            // Only assessment reports fit the Y axis to the alarm limits, so the alarm zones fall
            // inside the rendered range.
            this.chartBuilder.FitYAxisToAlarms();
        }

        // The range is read once, so every file or sensor entry stored below shares the same time
        // and axis limits.
        this.chartBuilder.TryGetVisibleRangeAllAxes(out DateTime min, out DateTime max, out double minY1, out double maxY1, out double minY2, out double maxY2);

        foreach (var pdf in this.model.DataPDFDictionary.Values)
        {
            // Only files selected for the current zoom produce entries.
            if (this.model.GetIsSelectedForCurrentZoom(pdf.UniqueID))
            {
                if (bySensor)
                {
                    foreach (var sensor in pdf.Configuration.ConfigurationSensorList)
                    {
                        // In sensor mode, each selected sensor of a selected file gets its own
                        // chart and statistics.
                        if (this.model.GetIsSelectedSensorForCurrentZoom(pdf.UniqueID, sensor.ID))
                        {
                            byte[] chartImage = this.chartBuilder.RenderSensorReportChart(pdf.UniqueID, sensor.ID, showMarkerRange, showInterval, showSetpoint, showAlarmZones, showDetails, vectorGraphic, resolution);

                            var pdfidSensorid = new Dictionary<int, List<uint>>();
                            pdfidSensorid.Add(pdf.UniqueID, new List<uint> { sensor.ID });

                            IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(min, max, pdfidSensorid);
                            // Entries are keyed by file ID and sensor ID joined with an
                            // underscore, using invariant digits; for example file 3, sensor 12
                            // gives "3_12".
                            this.controller.SaveZoomAndStatisticsToReportData(pdf.UniqueID.ToString(CultureInfo.InvariantCulture) + "_" + sensor.ID.ToString(CultureInfo.InvariantCulture), min, max, minY1, maxY1, minY2, maxY2, chartImage, dataReportStatistics);
                        }
                    }
                }
                else
                {
                    // Passing null instead of a sensor ID renders one chart for the whole file.
                    byte[] chartImageData = this.chartBuilder.RenderSensorReportChart(pdf.UniqueID, null, showMarkerRange, showInterval, showSetpoint, showAlarmZones, showDetails, vectorGraphic, resolution);

                    var pdfidSensorid = new Dictionary<int, List<uint>>();
                    pdfidSensorid.Add(pdf.UniqueID, new List<uint>());

                    // File-level statistics include every sensor in the file's configuration, not
                    // only the selected ones.
                    foreach (var sensor in pdf.Configuration.ConfigurationSensorList)
                    {
                        pdfidSensorid[pdf.UniqueID].Add(sensor.ID);
                    }

                    IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(min, max, pdfidSensorid);
                    // File-level entries are keyed by the file ID alone, for example "3".
                    this.controller.SaveZoomAndStatisticsToReportData(pdf.UniqueID.ToString(CultureInfo.InvariantCulture), min, max, minY1, maxY1, minY2, maxY2, chartImageData, dataReportStatistics);
                }
            }
        }

        // Restores the default precision and the user's zoom, the same way as in
        // SaveToDataSetZooms.
        this.chartBuilder.Chart.SetLevelOfPrecision(1.0d);

        if (lastZoom != ApplicationGlobals.ZoomNameCurrentChart)
        {
            this.controller.OpenZoom(lastZoom);
        }
        else
        {
            this.chartBuilder.ApplyZoomOrLogError();
        }
    }

    /// <summary>
    /// Speichert die Übersichtsgrafik, den Zoombereich und die Statistik im Datenmodell für die Multigraphdarstellung.
    /// </summary>
    /// <param name="showMarkerRange">Die Anzeige der Marker wird gesetzt.</param>
    /// <param name="showInterval">Die Anzeige der Intervall wird gesetzt.</param>
    /// <param name="showSetpoint">Die Darstellung des Sollwerts wird gesetzt.</param>
    /// <param name="showAlarmZones">Die Alarmgrenze wird mit angezeigt.</param>
    /// <param name="resolution">Die Auflösung der PNG-Grafik wird gesetzt.</param>
    private void SaveToDataSetAssessmentPackageMultiGraph(bool showMarkerRange, bool showInterval, bool showSetpoint, bool showAlarmZones, int resolution)
    {
        string lastZoom = this.model.CurrentZoomName;
        ReportDataRangeType reportDataRangeType = this.model.CurrentReportDataRangeType;

        if (reportDataRangeType == ReportDataRangeType.Cursors)
        {
            this.chartBuilder.ZoomToCursors();
        }

        this.chartBuilder.TryGetVisibleRangeAllAxes(out DateTime min, out DateTime max, out double minY1, out double maxY1, out double minY2, out double maxY2);

        int standardResolution = ApplicationGlobals.ResolutionReportChartStandard;
        // Precision scales with the ratio to the standard resolution; for example, twice the
        // standard resolution gives 2.0, and it is reset to 1.0 after rendering.
        double adaptedResolution = resolution / (double)standardResolution;

        this.chartBuilder.Chart.SetLevelOfPrecision(adaptedResolution);

        var lastPaintedMarkerPerZoom = new Dictionary<string, List<char>>();
        // The overview is always rendered as a raster image, never as a vector graphic.
        byte[] chartImage = this.chartBuilder.RenderReportChart(showMarkerRange, showInterval, showSetpoint, false, showAlarmZones, resolution);
        // The label keys are stored under the overview name and saved right away, separately from
        // the zoom labels saved by SaveToDataSetZooms.
        lastPaintedMarkerPerZoom.Add(ResourceApplication.ReportZoomNameOverview, this.chartBuilder.GetLabelKeys());
        Dictionary<int, List<uint>> pdfidSensorid = this.model.GetSelectedPdfAndSensorIds();
        IDataReportStatistics dataReportStatistics = this.model.GetDataReportStatisticsNewInstance(min, max, pdfidSensorid);

        this.controller.SaveZoomAndStatisticsToReportData(ResourceApplication.ReportZoomNameOverview, min, max, minY1, maxY1, minY2, maxY2, chartImage, dataReportStatistics);
        this.controller.SavePaintedMarkerPerZoomToReportData(lastPaintedMarkerPerZoom);

        this.chartBuilder.Chart.SetLevelOfPrecision(1.0d);

        if (lastZoom != ApplicationGlobals.ZoomNameCurrentChart)
        {
            this.controller.OpenZoom(lastZoom);
        }
        else
        {
            this.chartBuilder.ApplyZoomOrLogError();
        }
    }

    /// <summary>
    /// Speichert alle aktuellen Legendeneinstellungen des LegendUserControls im Report DataSet um diese für den FastReport verwenden zu können.
    /// </summary>
    private void SaveToDataSet()
    {
        // Hands the legend panel's current data to the controller unchanged.
        this.controller.SaveLegendUserControlToReportData(this.legendTablePanel.Data);
    }

    /// <summary>
    /// Speichert die sichtbaren Legendenspalten im Report DataSet um diese für den FastReport verwenden zu können.
    /// </summary>
    private void CreateDataTableLegendUserControl()
    {
        var dataTable = new DataTable(ResourceReport.DataTableLegendUserControlProperties);
        // Invariant locale keeps the Select filter and sort below independent of the user's
        // culture.
        dataTable.Locale = CultureInfo.InvariantCulture;

        dataTable.Columns.AddRange(new DataColumn[] { new DataColumn("ProjectName", typeof(string)), new DataColumn("Key", typeof(string)), new DataColumn("Name", typeof(string)), new DataColumn("Width", typeof(float)), new DataColumn("Order", typeof(int)), new DataColumn("Visibility", typeof(bool)) });

        foreach (var column in this.legendTablePanel.Grid.Rows.Band.Columns)
        {
            // Wenn diese Spalte nicht in Array hidden columns nicht gefunden wird, dann füge sie als Kopfbzeileder DataTable hinzu.
            bool isHiddenColumn = Array.Exists(ApplicationGlobals.HiddenColumnsArray, element => element.Equals(column.Key));

            if (!isHiddenColumn)
            {
                // Width is scaled by the report width factor. The Visibility column actually
                // receives the grid column's Hidden flag, so true here means the column is hidden.
                dataTable.Rows.Add(this.model.ProjectName, column.Key, column.Header.Caption, column.Width * ApplicationGlobals.ReportStandardWidthCalculation, column.Header.VisiblePosition, column.Hidden);
            }
        }

        // Speichern der sichbaren Legenden-Spalten
        DataTable visibleColumns = dataTable.Clone();
        // Because Visibility holds the Hidden flag, the filter "Visibility = false" keeps the
        // columns shown in the grid, ordered by the configured sort order.
        var dataRowVisible = dataTable.Select("Visibility = false", ResourceReport.LegendColumnsSortOrder);

        foreach (var r in dataRowVisible)
        {
            visibleColumns.Rows.Add(r.ItemArray);
        }

        this.controller.SaveLegendUserControlPropertiesToReportData(visibleColumns);
    }

    /// <summary>
    /// Exportiert eine Seite des Berichts als PDF in einen Stream.
    /// </summary>
    /// <param name="pageIndex">Seitenzahl der zu exportierenden Seite.</param>
    /// <returns>Stream mit dem PDF-Inhalt.</returns>
    private Stream ExportToStreamPDF(int pageIndex)
    {
        // The caller owns the returned stream; it is not disposed here.
        Stream pdfStream = new MemoryStream();
        using (var pdfTemp = new FastReport.Export.Pdf.PDFExport())
        {
            // Restricts the export to the single page given; for example, 2 exports only page 2.
            pdfTemp.PageNumbers = pageIndex.ToString();
            this.reportFastReport.Export(pdfTemp, pdfStream);
        }

        // Rewinds the stream so the receiver reads the PDF from its first byte.
        pdfStream.Position = 0;
        return pdfStream;
    }

    /// <summary>
    /// EventHandler Button Click LMF.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ButtonSaveAssessmentPackage_Click(object sender, EventArgs e)
    {
        // A JoinNow report is saved as a single PDF for the last file in the join order; otherwise
        // each report page is saved as a separate PDF for its file.
        if (this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
        {
            int pdfID = this.model.MultiGraphJoinOrderList.Last.Value;

            // The filter text is built from the file ID column name and the ID formatted with the
            // regular decimal format.
            string expressionSearchedPDFData = ResourceReport.DataColumnPdfId + " = " + pdfID.ToString(ApplicationGlobals.RegularDecimalFormat, CultureInfo.CurrentCulture);

            DataRow[] drArray = FastReportData.Tables[ResourceReport.DataTableSavedMergedPdfDetails].Select(expressionSearchedPDFData);

            if (drArray != null && drArray.Length > 0)
            {
                DataRow row = drArray[0];
                // The whole report, not a single page, is exported and passed on with the
                // assessment data name read in LoadReport.
                string assessmentReportDataNameToEdit = this.assessmentReportDataName;

                // Stream wird zum Lesen freigegeben.
                var pdfExport = new FastReport.Export.Pdf.PDFExport();
                Stream stream = new MemoryStream();

                pdfExport.PrintOptimized = true;
                this.reportFastReport.Export(pdfExport, stream);
                // Rewound so the controller reads the exported PDF from the start.
                stream.Position = 0;

                this.controller.SetAssessmentReportForPackage(pdfID, assessmentReportDataNameToEdit, stream, this.model.ReportSettingsAssessmentReadonly[ResourceReport.ElementPDFGraphSelectedDataChanged].ToString());
            }
            else
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, ResourceApplication.InternalErrorTemplateMergedDataLogfileNotExistInDataSet, expressionSearchedPDFData);
                ErrorHandler.LogInternalError(errorMessage);
            }

            // The package save runs even when no matching merged row was found and only the error
            // was logged.
            SaveAssessmentPackageResult result = this.controller.SaveAssessmentPackage();

            if (result == SaveAssessmentPackageResult.Failure)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveAssessmentPackage);
            }

            // The file's assessment report is reset after each save attempt, whether it succeeded
            // or failed.
            this.controller.SetAssessmentReportForPackageToNull(pdfID);
        }
        else
        {
            // Pages and rows are matched by position, so both counts must be equal and above zero;
            // otherwise nothing is saved and the mismatch is logged.
            if (FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails].Rows.Count > 0 && FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails].Rows.Count.Equals(this.reportFastReport.Report.PreparedPages.Count))
            {
                // Page numbers start at 1 and rows at 0, so page i uses row i - 1; with 3 pages,
                // pages "1", "2" and "3" go to rows 0, 1 and 2.
                for (int i = 1; i <= this.reportFastReport.Report.PreparedPages.Count; i++)
                {
                    DataRow row = FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails].Rows[i - 1];
                    string settingsAsString = FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails].Rows[i - 1][ResourceReport.DataColumnAssessmentItemConfigurationSettings].ToString();
                    string settingsDataFileName = row[ResourceReport.DataColumnAssessmentItemDataFile].ToString();

                    // The configuration settings column is expected to hold a number, which is
                    // used as the ID passed to the controller; Convert.ToInt32 throws on any other
                    // text.
                    int id = Convert.ToInt32(settingsAsString);

                    this.controller.SetAssessmentReportForPackage(id, settingsDataFileName, this.ExportToStreamPDF(i), this.model.ReportSettingsAssessmentReadonly[ResourceReport.ElementPDFGraphSelectedDataChanged].ToString());
                }

                SaveAssessmentPackageResult result = this.controller.SaveAssessmentPackage();

                if (result == SaveAssessmentPackageResult.Failure)
                {
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorSaveAssessmentPackage);
                }
            }
            else
            {
                // The row count and page count are passed as the template's arguments.
                string errorMessage = string.Format(CultureInfo.CurrentCulture, ResourceApplication.InternalErrorTemplateMergedDataLogfileNotExistInDataSet, this.FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails].Rows.Count.ToString(), this.reportFastReport.Report.PreparedPages.Count.ToString());
                ErrorHandler.LogInternalError(errorMessage);
            }
        }
    }
    #endregion

    #region Methodenüberschreibungen
    /// <summary>
    /// Überschreibung des <see cref="Form.OnLoad(EventArgs)"/>-Methode.
    /// </summary>
    /// <param name="e">Argumente des Event.</param>
    protected override void OnLoad(EventArgs e)
    {
        // Zum anzeigen, dass der Vorgang im Hintergrund stattfindet.
        Cursor.Current = Cursors.WaitCursor;

        // base.OnLoad runs before the report is built, so Load event handlers see the form before
        // any data is rendered.
        base.OnLoad(e);

        // The preview takes the owner's size, position and window state, so the form must be shown
        // with an owner; without one this line throws.
        this.Size = this.Owner.Size;
        this.Location = this.Owner.Location;
        this.WindowState = this.Owner.WindowState;

        // BuildReport must run before LoadReport, because LoadReport reads the report data that
        // BuildReport stores through the controller.
        this.BuildReport();

        this.LoadReport();

        // Nach erfolgreichem Laden der Report wieder zurücksetzen.
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Überschreibung des <see cref="Form.OnClosing(CancelEventArgs)"/>-Methode.
    /// </summary>
    /// <param name="e">Argumente des Event.</param>
    protected override void OnClosing(CancelEventArgs e)
    {
        // Resources are released after base.OnClosing, even if a Closing handler cancels the
        // close.
        base.OnClosing(e);

        if (this.FastReportData != null)
        {
            // The data set is emptied before the reference is dropped, so the tables do not keep
            // large chart images alive through other references.
            this.FastReportData.Clear();
            this.FastReportData = null;
        }

        if (this.previewControl != null)
        {
            this.previewControl.Clear();
            this.previewControl.Dispose();
        }

        // The fields are set to null even if they were already null, so repeated closing, for
        // example after LoadReport called Close, does not dispose them twice.
        this.previewControl = null;

        if (this.reportFastReport != null)
        {
            this.reportFastReport.Dispose();
        }

        this.reportFastReport = null;
    }
    #endregion

    /// <summary>
    /// Lädt die Berichtsvorlage zum aktuellen Berichtstyp, übergibt Daten und Parameter und zeigt den Bericht in der Vorschau an.
    /// </summary>
    public void LoadReport()
    {
        // The report data and parameters come from what BuildReport stored through the controller.
        this.FastReportData = this.controller.GetReportData();
        Dictionary<string, object> reportParameters = this.controller.GetReportParameter();

        // Without report data the form closes itself and shows nothing.
        if (this.FastReportData == null)
        {
            this.Close();
            return;
        }

        this.reportFastReport = new FastReport.Report();
        // The data set is registered under its own name, which the report templates refer to.
        this.reportFastReport.RegisterData(this.FastReportData, this.FastReportData.DataSetName);

        switch (this.model.CurrentReportType)
        {
            case ReportType.Standard:
                this.reportFastReport.Load(new MemoryStream(ResourceFastReport.ResourceBytes12));
                // Load replaces the report definition, so the data is registered again for the
                // standard template.
                this.reportFastReport.RegisterData(this.FastReportData, this.FastReportData.DataSetName);
                // Two passes let the report compute values such as total page counts before the
                // final pages are produced.
                this.reportFastReport.DoublePass = true;
                break;

            case ReportType.Assessment:
                {
                    // Only assessment reports get the save-package button, inserted at toolbar
                    // position 3.
                    this.AddSaveAssessmentPackageItem(3);

                    DataTable chartTable;
                    if (this.model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                    {
                        this.reportFastReport.Load(new MemoryStream(ResourceFastReport.ResourceBytes10));
                        // A JoinNow assessment uses the merged-file template and table; other
                        // assessments use the per-file ones.
                        chartTable = this.FastReportData.Tables[ResourceReport.DataTableSavedMergedPdfDetails];

                        if (reportParameters.ContainsKey(ResourceReport.ParameterAssessmentReportDataName))
                        {
                            object value;
                            reportParameters.TryGetValue(ResourceReport.ParameterAssessmentReportDataName, out value);
                            this.assessmentReportDataName = (string)value;
                        }
                    }
                    else
                    {
                        this.reportFastReport.Load(new MemoryStream(ResourceFastReport.ResourceBytes09));
                        chartTable = this.FastReportData.Tables[ResourceReport.DataTableSavedPdfDetails];
                    }

                    var pictureObject = this.reportFastReport.FindObject(ResourceReport.PictureObjectChart) as FastReport.PictureObject;

                    // The chart object's height is adjusted only when the table has at least one
                    // row; the first row's image is used.
                    if (chartTable.Rows.Count > 0)
                    {
                        byte[] imageData = (byte[])chartTable.Rows[0][ResourceReport.DataColumnChartImage];

                        Bitmap chartBitmap;
                        using (var imageStream = new MemoryStream(imageData))
                        {
                            chartBitmap = (Bitmap)Image.FromStream(imageStream);
                        }

                        if (chartBitmap != null)
                        {
                            // Die Höhe der Grafik wird an das Seitenverhältnis des Bildes angepasst.
                            pictureObject.Height = pictureObject.Width / chartBitmap.Width * chartBitmap.Height;
                        }
                    }

                    break;
                }

            case ReportType.Mapping:
                this.reportFastReport.Load(new MemoryStream(ResourceFastReport.ResourceBytes11));
                break;

            default:
                throw new InvalidOperationException();
        }

        // Every controller parameter is set on the report by name after the template is loaded, so
        // the template's parameters receive them.
        if (reportParameters != null)
        {
            foreach (KeyValuePair<string, object> parameter in reportParameters)
            {
                this.reportFastReport.SetParameterValue(parameter.Key, parameter.Value);
            }
        }

        // Attaching the preview control makes Show render into this form instead of opening a
        // separate preview window.
        this.reportFastReport.Preview = this.previewControl;

        try
        {
            int rawPaperSize;
            int firstPageSource;
            int otherPagesSource;
            float paperLength;
            float paperBreadth;
            int landscapeLeftMarginCorrection;

            switch (ApplicationSettingsProfile.Instance.PaperSize)
            {
                case PaperSize.A4:
                    // Paper size code and tray numbers are passed to each page as given; the
                    // lengths are the long and short edges of the sheet.
                    rawPaperSize = 0;
                    firstPageSource = 7;
                    otherPagesSource = 7;
                    paperLength = 297f;
                    paperBreadth = 210f;
                    landscapeLeftMarginCorrection = 0;
                    break;

                case PaperSize.Letter:
                    rawPaperSize = 1;
                    firstPageSource = 15;
                    otherPagesSource = 15;
                    paperLength = 279.4f;
                    paperBreadth = 215.9f;
                    // Letter pages in landscape have 9 taken off their left margin; A4 pages keep
                    // theirs.
                    landscapeLeftMarginCorrection = 9;
                    break;

                default:
                    throw new InvalidOperationException();
            }

            // Every page of the template is set to the same paper and tray settings, regardless of
            // what the template defines.
            foreach (FastReport.ReportPage page in this.reportFastReport.Pages)
            {
                page.RawPaperSize = rawPaperSize;
                page.FirstPageSource = firstPageSource;
                page.OtherPagesSource = otherPagesSource;

                // Landscape pages swap the edges: the long edge becomes the width and the short
                // edge the height.
                if (page.Landscape)
                {
                    page.PaperHeight = paperBreadth;
                    page.PaperWidth = paperLength;
                    page.LeftMargin = page.LeftMargin - landscapeLeftMarginCorrection;
                }
                else
                {
                    page.PaperHeight = paperLength;
                    page.PaperWidth = paperBreadth;
                }
            }

            this.reportFastReport.Show();
        }
        catch (Exception ex)
        {
            // An out-of-memory error gets its own message; all errors are logged and the form
            // closes.
            if (ex is OutOfMemoryException)
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorOutOfMemoryWhileGeneratingFastReport);
            }
            else
            {
                ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorWhileGeneratingFastReport);
            }

            ErrorHandler.LogInternalError(ex);
            this.Close();
        }
    }

    /// <summary>
    /// Fügt der Werkzeugleiste der Vorschau die Schaltfläche zum Speichern im Vorauswertepaket hinzu.
    /// </summary>
    /// <param name="position">Position in der Werkzeugleiste.</param>
    private void AddSaveAssessmentPackageItem(int position)
    {
        this.buttonSaveAssessmentPackage = new ButtonItem();
        this.buttonSaveAssessmentPackage.ButtonStyle = eButtonStyle.ImageAndText;
        this.buttonSaveAssessmentPackage.Image = ResourceMenu.fenretorVIEWER_Data_AddLiberoManager_16x16;
        this.buttonSaveAssessmentPackage.Text = ResourceApplication.SaveForLMFPackageText;
        this.buttonSaveAssessmentPackage.Tooltip = ResourceApplication.SaveForLMFPackageTooltip;
        this.buttonSaveAssessmentPackage.Click += this.ButtonSaveAssessmentPackage_Click;

        // Inserts the button at the given index, shifting existing toolbar items to the right.
        this.previewControl.ToolBar.Items.Add(this.buttonSaveAssessmentPackage, position);
    }
}
