/*
 * Shows a measurement chart with interactive overlays. The upper panel of a split container holds
 * the chart control behind a picture box that displays the chart's rendered image; the lower panel
 * holds a status label. Mouse handlers on the picture box move through InteractionState values,
 * and the Paint handler draws cursors, markers, alarm lines, crosshair and selection overlays for
 * the current state. Controller events route model changes to handlers that rebuild series, legend
 * table or zoom. Zoom states go to a history buffer, and RenderReportChart briefly restyles the
 * same controls to produce report bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1SuperTooltip;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;

internal partial class ChartWorkspace : System.Windows.Forms.UserControl
{
    #region private-fields

    /// <summary>
    /// Horizontal split: Panel1 holds the picture box and the chart control, and Panel2 holds the
    /// status label. Panel2 has a fixed size and a splitter the user can't move.
    /// </summary>
    private System.Windows.Forms.SplitContainer m_SplitContainer;
    /// <summary>
    /// Null until CreateChartControls runs, and replaced through the ChartControl setter on every
    /// multi-graph change. Members that call into it, including the InteractionMode setter, must
    /// not run before the first creation.
    /// </summary>
    private ChartControlBase m_Chart;
    /// <summary>
    /// Shows the image that arrives through the chart's ChartImageCreated event and receives all
    /// mouse input. Every overlay is painted onto it in OnPictureBoxPaint, so refreshing it redraws
    /// the overlays without rebuilding the chart image.
    /// </summary>
    private System.Windows.Forms.PictureBox m_PictureBox;
    private System.Windows.Forms.ContextMenu m_ContextMenu;
    private System.Windows.Forms.Label m_StatusLabel;
    /// <summary>
    /// Created together with the chart and replaced whenever the chart is replaced. The chart
    /// factory receives it, so it must exist before the chart is built.
    /// </summary>
    private LegendTablePanel m_LegendTable;
    /// <summary>
    /// Drives what mouse clicks, moves and repaints do. Assign through the InteractionMode
    /// property, not this field, so that limit lines and legend selections are cleared, the view
    /// repaints and InteractionModeChanged is raised.
    /// </summary>
    private InteractionState m_InteractionMode;
    /// <summary>
    /// Chooses the Y axis that selection zooms, crosshair labels and status texts refer to. First
    /// is formatted as temperature, Second as humidity, and Both uses both axes.
    /// </summary>
    private SeriesSide m_ActiveSeries;
    /// <summary>
    /// Text read by UpdateStatusBar. When the first line is null, the bar is empty and uses its
    /// default colour, whatever the second line holds.
    /// </summary>
    private string m_StatusFirstLine;
    private string m_StatusSecondLine;
    private readonly IModel m_Model;
    /// <summary>
    /// Pixel corners of the zoom rectangle, clamped to the plot area. The start is set on the first
    /// click and the end follows the mouse. All four are cleared when ApplySelectionZoom finishes.
    /// </summary>
    private int? m_SelectionStartX;
    private int? m_SelectionStartY;
    private int? m_SelectionEndX;
    private int? m_SelectionEndY;
    /// <summary>
    /// Pixel position of the previous mouse event while panning. PanChart moves the axes by the
    /// data distance from this point to the current mouse position and then clears it.
    /// </summary>
    private int? m_PanStartX;
    private int? m_PanStartY;
    /// <summary>
    /// Series point picked in Crosshair mode, given as PDF id, sensor id and sample time. These
    /// values are kept through MovingCrosshair so AddMarkerAtLabel knows which point the new marker
    /// belongs to, and they are cleared once the marker attempt ends.
    /// </summary>
    private int? m_CrosshairPdfId;
    private uint? m_CrosshairSensorId;
    private DateTime? m_CrosshairTime;
    /// <summary>
    /// Pixel centre of the new marker label while it follows the mouse in MovingCrosshair mode.
    /// </summary>
    private int? m_NewLabelX;
    private int? m_NewLabelY;
    /// <summary>
    /// Maps each label character to the pixel centre where DrawMarkers last drew it. Rebuilt on
    /// every paint and read by the hover test and GetLabelKeys. Null until the first DrawMarkers
    /// pass.
    /// </summary>
    private SortedDictionary<char, Point> m_MarkerLabelPositions;
    private C1SuperTooltip m_Tooltip;
    /// <summary>
    /// Label whose tooltip is currently shown. DrawMarkers shows a new tooltip only while this is
    /// empty, and UpdateHoveredLabel empties it when the mouse leaves the label or moves onto
    /// another one.
    /// </summary>
    private char? m_TooltipLabel;
    /// <summary>
    /// Pixel point where the crosshair lines cross. When null, no crosshair or crosshair labels are
    /// drawn.
    /// </summary>
    private Point? m_CrosshairPoint;
    /// <summary>
    /// Selects which value labels the crosshair draws: temperature, humidity, or both for Time when
    /// the pixel position is used.
    /// </summary>
    private CrosshairMode m_CrosshairMode;
    private Color m_CrosshairColor;
    /// <summary>
    /// Cursor line currently within five pixels of the mouse. MoveCursorTo uses it to decide which
    /// of the two cursors a drag moves.
    /// </summary>
    private HoverTarget m_HoverTarget;
    private char? m_HoveredLabel;
    private readonly IController m_Controller;
    private IStyledItem m_LeftCursor;
    private IStyledItem m_RightCursor;
    private LineMarker m_FirstLimitLine;
    private LineMarker m_SecondLimitLine;
    /// <summary>
    /// Stack of zoom snapshots; the top one describes the current view. RestoreZoomHistory drops
    /// the top snapshot and applies the one below it.
    /// </summary>
    private HistoryBuffer m_ZoomHistory;
    /// <summary>
    /// Point size of marker labels: 12 on screen and 8 times the report scale while a report
    /// renders. Also sets the label radius through GetLabelRadius.
    /// </summary>
    private int m_LabelFontSize;
    private Font m_LabelFont;
    /// <summary>
    /// Report-only switches. RenderReportChart and RenderSensorReportChart turn them on for a
    /// single bitmap render and reset them afterwards; the paint helpers read them while the bitmap
    /// is drawn.
    /// </summary>
    private bool m_HideCursors;
    private bool m_HideMarkers;
    private bool m_MonochromeAlarmZones;
    private bool m_MarkLineThicknessInTitles;
    /// <summary>
    /// Ratio of report resolution to the standard report resolution, 1 on screen.
    /// DrawThresholdArrow enlarges the arrows by it.
    /// </summary>
    private double m_ReportScaleFactor;

    #endregion

    /// <summary>
    /// Subscribes to both controller events before InitializeComponent builds the controls and the
    /// cursor lines. The chart and legend table are not created here; CreateChartControls has to
    /// follow. Both series start out active.
    /// </summary>
    public ChartWorkspace(IModel model, IController controller)
    {
        this.m_Model = model;
        this.m_Controller = controller;
        this.m_Controller.UpdateView += new EventHandler<DataProjectEventArgs>(this.OnDataProjectUpdate);
        this.m_Controller.UpdateViewFromView += new EventHandler<DataViewEventArgs>(this.OnViewUpdate);
        this.m_ZoomHistory = new HistoryBuffer(this);
        this.m_ActiveSeries = SeriesSide.Both;
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The base is disposed first. Then the controller handlers are removed, and the chart and
        // legend table are detached and disposed. The null checks cover a control whose
        // CreateChartControls never ran.
        base.Dispose(disposing);
        if (this.m_Controller != null)
        {
            this.m_Controller.UpdateView -= new EventHandler<DataProjectEventArgs>(this.OnDataProjectUpdate);
            this.m_Controller.UpdateViewFromView -= new EventHandler<DataViewEventArgs>(this.OnViewUpdate);
        }
        if (this.m_Chart != null)
        {
            this.m_Chart.ChartImageCreated -= new ChartControlBase.ChartImageHandler(this.OnChartImageCreated);
            this.m_SplitContainer.Panel1.Controls.Remove(this.m_Chart);
            this.m_Chart.Dispose();
        }
        if (this.m_LegendTable != null)
        {
            this.m_LegendTable.LegendChanged -= new LegendTablePanel.LegendChangedHandler(this.OnLegendChanged);
            this.m_LegendTable.Dispose();
        }
    }

    #region eventhandling

    public event EventHandler InteractionModeChanged;
    /// <summary>
    /// The delegate is copied into a local before the null check, so a handler removed between the
    /// check and the call cannot leave a null delegate to invoke.
    /// </summary>
    private void OnInteractionModeChanged()
    {
        EventHandler handler = this.InteractionModeChanged;
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
    }

    /// <summary>
    /// Raised each time the LegendTable setter installs a new legend table, so users of Overview
    /// can switch to the new instance.
    /// </summary>
    public event EventHandler OverviewChanged;
    private void OnOverviewChanged()
    {
        EventHandler handler = this.OverviewChanged;
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
    }

    #endregion

    #region internal-properties

    /// <summary>
    /// The instance is disposed and replaced on every multi-graph change, so callers should take it
    /// again after OverviewChanged instead of keeping it.
    /// </summary>
    internal LegendTablePanel Overview
    {
        get { return this.m_LegendTable; }
    }

    internal InteractionState InteractionMode
    {
        get
        {
            return this.m_InteractionMode;
        }
        set
        {
            // The status text of the previous mode no longer applies, so it is cleared before the
            // mode changes.
            this.ClearStatusText();
            // Leaving the JoinStart/JoinEnd pair for any other mode removes both limit lines and
            // the legend's overlay selection. Moving between JoinStart and JoinEnd keeps them, so
            // the first limit stays visible while the second one is placed.
            if ((this.m_InteractionMode == InteractionState.JoinStart || this.m_InteractionMode == InteractionState.JoinEnd)
                && value != InteractionState.JoinStart && value != InteractionState.JoinEnd)
            {
                this.m_InteractionMode = value;
                this.m_Chart.UpdateSelectionMode();
                this.m_FirstLimitLine.ClearLimit();
                this.m_SecondLimitLine.ClearLimit();
                this.m_LegendTable.ClearOverlaySelection();
            }
            else if ((this.m_InteractionMode == InteractionState.JoinMoveEnd || this.m_InteractionMode == InteractionState.JoinMoveStart)
                && value != InteractionState.JoinMoveEnd && value != InteractionState.JoinMoveStart)
            {
                // Leaving the JoinMoveStart/JoinMoveEnd pair gets the same cleanup, except that
                // the legend's join selections are cleared instead of the overlay selection. Going
                // from one pair straight into the other runs only the branch of the pair being
                // left.
                this.m_InteractionMode = value;
                this.m_Chart.UpdateSelectionMode();
                this.m_FirstLimitLine.ClearLimit();
                this.m_SecondLimitLine.ClearLimit();
                this.m_LegendTable.ClearJoinSelections();
            }
            else
            {
                this.m_InteractionMode = value;
            }

            // Only the two crosshair modes set the mouse pointer here. OnPictureBoxMouseMove sets
            // the picture box cursor again on every move.
            switch (this.m_InteractionMode)
            {
                case InteractionState.Crosshair:
                case InteractionState.MovingCrosshair:
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Cross;
                    break;
            }
            // Repainting at once makes the overlays of the new mode appear without waiting for
            // mouse input. The event is raised even when the mode did not change.
            this.Refresh();
            this.OnInteractionModeChanged();
        }
    }

    internal SeriesSide ActiveSeries
    {
        get { return this.m_ActiveSeries; }
        set { this.m_ActiveSeries = value; }
    }

    /// <summary>
    /// Converts the left cursor's X data coordinate into a date. Returns null when the cursor has
    /// no position or the chart cannot convert the coordinate.
    /// </summary>
    internal DateTime? LeftCursorTime
    {
        get
        {
            DateTime? ret = null;
            DateTime time;
            if (this.m_LeftCursor.Position.HasValue && this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_LeftCursor.Position.Value, out time))
            {
                ret = time;
            }
            return ret;
        }
    }

    /// <summary>
    /// Same conversion for the right cursor, with null in the same two cases.
    /// </summary>
    internal DateTime? RightCursorTime
    {
        get
        {
            DateTime? ret = null;
            DateTime time;
            if (this.m_RightCursor.Position.HasValue && this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_RightCursor.Position.Value, out time))
            {
                ret = time;
            }
            return ret;
        }
    }

    internal ChartControlBase Chart
    {
        get { return this.m_Chart; }
    }

    #endregion

    #region internal-methods

    /// <summary>
    /// Mono's Refresh repaints the direct children only; the cursors and labels are painted on the
    /// picture box inside the split container.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// These three getters pass on the legend table's current overlay, join-start and join-end
    /// selections. Each may be null; callers check HasValue, as ApplyOverlayOffset and
    /// ApplyJoinTime do.
    /// </summary>
    internal int? GetOverlayPdfId()
    {
        return this.m_LegendTable.SelectedOverlayIndex;
    }

    internal int? GetJoinStartId()
    {
        return this.m_LegendTable.SelectedStartJoinIndex;
    }

    internal int? GetJoinEndId()
    {
        return this.m_LegendTable.SelectedEndJoinIndex;
    }

    /// <summary>
    /// Must run once after construction, before any member uses the chart or legend table. The
    /// legend table is built first because the chart factory takes it as an argument. SendToBack
    /// places the chart behind the picture box in Panel1, so the picture box with the image and
    /// overlays is what shows and takes the mouse.
    /// </summary>
    internal void CreateChartControls()
    {
        this.LegendTable = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this);
        this.ChartControl = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this.m_LegendTable, this);
        this.m_Chart.SendToBack();
    }

    /// <summary>
    /// A null secondLine shows one line. A null firstLine empties the bar even when secondLine has
    /// text.
    /// </summary>
    internal void SetStatusText(string firstLine, string secondLine)
    {
        this.m_StatusFirstLine = firstLine;
        this.m_StatusSecondLine = secondLine;
        this.UpdateStatusBar();
    }

    internal void ClearStatusText()
    {
        this.m_StatusFirstLine = null;
        this.m_StatusSecondLine = null;
        this.UpdateStatusBar();
    }

    /// <summary>
    /// Delegates to the chart, which finds the time and value of the given sensor's series at an X
    /// data coordinate.
    /// </summary>
    internal bool TryGetChartPoint(int pdfId, uint sensorId, double xDataCoord, out DateTime time, out double value)
    {
        return this.m_Chart.TryGetDateTimeAtX(pdfId, sensorId, xDataCoord, out time, out value);
    }

    /// <summary>
    /// Produces a BMP byte array of the chart at the given resolution. It detaches and resizes the
    /// picture box and chart, applies report styling, draws the picture box with its overlays into
    /// a bitmap and restores screen styling. Resolutions below the standard report resolution
    /// throw. Afterwards the label font always returns to 12 points and the screen font, not to the
    /// values in use before the call.
    /// </summary>
    internal byte[] RenderReportChart(bool showCursors, bool showMarkers, bool rotate, bool monochromeAlarmZones, bool showTimeUnit, int resolution)
    {
        if (resolution < ApplicationGlobals.ResolutionReportChartStandard)
        {
            throw new InvalidOperationException(DynamicProxyLoader.LookupString(29609));
        }
        // Example: twice the standard resolution gives a factor of 2, which scales the axis fonts
        // by two and makes marker labels 16 points.
        double scaleFactor = (double)resolution / (double)ApplicationGlobals.ResolutionReportChartStandard;

        // detach picture and chart while the report image is rendered
        Control.ControlCollection panelControls = this.m_SplitContainer.Panel1.Controls;
        // Taking both controls out of the panel stops its fill docking from overriding the
        // explicit report sizes set below. Both are added back before returning, picture box
        // first.
        PictureBox picture = this.m_PictureBox;
        panelControls.Remove(picture);
        this.m_SplitContainer.Panel1.Controls.Remove(this.m_Chart);

        switch (this.m_Model.CurrentReportType)
        {
            case ReportType.Standard:
                // Report chart dimensions are in millimetres. Dividing by 25.4 gives inches, and
                // multiplying by the resolution gives pixels, truncated. Example: 180 mm at 300
                // gives 2125 pixels.
                this.m_PictureBox.Size = new Size((int)(ApplicationGlobals.ReportStandardChartWith / 25.4 * resolution), (int)(ApplicationGlobals.ReportStandardChartHight / 25.4 * resolution));
                break;
            case ReportType.Mapping:
                this.m_PictureBox.Size = new Size((int)(ApplicationGlobals.ReportMappingChartWith / 25.4 * resolution), (int)(ApplicationGlobals.ReportMappingChartHight / 25.4 * resolution));
                break;
            case ReportType.Assessment:
                {
                    // The height starts from the A4 minimum, is reduced for Letter paper and then
                    // gains every optional detail section. The checks below subtract each section
                    // again when its condition holds, so the chart keeps the height of the
                    // sections whose condition is false.
                    int chartHeight = ApplicationGlobals.ReportAssessmentChartHightMinimumA4;
                    switch (ApplicationSettingsProfile.Instance.PaperSize)
                    {
                        case PaperSize.Letter:
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDifferenceA4Letter;
                            break;
                        case PaperSize.A4:
                            break;
                        default:
                            // Paper sizes other than Letter and A4 throw.
                            throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                    }
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionTemperatureZones;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionMKTAndDurationTitleAndSpaceAtEnd;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionMKT;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionMaximumDuration;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionHumidityStatistic;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionAproval;
                    chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionAssessmentDecision;

                    // When humidity uses threshold mode, its combined height is subtracted and the
                    // temperature-mode switch below is skipped. Only one of the two deductions
                    // ever applies.
                    bool humidityThresholds = false;
                    if (this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity) != null)
                    {
                        switch (this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity).AlarmMode)
                        {
                            case AlarmModeEnum.Zone:
                            case AlarmModeEnum.Off:
                            case AlarmModeEnum.Unknown:
                                break;
                            case AlarmModeEnum.Threshold:
                                chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionTemperatureThresholdsWithHumidity;
                                humidityThresholds = true;
                                break;
                            default:
                                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                        }
                    }
                    // Each temperature alarm mode subtracts its own section height. Zone mode
                    // removes exactly the zone height added above; the other modes swap it for
                    // their own height.
                    if (!humidityThresholds && this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature) != null)
                    {
                        switch (this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature).AlarmMode)
                        {
                            case AlarmModeEnum.Off:
                            case AlarmModeEnum.Unknown:
                                chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionTemperatureOff;
                                break;
                            case AlarmModeEnum.Threshold:
                                chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionTemperatureThresholds;
                                break;
                            case AlarmModeEnum.Zone:
                                chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionTemperatureZones;
                                break;
                            default:
                                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
                        }
                    }
                    // All the remaining deductions, and the size assignment itself, run only when
                    // a temperature alarm sensor exists. Without one, the picture box keeps the
                    // size it already had.
                    if (this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature) != null)
                    {
                        // A null flag counts as false for both MKT and transit duration.
                        bool alarmOnMkt = this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature).AlarmOnMKT.HasValue && this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature).AlarmOnMKT.Value;
                        bool alarmOnDuration = this.m_Model.GetCurrentAlarmHandling().AlarmOnTransitDuration.HasValue && this.m_Model.GetCurrentAlarmHandling().AlarmOnTransitDuration.Value;
                        if (alarmOnDuration || alarmOnMkt)
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionMKTAndDurationTitleAndSpaceAtEnd;
                        }
                        if (alarmOnDuration)
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionMaximumDuration;
                        }
                        if (alarmOnMkt)
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionMKT;
                        }
                        if (this.m_Model.IsOneSelectedChannelOnRightYAxis())
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionHumidityStatistic;
                        }
                        // Both casts require the read-only report settings to be a
                        // Dictionary<string, object> holding booleans under the looked-up keys. A
                        // missing key throws KeyNotFoundException.
                        if ((bool)((Dictionary<string, object>)this.m_Model.ReportSettingsAssessmentReadonly)[DynamicProxyLoader.LookupString(28788)])
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionAssessmentDecision;
                        }
                        if ((bool)((Dictionary<string, object>)this.m_Model.ReportSettingsAssessmentReadonly)[DynamicProxyLoader.LookupString(28739)])
                        {
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionAproval;
                        }
                        // In JoinNow mode, the source file section takes the place of its join
                        // title, and 3.3 per listed file is reserved only if the chart keeps at
                        // least the minimal graphic height. Example: 5 manual entries and 3 joined
                        // files give (int)(8 * 3.3) = 26.
                        if (this.m_Model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                        {
                            chartHeight += ApplicationGlobals.ReportAssessmentChartHightDetailSectionSourceFile;
                            chartHeight -= ApplicationGlobals.ReportAssessmentChartHightDetailSectionSourceFileJoinTitle;
                            int sourceFileHeight = (int)((this.m_Model.MultiGraphManualEntryList.Count + this.m_Model.MultiGraphJoinOrderList.Count) * 3.3);
                            if (chartHeight - sourceFileHeight >= ApplicationGlobals.ReportAssessmentChartHightDetailSectionStatisticsMinimalGraphicHeight)
                            {
                                chartHeight -= sourceFileHeight;
                            }
                        }
                        this.m_PictureBox.Size = new Size((int)(ApplicationGlobals.ReportAssessmentChartWith / 25.4 * resolution), (int)(chartHeight / 25.4 * resolution));
                    }
                    break;
                }
        }

        // The chart gets the same size as the picture box, so the rebuilt image fills it
        // completely.
        this.m_Chart.Size = this.m_PictureBox.Size;
        this.m_Chart.PlotAreaBackColor = ApplicationSettingsProfile.Instance.ChartBackColorReport;
        this.m_Chart.SetAxisFontScale(scaleFactor);
        this.m_ReportScaleFactor = (double)resolution / (double)ApplicationGlobals.ResolutionReportChartStandard;
        this.m_LabelFontSize = (int)(8d * scaleFactor);
        this.m_LabelFont = new Font(FENRETOR.Viewer.View.ViewGlobals.LabelFont.FontFamily, (float)this.m_LabelFontSize, FontStyle.Regular);
        // The three report flags are only switched on here. They are switched off after rendering
        // no matter what they were before.
        if (!showCursors)
        {
            this.m_HideCursors = true;
        }
        if (!showMarkers)
        {
            this.m_HideMarkers = true;
        }
        if (monochromeAlarmZones)
        {
            this.m_MonochromeAlarmZones = true;
        }
        this.m_Chart.TimeUnitEnabled = showTimeUnit;
        // Rebuilds the chart image at report size and styling. The picture box receives the image
        // through OnChartImageCreated.
        this.m_Chart.RefreshChartImage();

        Bitmap bitmap = new Bitmap(this.m_PictureBox.Size.Width, this.m_PictureBox.Size.Height);
        // DrawToBitmap also runs the picture box's Paint handler. The overlays therefore read the
        // report flags, font and scale set above, which is why those are reset only after this
        // call.
        this.m_PictureBox.DrawToBitmap(bitmap, this.m_PictureBox.Bounds);

        // back to former state
        this.m_HideCursors = false;
        this.m_HideMarkers = false;
        this.m_MonochromeAlarmZones = false;
        this.m_LabelFontSize = 12;
        this.m_LabelFont = FENRETOR.Viewer.View.ViewGlobals.LabelFont;
        this.m_Chart.ResetAxisFonts();
        this.m_ReportScaleFactor = 1d;
        // Rotate270FlipNone turns the bitmap 270 degrees clockwise, which swaps its width and
        // height.
        if (rotate)
        {
            bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
        }

        // convert picture to stream and stream to byte[]
        Stream pictureStream = new MemoryStream();
        // The bitmap is written to memory as BMP, rewound, and read back in full into an array the
        // length of the stream.
        bitmap.Save(pictureStream, ImageFormat.Bmp);
        pictureStream.Seek(0L, SeekOrigin.Begin);
        byte[] pictureByteArray = new byte[pictureStream.Length];
        pictureStream.Read(pictureByteArray, 0, Convert.ToInt32(pictureStream.Length));
        pictureStream.Close();

        // The time unit is switched back on whatever showTimeUnit was. The controls go back into
        // the panel in their original order, and the plot keeps the view background colour.
        this.m_Chart.TimeUnitEnabled = true;
        this.m_SplitContainer.Panel1.Controls.Add(this.m_PictureBox);
        this.m_SplitContainer.Panel1.Controls.Add(this.m_Chart);
        this.m_Chart.PlotAreaBackColor = ApplicationSettingsProfile.Instance.ChartBackColorView;
        return pictureByteArray;
    }

    /// <summary>
    /// Redraws the series of one PDF, optionally limited to one sensor, with report line thickness
    /// and then delegates to RenderReportChart. With highlighting and a sensorId,
    /// LookAtMakeTransitLineThickSetting is used. With highlighting and no sensorId for a known
    /// PDF, MakeLeftYAxisLineWideForReport is used when a temperature and a humidity sensor of that
    /// PDF are both selected in the current zoom, and LookAtMakeTransitLineThickSetting otherwise.
    /// Without highlighting, both axes stay thin.
    /// </summary>
    internal byte[] RenderSensorReportChart(int pdfId, uint? sensorId, bool showCursors, bool showMarkers, bool rotate, bool monochromeAlarmZones, bool showTimeUnit, bool highlightSensors, int resolution)
    {
        if (resolution < ApplicationGlobals.ResolutionReportChartStandard)
        {
            throw new InvalidOperationException(DynamicProxyLoader.LookupString(29609));
        }
        LineThicknessSetting lineThicknessSetting = LineThicknessSetting.MakeBothYAxisLineThin;
        if (highlightSensors)
        {
            if (sensorId.HasValue)
            {
                lineThicknessSetting = LineThicknessSetting.LookAtMakeTransitLineThickSetting;
            }
        }
        // When pdfId is not in the model's dictionary, this block is skipped and the setting stays
        // MakeBothYAxisLineThin.
        if (highlightSensors && this.m_Model.DataPDFDictionary.ContainsKey(pdfId) && !sensorId.HasValue)
        {
            IDataPDF pdf = this.m_Model.DataPDFDictionary[pdfId];
            bool isTemperatureSelected = false;
            bool isHumiditySelected = false;
            foreach (IConfigurationSensor sensor in pdf.Configuration.ConfigurationSensorList)
            {
                if (this.m_Model.GetIsSelectedSensorForCurrentZoom(pdf.UniqueID, sensor.ID))
                {
                    if (sensor.Property == PropertyEnum.Temperature)
                    {
                        isTemperatureSelected = true;
                    }
                    else if (sensor.Property == PropertyEnum.RelativeHumidity)
                    {
                        isHumiditySelected = true;
                    }
                }
            }
            if (isTemperatureSelected && isHumiditySelected)
            {
                // Makes DrawAxisTitles draw thickness bars under both axis titles. This lasts for
                // this render only and is cleared before returning.
                this.m_MarkLineThicknessInTitles = true;
                lineThicknessSetting = LineThicknessSetting.MakeLeftYAxisLineWideForReport;
            }
            else
            {
                lineThicknessSetting = LineThicknessSetting.LookAtMakeTransitLineThickSetting;
            }
        }

        // Same ratio as in RenderReportChart. It is passed to RedrawPdfSeries, and
        // RenderReportChart sets the field again itself.
        double reportFactor = (double)resolution / (double)ApplicationGlobals.ResolutionReportChartStandard;
        this.m_ReportScaleFactor = (double)resolution / (double)ApplicationGlobals.ResolutionReportChartStandard;
        this.m_Chart.RedrawPdfSeries(pdfId, sensorId, monochromeAlarmZones, lineThicknessSetting, reportFactor);
        byte[] returnArray = this.RenderReportChart(showCursors, showMarkers, rotate, monochromeAlarmZones, showTimeUnit, resolution);

        // reset data normal
        this.m_ReportScaleFactor = 1d;
        this.m_MarkLineThicknessInTitles = false;
        return returnArray;
    }

    /// <summary>
    /// Delegates to the chart for the X range and the Y range of one axis. Returns false when the
    /// chart cannot report them.
    /// </summary>
    internal bool TryGetVisibleRange(out DateTime xMin, out DateTime xMax, out double yMin, out double yMax, YAxisSide side)
    {
        return this.m_Chart.TryGetAxisRange(out xMin, out xMax, out yMin, out yMax, side);
    }

    internal bool TryGetVisibleRangeAllAxes(out DateTime xMin, out DateTime xMax, out double yMin, out double yMax, out double y2Min, out double y2Max)
    {
        return this.m_Chart.TryGetAllAxisRanges(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max);
    }

    /// <summary>
    /// At least two snapshots are needed, because the top one is the view already shown. With one
    /// or none, nothing changes.
    /// </summary>
    internal void RestoreZoomHistory()
    {
        if (this.m_ZoomHistory.Count <= 1)
        {
            return;
        }
        this.m_ZoomHistory.Pop();
        this.ApplyZoomSnapshot();
    }

    /// <summary>
    /// For the zoom name from lookup 27467, the view is rebuilt from the top history snapshot. Any
    /// other name is opened again through the controller.
    /// </summary>
    internal void ReopenCurrentZoom()
    {
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27467))
        {
            this.ApplyZoomSnapshot();
            return;
        }
        this.m_Controller.OpenZoom(this.m_Model.CurrentZoomName);
    }

    /// <summary>
    /// Shifts the view one full width earlier and keeps the Y ranges. Nothing happens when the
    /// earliest viewable date is not before the current start. Example: a view from 10:00 to 12:00
    /// becomes 08:00 to 10:00. Only a successful shift is added to the zoom history.
    /// </summary>
    internal void ZoomToLeftCursor()
    {
        DateTime xMin = DateTime.MinValue;
        DateTime xMax = DateTime.MaxValue;
        DateTime minViewDate = this.m_Chart.GetMinViewDate();
        double yMax = 0d;
        double yMin = 0d;
        double y2Max = 0d;
        double y2Min = 0d;
        if (this.m_Chart.TryGetAllAxisRanges(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max)
            && minViewDate < xMin
            && this.SetAxisRangeAndRefresh(xMin - (xMax - xMin), xMin, yMin, yMax, y2Min, y2Max))
        {
            this.PushZoomHistory(true);
        }
    }

    /// <summary>
    /// Mirror of ZoomToLeftCursor: the view moves one full width later, but only when the latest
    /// viewable date lies beyond the current end.
    /// </summary>
    internal void ZoomToRightCursor()
    {
        DateTime xMin = DateTime.MinValue;
        DateTime xMax = DateTime.MaxValue;
        DateTime maxViewDate = this.m_Chart.GetMaxViewDate();
        double yMax = 0d;
        double yMin = 0d;
        double y2Max = 0d;
        double y2Min = 0d;
        if (this.m_Chart.TryGetAllAxisRanges(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max)
            && maxViewDate > xMax
            && this.SetAxisRangeAndRefresh(xMax, xMax + (xMax - xMin), yMin, yMax, y2Min, y2Max))
        {
            this.PushZoomHistory(true);
        }
    }

    /// <summary>
    /// Returns a copy of the label keys in sorted order, as drawn in the most recent DrawMarkers
    /// pass.
    /// </summary>
    internal List<char> GetLabelKeys()
    {
        return new List<char>(this.m_MarkerLabelPositions.Keys);
    }

    /// <summary>
    /// storeHistory is false for automatic fits such as FitYAxisToAlarms, which then leave no entry
    /// in the zoom history.
    /// </summary>
    internal void SetYRange(double minimum, double maximum, YAxisSide side, bool storeHistory)
    {
        this.m_Chart.SetYAxisRange(minimum, maximum, side);
        this.RefreshChartImage();
        if (storeHistory)
        {
            this.PushZoomHistory(true);
        }
    }

    /// <summary>
    /// The following zoom helpers each change the axes, rebuild the image and push a snapshot that
    /// renames the current zoom.
    /// </summary>
    internal void SetXRange(DateTime minimum, DateTime maximum)
    {
        this.m_Chart.SetXRangeFromDates(minimum, maximum);
        this.RefreshChartImage();
        this.PushZoomHistory(true);
    }

    internal void ZoomYAxis(YAxisSide side)
    {
        this.m_Chart.SetYAxisAutoScale(side);
        this.RefreshChartImage();
        this.PushZoomHistory(true);
    }

    internal void ResetChart()
    {
        this.m_Chart.ResetXAxisAutoScale();
        this.RefreshChartImage();
        this.PushZoomHistory(true);
    }

    /// <summary>
    /// Works only with two coloured cursors that both have a position. The X range becomes the
    /// cursors' span, the Y ranges stay, and nothing is rebuilt or pushed here.
    /// </summary>
    internal void ZoomToCursors()
    {
        if (this.m_Model.ShowCursorSetting != ShowCursorSettingEnum.TwoCursorsColored)
        {
            return;
        }
        DateTime xMin, xMax;
        double yMin, yMax, y2Min, y2Max;
        if (this.m_LeftCursor.Position.HasValue && this.m_RightCursor.Position.HasValue
            && this.m_Chart.TryGetAllAxisRanges(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max))
        {
            this.m_Chart.SetAxisMinMaxAll(this.m_LeftCursor.Position.Value, this.m_RightCursor.Position.Value, yMin, yMax, y2Min, y2Max);
        }
    }

    /// <summary>
    /// Logs an internal error when the history is empty or its top snapshot cannot be applied.
    /// </summary>
    internal void ApplyZoomOrLogError()
    {
        if (!this.ApplyZoomSnapshot())
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(28752));
        }
    }

    /// <summary>
    /// Saves the visible axis ranges and the current sensor selection as a new snapshot on top of
    /// the history.
    /// </summary>
    internal void PushZoomHistory(bool setTemporaryZoomName)
    {
        DateTime xMin, xMax;
        double yMin, yMax, y2Min, y2Max;
        // The return value is ignored: on failure, the snapshot holds whatever the out values
        // contain.
        this.TryGetVisibleRangeAllAxes(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max);
        Snapshot snapshot = new Snapshot(xMin, xMax, yMin, yMax, y2Min, y2Max, this.m_Model.SelectedSensorsPerPDFForCurrentZoom);
        this.m_ZoomHistory.Push(snapshot);
        // The current zoom is renamed to the name from lookup 27467 only when the caller asks for
        // it and it doesn't have that name already.
        if (setTemporaryZoomName && this.m_Model.CurrentZoomName != DynamicProxyLoader.LookupString(27467))
        {
            this.m_Controller.SetCurrentZoomName(DynamicProxyLoader.LookupString(27467));
        }
    }

    /// <summary>
    /// Autoscales all axes, then widens the Y axes so the alarm thresholds are visible.
    /// </summary>
    internal void ResetZoom()
    {
        this.m_Chart.ResetAutoScale();
        this.FitYAxisToAlarms();
    }

    /// <summary>
    /// Widens the left axis so the temperature thresholds fit with a 5 % margin, then the right
    /// axis so the humidity thresholds fit with a 7 % margin. An axis is only ever widened, never
    /// narrowed, and each step is skipped when a sensor, a threshold or the visible range is
    /// missing.
    /// </summary>
    internal void FitYAxisToAlarms()
    {
        // alarm handling temperature
        IAlarmHandlingSensor temperatureSensor = this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
        if (temperatureSensor != null)
        {
            double? lowestThreshold;
            double? highestThreshold;
            temperatureSensor.GetTopAndLowermostThresholds(out lowestThreshold, out highestThreshold);
            if (lowestThreshold.HasValue && highestThreshold.HasValue)
            {
                DateTime xMin, xMax;
                double yMin;
                double yMax = 0d;
                if (this.TryGetVisibleRange(out xMin, out xMax, out yMin, out yMax, YAxisSide.Left))
                {
                    double upper = yMax > highestThreshold.Value ? yMax : highestThreshold.Value;
                    double lower = yMin < lowestThreshold.Value ? yMin : lowestThreshold.Value;
                    // The margin is a share of the combined span of data and thresholds. Example:
                    // visible 0 to 20, thresholds 2 and 25: upper 25, lower 0, margin 1.25, so
                    // newMax 26.25 and newMin 0.75. Only the maximum grows, giving 0 to 26.25.
                    double margin = 0.05 * (upper - lower);
                    double newMax = highestThreshold.Value + margin;
                    double newMin = lowestThreshold.Value - margin;
                    if (newMax > yMax || newMin < yMin)
                    {
                        double finalMax = newMax > yMax ? newMax : yMax;
                        double finalMin = newMin < yMin ? newMin : yMin;
                        // false keeps this automatic fit out of the zoom history.
                        this.SetYRange(finalMin, finalMax, YAxisSide.Left, false);
                    }
                }
            }
        }

        // alarm handling humidity
        IAlarmHandlingSensor humiditySensor = this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);
        if (humiditySensor == null)
        {
            return;
        }
        double? lowestHumidity;
        double? highestHumidity;
        humiditySensor.GetTopAndLowermostThresholds(out lowestHumidity, out highestHumidity);
        if (!lowestHumidity.HasValue || !highestHumidity.HasValue)
        {
            return;
        }
        DateTime xMinHum, xMaxHum;
        double yMinHum;
        double yMaxHum = 0d;
        if (!this.TryGetVisibleRange(out xMinHum, out xMaxHum, out yMinHum, out yMaxHum, YAxisSide.Right))
        {
            return;
        }
        double upperHum = yMaxHum > highestHumidity.Value ? yMaxHum : highestHumidity.Value;
        double lowerHum = yMinHum < lowestHumidity.Value ? yMinHum : lowestHumidity.Value;
        // Example: visible 30 to 60 with thresholds 20 and 80: span 60, margin 4.2, and the axis
        // becomes 15.8 to 84.2.
        double marginHum = 0.07 * (upperHum - lowerHum);
        double newMaxHum = highestHumidity.Value + marginHum;
        double newMinHum = lowestHumidity.Value - marginHum;
        if (newMaxHum > yMaxHum || newMinHum < yMinHum)
        {
            double finalMaxHum = newMaxHum > yMaxHum ? newMaxHum : yMaxHum;
            double finalMinHum = newMinHum < yMinHum ? newMinHum : yMinHum;
            this.SetYRange(finalMinHum, finalMaxHum, YAxisSide.Right, false);
        }
    }

    #endregion

    #region private-properties

    /// <summary>
    /// Detaches the old chart's image handler, removes the old chart from the panel and disposes it
    /// before installing the new one. The new chart fills Panel1 and sends each rebuilt image to
    /// OnChartImageCreated.
    /// </summary>
    private ChartControlBase ChartControl
    {
        set
        {
            if (this.m_Chart != null)
            {
                this.m_Chart.ChartImageCreated -= new ChartControlBase.ChartImageHandler(this.OnChartImageCreated);
                this.m_SplitContainer.Panel1.Controls.Remove(this.m_Chart);
                this.m_Chart.Dispose();
            }
            this.m_Chart = value;
            this.m_Chart.ChartImageCreated += new ChartControlBase.ChartImageHandler(this.OnChartImageCreated);
            this.m_Chart.Dock = DockStyle.Fill;
            this.m_SplitContainer.Panel1.Controls.Add(this.m_Chart);
        }
    }

    /// <summary>
    /// The old legend table is unsubscribed and disposed, and OverviewChanged tells its holders to
    /// take the new instance. Nothing here adds the table to a panel.
    /// </summary>
    private LegendTablePanel LegendTable
    {
        set
        {
            if (this.m_LegendTable != null)
            {
                this.m_LegendTable.LegendChanged -= new LegendTablePanel.LegendChangedHandler(this.OnLegendChanged);
                this.m_LegendTable.Dispose();
            }
            this.m_LegendTable = value;
            this.m_LegendTable.LegendChanged += new LegendTablePanel.LegendChangedHandler(this.OnLegendChanged);
            this.m_LegendTable.Dock = DockStyle.Fill;
            this.OnOverviewChanged();
        }
    }

    #endregion

    /// <summary>
    /// Sets the screen defaults for the report flags and the label font. It then creates the
    /// tooltip, the split container, the picture box with its paint and mouse handlers, the context
    /// menu, both cursor lines, the two green limit lines and the status bar layout. The chart and
    /// legend table are created later.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_HideCursors = false;
        this.m_HideMarkers = false;
        this.m_MonochromeAlarmZones = false;
        this.m_MarkLineThicknessInTitles = false;
        this.m_ReportScaleFactor = 1d;
        this.m_LabelFontSize = 12;
        this.m_LabelFont = FENRETOR.Viewer.View.ViewGlobals.LabelFont;

        this.m_Tooltip = new C1SuperTooltip();
        this.m_Tooltip.IsBalloon = true;
        this.m_Tooltip.MaximumWidth = 700;
        this.m_Tooltip.ReshowDelay = 0;
        this.m_Tooltip.InitialDelay = 0;

        this.m_SplitContainer = new System.Windows.Forms.SplitContainer();
        this.m_PictureBox = new System.Windows.Forms.PictureBox();
        this.m_StatusLabel = new System.Windows.Forms.Label();
        this.m_InteractionMode = InteractionState.None;
        this.m_CrosshairPoint = null;
        this.m_CrosshairMode = CrosshairMode.Temperature;
        this.m_CrosshairColor = ApplicationSettingsProfile.Instance.CrossHairColor;

        this.m_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.m_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;

        this.m_PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_PictureBox.Visible = true;
        this.m_PictureBox.Paint += new PaintEventHandler(this.OnPictureBoxPaint);
        this.m_PictureBox.MouseMove += new MouseEventHandler(this.OnPictureBoxMouseMove);
        this.m_PictureBox.MouseDown += new MouseEventHandler(this.OnPictureBoxMouseDown);
        this.m_PictureBox.MouseUp += new MouseEventHandler(this.OnPictureBoxMouseUp);
        this.m_PictureBox.Click += new EventHandler(this.OnPictureBoxClick);
        this.m_SplitContainer.Panel1.Controls.Add(this.m_PictureBox);

        this.InitializeContextMenu();

        this.m_LeftCursor = new CursorLine(this.m_Model, this, new SolidBrush(ApplicationSettingsProfile.Instance.CursorLeftColor));
        this.m_LeftCursor.Changed += new EventHandler(this.OnLeftCursorChanged);
        this.m_RightCursor = new CursorLine(this.m_Model, this, new SolidBrush(ApplicationSettingsProfile.Instance.CursorRightColor));
        this.m_RightCursor.Changed += new EventHandler(this.OnRightCursorChanged);
        this.m_FirstLimitLine = new LineMarker(System.Drawing.Brushes.Green);
        this.m_SecondLimitLine = new LineMarker(System.Drawing.Brushes.Green);

        // status bar
        this.m_StatusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_StatusLabel.BackColor = ApplicationSettingsProfile.Instance.StatusBarColorDefault;
        this.m_StatusLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.m_StatusLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.m_SplitContainer.SplitterDistance = 65;
        this.m_SplitContainer.Panel2.Controls.Add(this.m_StatusLabel);
        this.m_SplitContainer.Panel2MinSize = 30;
        this.m_SplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
        this.m_SplitContainer.IsSplitterFixed = true;

        this.Controls.Add(this.m_SplitContainer);
    }

    /// <summary>
    /// The single menu item copies the chart image to the clipboard through OnCopyPictureClick.
    /// </summary>
    private void InitializeContextMenu()
    {
        this.m_ContextMenu = new System.Windows.Forms.ContextMenu();
        System.Windows.Forms.MenuItem copyItem = new System.Windows.Forms.MenuItem();
        copyItem.Text = ResourceMenu.CopyPictureClipboard;
        copyItem.Click += new EventHandler(this.OnCopyPictureClick);
        this.m_ContextMenu.MenuItems.Add(copyItem);
    }

    #region private-methods

    private void RefreshChartImage()
    {
        this.m_Chart.RefreshChartImage();
    }

    /// <summary>
    /// Applies the top history snapshot without removing it. It fails when the history is empty,
    /// any of the six ranges is missing, or the chart rejects the ranges. On success it also
    /// restores the snapshot's sensor selection and renames the current zoom to the name from
    /// lookup 27467.
    /// </summary>
    private bool ApplyZoomSnapshot()
    {
        Snapshot snapshot = this.m_ZoomHistory.Peek();
        if (snapshot == null)
        {
            return false;
        }
        if (!snapshot.StartTime.HasValue || !snapshot.EndTime.HasValue || !snapshot.MinValue.HasValue || !snapshot.MaxValue.HasValue || !snapshot.SecondMinValue.HasValue || !snapshot.SecondMaxValue.HasValue
            || !this.SetAxisRangeAndRefresh(snapshot.StartTime.Value, snapshot.EndTime.Value, snapshot.MinValue.Value, snapshot.MaxValue.Value, snapshot.SecondMinValue.Value, snapshot.SecondMaxValue.Value))
        {
            return false;
        }
        this.m_Controller.SetAllSelectedSensorsPerPDF(snapshot.SelectedSensors);
        if (this.m_Model.CurrentZoomName != DynamicProxyLoader.LookupString(27467))
        {
            this.m_Controller.SetCurrentZoomName(DynamicProxyLoader.LookupString(27467));
        }
        return true;
    }

    /// <summary>
    /// The image is rebuilt only when the chart accepted all six bounds.
    /// </summary>
    private bool SetAxisRangeAndRefresh(DateTime xMin, DateTime xMax, double yMin, double yMax, double y2Min, double y2Max)
    {
        bool result = this.m_Chart.SetAxisRangeBothY(xMin, xMax, yMin, yMax, y2Min, y2Max);
        if (result)
        {
            this.RefreshChartImage();
        }
        return result;
    }

    /// <summary>
    /// Two lines are joined with line breaks, and the bar switches to the interaction colour.
    /// Refresh paints the label at once, even while the mouse is still moving.
    /// </summary>
    private void UpdateStatusBar()
    {
        if (this.m_StatusFirstLine != null)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(this.m_StatusFirstLine);
            if (this.m_StatusSecondLine != null)
            {
                text.AppendLine(this.m_StatusSecondLine);
            }
            this.m_StatusLabel.Text = text.ToString();
            this.m_StatusLabel.BackColor = ApplicationSettingsProfile.Instance.StatusBarColorInteraction;
        }
        else
        {
            this.m_StatusLabel.Text = string.Empty;
            this.m_StatusLabel.BackColor = ApplicationSettingsProfile.Instance.StatusBarColorDefault;
        }
        this.m_StatusLabel.Refresh();
    }

    /// <summary>
    /// Builds the status text for one or two pixel points. Time is always shown. Humidity is shown
    /// only for zoom clicks and temperature for all kinds except chart moves. A value that cannot
    /// be formatted becomes the no-coordinate text only when exactly its axis is active; with Both
    /// it is left out.
    /// </summary>
    private void ShowCoordinateStatus(int x, int y, int? secondX, int? secondY, ClickKind kind)
    {
        string firstPrefix = string.Empty;
        string secondPrefix = string.Empty;
        this.GetStatusPrefixes(kind, out firstPrefix, out secondPrefix);
        StringBuilder firstLine = new StringBuilder();
        StringBuilder secondLine = new StringBuilder();
        string time = string.Empty;

        firstLine.Append(firstPrefix);
        firstLine.Append(DynamicProxyLoader.LookupString(28680));
        if (this.TryFormatXCoord(x, out time))
        {
            firstLine.Append(time);
        }
        else
        {
            firstLine.Append(ResourceApplication.InfoNoCoordToEvaluate);
        }

        string temperature = null;
        string humidity = null;
        string secondHumidity = null;
        // Humidity for both points is computed here because the second line needs it later.
        if (kind == ClickKind.ZoomStart || kind == ClickKind.ZoomEnd)
        {
            if (this.m_ActiveSeries == SeriesSide.Both || this.m_ActiveSeries == SeriesSide.Second)
            {
                if (!this.TryFormatYCoord(false, y, true, out humidity) && this.m_ActiveSeries == SeriesSide.Second)
                {
                    humidity = ResourceApplication.InfoNoCoordToEvaluate;
                }
                if (secondX.HasValue && secondY.HasValue && !this.TryFormatYCoord(false, secondY.Value, true, out secondHumidity) && this.m_ActiveSeries == SeriesSide.Second)
                {
                    secondHumidity = ResourceApplication.InfoNoCoordToEvaluate;
                }
            }
        }
        if (kind != ClickKind.MoveChartStart && kind != ClickKind.MoveChartEnd)
        {
            if (this.m_ActiveSeries == SeriesSide.Both || this.m_ActiveSeries == SeriesSide.First)
            {
                if (!this.TryFormatYCoord(true, y, true, out temperature) && this.m_ActiveSeries == SeriesSide.First)
                {
                    temperature = ResourceApplication.InfoNoCoordToEvaluate;
                }
            }
            // The separator between temperature and humidity is added only when both are present.
            if (!string.IsNullOrEmpty(temperature))
            {
                firstLine.Append(DynamicProxyLoader.LookupString(28692));
                firstLine.Append(temperature);
                if (!string.IsNullOrEmpty(humidity))
                {
                    firstLine.Append(DynamicProxyLoader.LookupString(28700));
                }
            }
            if (!string.IsNullOrEmpty(humidity))
            {
                firstLine.Append(DynamicProxyLoader.LookupString(28703));
                firstLine.Append(humidity);
            }
        }

        // The second line repeats the same layout for the second point, and only when both of its
        // coordinates are given.
        if (secondX.HasValue && secondY.HasValue)
        {
            string secondTime = string.Empty;
            string secondTemperature = null;
            secondLine.Append(secondPrefix);
            secondLine.Append(DynamicProxyLoader.LookupString(28680));
            if (this.TryFormatXCoord(secondX.Value, out secondTime))
            {
                secondLine.Append(secondTime);
            }
            else
            {
                secondLine.Append(ResourceApplication.InfoNoCoordToEvaluate);
            }
            if (kind != ClickKind.MoveChartStart && kind != ClickKind.MoveChartEnd)
            {
                if (this.m_ActiveSeries == SeriesSide.Both || this.m_ActiveSeries == SeriesSide.First)
                {
                    if (!this.TryFormatYCoord(true, secondY.Value, true, out secondTemperature) && this.m_ActiveSeries == SeriesSide.First)
                    {
                        secondTemperature = ResourceApplication.InfoNoCoordToEvaluate;
                    }
                    if (!string.IsNullOrEmpty(secondTemperature))
                    {
                        secondLine.Append(DynamicProxyLoader.LookupString(28692));
                        secondLine.Append(secondTemperature);
                        if (!string.IsNullOrEmpty(secondHumidity))
                        {
                            secondLine.Append(DynamicProxyLoader.LookupString(28700));
                        }
                    }
                }
                if (!string.IsNullOrEmpty(secondHumidity))
                {
                    secondLine.Append(DynamicProxyLoader.LookupString(28703));
                    secondLine.Append(secondHumidity);
                }
            }
        }
        this.SetStatusText(firstLine.ToString(), secondLine.ToString());
    }

    /// <summary>
    /// Shows the raw measurement at a series point: file index, sensor id, time, value with unit
    /// and a transit flag. Manual series, with ids at or above ManualIDOffset, and points with no
    /// raw value leave the status bar unchanged.
    /// </summary>
    private void ShowMeasurementStatus(int pdfId, uint sensorId, DateTime time, ClickKind kind)
    {
        bool isTemperature = true;
        if (pdfId >= ApplicationGlobals.ManualIDOffset)
        {
            return;
        }
        // Sensor ids are one-based: sensor 1 is element 0 of the configuration list.
        if (this.m_Model.DataPDFDictionary[pdfId].Configuration.ConfigurationSensorList[(int)sensorId - 1].Property == PropertyEnum.RelativeHumidity)
        {
            isTemperature = false;
        }
        MeasurementValue value;
        if (!this.m_Model.GetRawValuesPoint(pdfId, sensorId, time, out value))
        {
            return;
        }
        string firstPrefix = string.Empty;
        string secondPrefix = string.Empty;
        this.GetStatusPrefixes(kind, out firstPrefix, out secondPrefix);

        StringBuilder text = new StringBuilder();
        text.Append(string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName));
        text.Append(DynamicProxyLoader.LookupString(29695));
        text.Append(pdfId.ToString(DynamicProxyLoader.LookupString(32342), CultureInfo.CurrentCulture));
        text.Append(DynamicProxyLoader.LookupString(29313));
        text.Append(ResourceApplication.FenretorViewerSensorID);
        text.Append(DynamicProxyLoader.LookupString(29695));
        text.Append(sensorId.ToString(CultureInfo.CurrentCulture));
        text.Append(DynamicProxyLoader.LookupString(29313));
        text.Append(firstPrefix);
        text.Append(DynamicProxyLoader.LookupString(28680));
        text.Append(value.Time.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
        text.Append(DynamicProxyLoader.LookupString(28903));
        if (isTemperature)
        {
            text.Append(value.Value.ToString(ApplicationSettingsProfile.Instance.FormatTemperature, CultureInfo.CurrentCulture));
            text.Append(DynamicProxyLoader.LookupString(30794));
            text.Append(ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString);
        }
        else
        {
            text.Append(value.Value.ToString(ApplicationSettingsProfile.Instance.FormatRelativeHumidity, CultureInfo.CurrentCulture));
            text.Append(DynamicProxyLoader.LookupString(30794));
            text.Append(ResourceApplication.UnitRelativeHumidity);
        }
        text.Append(DynamicProxyLoader.LookupString(29313));
        text.Append(value.Transit ? DynamicProxyLoader.LookupString(28912) : DynamicProxyLoader.LookupString(28909));
        this.SetStatusText(text.ToString(), null);
    }

    /// <summary>
    /// Zoom and move end kinds get a prefix for both lines, the start kinds and AddMarker get one
    /// for the first line only, and any other kind throws. A separator string is added only to
    /// prefixes that are not empty.
    /// </summary>
    private void GetStatusPrefixes(ClickKind kind, out string firstPrefix, out string secondPrefix)
    {
        StringBuilder first = new StringBuilder();
        StringBuilder second = new StringBuilder();
        switch (kind)
        {
            case ClickKind.ZoomStart:
                first.Append(ResourceApplication.ChartStatusBarPrefixZoomFirstPoint);
                break;
            case ClickKind.ZoomEnd:
                first.Append(ResourceApplication.ChartStatusBarPrefixZoomFirstPoint);
                second.Append(ResourceApplication.ChartStatusBarPrefixZoomSecondPoint);
                break;
            case ClickKind.MoveChartStart:
                first.Append(ResourceApplication.ChartStatusBarPrefixMoveChartFirstPoint);
                break;
            case ClickKind.MoveChartEnd:
                first.Append(ResourceApplication.ChartStatusBarPrefixMoveChartFirstPoint);
                second.Append(ResourceApplication.ChartStatusBarPrefixMoveChartSecondPoint);
                break;
            case ClickKind.AddMarker:
                first.Append(ResourceApplication.ChartStatusBarPrefixAddMarker);
                break;
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
        if (first.Length > 0)
        {
            first.Append(DynamicProxyLoader.LookupString(29695));
        }
        if (second.Length > 0)
        {
            second.Append(DynamicProxyLoader.LookupString(29695));
        }
        firstPrefix = first.ToString();
        secondPrefix = second.ToString();
    }

    /// <summary>
    /// Draws a vertical cursor line and reports where the cursor lies. None means the line was
    /// drawn or cursors are hidden. Inside means it has no position or no pixel X. Left means it
    /// lies at or before the X axis minimum, and Right means it lies past the range.
    /// </summary>
    private CursorRelation DrawCursorLine(PaintEventArgs e, IStyledItem cursor)
    {
        if (this.m_HideCursors)
        {
            return CursorRelation.None;
        }
        if (!cursor.Position.HasValue)
        {
            return CursorRelation.Inside;
        }
        int x = 0;
        if (!this.m_Chart.TryGetXCoordFromData(cursor.Position.Value, ref x))
        {
            return CursorRelation.Inside;
        }
        if (this.m_Chart.IsXWithinRange(x))
        {
            Rectangle chartArea = this.m_Chart.GetChartAreaBounds();
            Point lineStart = new Point(x, chartArea.Y);
            Font font = new Font(this.Font.SystemFontName, 10f);
            SizeF labelSize = e.Graphics.MeasureString(DynamicProxyLoader.LookupString(28868), font);
            // The line ends one label height above the chart area bottom, leaving room for a
            // cursor label drawn at the bottom.
            Point lineEnd = new Point(x, chartArea.Bottom - (int)labelSize.Height);
            cursor.DrawLine(e, lineStart, lineEnd);
            return CursorRelation.None;
        }
        int xAxisMinimum;
        if (this.m_Chart.TryGetXAxisMin(out xAxisMinimum) && xAxisMinimum >= x)
        {
            return CursorRelation.Left;
        }
        return CursorRelation.Right;
    }

    /// <summary>
    /// Writes the cursor's X value on a white box, either above the chart area or at its bottom
    /// edge. The box is centred on the line but kept inside the plot area. Exceptions are logged,
    /// not rethrown, so a failed label never breaks the paint.
    /// </summary>
    private void DrawCursorLabel(PaintEventArgs e, IStyledItem cursor, bool atTop)
    {
        if (this.m_HideCursors)
        {
            return;
        }
        try
        {
            if (!cursor.Position.HasValue)
            {
                return;
            }
            string text = string.Empty;
            if (!this.m_Chart.GetStringRepresentationOfXDataCoord(cursor.Position.Value, out text))
            {
                return;
            }
            Rectangle chartArea = this.m_Chart.GetChartAreaBounds();
            Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
            Font font = new Font(this.Font.SystemFontName, 10f);
            SizeF size = e.Graphics.MeasureString(text, font);
            int x = 0;
            if (this.m_Chart.TryGetXCoordFromData(cursor.Position.Value, ref x))
            {
                int top;
                if (atTop)
                {
                    top = chartArea.Top - (int)size.Height;
                }
                else
                {
                    top = chartArea.Bottom - (int)size.Height;
                }
                if (top < 0)
                {
                    top = 0;
                }
                // Example: plot area from 50 with width 400, label width 60, line at 60: left
                // becomes 30 and is clamped to 50.
                int left = x - (int)size.Width / 2;
                if (left < plotArea.X)
                {
                    left = plotArea.X;
                }
                else if (left > plotArea.X + plotArea.Width - (int)size.Width)
                {
                    left = plotArea.X + plotArea.Width - (int)size.Width;
                }
                Point position = new Point(left, top);
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(left, top, (int)size.Width, (int)size.Height));
                e.Graphics.DrawString(text, font, cursor.Fill, position);
            }
        }
        catch (Exception exception)
        {
            ErrorHandler.LogInternalError(exception);
        }
    }

    /// <summary>
    /// With two cursors, the drag moves whichever line is under the mouse. Crossing the other
    /// cursor pushes it along, so left stays at or before right. With one cursor, the left line
    /// jumps to the mouse.
    /// </summary>
    private void MoveCursorTo(MouseEventArgs e)
    {
        Point location = e.Location;
        double dataX = 0d;
        if (!this.m_Chart.TryGetXDataCoord(location.X, ref dataX))
        {
            return;
        }
        if (this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.TwoCursorsColored)
        {
            if (this.m_HoverTarget == HoverTarget.Right)
            {
                if (this.m_LeftCursor.Position.HasValue && this.m_LeftCursor.Position.Value > dataX)
                {
                    this.m_LeftCursor.Position = dataX;
                }
                this.m_RightCursor.Position = dataX;
            }
            else if (this.m_HoverTarget == HoverTarget.Left)
            {
                if (this.m_RightCursor.Position.HasValue && this.m_RightCursor.Position.Value < dataX)
                {
                    this.m_RightCursor.Position = dataX;
                }
                this.m_LeftCursor.Position = dataX;
            }
        }
        else
        {
            this.m_LeftCursor.Position = dataX;
        }
        this.Refresh();
        this.Overview.Refresh();
    }

    /// <summary>
    /// These two move a cursor to the plot area's left or right edge. Nothing happens when the
    /// edge's pixel X cannot be converted.
    /// </summary>
    private void MoveCursorToLeftEdge(IStyledItem cursor)
    {
        double dataX = 0d;
        if (this.m_Chart.TryGetXDataCoord(this.m_Chart.GetPlotAreaBounds().Left, ref dataX))
        {
            cursor.Position = dataX;
        }
    }

    private void MoveCursorToRightEdge(IStyledItem cursor)
    {
        double dataX = 0d;
        if (this.m_Chart.TryGetXDataCoord(this.m_Chart.GetPlotAreaBounds().Right, ref dataX))
        {
            cursor.Position = dataX;
        }
    }

    /// <summary>
    /// Both cursors are checked with a 5 pixel tolerance. The left check runs last, so the left
    /// cursor wins when the two lines are within 5 pixels of each other and of the mouse.
    /// </summary>
    private void UpdateHoverTarget(MouseEventArgs e)
    {
        Point location = e.Location;
        this.m_HoverTarget = HoverTarget.None;
        this.m_PictureBox.Cursor = System.Windows.Forms.Cursors.Default;
        if (this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.TwoCursorsColored)
        {
            if (this.m_RightCursor.Position.HasValue)
            {
                int rightX = 0;
                if (this.m_Chart.TryGetXCoordFromData(this.m_RightCursor.Position.Value, ref rightX) && rightX - 5 < location.X && rightX + 5 > location.X)
                {
                    this.m_HoverTarget = HoverTarget.Right;
                    this.m_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
            if (this.m_LeftCursor.Position.HasValue)
            {
                int leftX = 0;
                if (this.m_Chart.TryGetXCoordFromData(this.m_LeftCursor.Position.Value, ref leftX) && leftX - 5 < location.X && leftX + 5 > location.X)
                {
                    this.m_HoverTarget = HoverTarget.Left;
                    this.m_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
                }
            }
        }
        this.Refresh();
    }

    /// <summary>
    /// Checks the square of side two radii around each label drawn in the last paint. Outside the
    /// chart area, the hover state is left unchanged. Clearing m_TooltipLabel when the mouse
    /// leaves, or moves onto another label, lets the next DrawMarkers show a new tooltip.
    /// </summary>
    private void UpdateHoveredLabel(MouseEventArgs e)
    {
        Point location = e.Location;
        if (!this.m_Chart.IsPointInChartArea(location))
        {
            return;
        }
        this.m_HoveredLabel = null;
        int radius = this.GetLabelRadius();
        if (this.m_MarkerLabelPositions == null)
        {
            return;
        }
        bool found = false;
        foreach (KeyValuePair<char, Point> labelPosition in this.m_MarkerLabelPositions)
        {
            Point center = labelPosition.Value;
            if (location.X >= center.X - radius && location.X <= center.X + radius && location.Y > center.Y - radius && location.Y < center.Y + radius)
            {
                found = true;
                this.m_HoveredLabel = labelPosition.Key;
                this.Refresh();
            }
        }
        if (!found || (this.m_TooltipLabel.HasValue && this.m_TooltipLabel.Value != this.m_HoveredLabel.Value))
        {
            this.m_TooltipLabel = null;
        }
    }

    /// <summary>
    /// Moves the active limit line to the mouse's X data coordinate and shows its time in the
    /// status bar. In JoinEnd, the status shows both the first limit and the mouse position; the
    /// first point's Y stays 0 because move kinds show no Y values.
    /// </summary>
    private void UpdateLimitLines(MouseEventArgs e)
    {
        Point location = e.Location;
        double dataX = 0d;
        if (!this.m_Chart.TryGetXDataCoord(location.X, ref dataX))
        {
            return;
        }
        ClickKind kind = ClickKind.Default;
        if (this.InteractionMode == InteractionState.JoinStart)
        {
            this.m_FirstLimitLine.Limit = dataX;
            kind = ClickKind.MoveChartStart;
            this.ShowCoordinateStatus(location.X, location.Y, null, null, kind);
        }
        else if (this.InteractionMode == InteractionState.JoinEnd)
        {
            this.m_SecondLimitLine.Limit = dataX;
            kind = ClickKind.MoveChartEnd;
            int firstX = 0;
            int firstY = 0;
            if (this.m_FirstLimitLine.Limit.HasValue && this.m_Chart.TryGetXCoordFromData(this.m_FirstLimitLine.Limit.Value, ref firstX))
            {
                this.ShowCoordinateStatus(firstX, firstY, location.X, location.Y, kind);
            }
        }
        else if (this.InteractionMode == InteractionState.JoinMoveStart || this.InteractionMode == InteractionState.JoinMoveEnd)
        {
            this.m_FirstLimitLine.Limit = dataX;
            kind = ClickKind.MoveChartStart;
            this.ShowCoordinateStatus(location.X, location.Y, null, null, kind);
        }
        this.Refresh();
    }

    /// <summary>
    /// Adds the time between the two limit lines to the selected overlay PDF as an offset, then
    /// moves the first limit onto the second. Because this runs on every mouse move in JoinEnd,
    /// each call adds only the increment since the previous move. Example: first at 10:00 and mouse
    /// at 10:05 add 5 minutes; the next move to 10:07 adds 2 more.
    /// </summary>
    private void ApplyOverlayOffset()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        int? pdfId = this.m_LegendTable.SelectedOverlayIndex;
        DateTime start, end;
        if (pdfId.HasValue && this.m_FirstLimitLine.Limit.HasValue && this.m_SecondLimitLine.Limit.HasValue
            && this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_FirstLimitLine.Limit.Value, out start)
            && this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_SecondLimitLine.Limit.Value, out end))
        {
            this.m_Controller.AddOverlayOffsetToPDFData(this.m_LegendTable.SelectedOverlayIndex.Value, end - start);
        }
        this.m_FirstLimitLine.Limit = this.m_SecondLimitLine.Limit;
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// An end join selection takes priority over a start selection. Either way, the mode returns to
    /// None, which also clears the limit lines and join selections through the InteractionMode
    /// setter.
    /// </summary>
    private void ApplyJoinTime()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        DateTime time;
        if (this.m_LegendTable.SelectedEndJoinIndex.HasValue && this.m_FirstLimitLine.Limit.HasValue)
        {
            if (this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_FirstLimitLine.Limit.Value, out time))
            {
                this.m_Controller.SetJoinEndTime(this.m_LegendTable.SelectedEndJoinIndex.Value, time);
                this.m_LegendTable.ClearJoinSelections();
                this.m_Chart.UpdateSelectionMode();
            }
        }
        else if (this.m_LegendTable.SelectedStartJoinIndex.HasValue && this.m_FirstLimitLine.Limit.HasValue
            && this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_FirstLimitLine.Limit.Value, out time))
        {
            this.m_Controller.SetJoinStartTime(this.m_LegendTable.SelectedStartJoinIndex.Value, time);
            this.m_LegendTable.ClearJoinSelections();
            this.m_Chart.UpdateSelectionMode();
        }
        this.InteractionMode = InteractionState.None;
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// Draws the horizontal and vertical crosshair lines across the full plot area.
    /// </summary>
    private void DrawCrosshair(PaintEventArgs e)
    {
        if (!this.m_CrosshairPoint.HasValue)
        {
            return;
        }
        Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
        e.Graphics.DrawLine(new Pen(this.m_CrosshairColor), plotArea.X, this.m_CrosshairPoint.Value.Y, plotArea.X + plotArea.Width, this.m_CrosshairPoint.Value.Y);
        e.Graphics.DrawLine(new Pen(this.m_CrosshairColor), this.m_CrosshairPoint.Value.X, plotArea.Y, this.m_CrosshairPoint.Value.X, plotArea.Y + plotArea.Height);
    }

    /// <summary>
    /// Clears the crosshair and returns to temperature mode in the configured colour. The picked
    /// series point is kept.
    /// </summary>
    private void ResetCrosshair()
    {
        this.m_CrosshairPoint = null;
        this.m_CrosshairMode = CrosshairMode.Temperature;
        this.m_CrosshairColor = ApplicationSettingsProfile.Instance.CrossHairColor;
    }

    /// <summary>
    /// Draws the time box above the plot area, the temperature box left of it and the humidity box
    /// right of it. With fromMeasurement, the values come from the picked raw sample; otherwise
    /// they come from the crosshair's pixel position. Exceptions are logged, not rethrown.
    /// </summary>
    private void DrawCrosshairLabels(PaintEventArgs e, bool fromMeasurement)
    {
        try
        {
            if (!this.m_CrosshairPoint.HasValue)
            {
                return;
            }
            Point point = this.m_CrosshairPoint.Value;
            string time = string.Empty;
            string temperature = string.Empty;
            string humidity = string.Empty;
            if (fromMeasurement)
            {
                MeasurementValue value;
                if (this.m_CrosshairPdfId.HasValue && this.m_CrosshairSensorId.HasValue && this.m_CrosshairTime.HasValue
                    && this.m_Model.GetRawValuesPoint(this.m_CrosshairPdfId.Value, this.m_CrosshairSensorId.Value, this.m_CrosshairTime.Value, out value))
                {
                    time = value.Time.ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
                    // Time mode is never set from a picked series point, so reaching this branch
                    // is logged as an internal error.
                    if (this.m_CrosshairMode == CrosshairMode.Time)
                    {
                        humidity = string.Empty;
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(28872));
                    }
                    else if (this.m_CrosshairMode == CrosshairMode.Temperature)
                    {
                        temperature = value.Value.ToString(ApplicationSettingsProfile.Instance.FormatTemperature, CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        humidity = value.Value.ToString(ApplicationSettingsProfile.Instance.FormatRelativeHumidity, CultureInfo.CurrentCulture);
                    }
                }
            }
            else
            {
                // Time mode, chosen when both series are active, fills both temperature and
                // humidity from the pixel position.
                this.TryFormatXCoord(point.X, out time);
                if (this.m_CrosshairMode == CrosshairMode.Temperature || this.m_CrosshairMode == CrosshairMode.Time)
                {
                    this.TryFormatYCoord(true, point.Y, false, out temperature);
                }
                if (this.m_CrosshairMode == CrosshairMode.Humidity || this.m_CrosshairMode == CrosshairMode.Time)
                {
                    this.TryFormatYCoord(false, point.Y, false, out humidity);
                }
            }

            if (time != string.Empty)
            {
                Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
                Font font = new Font(this.Font.SystemFontName, 10f);
                SizeF size = e.Graphics.MeasureString(time, font);
                int left = point.X - (int)size.Width / 2;
                if (left < plotArea.X)
                {
                    left = plotArea.X;
                }
                else if (left > plotArea.X + plotArea.Width - (int)size.Width)
                {
                    left = plotArea.X + plotArea.Width - (int)size.Width;
                }
                // The time box sits 15 pixels above the plot area, with a line joining it to the
                // crosshair.
                Point position = new Point(left, plotArea.Top - (int)size.Height - 15);
                e.Graphics.DrawLine(new Pen(this.m_CrosshairColor), point.X, plotArea.Top, point.X, position.Y);
                e.Graphics.FillRectangle(Brushes.White, (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawRectangle(new Pen(this.m_CrosshairColor, 2f), (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawString(time, font, Brushes.Black, position);
            }
            if (temperature != string.Empty)
            {
                Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
                Font font = new Font(this.Font.SystemFontName, 10f);
                SizeF size = e.Graphics.MeasureString(temperature, font);
                Point position = new Point(plotArea.X - (int)size.Width - 3, point.Y - (int)(size.Height / 2f));
                e.Graphics.FillRectangle(Brushes.White, (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawRectangle(new Pen(this.m_CrosshairColor, 2f), (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawString(temperature, font, Brushes.Black, position);
            }
            if (humidity != string.Empty)
            {
                Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
                Font font = new Font(this.Font.SystemFontName, 10f);
                SizeF size = e.Graphics.MeasureString(humidity, font);
                Point position = new Point(plotArea.Right + 2, point.Y - (int)(size.Height / 2f));
                e.Graphics.FillRectangle(Brushes.White, (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawRectangle(new Pen(this.m_CrosshairColor, 2f), (float)position.X, (float)position.Y, size.Width, size.Height);
                e.Graphics.DrawString(humidity, font, Brushes.Black, position);
            }
        }
        catch (Exception exception)
        {
            ErrorHandler.LogInternalError(exception);
        }
    }

    /// <summary>
    /// The corners are sorted so that dragging in any direction gives a positive width and height.
    /// </summary>
    private void DrawSelectionRectangle(PaintEventArgs e)
    {
        if (!this.m_SelectionStartX.HasValue || !this.m_SelectionStartY.HasValue || !this.m_SelectionEndX.HasValue || !this.m_SelectionEndY.HasValue)
        {
            return;
        }
        int left = this.m_SelectionStartX.Value <= this.m_SelectionEndX.Value ? this.m_SelectionStartX.Value : this.m_SelectionEndX.Value;
        int top = this.m_SelectionStartY.Value <= this.m_SelectionEndY.Value ? this.m_SelectionStartY.Value : this.m_SelectionEndY.Value;
        int right = this.m_SelectionStartX.Value >= this.m_SelectionEndX.Value ? this.m_SelectionStartX.Value : this.m_SelectionEndX.Value;
        int bottom = this.m_SelectionStartY.Value >= this.m_SelectionEndY.Value ? this.m_SelectionStartY.Value : this.m_SelectionEndY.Value;
        int width = right - left;
        int height = bottom - top;
        e.Graphics.DrawRectangle(Pens.Red, left, top, width, height);
    }

    /// <summary>
    /// Writes time and values next to both selection corners, outside the rectangle. Values are
    /// temperature, humidity or both joined, depending on the active series. Boxes that reach below
    /// the plot area get a white, black-edged backing for the overflowing part. Exceptions are
    /// logged, not rethrown.
    /// </summary>
    private void DrawSelectionLabels(PaintEventArgs e)
    {
        try
        {
            if (!this.m_SelectionStartX.HasValue || !this.m_SelectionStartY.HasValue || !this.m_SelectionEndX.HasValue || !this.m_SelectionEndY.HasValue)
            {
                return;
            }
            string startTime = string.Empty;
            string startTemperature = string.Empty;
            string startHumidity = string.Empty;
            string endTime = string.Empty;
            string endTemperature = string.Empty;
            string endHumidity = string.Empty;
            string startValues = string.Empty;
            string endValues = string.Empty;
            this.TryFormatXCoord(this.m_SelectionStartX.Value, out startTime);
            this.TryFormatXCoord(this.m_SelectionEndX.Value, out endTime);
            if (this.m_ActiveSeries != SeriesSide.First)
            {
                this.TryFormatYCoord(false, this.m_SelectionStartY.Value, true, out startHumidity);
                this.TryFormatYCoord(false, this.m_SelectionEndY.Value, true, out endHumidity);
            }
            if (this.m_ActiveSeries != SeriesSide.Second)
            {
                this.TryFormatYCoord(true, this.m_SelectionStartY.Value, true, out startTemperature);
                this.TryFormatYCoord(true, this.m_SelectionEndY.Value, true, out endTemperature);
            }
            if (startTemperature != string.Empty && startHumidity != string.Empty)
            {
                StringBuilder values = new StringBuilder(startTemperature);
                values.Append(DynamicProxyLoader.LookupString(29038));
                values.Append(startHumidity);
                startValues = values.ToString();
            }
            else if (startTemperature != string.Empty)
            {
                startValues = startTemperature;
            }
            else
            {
                startValues = startHumidity;
            }
            if (endTemperature != string.Empty && endHumidity != string.Empty)
            {
                StringBuilder values = new StringBuilder(endTemperature);
                values.Append(DynamicProxyLoader.LookupString(29038));
                values.Append(endHumidity);
                endValues = values.ToString();
            }
            else if (endTemperature != string.Empty)
            {
                endValues = endTemperature;
            }
            else
            {
                endValues = endHumidity;
            }

            // The corner further left gets its label moved left by the label width, and the corner
            // further up gets its label moved up by the label height. The other corner's label
            // starts at the point itself, so both labels stay outside the rectangle.
            bool startIsLeft = this.m_SelectionStartX.Value <= this.m_SelectionEndX.Value;
            bool startIsTop = this.m_SelectionStartY.Value <= this.m_SelectionEndY.Value;
            int startOffsetX = 0;
            int startOffsetY = 0;
            int endOffsetX = 0;
            int endOffsetY = 0;
            Font font = new Font(this.Font.SystemFontName, 10f);
            SizeF startTimeSize = e.Graphics.MeasureString(startTime, font);
            SizeF startValuesSize = e.Graphics.MeasureString(startValues, font);
            SizeF endTimeSize = e.Graphics.MeasureString(endTime, font);
            SizeF endValuesSize = e.Graphics.MeasureString(endValues, font);
            int startWidth = (int)startTimeSize.Width > (int)startValuesSize.Width ? (int)startTimeSize.Width : (int)startValuesSize.Width;
            int endWidth = (int)endTimeSize.Width > (int)endValuesSize.Width ? (int)endTimeSize.Width : (int)endValuesSize.Width;
            if (startIsLeft)
            {
                startOffsetX = startWidth;
            }
            else
            {
                endOffsetX = endWidth;
            }
            if (startIsTop)
            {
                startOffsetY = (int)startTimeSize.Height + (int)startValuesSize.Height;
            }
            else
            {
                endOffsetY = (int)endTimeSize.Height + (int)endValuesSize.Height;
            }

            Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
            int startLeft = this.m_SelectionStartX.Value - startOffsetX;
            // Labels are clamped into the plot area horizontally, and may stick out by one pixel
            // on either side.
            if (startLeft < plotArea.X)
            {
                startLeft = plotArea.X - 1;
            }
            else if (startLeft > plotArea.X + plotArea.Width - startWidth)
            {
                startLeft = plotArea.X + plotArea.Width - startWidth + 1;
            }
            int endLeft = this.m_SelectionEndX.Value - endOffsetX;
            if (endLeft < plotArea.X)
            {
                endLeft = plotArea.X - 1;
            }
            else if (endLeft > plotArea.X + plotArea.Width - endWidth)
            {
                endLeft = plotArea.X + plotArea.Width - endWidth + 1;
            }

            Point startTimePosition = new Point(startLeft, this.m_SelectionStartY.Value - startOffsetY);
            Point startValuesPosition = new Point(startLeft, this.m_SelectionStartY.Value - startOffsetY + (int)startValuesSize.Height);
            Point endTimePosition = new Point(endLeft, this.m_SelectionEndY.Value - endOffsetY);
            Point endValuesPosition = new Point(endLeft, this.m_SelectionEndY.Value - endOffsetY + (int)endValuesSize.Height);

            // Only the part below the plot bottom gets the white fill and the three black edges.
            if (startTimePosition.Y + (int)startTimeSize.Height + (int)startValuesSize.Height > plotArea.Bottom)
            {
                Point topLeft = new Point(startTimePosition.X, plotArea.Bottom);
                Point bottomRight = new Point(startTimePosition.X + startWidth, startTimePosition.Y + (int)startTimeSize.Height + (int)startValuesSize.Height);
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y));
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), topLeft, new Point(topLeft.X, bottomRight.Y));
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), new Point(bottomRight.X, topLeft.Y), bottomRight);
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), new Point(topLeft.X, bottomRight.Y), bottomRight);
            }
            if (endTimePosition.Y + (int)endTimeSize.Height + (int)endValuesSize.Height > plotArea.Bottom)
            {
                Point topLeft = new Point(endTimePosition.X, plotArea.Bottom);
                Point bottomRight = new Point(endTimePosition.X + endWidth, endTimePosition.Y + (int)endTimeSize.Height + (int)endValuesSize.Height);
                e.Graphics.FillRectangle(Brushes.White, new Rectangle(topLeft.X, topLeft.Y, bottomRight.X - topLeft.X, bottomRight.Y - topLeft.Y));
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), topLeft, new Point(topLeft.X, bottomRight.Y));
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), new Point(bottomRight.X, topLeft.Y), bottomRight);
                e.Graphics.DrawLine(new Pen(Color.Black, 2f), new Point(topLeft.X, bottomRight.Y), bottomRight);
            }
            e.Graphics.DrawString(startTime, font, Brushes.Black, startTimePosition);
            e.Graphics.DrawString(startValues, font, Brushes.Black, startValuesPosition);
            e.Graphics.DrawString(endTime, font, Brushes.Black, endTimePosition);
            e.Graphics.DrawString(endValues, font, Brushes.Black, endValuesPosition);
        }
        catch (Exception exception)
        {
            ErrorHandler.LogInternalError(exception);
        }
    }

    /// <summary>
    /// Converts a pixel Y to the temperature or humidity axis value, formatted with the configured
    /// format and, optionally, a unit. Returns false with an empty text when the chart cannot
    /// convert the position or an exception occurs.
    /// </summary>
    private bool TryFormatYCoord(bool isTemperature, int y, bool withUnit, out string text)
    {
        text = string.Empty;
        try
        {
            double value = 0d;
            if (this.m_Chart.TryGetYDataCoordForAxis(isTemperature, y, ref value))
            {
                StringBuilder builder = new StringBuilder();
                if (isTemperature)
                {
                    builder.Append(value.ToString(ApplicationSettingsProfile.Instance.FormatTemperature, CultureInfo.CurrentCulture));
                    if (withUnit)
                    {
                        builder.Append(DynamicProxyLoader.LookupString(30794));
                        builder.Append(ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString);
                    }
                }
                else
                {
                    builder.Append(value.ToString(ApplicationSettingsProfile.Instance.FormatRelativeHumidity, CultureInfo.CurrentCulture));
                    if (withUnit)
                    {
                        builder.Append(DynamicProxyLoader.LookupString(30794));
                        builder.Append(ResourceApplication.UnitRelativeHumidity);
                    }
                }
                text = builder.ToString();
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Converts a pixel X to its text representation on the time axis. Returns false with an empty
    /// text when either conversion fails or an exception occurs.
    /// </summary>
    private bool TryFormatXCoord(int x, out string text)
    {
        text = string.Empty;
        try
        {
            double dataX = 0d;
            if (this.m_Chart.TryGetXDataCoord(x, ref dataX))
            {
                string representation;
                if (!this.m_Chart.GetStringRepresentationOfXDataCoord(dataX, out representation))
                {
                    return false;
                }
                text = representation;
                return true;
            }
            return false;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// The first zoom click fixes the start corner and enters SelectingRange. The second click,
    /// handled in OnPictureBoxMouseDown, applies the zoom, so the selection works click by click,
    /// not by dragging.
    /// </summary>
    private void StartSelection(MouseEventArgs e)
    {
        Point location = this.m_Chart.ClampToPlotArea(e.Location);
        this.m_SelectionStartX = location.X;
        this.m_SelectionStartY = location.Y;
        this.InteractionMode = InteractionState.SelectingRange;
        this.ResetCrosshair();
        this.m_PictureBox.Refresh();
    }

    private void StartPanning(MouseEventArgs e)
    {
        Point location = e.Location;
        this.m_PanStartX = location.X;
        this.m_PanStartY = location.Y;
        this.InteractionMode = InteractionState.Panning;
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// Shifts the axes by the data distance between the previous and the current mouse position, so
    /// the plot follows the mouse. An axis whose coordinates cannot be converted is not shifted.
    /// </summary>
    private void PanChart(MouseEventArgs e)
    {
        if (this.m_PanStartX.HasValue && this.m_PanStartY.HasValue)
        {
            double startX = 0d;
            double startY = 0d;
            double startX2 = 0d;
            double startY2 = 0d;
            double currentX = 0d;
            double currentX2 = 0d;
            double currentY = 0d;
            double currentY2 = 0d;
            bool firstAxis = false;
            bool secondAxis = false;
            if (this.m_Chart.TryGetDataCoordFromCoord(true, this.m_PanStartX.Value, this.m_PanStartY.Value, ref startX, ref startY)
                && this.m_Chart.TryGetDataCoordFromCoord(true, e.X, e.Y, ref currentX, ref currentY))
            {
                firstAxis = true;
            }
            if (this.m_Chart.TryGetDataCoordFromCoord(false, this.m_PanStartX.Value, this.m_PanStartY.Value, ref startX2, ref startY2)
                && this.m_Chart.TryGetDataCoordFromCoord(false, e.X, e.Y, ref currentX2, ref currentY2))
            {
                secondAxis = true;
            }
            if (firstAxis || secondAxis)
            {
                // Subtracting the delta moves the content with the mouse. Example: start data X
                // 100, current 110, delta 10: an X range of 0 to 50 becomes -10 to 40.
                double deltaX = currentX - startX;
                double deltaX2 = currentX2 - startX2;
                double deltaY = currentY - startY;
                double deltaY2 = currentY2 - startY2;
                DateTime xMin = DateTime.MinValue;
                DateTime xMax = DateTime.MaxValue;
                double xMinCoord = 0d;
                double xMaxCoord = 0d;
                double yMin = 0d;
                double yMax = 0d;
                double y2Min = 0d;
                double y2Max = 0d;
                if (this.m_Chart.TryGetAllAxisRanges(out xMin, out xMax, out yMin, out yMax, out y2Min, out y2Max)
                    && this.m_Chart.GetXAxisDataCoordFromDateTime(xMin, out xMinCoord)
                    && this.m_Chart.GetXAxisDataCoordFromDateTime(xMax, out xMaxCoord))
                {
                    // When only one axis converts, the X shift uses that axis's delta, and only
                    // its Y range moves.
                    if (firstAxis && secondAxis)
                    {
                        this.m_Chart.SetAxisMinMaxAll(xMinCoord - deltaX, xMaxCoord - deltaX, yMin - deltaY, yMax - deltaY, y2Min - deltaY2, y2Max - deltaY2);
                    }
                    else if (firstAxis)
                    {
                        this.m_Chart.SetXAxisRangeWithY(xMinCoord - deltaX, xMaxCoord - deltaX, yMin - deltaY, yMax - deltaY, YAxisSide.Left);
                    }
                    else if (secondAxis)
                    {
                        this.m_Chart.SetXAxisRangeWithY(xMinCoord - deltaX2, xMaxCoord - deltaX2, y2Min - deltaY2, y2Max - deltaY2, YAxisSide.Right);
                    }
                }
            }
        }
        // The start is always cleared. OnPictureBoxMouseMove calls StartPanning again straight
        // after, so the next move pans from here.
        this.m_PanStartX = null;
        this.m_PanStartY = null;
        this.RefreshChartImage();
    }

    /// <summary>
    /// The crosshair mode follows the active series: both series give Time, which shows both Y
    /// values. The point is clamped into the plot area before it is shown.
    /// </summary>
    private void StartCrosshair(MouseEventArgs e)
    {
        Point location = this.m_Chart.ClampToPlotArea(e.Location);
        switch (this.m_ActiveSeries)
        {
            case SeriesSide.Both:
                this.m_CrosshairMode = CrosshairMode.Time;
                break;
            case SeriesSide.First:
                this.m_CrosshairMode = CrosshairMode.Temperature;
                break;
            case SeriesSide.Second:
                this.m_CrosshairMode = CrosshairMode.Humidity;
                break;
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
        this.ShowCoordinateStatus(location.X, location.Y, null, null, ClickKind.ZoomStart);
        this.m_CrosshairPoint = new Point(location.X, location.Y);
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// Moves the preview of a new marker label to the mouse, kept within the plot area and the
    /// margin above it where labels may stand.
    /// </summary>
    private void UpdateNewMarkerLabelPosition(MouseEventArgs e)
    {
        Point location = this.m_Chart.ClampToPlotAreaWithMargin(e.Location, this.GetLabelRadius());
        this.m_NewLabelX = location.X;
        this.m_NewLabelY = location.Y;
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// The end corner follows the clamped mouse, and the status bar shows both corners.
    /// </summary>
    private void UpdateSelection(MouseEventArgs e)
    {
        Point location = this.m_Chart.ClampToPlotArea(e.Location);
        this.m_SelectionEndX = location.X;
        this.m_SelectionEndY = location.Y;
        if (this.m_SelectionStartX.HasValue && this.m_SelectionStartY.HasValue)
        {
            this.ShowCoordinateStatus(this.m_SelectionStartX.Value, this.m_SelectionStartY.Value, location.X, location.Y, ClickKind.ZoomEnd);
        }
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// Converts the selection rectangle into data ranges and zooms to it, then always leaves
    /// SelectingRange and clears the selection. The top pixel gives the Y maximum and the bottom
    /// pixel the Y minimum.
    /// </summary>
    private void ApplySelectionZoom()
    {
        if (this.m_SelectionStartX.HasValue && this.m_SelectionStartY.HasValue && this.m_SelectionEndX.HasValue && this.m_SelectionEndY.HasValue)
        {
            int left = this.m_SelectionStartX.Value <= this.m_SelectionEndX.Value ? this.m_SelectionStartX.Value : this.m_SelectionEndX.Value;
            int top = this.m_SelectionStartY.Value <= this.m_SelectionEndY.Value ? this.m_SelectionStartY.Value : this.m_SelectionEndY.Value;
            int right = this.m_SelectionStartX.Value >= this.m_SelectionEndX.Value ? this.m_SelectionStartX.Value : this.m_SelectionEndX.Value;
            int bottom = this.m_SelectionStartY.Value >= this.m_SelectionEndY.Value ? this.m_SelectionStartY.Value : this.m_SelectionEndY.Value;
            double xLeft = 0d;
            double x2Left = 0d;
            double yTop = 0d;
            double y2Top = 0d;
            double xRight = 0d;
            double x2Right = 0d;
            double yBottom = 0d;
            double y2Bottom = 0d;
            bool secondAxisFailed = false;
            bool firstAxisFailed = false;
            // With Both active, the right axis is tried first. If it fails, the left axis alone is
            // used below; if the left fails, the right alone is used; if both succeed, all axes
            // zoom together.
            if (this.m_ActiveSeries == SeriesSide.Both)
            {
                if (!this.m_Chart.TryGetDataCoordFromCoord(false, left, top, ref x2Left, ref y2Top) || !this.m_Chart.TryGetDataCoordFromCoord(false, right, bottom, ref x2Right, ref y2Bottom))
                {
                    secondAxisFailed = true;
                }
                else if (!this.m_Chart.TryGetDataCoordFromCoord(true, left, top, ref xLeft, ref yTop) || !this.m_Chart.TryGetDataCoordFromCoord(true, right, bottom, ref xRight, ref yBottom))
                {
                    firstAxisFailed = true;
                }
                else if (this.m_Chart.TryGetDataCoordFromCoord(true, left, top, ref xLeft, ref yTop) && this.m_Chart.TryGetDataCoordFromCoord(true, right, bottom, ref xRight, ref yBottom)
                    && this.m_Chart.TryGetDataCoordFromCoord(false, left, top, ref x2Left, ref y2Top) && this.m_Chart.TryGetDataCoordFromCoord(false, right, bottom, ref x2Right, ref y2Bottom))
                {
                    this.m_Chart.SetAxisMinMaxAll(xLeft, xRight, yBottom, yTop, y2Bottom, y2Top);
                    this.PushZoomHistory(true);
                }
            }
            // This also runs after a successful Both zoom. It does nothing then, since neither
            // flag is set and the active series is Both.
            if (secondAxisFailed || this.m_ActiveSeries == SeriesSide.First)
            {
                if (this.m_Chart.TryGetDataCoordFromCoord(true, left, top, ref xLeft, ref yTop) && this.m_Chart.TryGetDataCoordFromCoord(true, right, bottom, ref xRight, ref yBottom))
                {
                    this.m_Chart.SetXAxisRangeWithY(xLeft, xRight, yBottom, yTop, YAxisSide.Left);
                    this.PushZoomHistory(true);
                }
            }
            else if (firstAxisFailed || this.m_ActiveSeries == SeriesSide.Second)
            {
                if (this.m_Chart.TryGetDataCoordFromCoord(false, left, top, ref xLeft, ref yTop) && this.m_Chart.TryGetDataCoordFromCoord(false, right, bottom, ref xRight, ref yBottom))
                {
                    this.m_Chart.SetXAxisRangeWithY(xLeft, xRight, yBottom, yTop, YAxisSide.Right);
                    this.PushZoomHistory(true);
                }
            }
        }
        this.InteractionMode = InteractionState.None;
        this.m_SelectionStartX = null;
        this.m_SelectionStartY = null;
        this.m_SelectionEndX = null;
        this.m_SelectionEndY = null;
        this.RefreshChartImage();
    }

    /// <summary>
    /// Snaps the crosshair to the series sample under the mouse. It requires that sample's pixel to
    /// lie in its own Y axis area. The picked point is kept for a later marker. Manual series keep
    /// the previous crosshair mode and colour.
    /// </summary>
    private void SelectCrosshairPoint(MouseEventArgs e)
    {
        Point location = e.Location;
        int pdfId = 0;
        uint sensorId = 0;
        DateTime time = DateTime.MinValue;
        if (!this.m_Chart.GetSeriesAtCoord(location.X, location.Y, ref pdfId, ref sensorId, ref time))
        {
            return;
        }
        int pointX = 0;
        int pointY = 0;
        if (!this.m_Chart.FindPointIndex(pdfId, sensorId, time, ref pointX, ref pointY))
        {
            return;
        }
        YAxisSide side = this.m_Model.GetYAxisSide(pdfId, sensorId);
        if (!this.m_Chart.IsPointInAxisArea(new Point(pointX, pointY), side))
        {
            return;
        }
        this.m_CrosshairPdfId = pdfId;
        this.m_CrosshairSensorId = sensorId;
        this.m_CrosshairTime = time;
        this.ShowMeasurementStatus(pdfId, sensorId, time, ClickKind.AddMarker);
        this.m_CrosshairPoint = new Point(pointX, pointY);
        if (pdfId < ApplicationGlobals.ManualIDOffset)
        {
            if (this.m_Model.DataPDFDictionary[pdfId].Configuration.ConfigurationSensorList[(int)sensorId - 1].Property == PropertyEnum.RelativeHumidity)
            {
                this.m_CrosshairMode = CrosshairMode.Humidity;
            }
            else
            {
                this.m_CrosshairMode = CrosshairMode.Temperature;
            }
            this.m_CrosshairColor = this.m_Model.DataPDFDictionary[pdfId].GetChartColor(sensorId);
        }
        this.m_PictureBox.Refresh();
    }

    /// <summary>
    /// The picked point stays while the crosshair lines disappear; the new label then follows the
    /// mouse until the next left click.
    /// </summary>
    private void StartMovingCrosshair(MouseEventArgs e)
    {
        this.InteractionMode = InteractionState.MovingCrosshair;
        this.ResetCrosshair();
    }

    /// <summary>
    /// Draws a connector from the picked sample to the new label's circle.
    /// </summary>
    private void DrawNewMarkerLabel(PaintEventArgs e)
    {
        if (!this.m_CrosshairPdfId.HasValue || !this.m_CrosshairTime.HasValue || !this.m_NewLabelX.HasValue || !this.m_NewLabelY.HasValue)
        {
            return;
        }
        int pointX = 0;
        int pointY = 0;
        if (!this.m_Chart.FindPointIndex(this.m_CrosshairPdfId.Value, this.m_CrosshairSensorId.Value, this.m_CrosshairTime.Value, ref pointX, ref pointY))
        {
            return;
        }
        int radius = this.GetLabelRadius();
        e.Graphics.DrawLine(Pens.Black, pointX, pointY, this.m_NewLabelX.Value, this.m_NewLabelY.Value);
        e.Graphics.FillEllipse(Brushes.White, new Rectangle(new Point(this.m_NewLabelX.Value - radius, this.m_NewLabelY.Value - radius), new Size(2 * radius, 2 * radius)));
        e.Graphics.DrawEllipse(Pens.Black, new Rectangle(new Point(this.m_NewLabelX.Value - radius, this.m_NewLabelY.Value - radius), new Size(2 * radius, 2 * radius)));
    }

    /// <summary>
    /// Draws every non-empty marker's label circle and records where it went. Sensor markers sit at
    /// their sample plus the stored offset. Time-only markers hang above the plot on a vertical
    /// line. Then the tooltip of the hovered label is shown or hidden.
    /// </summary>
    private void DrawMarkers(PaintEventArgs e)
    {
        if (this.m_HideMarkers)
        {
            return;
        }
        // Sizes outside 8 to 30 raise a warning on every paint but are still used.
        if (this.m_LabelFontSize < 8 || this.m_LabelFontSize > 30)
        {
            ErrorHandler.ShowWarningMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.WarningSettingsLabelRadiusToSmall, 8, 30));
        }

        int radius = this.GetLabelRadius();
        List<IDataMarker> markers = this.m_Model.GetDataMarkerList();
        this.m_MarkerLabelPositions = new SortedDictionary<char, Point>();
        IDataMarker hoveredMarker = null;
        Point? hoveredPosition = null;

        foreach (IDataMarker marker in markers)
        {
            if (marker.Empty)
            {
                continue;
            }
            bool drawn = false;
            int labelX = 0;
            int labelY = 0;
            // A sensor marker is drawn only if its raw value exists, lies in the series range, has
            // a pixel point, and that point lies in its axis area. Its label keeps the stored
            // offset in time and data units and is clamped into the plot area with its margin.
            if (marker.PdfId.HasValue)
            {
                MeasurementValue value;
                if (this.m_Model.GetRawValuesPoint(marker.PdfId.Value, marker.SensorId.Value, marker.GetPdfDateTimeCurrentTimeZone(this.m_Model), out value)
                    && this.m_Chart.IsValueInSeriesRange(marker.PdfId.Value, marker.SensorId.Value, value))
                {
                    int pointX = 0;
                    int pointY = 0;
                    if (this.m_Chart.FindPointIndex(marker.PdfId.Value, marker.SensorId.Value, marker.GetPdfDateTimeCurrentTimeZone(this.m_Model), ref pointX, ref pointY))
                    {
                        double dataX = 0d;
                        double dataY = 0d;
                        bool isTemperature = true;
                        if (this.m_Model.DataPDFDictionary[marker.PdfId.Value].Configuration.ConfigurationSensorList[(int)marker.SensorId.Value - 1].Property == PropertyEnum.RelativeHumidity)
                        {
                            isTemperature = false;
                        }
                        double deltaX;
                        if (this.m_Chart.TryGetDataCoordFromCoord(isTemperature, pointX, pointY, ref dataX, ref dataY)
                            && this.m_Chart.TimeSpanToDeltaDataCoordX(marker.LabelTimeSpanDeltaX.Value, out deltaX)
                            && this.m_Chart.TryGetCoordFromDataCoord(isTemperature, dataX + deltaX, dataY + marker.LabelDataCoordDeltaY.Value, ref labelX, ref labelY))
                        {
                            YAxisSide side = this.m_Model.GetYAxisSide(marker.PdfId.Value, marker.SensorId.Value);
                            if (this.m_Chart.IsPointInAxisArea(new Point(pointX, pointY), side))
                            {
                                if (!this.m_Chart.IsPointInPlotAreaWithMargin(new Point(labelX, labelY), radius))
                                {
                                    Point clamped = this.m_Chart.ClampToPlotAreaWithMargin(new Point(labelX, labelY), radius);
                                    labelX = clamped.X;
                                    labelY = clamped.Y;
                                }
                                drawn = true;
                                e.Graphics.DrawLine(Pens.Black, pointX, pointY, labelX, labelY);
                                e.Graphics.FillEllipse(Brushes.White, new Rectangle(new Point(labelX - radius, labelY - radius), new Size(2 * radius, 2 * radius)));
                                e.Graphics.DrawEllipse(Pens.Black, new Rectangle(new Point(labelX - radius, labelY - radius), new Size(2 * radius, 2 * radius)));
                                SizeF labelSize = e.Graphics.MeasureString(marker.Label.ToString(), this.m_LabelFont);
                                e.Graphics.DrawString(marker.Label.ToString(), this.m_LabelFont, Brushes.Black, labelX - labelSize.Width / 2f, (float)(labelY - this.m_LabelFont.Height / 2));
                            }
                        }
                    }
                }
            }
            else
            {
                // A time-only marker is drawn when X is within the plot area allowing one pixel
                // either way. Its label sits two radii above the plot area top, and its line runs
                // to 5 pixels above the chart area bottom.
                double dataX = 0d;
                if (this.m_Chart.GetXAxisDataCoordFromDateTime(marker.GetPdfDateTimeCurrentTimeZone(this.m_Model), out dataX))
                {
                    Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
                    int x = 0;
                    if (this.m_Chart.TryGetXCoordFromData(dataX, ref x))
                    {
                        if (this.m_Chart.IsXWithinPlotArea((double)(x - 1)) || this.m_Chart.IsXWithinPlotArea((double)(x + 1)))
                        {
                            drawn = true;
                            Rectangle chartArea = this.m_Chart.GetChartAreaBounds();
                            labelX = x;
                            labelY = plotArea.Top - 2 * radius;
                            int lineBottom = chartArea.Bottom - 5;
                            e.Graphics.DrawLine(Pens.Black, x, labelY, x, lineBottom);
                            e.Graphics.FillEllipse(Brushes.White, new Rectangle(new Point(labelX - radius, labelY - radius), new Size(2 * radius, 2 * radius)));
                            e.Graphics.DrawEllipse(Pens.Black, new Rectangle(new Point(labelX - radius, labelY - radius), new Size(2 * radius, 2 * radius)));
                            SizeF labelSize = e.Graphics.MeasureString(marker.Label.ToString(), this.m_LabelFont);
                            e.Graphics.DrawString(marker.Label.ToString(), this.m_LabelFont, Brushes.Black, labelX - labelSize.Width / 2f, (float)(labelY - this.m_LabelFont.Height / 2));
                        }
                    }
                }
            }
            if (drawn)
            {
                Point position = new Point(labelX, labelY);
                if (this.m_HoveredLabel == marker.Label)
                {
                    hoveredMarker = marker;
                    hoveredPosition = position;
                }
                // SortedDictionary.Add throws ArgumentException when two drawn markers share a
                // label character.
                this.m_MarkerLabelPositions.Add(marker.Label, position);
            }
        }

        // Nothing is hovered, or the hovered label was not drawn in this pass, so any tooltip is
        // hidden.
        if (!this.m_HoveredLabel.HasValue || hoveredMarker == null)
        {
            this.m_Tooltip.Hide(this);
            return;
        }

        // tooltip of the hovered marker
        StringBuilder text = new StringBuilder(DynamicProxyLoader.LookupString(29034));
        text.Append(hoveredMarker.Label.ToString());
        text.Append(DynamicProxyLoader.LookupString(29047));
        if (!hoveredMarker.Empty)
        {
            if (hoveredMarker.PdfId.HasValue)
            {
                text.Append(DynamicProxyLoader.LookupString(30794));
                text.Append(string.Format(CultureInfo.CurrentCulture, ResourceApplication.FenretorViewerFileIndex, Application.ProductName));
                text.Append(DynamicProxyLoader.LookupString(29695));
                text.Append(hoveredMarker.PdfId.Value.ToString(DynamicProxyLoader.LookupString(32342), CultureInfo.CurrentCulture));
                text.Append(DynamicProxyLoader.LookupString(29313));
                text.Append(ResourceApplication.FenretorViewerSensorID);
                text.Append(DynamicProxyLoader.LookupString(29695));
                text.Append(hoveredMarker.SensorId.Value.ToString(CultureInfo.CurrentCulture));
                text.Append(DynamicProxyLoader.LookupString(29053));
            }
            text.Append(DynamicProxyLoader.LookupString(29055));
            text.Append(hoveredMarker.GetPdfDateTimeCurrentTimeZone(this.m_Model).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture));
            if (hoveredMarker.PdfId.HasValue)
            {
                text.Append(DynamicProxyLoader.LookupString(29004));
                text.Append(hoveredMarker.GetValueEvaluated(this.m_Model));
            }
            if (hoveredMarker.Comment != null && hoveredMarker.Comment.Length > 0)
            {
                text.Append(DynamicProxyLoader.LookupString(29014));
                text.Append(hoveredMarker.Comment.Replace(DynamicProxyLoader.LookupString(29010), DynamicProxyLoader.LookupString(29021)));
                text.Append(DynamicProxyLoader.LookupString(29018));
            }
        }
        // A tooltip for a label is shown once, for 10000 ms, and not shown again while
        // m_TooltipLabel still holds that label.
        if (this.m_TooltipLabel.HasValue)
        {
            return;
        }
        this.m_TooltipLabel = this.m_HoveredLabel.Value;
        if (hoveredPosition.HasValue)
        {
            this.m_Tooltip.Show(text.ToString(), this, hoveredPosition.Value.X, hoveredPosition.Value.Y, 10000);
        }
    }

    /// <summary>
    /// Writes the temperature axis title above the left of the plot area and the humidity title
    /// above the right, each only when its series group is present. When titles are marked and both
    /// groups are present, a 5 pixel bar is drawn under the temperature title and a 1 pixel bar
    /// under the humidity title.
    /// </summary>
    private void DrawAxisTitles(PaintEventArgs e)
    {
        Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
        Font font = this.m_Chart.GetXAxisFont();
        if (this.m_Chart.HasGroup0Series())
        {
            string temperatureTitle = DynamicProxyLoader.LookupString(29324) + ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString + DynamicProxyLoader.LookupString(29319);
            SizeF temperatureSize = e.Graphics.MeasureString(temperatureTitle, font);
            e.Graphics.DrawString(temperatureTitle, font, Brushes.Black, new Point((int)(plotArea.Left - temperatureSize.Width), (int)(plotArea.Top - 2f * temperatureSize.Height)));
            if (this.m_MarkLineThicknessInTitles && this.m_Chart.HasGroup1Series())
            {
                e.Graphics.DrawLine(new Pen(Color.Black, 5f), new Point((int)(plotArea.Left - temperatureSize.Width), (int)(plotArea.Top - temperatureSize.Height + 5f)), new Point(plotArea.Left, (int)(plotArea.Top - temperatureSize.Height + 5f)));
            }
        }
        if (!this.m_Chart.HasGroup1Series())
        {
            return;
        }
        string humidityTitle = DynamicProxyLoader.LookupString(29324) + ResourceApplication.UnitRelativeHumidity + DynamicProxyLoader.LookupString(29319);
        SizeF humiditySize = e.Graphics.MeasureString(humidityTitle, font);
        e.Graphics.DrawString(humidityTitle, font, Brushes.Black, new Point(plotArea.Right, (int)(plotArea.Top - 2f * humiditySize.Height)));
        if (this.m_MarkLineThicknessInTitles && this.m_Chart.HasGroup0Series())
        {
            e.Graphics.DrawLine(new Pen(Color.Black, 1f), new Point(plotArea.Right, (int)(plotArea.Top - humiditySize.Height + 5f)), new Point((int)(plotArea.Right + humiditySize.Width), (int)(plotArea.Top - humiditySize.Height + 5f)));
        }
    }

    /// <summary>
    /// Draws dashed lines (10 on, 5 off) at the temperature thresholds with arrows at the left
    /// edge; arrowsOnly skips the lines. Only Threshold and Zone alarm modes draw. A threshold is
    /// drawn only when its pixel lies strictly inside the plot area, and monochrome report mode
    /// uses black.
    /// </summary>
    private void DrawTemperatureAlarmZones(PaintEventArgs e, bool arrowsOnly)
    {
        Pen pen;
        Brush brush;
        if (this.m_MonochromeAlarmZones)
        {
            pen = new Pen(Color.Black, 1f);
            brush = Brushes.Black;
        }
        else
        {
            pen = new Pen(FENRETOR.Viewer.View.ViewGlobals.AlarmZoneColorTemperature, 1f);
            brush = new SolidBrush(FENRETOR.Viewer.View.ViewGlobals.AlarmZoneColorTemperature);
        }
        pen.DashStyle = DashStyle.Custom;
        pen.DashPattern = new float[] { 10f, 5f };

        bool hasHumidity = this.m_Chart.HasGroup1Series();
        // In arrows-only mode, nothing is drawn without humidity series, since DrawThresholdArrow
        // draws nothing then.
        if (arrowsOnly && !hasHumidity)
        {
            return;
        }
        bool isTemperature = true;
        IAlarmHandlingSensor sensor = this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Temperature);
        if (sensor == null || sensor.AlarmMode != AlarmModeEnum.Threshold && sensor.AlarmMode != AlarmModeEnum.Zone)
        {
            return;
        }
        Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
        int left = plotArea.Left;
        int right = plotArea.Right;
        int top = plotArea.Top;
        int bottom = plotArea.Bottom;
        int y = 0;

        // These zones need to be enabled and have a threshold.
        IAlarmHandlingSensorZone zone0 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
        if (zone0 != null && zone0.ZoneEnabled == ZoneEnabledEnum.Enabled && zone0.Threshold.HasValue
            && this.m_Chart.TryGetCoordForAxis(isTemperature, zone0.Threshold.Value, ref y) && top < y && bottom > y)
        {
            if (!arrowsOnly)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            }
            this.DrawThresholdArrow(e, true, new Point(left, y), brush);
        }

        IAlarmHandlingSensorZone zone1 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
        if (zone1 != null && zone1.ZoneEnabled == ZoneEnabledEnum.Enabled && zone1.Threshold.HasValue
            && this.m_Chart.TryGetCoordForAxis(isTemperature, zone1.Threshold.Value, ref y) && top < y && bottom > y)
        {
            if (!arrowsOnly)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            }
            this.DrawThresholdArrow(e, true, new Point(left, y), brush);
        }

        IAlarmHandlingSensorZone zone2 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
        if (zone2 != null && zone2.ZoneEnabled == ZoneEnabledEnum.Enabled && zone2.Threshold.HasValue
            && this.m_Chart.TryGetCoordForAxis(isTemperature, zone2.Threshold.Value, ref y) && top < y && bottom > y)
        {
            if (!arrowsOnly)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            }
            this.DrawThresholdArrow(e, true, new Point(left, y), brush);
        }

        IAlarmHandlingSensorZone zone3 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
        // ZoneThree and ZoneFive are drawn without the enabled check. When one of them or its
        // threshold is missing, an internal error is logged.
        if (zone3 != null && zone3.Threshold.HasValue)
        {
            if (this.m_Chart.TryGetCoordForAxis(isTemperature, zone3.Threshold.Value, ref y) && top < y && bottom > y)
            {
                if (!arrowsOnly)
                {
                    e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
                }
                this.DrawThresholdArrow(e, true, new Point(left, y), brush);
            }
        }
        else
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(28967));
        }

        IAlarmHandlingSensorZone zone4 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
        if (zone4 != null && zone4.Threshold.HasValue)
        {
            if (this.m_Chart.TryGetCoordForAxis(isTemperature, zone4.Threshold.Value, ref y) && top < y && bottom > y)
            {
                if (!arrowsOnly)
                {
                    e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
                }
                this.DrawThresholdArrow(e, true, new Point(left, y), brush);
            }
        }
        else
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(29134));
        }

        IAlarmHandlingSensorZone zone5 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
        if (zone5 != null && zone5.ZoneEnabled == ZoneEnabledEnum.Enabled && zone5.Threshold.HasValue
            && this.m_Chart.TryGetCoordForAxis(isTemperature, zone5.Threshold.Value, ref y) && top < y && bottom > y)
        {
            if (!arrowsOnly)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            }
            this.DrawThresholdArrow(e, true, new Point(left, y), brush);
        }

        IAlarmHandlingSensorZone zone6 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
        if (zone6 != null && zone6.ZoneEnabled == ZoneEnabledEnum.Enabled && zone6.Threshold.HasValue
            && this.m_Chart.TryGetCoordForAxis(isTemperature, zone6.Threshold.Value, ref y) && top < y && bottom > y)
        {
            if (!arrowsOnly)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            }
            this.DrawThresholdArrow(e, true, new Point(left, y), brush);
        }
    }

    /// <summary>
    /// Only in Threshold mode and with humidity series present: dashed lines at the ZoneThree and
    /// ZoneFive thresholds, with arrows at the right edge pointing left. A missing zone or
    /// threshold is logged.
    /// </summary>
    private void DrawHumidityAlarmZones(PaintEventArgs e)
    {
        if (!this.m_Chart.HasGroup1Series())
        {
            return;
        }
        bool isTemperature = false;
        IAlarmHandlingSensor sensor = this.m_Model.GetCurrentAlarmHandlingSensor(AlarmHandlingSensorType.Humidity);
        if (sensor == null || sensor.AlarmMode != AlarmModeEnum.Threshold)
        {
            return;
        }
        Rectangle plotArea = this.m_Chart.GetPlotAreaBounds();
        int left = plotArea.Left;
        int right = plotArea.Right;
        int top = plotArea.Top;
        int bottom = plotArea.Bottom;
        int y = 0;
        Pen pen = new Pen(FENRETOR.Viewer.View.ViewGlobals.AlarmZoneColorHumidity, 1f);
        pen.DashStyle = DashStyle.Custom;
        pen.DashPattern = new float[] { 10f, 5f };

        IAlarmHandlingSensorZone upperZone = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
        if (upperZone != null && upperZone.Threshold.HasValue)
        {
            if (this.m_Chart.TryGetCoordForAxis(isTemperature, upperZone.Threshold.Value, ref y) && top < y && bottom > y)
            {
                e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
                this.DrawThresholdArrow(e, false, new Point(right, y), new SolidBrush(FENRETOR.Viewer.View.ViewGlobals.AlarmZoneColorHumidity));
            }
        }
        else
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30325));
        }

        IAlarmHandlingSensorZone lowerZone = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
        if (lowerZone == null || !lowerZone.Threshold.HasValue)
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30225));
        }
        else if (this.m_Chart.TryGetCoordForAxis(isTemperature, lowerZone.Threshold.Value, ref y) && top < y && bottom > y)
        {
            e.Graphics.DrawLine(pen, new Point(left, y), new Point(right, y));
            this.DrawThresholdArrow(e, false, new Point(right, y), new SolidBrush(FENRETOR.Viewer.View.ViewGlobals.AlarmZoneColorHumidity));
        }
    }

    /// <summary>
    /// Fills a triangle whose tip touches the given point and whose base lies 8 scaled pixels to
    /// the left, or to the right when pointsRight is false. Nothing is drawn without humidity
    /// series.
    /// </summary>
    private void DrawThresholdArrow(PaintEventArgs e, bool pointsRight, Point tip, Brush brush)
    {
        if (!this.m_Chart.HasGroup1Series())
        {
            return;
        }
        int x = tip.X;
        int y = tip.Y;
        // The arrow grows by half the report factor's excess over 1. Example: a factor of 3 gives
        // a scale of 2 and a 16 pixel arrow; on screen the scale is 1.
        double scale = (this.m_ReportScaleFactor - 1d) / 2d + 1d;
        if (pointsRight)
        {
            Point[] points = new Point[3];
            points[0] = tip;
            points[1] = new Point(x - (int)(8d * scale), y - (int)(8d * scale));
            points[2] = new Point(x - (int)(8d * scale), y + (int)(8d * scale));
            e.Graphics.FillClosedCurve(brush, points, FillMode.Alternate, 0f);
            return;
        }
        Point[] mirrored = new Point[3];
        mirrored[0] = tip;
        mirrored[1] = new Point(x + (int)(8d * scale), y - (int)(8d * scale));
        mirrored[2] = new Point(x + (int)(8d * scale), y + (int)(8d * scale));
        e.Graphics.FillClosedCurve(brush, mirrored, FillMode.Alternate, 0f);
    }

    /// <summary>
    /// Radius is 0.8 of the font size, scaled by the horizontal DPI. Example: 12 points at 96 DPI
    /// gives 9 (9.6 truncated); at 144 DPI it gives 14.
    /// </summary>
    private int GetLabelRadius()
    {
        float dpi = 96f;
        Graphics graphics = this.CreateGraphics();
        try
        {
            dpi = graphics.DpiX;
        }
        finally
        {
            graphics.Dispose();
        }
        return (int)(this.m_LabelFontSize * 0.8 * dpi / 96d);
    }

    /// <summary>
    /// Turns the dragged label into a marker. The label's offset from the picked sample becomes a
    /// time span and a data-unit Y delta, which the controller stores. When it refuses, a message
    /// says no more markers can be added. Missing state, a manual series or a failed conversion
    /// adds nothing. In every case the mode returns to None and the pick is cleared.
    /// </summary>
    private void AddMarkerAtLabel()
    {
        if (!this.m_CrosshairPdfId.HasValue || !this.m_CrosshairSensorId.HasValue || !this.m_CrosshairTime.HasValue || !this.m_NewLabelX.HasValue || !this.m_NewLabelY.HasValue)
        {
            this.InteractionMode = InteractionState.None;
            this.m_CrosshairPdfId = null;
            this.m_CrosshairSensorId = null;
            this.m_CrosshairTime = null;
            this.m_NewLabelX = null;
            this.m_NewLabelY = null;
            this.RefreshChartImage();
            return;
        }
        if (this.m_CrosshairPdfId.Value < ApplicationGlobals.ManualIDOffset)
        {
            double labelDataX = 0d;
            double labelDataY = 0d;
            bool isTemperature = true;
            if (this.m_Model.DataPDFDictionary[this.m_CrosshairPdfId.Value].Configuration.ConfigurationSensorList[(int)this.m_CrosshairSensorId.Value - 1].Property == PropertyEnum.RelativeHumidity)
            {
                isTemperature = false;
            }
            if (this.m_Chart.TryGetDataCoordFromCoord(isTemperature, this.m_NewLabelX.Value, this.m_NewLabelY.Value, ref labelDataX, ref labelDataY))
            {
                int pointX = 0;
                int pointY = 0;
                if (this.m_Chart.FindPointIndex(this.m_CrosshairPdfId.Value, this.m_CrosshairSensorId.Value, this.m_CrosshairTime.Value, ref pointX, ref pointY))
                {
                    double pointDataX = 0d;
                    double pointDataY = 0d;
                    if (this.m_Chart.TryGetDataCoordFromCoord(isTemperature, pointX, pointY, ref pointDataX, ref pointDataY))
                    {
                        TimeSpan deltaTime;
                        double deltaY = 0d;
                        // Storing offsets in data units, not pixels, keeps the label at the same
                        // place relative to its sample after zooming; DrawMarkers converts them
                        // back.
                        if (this.m_Chart.DeltaDataCoordXToTimeSpan(labelDataX - pointDataX, out deltaTime))
                        {
                            deltaY = labelDataY - pointDataY;
                            if (!this.m_Controller.AddMarker(this.m_CrosshairTime.Value, this.m_CrosshairPdfId.Value, this.m_CrosshairSensorId.Value, deltaTime, deltaY))
                            {
                                MessageBox.Show(ResourceApplication.InfoCantAddMoreMarker, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
        }
        this.InteractionMode = InteractionState.None;
        this.m_CrosshairPdfId = null;
        this.m_CrosshairSensorId = null;
        this.m_CrosshairTime = null;
        this.m_NewLabelX = null;
        this.m_NewLabelY = null;
        this.RefreshChartImage();
    }

    /// <summary>
    /// Rebuilds legend table and chart for the current multi-graph setting, Overlay using
    /// Stage.Second and all others Stage.First. The legend is built before the chart because the
    /// chart factory needs it. Afterwards the zoom from lookup 27496 is opened and the zoom history
    /// emptied.
    /// </summary>
    private void OnMultiGraphChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        switch (this.m_Model.MultiGraphSetting)
        {
            case MultiGraphSettingEnum.JoinNow:
                this.LegendTable = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this);
                this.ChartControl = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this.m_LegendTable, this);
                break;
            case MultiGraphSettingEnum.Overlay:
                this.LegendTable = ChartFactory.Create(Stage.Second, this.m_Model, this.m_Controller, this);
                this.ChartControl = ChartFactory.Create(Stage.Second, this.m_Model, this.m_Controller, this.m_LegendTable, this);
                break;
            case MultiGraphSettingEnum.Realtime:
            default:
                this.LegendTable = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this);
                this.ChartControl = ChartFactory.Create(Stage.First, this.m_Model, this.m_Controller, this.m_LegendTable, this);
                break;
        }
        this.m_Chart.RedrawAllSeries(1d);
        this.m_Chart.ApplyThresholdMode();
        this.m_LegendTable.ResetLayoutAndTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.m_Controller.OpenZoom(DynamicProxyLoader.LookupString(27496));
        this.m_ZoomHistory.Clear();
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// The automatic fit runs only while the zoom from lookup 27496 is current, so user zooms are
    /// kept.
    /// </summary>
    private void OnAlarmHandlingChanged()
    {
        this.m_Chart.ApplyThresholdMode();
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
        {
            this.ResetZoom();
        }
    }

    /// <summary>
    /// Positions of hidden cursors are cleared, then the legend's cursor columns and rows follow
    /// the new setting.
    /// </summary>
    private void OnShowCursorSettingChanged()
    {
        switch (this.m_Model.ShowCursorSetting)
        {
            case ShowCursorSettingEnum.NoCursor:
                this.m_LeftCursor.Position = null;
                this.m_RightCursor.Position = null;
                break;
            case ShowCursorSettingEnum.OneCursor:
                this.m_RightCursor.Position = null;
                break;
        }
        this.m_LegendTable.ApplyCursorColumnVisibility();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.Refresh();
    }

    /// <summary>
    /// Applies the current zoom by name. A stored zoom sets all axes, with Y converted to the
    /// current temperature unit. The zoom from lookup 27496 autoscales. The one from lookup 27467
    /// is left as it is. Any other unknown name shows an error.
    /// </summary>
    private void ApplyCurrentZoom()
    {
        string currentZoomName = this.m_Model.CurrentZoomName;
        if (currentZoomName == null)
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30397));
            return;
        }
        if (this.m_Model.ZoomDictionary.ContainsKey(this.m_Model.CurrentZoomName))
        {
            IZoom currentZoom = this.m_Model.ZoomDictionary[this.m_Model.CurrentZoomName];
            this.SetAxisRangeAndRefresh(
                currentZoom.XMin,
                currentZoom.XMax,
                currentZoom.GetYMinAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit),
                currentZoom.GetYMaxAsUnit(ApplicationSettingsProfile.Instance.CurrentTemperatureUnit),
                currentZoom.Y2Min,
                currentZoom.Y2Max);
            return;
        }
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
        {
            this.ResetZoom();
            return;
        }
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27467))
        {
            return;
        }
        ErrorHandler.ShowErrorMessage(string.Format(CultureInfo.CurrentCulture, ResourceApplication.ErrorZoomToOpenNotInList, this.m_Model.CurrentZoomName));
    }

    private void OnRefreshRequested()
    {
        this.Refresh();
    }

    /// <summary>
    /// Overlay mode redraws every series, and the other modes rebuild them. Thresholds are
    /// reapplied only in manual threshold mode.
    /// </summary>
    private void OnRelatedPropertyChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        if (this.m_Model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
        {
            this.m_Chart.RedrawAllSeries(1d);
        }
        else
        {
            this.m_Chart.RebuildSeries();
        }
        if (this.m_Model.ThresholdMode == ThresholdModeEnum.Manual)
        {
            this.m_Chart.ApplyThresholdMode();
        }
        this.m_LegendTable.PruneHighlights();
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// JoinNow redraws every series, and the other modes only rebuild them; the legend table and
    /// cursor rows follow.
    /// </summary>
    private void OnSensorSelectionChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_LegendTable.PruneHighlights();
        if (this.m_Model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
        {
            this.m_Chart.RedrawAllSeries(1d);
        }
        else
        {
            this.m_Chart.RebuildSeries();
        }
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// Switches to the zoom from lookup 27496 through the controller, or refits directly when it is
    /// already current, because OpenZoom is assumed to do nothing for the zoom already open.
    /// </summary>
    private void OnThresholdModeChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        if (this.m_Model.ThresholdMode == ThresholdModeEnum.Manual)
        {
            this.m_Chart.ApplyThresholdMode();
        }
        this.m_Chart.RebuildSeries();
        if (this.m_Model.CurrentZoomName != DynamicProxyLoader.LookupString(27496))
        {
            this.m_Controller.OpenZoom(DynamicProxyLoader.LookupString(27496));
        }
        else
        {
            this.ResetZoom();
        }
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// Only the cursor brushes change here; the series colours are not redrawn.
    /// </summary>
    private void OnColorSchemeChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_LeftCursor.Fill = new SolidBrush(ApplicationSettingsProfile.Instance.CursorLeftColor);
        this.m_RightCursor.Fill = new SolidBrush(ApplicationSettingsProfile.Instance.CursorRightColor);
        this.Refresh();
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// A unit change redraws series, thresholds and legend, then reapplies the current zoom,
    /// because stored Y limits are converted to the new temperature unit.
    /// </summary>
    private void OnUnitChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_Chart.RedrawAllSeries(1d);
        this.m_Chart.ApplyThresholdMode();
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.ApplyCurrentZoom();
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// The handlers for line thickness, background colour, unit preference and sensor colour redraw
    /// all series at screen scale 1. Most also rebuild the legend, and some refit the automatic
    /// zoom.
    /// </summary>
    private void OnLineThicknessChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_Chart.RedrawAllSeries(1d);
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
        {
            this.ResetZoom();
        }
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    private void OnChartBackgroundColorChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_Chart.RedrawAllSeries(1d);
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    /// <summary>
    /// The axis switches time unit; only the automatic zoom is rescaled, so user zoom ranges stay.
    /// </summary>
    private void OnTimeUnitChanged()
    {
        this.m_Chart.SetXAxisTimeUnit();
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
        {
            this.m_Chart.ResetAutoScale();
        }
        this.RefreshChartImage();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
    }

    private void OnUnitPreferenceChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_Chart.RedrawAllSeries(1d);
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
        {
            this.ResetZoom();
        }
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    private void OnSensorColorChanged()
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        this.SuspendLayout();
        this.m_Chart.RedrawAllSeries(1d);
        this.m_LegendTable.RebuildTable();
        this.m_LegendTable.UpdateCursorRows(this.m_LeftCursor.Position, this.m_RightCursor.Position);
        this.ResumeLayout(false);
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    #endregion

    #region private-event-handling

    /// <summary>
    /// The legend table chooses the interaction mode, for example when a join or overlay selection
    /// is made there.
    /// </summary>
    private void OnLegendChanged(object sender, LegendChangedEventArgs e)
    {
        this.InteractionMode = e.Selection;
    }

    /// <summary>
    /// Every rebuilt chart image replaces the picture box image, and the chart is told to publish
    /// its new view range.
    /// </summary>
    private void OnChartImageCreated(object sender, ChartImageEventArgs e)
    {
        this.m_PictureBox.Image = e.Image;
        this.m_Chart.NotifyViewRange();
    }

    /// <summary>
    /// Marshals to the UI thread with Invoke, then sends each change type to its handler. Types
    /// that need no chart work return without action, and an unknown type throws.
    /// </summary>
    private void OnDataProjectUpdate(object sender, DataProjectEventArgs e)
    {
        if (this.InvokeRequired)
        {
            this.Invoke(new EventHandler<DataProjectEventArgs>(this.OnDataProjectUpdate), new object[] { sender, e });
            return;
        }
        switch (e.ChangeType)
        {
            case DataProjectEventArgs.DataProjectChangeType.FileOpened:
            case DataProjectEventArgs.DataProjectChangeType.FileClosed:
                this.OnMultiGraphChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ThresholdMode:
                this.OnThresholdModeChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.FileVisibleChanged:
                this.OnSensorSelectionChanged();
                // Visible files change the data range, so the automatic zoom is fitted again.
                if (this.m_Model.CurrentZoomName == DynamicProxyLoader.LookupString(27496))
                {
                    this.ResetZoom();
                }
                return;
            case DataProjectEventArgs.DataProjectChangeType.GoodSensorChanged:
            case DataProjectEventArgs.DataProjectChangeType.ManualValueChanged:
                this.OnSensorSelectionChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.RelatedProperty:
                this.OnRelatedPropertyChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.MultiGraph:
                this.OnMultiGraphChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.DataSelectionUpdate:
                this.m_Chart.UpdateSelectionMode();
                this.m_LegendTable.RebuildTable();
                return;
            case DataProjectEventArgs.DataProjectChangeType.AlarmHandling:
                this.OnAlarmHandlingChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ShowCursor:
                this.OnShowCursorSettingChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ZoomChanged:
                this.ApplyCurrentZoom();
                return;
            case DataProjectEventArgs.DataProjectChangeType.Refresh:
                this.OnRefreshRequested();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ColorScheme:
                this.OnColorSchemeChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.DependencyPropertyDataLinesLineThickness:
                this.OnLineThicknessChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.Unit:
                this.OnUnitChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ChartBackgroundColor:
                this.OnChartBackgroundColorChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.TimeUnit:
                this.OnTimeUnitChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ThresholdColor:
                this.m_Chart.ApplyThresholdMode();
                return;
            case DataProjectEventArgs.DataProjectChangeType.UnitPreference:
                this.OnUnitPreferenceChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.SensorColor:
                this.OnSensorColorChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.DependencyPropertyCursorAreaLineThickness:
                this.m_Chart.RedrawAllSeries(1d);
                return;
            case DataProjectEventArgs.DataProjectChangeType.ThresholdModeSwitch:
                this.m_Chart.RedrawAllSeries(1d);
                this.OnThresholdModeChanged();
                return;
            case DataProjectEventArgs.DataProjectChangeType.ZoomSelectionUpdate:
            case DataProjectEventArgs.DataProjectChangeType.RemovedMarker:
            case DataProjectEventArgs.DataProjectChangeType.MarkerChanged:
            case DataProjectEventArgs.DataProjectChangeType.ZoomAdd:
            case DataProjectEventArgs.DataProjectChangeType.ZoomRemoved:
            case DataProjectEventArgs.DataProjectChangeType.ZoomRenamed:
            case DataProjectEventArgs.DataProjectChangeType.ReportSettings:
            case DataProjectEventArgs.DataProjectChangeType.ProjectSaved:
            case DataProjectEventArgs.DataProjectChangeType.ProjectSettings:
            case DataProjectEventArgs.DataProjectChangeType.Comment:
            case DataProjectEventArgs.DataProjectChangeType.Language:
            case DataProjectEventArgs.DataProjectChangeType.DateFormat:
            case DataProjectEventArgs.DataProjectChangeType.StatusBar:
            case DataProjectEventArgs.DataProjectChangeType.BoxCodeAlarmWarning:
            case DataProjectEventArgs.DataProjectChangeType.BoxCodeColorSchame:
            case DataProjectEventArgs.DataProjectChangeType.BoxCodeThreshold:
            case DataProjectEventArgs.DataProjectChangeType.BoxCodeY2Threshold:
            case DataProjectEventArgs.DataProjectChangeType.BoxCodeYAxisRange:
            case DataProjectEventArgs.DataProjectChangeType.ChartArea:
            case DataProjectEventArgs.DataProjectChangeType.ZoomList:
            case DataProjectEventArgs.DataProjectChangeType.JoinOrder:
                return;
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
    }

    /// <summary>
    /// A sensor selection change updates the top snapshot in place, so restoring that snapshot
    /// keeps the new selection. Unknown types throw.
    /// </summary>
    private void OnViewUpdate(object sender, DataViewEventArgs e)
    {
        switch (e.ChangeType)
        {
            case DataViewChangeType.SensorSelection:
                {
                    Snapshot snapshot = this.m_ZoomHistory.Peek();
                    if (snapshot != null)
                    {
                        snapshot.SelectedSensors = this.m_Model.SelectedSensorsPerPDFForCurrentZoom;
                    }
                    return;
                }
            case DataViewChangeType.ZoomHistory:
                this.PushZoomHistory(true);
                return;
            case DataViewChangeType.SelectionMode:
                this.m_Chart.UpdateSelectionMode();
                return;
            case DataViewChangeType.Nothing:
            case DataViewChangeType.ViewMarkerList:
                return;
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
    }

    /// <summary>
    /// With no position or a failed date conversion, DateTime.MinValue goes to the controller. The
    /// right cursor uses DateTime.MaxValue in the same cases.
    /// </summary>
    private void OnLeftCursorChanged(object sender, EventArgs e)
    {
        DateTime time = DateTime.MinValue;
        if (!this.m_LeftCursor.Position.HasValue)
        {
            this.m_Controller.SetCursorLeftPosition(DateTime.MinValue);
            return;
        }
        this.m_LegendTable.UpdateCursorRowValues(this.m_LeftCursor.Position.Value, true);
        if (this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_LeftCursor.Position.Value, out time))
        {
            this.m_Controller.SetCursorLeftPosition(time);
            return;
        }
        this.m_Controller.SetCursorLeftPosition(DateTime.MinValue);
    }

    private void OnRightCursorChanged(object sender, EventArgs e)
    {
        DateTime time = DateTime.MaxValue;
        if (!this.m_RightCursor.Position.HasValue)
        {
            this.m_Controller.SetCursorRightPosition(DateTime.MaxValue);
            return;
        }
        this.m_LegendTable.UpdateCursorRowValues(this.m_RightCursor.Position.Value, false);
        if (this.m_Chart.GetDateTimeFromXAxisDataCoord(this.m_RightCursor.Position.Value, out time))
        {
            this.m_Controller.SetCursorRightPosition(time);
            return;
        }
        this.m_Controller.SetCursorRightPosition(DateTime.MaxValue);
    }

    /// <summary>
    /// Paint order: alarm zones, markers and axis titles first, then the overlay of the current
    /// mode, so cursors, crosshair and selection lie on top.
    /// </summary>
    private void OnPictureBoxPaint(object sender, PaintEventArgs e)
    {
        if (ApplicationSettingsProfile.Instance.ShowAlarmZones == ShowAlarmZonesEnum.Lines)
        {
            this.DrawTemperatureAlarmZones(e, false);
        }
        else if (ApplicationSettingsProfile.Instance.ShowAlarmZones == ShowAlarmZonesEnum.Fill)
        {
            this.DrawTemperatureAlarmZones(e, true);
        }
        if (ApplicationSettingsProfile.Instance.ShowAlarmZones == ShowAlarmZonesEnum.Lines || ApplicationSettingsProfile.Instance.ShowAlarmZones == ShowAlarmZonesEnum.Fill)
        {
            this.DrawHumidityAlarmZones(e);
        }
        this.DrawMarkers(e);
        this.DrawAxisTitles(e);

        CursorRelation relation;
        switch (this.InteractionMode)
        {
            case InteractionState.None:
            case InteractionState.Pan:
            case InteractionState.Panning:
                // A cursor that is off range or has no position is moved to the plot area edge and
                // drawn again. A left cursor without a position goes to the left edge and a right
                // cursor to the right edge, so both lines appear as soon as they are enabled.
                switch (this.m_Model.ShowCursorSetting)
                {
                    case ShowCursorSettingEnum.OneCursor:
                        relation = this.DrawCursorLine(e, this.m_LeftCursor);
                        if (relation == CursorRelation.Left || relation == CursorRelation.Inside)
                        {
                            this.MoveCursorToLeftEdge(this.m_LeftCursor);
                            this.DrawCursorLine(e, this.m_LeftCursor);
                        }
                        else if (relation == CursorRelation.Right)
                        {
                            this.MoveCursorToRightEdge(this.m_LeftCursor);
                            this.DrawCursorLine(e, this.m_LeftCursor);
                        }
                        this.DrawCursorLabel(e, this.m_LeftCursor, true);
                        return;
                    case ShowCursorSettingEnum.TwoCursorsColored:
                        relation = this.DrawCursorLine(e, this.m_LeftCursor);
                        if (relation == CursorRelation.Left || relation == CursorRelation.Inside)
                        {
                            this.MoveCursorToLeftEdge(this.m_LeftCursor);
                            this.DrawCursorLine(e, this.m_LeftCursor);
                        }
                        else if (relation == CursorRelation.Right)
                        {
                            this.MoveCursorToRightEdge(this.m_LeftCursor);
                            this.DrawCursorLine(e, this.m_LeftCursor);
                        }
                        relation = this.DrawCursorLine(e, this.m_RightCursor);
                        if (relation == CursorRelation.Left)
                        {
                            this.MoveCursorToLeftEdge(this.m_RightCursor);
                            this.DrawCursorLine(e, this.m_RightCursor);
                        }
                        else if (relation == CursorRelation.Right || relation == CursorRelation.Inside)
                        {
                            this.MoveCursorToRightEdge(this.m_RightCursor);
                            this.DrawCursorLine(e, this.m_RightCursor);
                        }
                        this.DrawCursorLabel(e, this.m_LeftCursor, true);
                        this.DrawCursorLabel(e, this.m_RightCursor, false);
                        return;
                    default:
                        return;
                }
            case InteractionState.Zoom:
                this.DrawCrosshair(e);
                this.DrawCrosshairLabels(e, false);
                return;
            case InteractionState.SelectingRange:
                this.DrawSelectionRectangle(e);
                this.DrawSelectionLabels(e);
                return;
            case InteractionState.Crosshair:
                this.DrawCrosshair(e);
                this.DrawCrosshairLabels(e, true);
                return;
            case InteractionState.MovingCrosshair:
                this.DrawNewMarkerLabel(e);
                return;
            case InteractionState.JoinStart:
            case InteractionState.JoinMoveStart:
            case InteractionState.JoinMoveEnd:
                this.DrawCursorLine(e, this.m_FirstLimitLine);
                this.DrawCursorLabel(e, this.m_FirstLimitLine, true);
                return;
            case InteractionState.JoinEnd:
                this.DrawCursorLine(e, this.m_FirstLimitLine);
                this.DrawCursorLine(e, this.m_SecondLimitLine);
                this.DrawCursorLabel(e, this.m_FirstLimitLine, true);
                this.DrawCursorLabel(e, this.m_SecondLimitLine, true);
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Releasing the left button ends panning with a history entry and returns to None, not to Pan.
    /// It also ends a join with the overlay offset already applied, and it turns a crosshair pick
    /// into dragging a new label. Releasing the middle button ends middle-button panning the same
    /// way.
    /// </summary>
    private void OnPictureBoxMouseUp(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            switch (this.InteractionMode)
            {
                case InteractionState.Panning:
                    this.PushZoomHistory(true);
                    this.InteractionMode = InteractionState.None;
                    this.m_PanStartX = null;
                    this.m_PanStartY = null;
                    return;
                case InteractionState.JoinEnd:
                    this.InteractionMode = InteractionState.None;
                    return;
                case InteractionState.Crosshair:
                    this.StartMovingCrosshair(e);
                    return;
                default:
                    return;
            }
        }
        if (e.Button == MouseButtons.Middle)
        {
            if (this.InteractionMode != InteractionState.Panning)
            {
                return;
            }
            this.PushZoomHistory(true);
            this.InteractionMode = InteractionState.None;
            this.m_PanStartX = null;
            this.m_PanStartY = null;
        }
    }

    /// <summary>
    /// The left button moves cursors in None, sets the zoom start, applies the zoom, fixes the
    /// first join limit, applies join times, starts panning, or places a new marker label. The
    /// middle button enters Panning without a start point, so the first move only records one.
    /// </summary>
    private void OnPictureBoxMouseDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            switch (this.InteractionMode)
            {
                case InteractionState.None:
                    if (this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.OneCursor || this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.TwoCursorsColored)
                    {
                        this.MoveCursorTo(e);
                    }
                    return;
                case InteractionState.Zoom:
                    this.StartSelection(e);
                    return;
                case InteractionState.SelectingRange:
                    this.ApplySelectionZoom();
                    return;
                case InteractionState.JoinStart:
                    this.InteractionMode = InteractionState.JoinEnd;
                    return;
                case InteractionState.JoinMoveStart:
                case InteractionState.JoinMoveEnd:
                    this.ApplyJoinTime();
                    return;
                case InteractionState.Pan:
                    this.StartPanning(e);
                    return;
                case InteractionState.MovingCrosshair:
                    this.AddMarkerAtLabel();
                    return;
                default:
                    return;
            }
        }
        if (e.Button == MouseButtons.Middle)
        {
            this.InteractionMode = InteractionState.Panning;
        }
    }

    /// <summary>
    /// The pointer is a hand while panning and the default otherwise, then the current mode handles
    /// the move. In None without buttons, hover tests run for cursors and labels.
    /// </summary>
    private void OnPictureBoxMouseMove(object sender, MouseEventArgs e)
    {
        switch (this.InteractionMode)
        {
            case InteractionState.Pan:
            case InteractionState.Panning:
                this.m_PictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
                break;
            default:
                this.m_PictureBox.Cursor = System.Windows.Forms.Cursors.Default;
                break;
        }

        switch (this.InteractionMode)
        {
            case InteractionState.None:
                if (e.Button == MouseButtons.Left)
                {
                    if (this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.OneCursor || this.m_Model.ShowCursorSetting == ShowCursorSettingEnum.TwoCursorsColored)
                    {
                        this.MoveCursorTo(e);
                    }
                    return;
                }
                if (e.Button == MouseButtons.None)
                {
                    this.UpdateHoverTarget(e);
                    this.UpdateHoveredLabel(e);
                }
                return;
            case InteractionState.Zoom:
                this.ResetCrosshair();
                this.StartCrosshair(e);
                return;
            case InteractionState.SelectingRange:
                this.UpdateSelection(e);
                return;
            case InteractionState.Panning:
                this.PanChart(e);
                // PanChart clears the start point, so it is set again at once and each move pans
                // only by the distance from the previous move.
                this.StartPanning(e);
                return;
            case InteractionState.Crosshair:
                this.SelectCrosshairPoint(e);
                return;
            case InteractionState.MovingCrosshair:
                this.UpdateNewMarkerLabelPosition(e);
                return;
            case InteractionState.JoinStart:
            case InteractionState.JoinMoveStart:
            case InteractionState.JoinMoveEnd:
                this.UpdateLimitLines(e);
                return;
            case InteractionState.JoinEnd:
                this.UpdateLimitLines(e);
                // Each move in JoinEnd applies the overlay offset at once, so the overlay follows
                // the mouse until the button is released.
                this.ApplyOverlayOffset();
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// The args are cast to MouseEventArgs; a right click opens the copy context menu at the mouse
    /// position.
    /// </summary>
    private void OnPictureBoxClick(object sender, EventArgs e)
    {
        int mouseX = ((MouseEventArgs)e).X;
        int mouseY = ((MouseEventArgs)e).Y;
        Point currentPoint = new Point(mouseX, mouseY);
        if (((MouseEventArgs)e).Button == MouseButtons.Right)
        {
            this.m_ContextMenu.Show(this.m_PictureBox, currentPoint);
        }
    }

    /// <summary>
    /// Renders at standard resolution without cursors or markers, with monochrome zones and the
    /// time unit, and puts the image on the clipboard. The series are then redrawn at screen scale.
    /// The previous zoom is restored from the history top for the name from lookup 27467, and
    /// reopened by name otherwise.
    /// </summary>
    private void OnCopyPictureClick(object sender, EventArgs e)
    {
        string zoomName = this.m_Model.CurrentZoomName;
        byte[] pictureBytes = this.RenderReportChart(false, false, false, true, true, ApplicationGlobals.ResolutionReportChartStandard);
        MemoryStream stream = new MemoryStream(pictureBytes);
        Image picture = Image.FromStream(stream);
        Clipboard.SetImage(picture);
        this.Chart.RedrawAllSeries(1d);
        if (zoomName == DynamicProxyLoader.LookupString(27467))
        {
            this.ApplyZoomOrLogError();
            return;
        }
        this.m_Controller.OpenZoom(zoomName);
    }

    #endregion

    #region nested-types

    /// <summary>
    /// Modes read by the mouse and paint handlers. The Join pairs are grouped in the
    /// InteractionMode setter for cleanup.
    /// </summary>
    internal enum InteractionState : int
    {
        None = 0,
        Zoom = 1,
        SelectingRange = 2,
        Pan = 3,
        Panning = 4,
        Crosshair = 5,
        MovingCrosshair = 6,
        JoinStart = 7,
        JoinEnd = 8,
        JoinMoveStart = 9,
        JoinMoveEnd = 10,
    }

    /// <summary>
    /// Y axes that interactions refer to: First is formatted as temperature and Second as humidity.
    /// </summary>
    internal enum SeriesSide : int
    {
        Both = 0,
        First = 1,
        Second = 2,
    }

    /// <summary>
    /// Status text kinds. GetStatusPrefixes throws for Default.
    /// </summary>
    internal enum ClickKind : int
    {
        Default = 0,
        MoveChartStart = 1,
        MoveChartEnd = 2,
        AddMarker = 3,
        ZoomStart = 4,
        ZoomEnd = 5,
    }

    /// <summary>
    /// Cursor line within five pixels of the mouse, set by UpdateHoverTarget.
    /// </summary>
    internal enum HoverTarget : int
    {
        None = 0,
        Left = 1,
        Right = 2,
    }

    /// <summary>
    /// Result of DrawCursorLine, used by the Paint handler to move cursors to the plot area edges.
    /// </summary>
    private enum CursorRelation : int
    {
        None = 0,
        Inside = 1,
        Left = 2,
        Right = 3,
    }

    /// <summary>
    /// Selects the crosshair value labels; Time shows both temperature and humidity.
    /// </summary>
    private enum CrosshairMode : int
    {
        Temperature = 0,
        Humidity = 1,
        Time = 2,
    }

    #endregion
}
