/*
 * Hosts a C1Chart inside a user control and turns loaded recordings and manual entry lines into
 * chart series: temperature sensors go to chart group 0 on the left Y axis, humidity sensors to
 * group 1 on the right Y2 axis. Derived classes supply the mapping between DateTime values and X
 * data coordinates through the abstract members, and every date-based method here goes through
 * them. Redraw methods clear or prune the series lists, rebuild them from the model, then call
 * UpdateSelectionMode, which recolours the series and calls RefreshChartImage. RefreshChartImage
 * renders the chart to a bitmap and hands it out through ChartImageCreated. Each series carries a
 * SeriesSettings tag (recording id, sensor id, transit flag, offset from the master), and
 * colouring, hit tests and lookups all read that tag back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Chart;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.View
{
    /// <summary>
    /// Chart handled by a user control.
    /// </summary>
    internal abstract class ChartControlBase : UserControl
    {
        /// <summary>
        /// Signature of ChartImageCreated; the handler receives the bitmap that RefreshChartImage
        /// rendered, wrapped in ChartImageEventArgs.
        /// </summary>
        public delegate void ChartImageHandler(object sender, ChartImageEventArgs args);

        /// <summary>
        /// Raised after each successful render in RefreshChartImage; it is not raised while the
        /// controller pauses painting or when saving or decoding the image throws.
        /// </summary>
        public event ChartImageHandler ChartImageCreated;

        #region Fields

        /// <summary>
        /// Source of the loaded recordings (DataPDFDictionary), manual entry lines, multigraph
        /// mode, master index and zoom selection that every redraw and lookup consults.
        /// </summary>
        protected readonly IModel model;
        /// <summary>
        /// Supplies the UpdateView event, the highlight dictionary and the paint pause flag, and
        /// receives the current view range and overlay offset corrections.
        /// </summary>
        protected readonly IController controller;
        /// <summary>
        /// Created in InitializeComponent before InitChart configures it; throughout this class
        /// group 0 holds left-axis series and group 1 holds right-axis series.
        /// </summary>
        protected C1Chart chart;

        /// <summary>
        /// Backing store for TimeUnitEnabled; it starts true in the constructor, and setting the
        /// property reapplies the X axis time unit.
        /// </summary>
        bool timeUnitEnabled;

        /// <summary>
        /// Join and overlay selection state: its interaction mode picks the colouring path in
        /// UpdateSelectionMode, and its overlay, join start and join end ids decide which
        /// recordings stay in full colour.
        /// </summary>
        readonly ChartWorkspace workspace;

        /// <summary>
        /// Top edge, in Y data units, of the highest alarm band that DrawAlarmZones draws; the
        /// constructor sets it to 1000, so the first band drawn runs up to 1000.
        /// </summary>
        int upperExtentInitValue;
        /// <summary>
        /// Bottom edge, in Y data units, of the lowest alarm band; the constructor sets it to
        /// -1000, so a low band with no lower threshold runs down to -1000.
        /// </summary>
        int lowerExtentInitValue;

        #endregion

        #region abstract members

        /// <summary>
        /// Called when the X axis selection changes through UpdateView to rebuild the X major grid
        /// before the chart is re-rendered.
        /// </summary>
        protected abstract void SetXAxisMajorGrid();

        /// <summary>
        /// Sets the time origin of the X axis; the IDataPDF overload below passes the first sample
        /// time of a recording here.
        /// </summary>
        protected abstract void SetTimeIntervallOffset(DateTime dateTime);

        /// <summary>
        /// Inverse of GetXAxisDataCoordFromDateTime. It returns false when the coordinate cannot be
        /// turned into a date, and the callers here then skip that step or report failure.
        /// </summary>
        internal abstract bool GetDateTimeFromXAxisDataCoord(double dataCoordX, out DateTime dateTime);

        /// <summary>
        /// Maps a date to an X data coordinate; the axis range setters and TryGetDateTimeAtX rely
        /// on it to move between dates and chart units.
        /// </summary>
        internal abstract bool GetXAxisDataCoordFromDateTime(DateTime dateTime, out double xAxisDataCoord);

        /// <summary>
        /// Appends the X coordinate for a sample time to the given list. Returning false makes
        /// ConvertCoordinatesAndRenderDataSeries log and show an error and append no Y value for
        /// that point.
        /// </summary>
        protected abstract bool AddDateTimeValueToXAxisArray(List<double> serieArrX, DateTime pointDateTime);

        /// <summary>
        /// Called once from the constructor, after InitChart, to set the X grid and time unit state
        /// of a new chart.
        /// </summary>
        protected abstract void SetChartXAxisGridAndUnitEnabled();

        /// <summary>
        /// Converts a width along the X axis into a duration, returning false when no conversion is
        /// possible.
        /// </summary>
        internal abstract bool DeltaDataCoordXToTimeSpan(double deltaDataCoordX, out TimeSpan timeSpan);

        /// <summary>
        /// Converts a duration into a width along the X axis, returning false when no conversion is
        /// possible.
        /// </summary>
        internal abstract bool TimeSpanToDeltaDataCoordX(TimeSpan timeSpan, out double deltaDataCoordX);

        /// <summary>
        /// Produces display text for an X data coordinate, returning false when the coordinate
        /// cannot be formatted.
        /// </summary>
        internal abstract bool GetStringRepresentationOfXDataCoord(double xDataCoord, out string stringRep);

        /// <summary>
        /// Applies the X axis time unit; it is invoked from the TimeUnitEnabled setter and, for
        /// DateTimeAxis charts only, on a multigraph setting change.
        /// </summary>
        internal abstract void SetXAxisTimeUnit();

        #endregion

        #region constructor / destructor / load

        // Using constructors in a user control avoids to have to deal with the designer.
        protected ChartControlBase(IModel model, IController controller, ChartWorkspace workspace)
        {
            this.model = model;
            this.controller = controller;
            this.workspace = workspace;
            timeUnitEnabled = true;
            // InitializeComponent must run before InitChart because it creates the chart that
            // InitChart configures. InitChart and SetChartXAxisGridAndUnitEnabled are virtual
            // calls made from this base constructor, so derived overrides run before derived
            // constructor bodies and cannot rely on fields those bodies set.
            InitializeComponent();
            InitChart();

            SetChartXAxisGridAndUnitEnabled();

            // The alarm bounds are read only when zones are drawn, so assigning them after the
            // chart setup is enough.
            upperExtentInitValue = 1000;
            lowerExtentInitValue = -1000;
        }

        protected override void OnLoad(
            EventArgs ev)
        {
            base.OnLoad(ev);
            // Subscribing on load rather than in the constructor means view updates only reach the
            // chart once the control has loaded.
            controller.UpdateView += UpdateUserControlChart;
        }

        protected override void Dispose(
            bool disposing)
        {
            base.Dispose(disposing);
            // Unsubscribing keeps the controller's event from still pointing at a disposed
            // control; the null check covers a controller that was never supplied.
            if (controller != null)
            {
                controller.UpdateView -= UpdateUserControlChart;
            }
        }

        void UpdateUserControlChart(object sender, DataProjectEventArgs e)
        {
            // When the event is raised off the UI thread, Invoke reruns this same handler
            // synchronously on the control's thread, where the chart properties are touched.
            if (this.InvokeRequired)
            {
                EventHandler<DataProjectEventArgs> dlg = new EventHandler<DataProjectEventArgs>(UpdateUserControlChart);
                this.Invoke(dlg, new object[] { sender, e });
            }
            else
            {
                // Each handled change adjusts only the affected chart setting and then re-renders
                // the bitmap; change types not listed here are ignored.
                switch (e.ChangeType)
                {
                    case DataProjectEventArgs.DataProjectChangeType.GraphBackgroundColor:
                        // The plot background follows the application setting; the outer chart
                        // background set in InitChart stays as is.
                        this.chart.ChartArea.PlotArea.BackColor = ApplicationSettingsProfile.Instance.ChartBackColorView;
                        this.RefreshChartImage();
                        break;
                    case DataProjectEventArgs.DataProjectChangeType.GraphUpdateXAxisSelection:
                        SetXAxisMajorGrid();
                        this.RefreshChartImage();
                        break;
                    case DataProjectEventArgs.DataProjectChangeType.GraphLineThickness:
                        // Line thickness changes reuse UpdateGraphColors, which only resets
                        // widths; colours are not touched here.
                        UpdateGraphColors();
                        this.RefreshChartImage();
                        break;
                    case DataProjectEventArgs.DataProjectChangeType.MultiGraphSetting:
                        // Exact runtime type test: only an instance whose type is DateTimeAxis
                        // itself reacts, not other derived charts or types derived from
                        // DateTimeAxis.
                        if (this.GetType() == typeof(DateTimeAxis))
                        {
                            SetXAxisTimeUnit();
                            this.RefreshChartImage();
                        }
                        break;
                    case DataProjectEventArgs.DataProjectChangeType.MultiGraphOverlayOffset:
                        // The offset is already held in the series data, so only a new image is
                        // produced here.
                        this.RefreshChartImage();
                        break;
                    default:
                        break;
                }
            }
        }

        void OnChartImageCreated(Bitmap image)
        {
            // Copies the event to a local first so a handler removed between the null check and
            // the call cannot cause a null invocation.
            ChartImageHandler handler = ChartImageCreated;
            if (handler != null)
            {
                handler(this, new ChartImageEventArgs(image));
            }
        }

        /// <summary>
        /// Wrapped in BeginInit and EndInit so the chart takes the whole batch of settings
        /// together. The X axis sits at the bottom with an automatic major grid; Y is on the left
        /// and Y2 on the right, both without minor ticks or grids. Only Y2 starts without a visible
        /// major grid, which UpdateSecondaryGridVisibility later switches.
        /// </summary>
        protected virtual void InitChart()
        {
            ((ISupportInitialize)chart).BeginInit();

            chart.BackColor = SystemColors.Window;
            chart.ChartArea.PlotArea.BackColor = ApplicationSettingsProfile.Instance.ChartBackColorView;
            chart.Cursor = Cursors.Default;
            chart.Dock = DockStyle.Fill;
            chart.Interaction.Enabled = true;
            chart.Margin = new Padding(0);
            // Chart area margins come from SetMargins; the plot area is boxed so its outline is
            // drawn.
            chart.ChartArea.Margins.SetMargins(0, 25, 0, 10);
            chart.ChartArea.PlotArea.Boxed = true;

            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.OnTop = false;
            chart.ChartArea.AxisX.AutoMajor = true;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMajor.AutoSpace = true;
            chart.ChartArea.AxisX.NoAnnoOverlap = true;
            chart.ChartArea.AxisX.Visible = true;
            // Keeps the default font family but forces 10 pt, the same size ResetAxisFonts
            // restores.
            chart.ChartArea.AxisX.Font = new Font(chart.ChartArea.AxisX.Font.Name, 10f);
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.GridMinor.Visible = false;

            chart.ChartArea.AxisY.Compass = CompassEnum.West;
            chart.ChartArea.AxisY.AutoMajor = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY.OnTop = false;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Font = new Font(chart.ChartArea.AxisY.Font.Name, 10f);

            chart.ChartArea.AxisY2.Compass = CompassEnum.East;
            chart.ChartArea.AxisY2.AutoMajor = true;
            chart.ChartArea.AxisY2.GridMinor.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisY2.OnTop = false;
            // Hidden here; before each render UpdateSecondaryGridVisibility shows this grid only
            // when there are no left-axis series.
            chart.ChartArea.AxisY2.GridMajor.Visible = false;
            chart.ChartArea.AxisY2.GridMajor.Color = Color.LightBlue;
            chart.ChartArea.AxisY2.Visible = true;
            // Shares the Y font object so both value axes use the same text style.
            chart.ChartArea.AxisY2.Font = chart.ChartArea.AxisY.Font;

            ((ISupportInitialize)chart).EndInit();
        }

        /// <summary>
        /// Builds the chart and docks it to fill the control. The Resize hook makes a fresh bitmap
        /// whenever the chart changes size, so published images match the current size.
        /// </summary>
        void InitializeComponent()
        {
            chart = new C1Chart();
            chart.Dock = DockStyle.Fill;
            chart.Resize += OnChartResize;
            this.Controls.Add(chart);
        }

        void OnChartResize(object sender, EventArgs e)
        {
            RefreshChartImage();
        }

        #endregion

        #region paint methods

        /// <summary>
        /// Transit series (IsTransit in the tag) are drawn thick when that setting is on. All other
        /// series, manual lines included, are drawn thin.
        /// </summary>
        void UpdateGraphColors()
        {
            #region for all series: set line thickness depending on transit mode

            // Every tag is cast to SeriesSettings, so each series in the group must carry one.
            // Manual entry lines carry IsTransit false and get the thin width. Widths here are the
            // plain view widths, without the factorPDL scaling applied when series are created.
            foreach (ChartDataSeries cds in chart.ChartGroups.Group0.ChartData.SeriesList)
            {
                if (ApplicationSettingsProfile.Instance.MakeTransitLineThick && ((SeriesSettings)cds.Tag).IsTransit)
                {
                    cds.LineStyle.Thickness = ApplicationSettingsProfile.Instance.ThickLineWidthView;
                }
                else
                {
                    cds.LineStyle.Thickness = ApplicationSettingsProfile.Instance.ThinLineWidthView;
                }
            }

            // Same rule for the right-axis group.
            foreach (ChartDataSeries cds in chart.ChartGroups.Group1.ChartData.SeriesList)
            {
                if (ApplicationSettingsProfile.Instance.MakeTransitLineThick && ((SeriesSettings)cds.Tag).IsTransit)
                {
                    cds.LineStyle.Thickness = ApplicationSettingsProfile.Instance.ThickLineWidthView;
                }
                else
                {
                    cds.LineStyle.Thickness = ApplicationSettingsProfile.Instance.ThinLineWidthView;
                }
            }
            #endregion
        }

        /// <summary>
        /// Sets the time offset of the chart to the first measurement value of <paramref name="dataPDF"/>.
        /// </summary>
        void SetTimeIntervallOffset(IDataPDF dataPDF)
        {
            // Callers in this class set the offset only after both groups are empty; if series
            // remain, an internal error is logged but the offset is still applied.
            int currentZoomSeriesCount0 = chart.ChartGroups.Group0.ChartData.SeriesList.Count;
            int currentZoomSeriesCount1 = chart.ChartGroups.Group1.ChartData.SeriesList.Count;

            if (currentZoomSeriesCount0 > 0 || currentZoomSeriesCount1 > 0)
            {
                string errorString = ResourceViewer.Strings.SelectedZoomMustNotHaveZeroValues;
                ErrorHandler.LogInternalError(errorString);
            }

            List<MeasurementValue> mvL = null;

            #region get dataPointList of first series

            // Only the first sensor in the values list is used; its first sample time in the
            // current time zone becomes the axis origin. Nothing is set if the recording holds no
            // values or that sensor's list is empty.
            if (dataPDF.Values.NumberOfValues > 0)
            {
                foreach (IValuesSensor vs in dataPDF.Values.ValuesSensorList)
                {
                    mvL = vs.GetDataPointListCurrentTimeZone(model);
                    break;
                }
            }

            if (mvL != null && mvL.Count > 0)
            {
                SetTimeIntervallOffset(mvL[0].Time);
            }
            #endregion
        }

        /// <summary>
        /// Collects <paramref name="dataPDF"/>' measurement values and calls
        /// <see cref="ConvertCoordinatesAndRenderDataSeries"/> with these values.
        /// </summary>
        void ConvertPDFAndRenderDataSeries(IDataPDF dataPDF, uint? selectedMasterSensorID, bool dotted, LineThicknessSetting thicknessSetting, double factorPDL)
        {
            double _factorPDL = factorPDL;
            double _epsilon = 1.0;

            // A factor below 1 shows an error message but processing continues with the given
            // factor.
            if (_factorPDL < _epsilon)
            {
                string errorString = ResourceViewer.Strings.SelectedZoomMustNotHaveZeroValues;
                ErrorHandler.ShowErrorMessage(errorString);
            }

            List<MeasurementValue> dataMeasuringPoint = null;
            List<MeasurementValue> stateList = null;
            uint? measuringPointSensorID = null;
            uint? stateSensorID = null;

            #region get dataPointLists of all sensors

            if (dataPDF.Values.NumberOfValues > 0)
            {
                // With no selected sensor id every configured sensor is considered; otherwise only
                // the one whose id matches. If several temperature or humidity sensors match, the
                // last one in the list wins.
                foreach (IConfigurationSensor port in dataPDF.Configuration.ConfigurationSensorList)
                {
                    if (!selectedMasterSensorID.HasValue || (selectedMasterSensorID.HasValue && selectedMasterSensorID.Value == port.ID))
                    {
                        if (port.Property == PropertyEnum.Temperature)
                        {
                            measuringPointSensorID = port.ID;
                        }

                        if (port.Property == PropertyEnum.Humidity)
                        {
                            stateSensorID = port.ID;
                        }
                    }
                }

                if (measuringPointSensorID.HasValue)
                {
                    // The values list is matched by sensor id; the last matching entry in the list
                    // provides the data.
                    foreach (IValuesSensor sdb in dataPDF.Values.ValuesSensorList)
                    {
                        if (sdb.ID == measuringPointSensorID.Value)
                        {
                            // In JoinNow mode only the part of the recording between its join
                            // start and join end times is taken; other modes take the whole
                            // recording.
                            if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                            {
                                dataMeasuringPoint = sdb.GetDataPointListCurrentTimeZone(model, dataPDF.JoinStartTime, dataPDF.JoinEndTime);
                            }
                            else
                            {
                                dataMeasuringPoint = sdb.GetDataPointListCurrentTimeZone(model);
                            }
                        }
                    }
                }

                if (stateSensorID.HasValue)
                {
                    foreach (IValuesSensor sdb in dataPDF.Values.ValuesSensorList)
                    {
                        if (sdb.ID == stateSensorID.Value)
                        {
                            if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                            {
                                stateList = sdb.GetDataPointListCurrentTimeZone(model, dataPDF.JoinStartTime, dataPDF.JoinEndTime);
                            }
                            else
                            {
                                stateList = sdb.GetDataPointListCurrentTimeZone(model);
                            }
                        }
                    }
                }
            }

            #endregion

            // A list with two or more points registers the recording in the join order, but below
            // a series is drawn only for a list with more than two points. Example: a temperature
            // list of exactly 2 points registers the recording yet draws nothing.
            if ((dataMeasuringPoint != null && dataMeasuringPoint.Count >= 2)
                || (stateList != null && stateList.Count >= 2))
            {
                #region remember the join order of the dataPDF

                if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                {
                    // Contains keeps each recording once in the join order, so repeated redraws do
                    // not duplicate it; RedrawAllSeries replays this order.
                    if (!model.MultiGraphJoinOrderList.Contains(dataPDF.UniqueID))
                    {
                        model.MultiGraphJoinOrderList.AddLast(dataPDF.UniqueID);
                    }
                }
                #endregion

                ChartDataSeriesCollection cdsc0 = chart.ChartGroups.Group0.ChartData.SeriesList;
                ChartDataSeriesCollection cdsc1 = chart.ChartGroups.Group1.ChartData.SeriesList;
                ChartDataSeries leftSeries = null;

                // In JoinNow mode leftSeries becomes the last series of whichever group ends
                // further right, comparing the last X of each group's last series. With one group
                // empty the other group's last series is used. Example: group 0 ends at X 100.5
                // and group 1 at 101.0, so group 1's last series is taken.
                if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
                {
                    ChartDataSeries leftSeries_1 = null;

                    if (cdsc0.Count > 0)
                    {
                        leftSeries_1 = cdsc0[cdsc0.Count - 1];
                    }

                    if (cdsc1.Count > 0)
                    {
                        if (leftSeries_1 == null)
                        {
                            leftSeries_1 = cdsc1[cdsc1.Count - 1];
                        }
                        else
                        {
                            double lastX_YAxis0 = (double)cdsc0[cdsc0.Count - 1].X[cdsc0[cdsc0.Count - 1].X.Length - 1];
                            double lastX_YAxis1 = (double)cdsc1[cdsc1.Count - 1].X[cdsc1[cdsc1.Count - 1].X.Length - 1];

                            // if Y2 series is maximum, the new leftAxis series is the Y2 series
                            if (lastX_YAxis0 < lastX_YAxis1)
                            {
                                leftSeries_1 = cdsc1[cdsc1.Count - 1];
                            }
                        }
                    }
                    leftSeries = leftSeries_1;
                }

                // Temperature goes to group 0 on the left axis and humidity to group 1 on the
                // right axis, each only while the model selects that sensor for the current zoom.
                if (measuringPointSensorID.HasValue && dataMeasuringPoint != null && dataMeasuringPoint.Count > 2
                    && model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, measuringPointSensorID.Value))
                {
                    ConvertCoordinatesAndRenderDataSeries(dataPDF, cdsc0, leftSeries, dataMeasuringPoint, measuringPointSensorID.Value, dotted, thicknessSetting, factorPDL);
                }

                if (stateSensorID.HasValue && stateList != null && stateList.Count > 2
                    && model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, stateSensorID.Value))
                {
                    ConvertCoordinatesAndRenderDataSeries(dataPDF, cdsc1, leftSeries, stateList, stateSensorID.Value, dotted, thicknessSetting, factorPDL);
                }
            }
        }

        void ConvertManualEntryJoinInfoAndRenderDataSeries(IDataManualEntryJoin manualDataEntryLine, LineThicknessSetting lineThicknessSetting, double factorPDL)
        {
            // Sensor id 1 draws into group 0 and id 2 into group 1; entries with any other id are
            // passed over by the switch.
            foreach (IManualDataSensor msi in manualDataEntryLine.SensorData)
            {
                switch (msi.SensorID)
                {
                    case 1:
                        {
                            ChartDataSeriesCollection cdsc = chart.ChartGroups.Group0.ChartData.SeriesList;
                            ChartDataSeries cds = cdsc.AddNewSeries();

                            cds.SymbolStyle.Shape = SymbolShapeEnum.None;

                            // The line is a flat two-point segment from join start to join end at
                            // the entered value. X is written straight as OLE Automation dates,
                            // not through AddDateTimeValueToXAxisArray. Example: 21.5 entered for
                            // a join from 08:00 to 12:00 gives the points (08:00, 21.5) and
                            // (12:00, 21.5).
                            double[] manualEntryStartAndEndTimeVector = new double[] { manualDataEntryLine.JoinStartTime.ToOADate(), manualDataEntryLine.JoinEndTime.ToOADate() };

                            double manulEntryTemperature = manualDataEntryLine.GetEntryValue(msi.SensorID);
                            double[] manulEntryTemperatureVector = new double[] { manulEntryTemperature, manulEntryTemperature };

                            // Tagged as non-transit with zero offset. The PdfId field holds the
                            // manual line's UniqueID, which the colouring code looks up in
                            // DataManualEntryListJoin when it is not a loaded recording id.
                            cds.Tag = new SeriesSettings(manualDataEntryLine.UniqueID, msi.SensorID, false, TimeSpan.Zero);

                            cds.LineStyle.LineJoin = LineJoin.Miter;
                            cds.LineStyle.MiterLimit = 0;

                            cds.X.CopyDataIn(manualEntryStartAndEndTimeVector);
                            cds.Y.CopyDataIn(manulEntryTemperatureVector);

                            break;
                        }
                    case 2:
                        {
                            ChartDataSeriesCollection cdsc = chart.ChartGroups.Group1.ChartData.SeriesList;
                            ChartDataSeries cds = cdsc.AddNewSeries();

                            cds.SymbolStyle.Shape = SymbolShapeEnum.None;

                            // Same two-point layout as case 1, drawn against the right axis.
                            double[] manualEntryStartAndEndTimeVector = new double[] { manualDataEntryLine.JoinStartTime.ToOADate(), manualDataEntryLine.JoinEndTime.ToOADate() };

                            double entryHumidityValue = manualDataEntryLine.GetEntryValue(msi.SensorID);
                            double[] enteredHumidityValueVector = new double[] { entryHumidityValue, entryHumidityValue };

                            cds.Tag = new SeriesSettings(manualDataEntryLine.UniqueID, msi.SensorID, false, TimeSpan.Zero);

                            cds.LineStyle.LineJoin = LineJoin.Miter;
                            cds.LineStyle.MiterLimit = 0;

                            cds.X.CopyDataIn(manualEntryStartAndEndTimeVector);
                            cds.Y.CopyDataIn(enteredHumidityValueVector);

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Converts the given measurement values into two <see cref="ChartDataSeries"/>, one for transit values
        /// and one for the other values, and adds them to <paramref name="cdsc"/>.
        /// </summary>
        /// <param name="dataPDF">Contains all the raw data about one instance of IDataPDF.</param>
        /// <param name="cdsc">ChartDataSeriesCollection where the ChartDataSeries have to be added to.</param>
        /// <param name="mvl">Measurement values to convert.</param>
        /// <param name="measuringPointSensorID">Sensor id that is converted.</param>
        /// <param name="dotted">Dotted mode.</param>
        void ConvertCoordinatesAndRenderDataSeries(IDataPDF dataPDF,
                                                    ChartDataSeriesCollection cdsc,
                                                    ChartDataSeries leftSeries,
                                                    List<MeasurementValue> mvl,
                                                    uint measuringPointSensorID,
                                                    bool dotted,
                                                    LineThicknessSetting thicknessOption,
                                                    double factorPDL)
        {
            // Same factor check as in ConvertPDFAndRenderDataSeries: a value below 1 shows a
            // message and work goes on.
            double _factorPDL = factorPDL;
            double _epsilon = 1.0;

            if (_factorPDL < _epsilon)
            {
                string errorString = ResourceViewer.Strings.SelectedZoomMustNotHaveZeroValues;
                ErrorHandler.ShowErrorMessage(errorString);
            }

            // isTransit tracks the flag of the previous sample. dt, measInsideTolerance and state
            // hold that previous sample so it can be repeated into the other series when the
            // transit flag flips.
            bool isTransit = false;
            bool transitChanged = false;
            bool processPoint = true;

            double measInsideTolerance = 0.0;
            ValueStatus state = ValueStatus.OK;

            DateTime dt = DateTime.MinValue;
            TimeSpan difFromMaster = TimeSpan.Zero;

            // AddNewSeries puts the transit series into the collection first; the normal series is
            // cloned from it and added after, so the transit series comes before its partner.
            ChartDataSeries transitSerie = cdsc.AddNewSeries();

            #region set color and line thickness for the two series

            transitSerie.SymbolStyle.Shape = SymbolShapeEnum.None;

            // MakeLeftYAxisLineWideForReport makes the transit line thick only for a temperature sensor. LookAtMakeTransitLineThickSetting makes it
            // thick only when the transit setting is on. All widths are multiplied by the factor
            // and truncated.
            switch (thicknessOption)
            {
                case LineThicknessSetting.MakeLeftYAxisLineWideForReport:
                    foreach (IConfigurationSensor port in dataPDF.Configuration.ConfigurationSensorList)
                    {
                        if (port.ID == measuringPointSensorID)
                        {
                            if (port.Property == PropertyEnum.Temperature)
                            {
                                // Example: ThickLineWidthReport 3 and factor 1.5 give (int)4.5 = 4
                                // pixels. A non-temperature sensor gets the thin view width scaled
                                // the same way.
                                transitSerie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThickLineWidthReport * _factorPDL);
                            }
                            else
                            {
                                transitSerie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThinLineWidthView * _factorPDL);
                            }
                            break;
                        }
                    }
                    break;
                case LineThicknessSetting.MakeBothYAxisLineThin:
                    transitSerie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThinLineWidthView * _factorPDL);
                    break;
                case LineThicknessSetting.LookAtMakeTransitLineThickSetting:
                    if (ApplicationSettingsProfile.Instance.MakeTransitLineThick)
                    {
                        // Example: ThickLineWidthView 2 at factor 1 gives 2, at factor 1.25 gives
                        // (int)2.5 = 2.
                        transitSerie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThickLineWidthView * _factorPDL);
                    }
                    else
                    {
                        transitSerie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThinLineWidthView * _factorPDL);
                    }
                    break;
                default:
                    throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
            }

            transitSerie.LineStyle.LineJoin = LineJoin.Miter;
            transitSerie.LineStyle.MiterLimit = 0;

            // Dotted mode paints both lines black, because the clone below copies this colour;
            // otherwise the recording supplies its colour for this sensor.
            if (dotted)
            {
                transitSerie.LineStyle.Color = Color.Black;
            }
            else
            {
                transitSerie.LineStyle.Color = dataPDF.GetChartColor(measuringPointSensorID);
            }

            // The clone takes over colour, symbol and join style; only thickness and join are
            // changed after. It is added to the collection explicitly.
            ChartDataSeries serie = (ChartDataSeries)transitSerie.Clone();

            switch (thicknessOption)
            {
                case LineThicknessSetting.MakeLeftYAxisLineWideForReport:
                    // In report mode the normal series is thick for any sensor, while the transit
                    // width above depends on the sensor property; in the other two modes the
                    // normal series gets the thin view width.
                    serie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThickLineWidthReport * _factorPDL);
                    break;
                case LineThicknessSetting.MakeBothYAxisLineThin:
                    serie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThinLineWidthView * _factorPDL);
                    break;
                case LineThicknessSetting.LookAtMakeTransitLineThickSetting:
                    serie.LineStyle.Thickness = (int)(ApplicationSettingsProfile.Instance.ThinLineWidthView * _factorPDL);
                    break;
                default:
                    throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
            }

            serie.LineStyle.LineJoin = LineJoin.MiterClipped;

            cdsc.Add(serie);

            #endregion

            #region declaration of vectors for the two series with a size equal to the number of datapoints

            // Both series get an entry for every sample time, the real value in one and a hole in
            // the other, so these lists grow together. mvl.Count is only a starting capacity; each
            // transit change adds one extra entry to both.
            List<double> transitXValues = new List<double>(mvl.Count);
            List<double> transitYValues = new List<double>(mvl.Count);
            List<double> serieXValues = new List<double>(mvl.Count);
            List<double> serieYValues = new List<double>(mvl.Count);

            // current lists receive real values and other lists receive holes; they are re-pointed
            // on the first sample and at each change of the transit flag.
            List<double> currentXValues = new List<double>(mvl.Count);
            List<double> currentYValues = new List<double>(mvl.Count);
            List<double> otherXValues = new List<double>(mvl.Count);
            List<double> otherYValues = new List<double>(mvl.Count);

            #endregion

            #region offset from master if multigraph synchronous mode

            // In Overlay mode a non-master recording is shifted so its first sample lines up with
            // the master's first temperature sample; every recording, master included, is then
            // shifted further by its own OverlayOffset. Example: master starts 08:00, this one
            // 10:30, OverlayOffset +15 min: the offset is -2:30 + 0:15 = -2:15, so this recording
            // starts at 08:15.
            if (model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
            {
                if (dataPDF.UniqueID != model.MasterIndex)
                {
                    List<MeasurementValue> mvlMaster = null;
                    int? configurationMasterSensorID = null;

                    // The last temperature sensor in the master's configuration list is used; if
                    // the master has none, or its data list is empty, only OverlayOffset applies.
                    foreach (IConfigurationSensor cs in model.DataPDFDictionary[model.MasterIndex].Configuration.ConfigurationSensorList)
                    {
                        if (cs.Property == PropertyEnum.Temperature)
                        {
                            configurationMasterSensorID = (int)cs.ID;
                        }
                    }

                    if (configurationMasterSensorID.HasValue)
                    {
                        foreach (IValuesSensor vs in model.DataPDFDictionary[model.MasterIndex].Values.ValuesSensorList)
                        {
                            if ((long)vs.ID == configurationMasterSensorID.Value)
                            {
                                mvlMaster = vs.GetDataPointListCurrentTimeZone(model);
                            }
                        }
                    }

                    if (mvlMaster != null && mvlMaster.Count > 0)
                    {
                        DateTime masterStartTime = mvlMaster[0].Time;

                        // Tick difference of the two start times: negative when this recording
                        // starts after the master, so its points move earlier.
                        difFromMaster = new TimeSpan(masterStartTime.Ticks - mvl[0].Time.Ticks);
                    }
                }
                difFromMaster = difFromMaster.Add(dataPDF.OverlayOffset);
            }

            // The offset is stored in both tags so hit tests and lookups can add it to, or
            // subtract it from, real sample times.
            serie.Tag = new SeriesSettings(dataPDF.UniqueID, measuringPointSensorID, false, difFromMaster);
            transitSerie.Tag = new SeriesSettings(dataPDF.UniqueID, measuringPointSensorID, true, difFromMaster);

            #endregion

            // Worked case: A normal, then B and C transit. At A the normal series gets A's value
            // and the transit series a hole. At B the flip repeats A into the transit series and
            // puts a hole at A's time into the normal one, then B is added. Result: transit
            // [hole@A, A@A, B, C], normal [A, hole@A, hole@B, hole@C].
            foreach (MeasurementValue mv in mvl)
            {
                #region on the first value choose the vectors depending on transit mode

                // The first sample only chooses which lists start as current; clearing
                // processPoint keeps this from running again.
                if (processPoint)
                {
                    processPoint = false;
                    isTransit = mv.Transit;
                    if (isTransit)
                    {
                        currentXValues = transitXValues;
                        currentYValues = transitYValues;
                        otherXValues = serieXValues;
                        otherYValues = serieYValues;
                    }
                    else
                    {
                        currentXValues = serieXValues;
                        currentYValues = serieYValues;
                        otherXValues = transitXValues;
                        otherYValues = transitYValues;
                    }
                }

                #endregion

                #region If last value was a different transit mode, swap vectors

                bool transit = mv.Transit;
                transitChanged = isTransit != transit;
                isTransit = transit;

                // At a flip the previous sample (dt, value, state) is written again into the newly
                // current list so the new line starts where the old one ended, and the other list
                // gets a hole at that time.
                if (transitChanged)
                {
                    if (isTransit)
                    {
                        currentXValues = transitXValues;
                        currentYValues = transitYValues;
                        otherXValues = serieXValues;
                        otherYValues = serieYValues;
                    }
                    else
                    {
                        currentXValues = serieXValues;
                        currentYValues = serieYValues;
                        otherXValues = transitXValues;
                        otherYValues = transitYValues;
                    }

                    if (AddDateTimeValueToXAxisArray(currentXValues, dt))
                    {
                        if (state == ValueStatus.OK)
                        {
                            // A repeated sample that was OK repeats its value; one that was not OK
                            // is repeated as a hole.
                            currentYValues.Add(measInsideTolerance);
                        }
                        else
                        {
                            currentYValues.Add((double)transitSerie.Y.Hole);
                        }
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(ResourceViewer.Strings.MultiGraph_BeginEndWrong);
                        ErrorHandler.ShowErrorMessage(ResourceApplication.AddingMultigraphDataPointsFailed);
                    }

                    if (AddDateTimeValueToXAxisArray(otherXValues, dt))
                    {
                        otherYValues.Add((double)transitSerie.Y.Hole);
                    }
                    else
                    {
                        ErrorHandler.LogInternalError(ResourceViewer.Strings.MultiGraph_BeginEndWrong);
                        ErrorHandler.ShowErrorMessage(ResourceApplication.AddingMultigraphDataPointsFailed);
                    }
                }

                #endregion

                // The plotted time is the sample time shifted by the overlay offset; if the shift
                // fails, dt keeps the unshifted time.
                dt = mv.Time;

                try
                {
                    dt = dt.Add(difFromMaster);
                }
                catch (Exception e)
                {
                    // DateTime.Add throws when the result leaves the DateTime range. The offset is
                    // then dropped for the remaining samples, both tags are rewritten with zero
                    // offset, and the controller is asked to add the negative OverlayOffset to the
                    // recording, undoing it.
                    ErrorHandler.ShowErrorMessage(ResourceApplication.ErrorMultiGraphOffsetProduceDateTimeOutOfRange, e);
                    difFromMaster = TimeSpan.Zero;

                    serie.Tag = new SeriesSettings(dataPDF.UniqueID, measuringPointSensorID, false, difFromMaster);
                    transitSerie.Tag = new SeriesSettings(dataPDF.UniqueID, measuringPointSensorID, true, difFromMaster);
                    controller.AddOverlayOffsetToPDFData(dataPDF.UniqueID, -dataPDF.OverlayOffset);
                }

                measInsideTolerance = mv.Value;
                state = mv.State;

                if (AddDateTimeValueToXAxisArray(currentXValues, dt))
                {
                    // Samples whose state is not OK become holes, which break the line instead of
                    // plotting the value.
                    if (state == ValueStatus.OK)
                    {
                        currentYValues.Add(measInsideTolerance);
                    }
                    else
                    {
                        currentYValues.Add((double)transitSerie.Y.Hole);
                    }
                }
                else
                {
                    ErrorHandler.LogInternalError(ResourceViewer.Strings.MultiGraph_BeginEndWrong);
                    ErrorHandler.ShowErrorMessage(ResourceApplication.AddingMultigraphDataPointsFailed);
                }

                if (AddDateTimeValueToXAxisArray(otherXValues, dt))
                {
                    // The other series always gets a hole at this time, keeping its X list in step
                    // with the current one.
                    otherYValues.Add((double)transitSerie.Y.Hole);
                }
                else
                {
                    ErrorHandler.LogInternalError(ResourceViewer.Strings.MultiGraph_BeginEndWrong);
                    ErrorHandler.ShowErrorMessage(ResourceApplication.AddingMultigraphDataPointsFailed);
                }
            }

            // The chart data is written once at the end; until then both series stay empty.
            transitSerie.X.CopyDataIn(transitXValues.ToArray());
            transitSerie.Y.CopyDataIn(transitYValues.ToArray());
            serie.X.CopyDataIn(serieXValues.ToArray());
            serie.Y.CopyDataIn(serieYValues.ToArray());
        }

        #endregion

        #region paint helper methods

        void RenderHighlightedSeriesLines()
        {
            // SuspendLayout and ResumeLayout bracket the colour and order changes; the bitmap is
            // rendered before layout resumes.
            this.SuspendLayout();

            ChartDataSeriesCollection series0 = chart.ChartGroups.Group0.ChartData.SeriesList;
            ChartDataSeriesCollection series1 = chart.ChartGroups.Group1.ChartData.SeriesList;

            const int EMPTY_COUNT = 0;

            bool hasHighlightedSeries = false;

            // Highlighting is active if any recording lists at least one highlighted sensor id; an
            // empty dictionary, or only empty lists, restores the normal colours instead.
            foreach (List<uint> list in controller.GetHighlightedSeriesDict().Values)
            {
                if (list.Count > EMPTY_COUNT)
                {
                    hasHighlightedSeries = true;
                }
            }

            #region grey out series that are not highlighted
            if (hasHighlightedSeries)
            {
                List<ChartDataSeries> chartDataSliesList0_selected = new List<ChartDataSeries>();
                List<ChartDataSeries> chartDataSliesList1_selected = new List<ChartDataSeries>();
                List<ChartDataSeries> chartDataSliesList0_toGhost = new List<ChartDataSeries>();
                List<ChartDataSeries> chartDataSliesList1_toGhost = new List<ChartDataSeries>();

                foreach (ChartDataSeries serie in series0)
                {
                    Color c;

                    // A PdfId that is not a recording is looked up as a manual entry line. The
                    // SensorId field holds the sensor ID used to pick the colour.
                    if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                    {
                        c = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                    else
                    {
                        c = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }

                    List<uint> lstServie;

                    // A series counts as highlighted when its recording id has an entry and that
                    // entry lists its sensor id; the transit and normal series of that sensor are
                    // treated alike.
                    if ((controller.GetHighlightedSeriesDict().TryGetValue(((SeriesSettings)serie.Tag).PdfId, out lstServie)) &&
                                                                                         lstServie.Contains(((SeriesSettings)serie.Tag).SensorId))
                    {
                        // Selected Series
                        serie.LineStyle.Color = c;
                        chartDataSliesList0_selected.Add(serie);
                    }
                    else
                    {
                        // unselected series
                        serie.LineStyle.Color = Color.FromArgb(30, c.R, c.G, c.B);

                        // Alpha 30 of 255 keeps the series' hue at about 12 percent opacity.
                        chartDataSliesList0_toGhost.Add(serie);
                    }
                }

                foreach (ChartDataSeries serie in series1)
                {
                    Color c;

                    if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                    {
                        c = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                    else
                    {
                        c = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }

                    List<uint> lstSerie;

                    if ((controller.GetHighlightedSeriesDict().TryGetValue(((SeriesSettings)serie.Tag).PdfId, out lstSerie)) &&
                                                   lstSerie.Contains(((SeriesSettings)serie.Tag).SensorId))
                    {
                        // Selected Series
                        serie.LineStyle.Color = c;
                        chartDataSliesList1_selected.Add(serie);
                    }
                    else
                    {
                        // unselected series
                        serie.LineStyle.Color = Color.FromArgb(30, c.R, c.G, c.B);
                        chartDataSliesList1_toGhost.Add(serie);
                    }
                }

                // Clearing and re-adding puts all ghosted series before the highlighted ones in
                // each group's list while keeping the previous order within each set.
                series0.Clear();
                series1.Clear();

                foreach (ChartDataSeries serie in chartDataSliesList0_toGhost)
                {
                    series0.Add(serie);
                }

                foreach (ChartDataSeries serie in chartDataSliesList1_toGhost)
                {
                    series1.Add(serie);
                }

                foreach (ChartDataSeries serie in chartDataSliesList0_selected)
                {
                    series0.Add(serie);
                }

                foreach (ChartDataSeries serie in chartDataSliesList1_selected)
                {
                    series1.Add(serie);
                }
            }
            #endregion
            #region restore the colors of all lines
            else
            {
                // Without highlights every series gets back the colour its recording or manual
                // line assigns to its sensor; the list order is left as it is.
                foreach (ChartDataSeries serie in series0)
                {
                    if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                    {
                        serie.LineStyle.Color = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                    else
                    {
                        serie.LineStyle.Color = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                }

                foreach (ChartDataSeries serie in series1)
                {
                    if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                    {
                        serie.LineStyle.Color = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                    else
                    {
                        serie.LineStyle.Color = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                    }
                }
            }
            #endregion

            // Rendering happens here, so callers need no separate refresh.
            RefreshChartImage();

            this.ResumeLayout(false);
        }

        void RenderWorkspaceSeriesLines()
        {
            // Used during join interactions: recordings the workspace names as overlay, join start
            // or join end keep full colour and every other series is ghosted. Unlike highlighting
            // there is no fallback, so when nothing matches every series is ghosted.
            this.SuspendLayout();

            ChartDataSeriesCollection series0 = chart.ChartGroups.Group0.ChartData.SeriesList;
            ChartDataSeriesCollection series1 = chart.ChartGroups.Group1.ChartData.SeriesList;
            List<ChartDataSeries> series0_selected = new List<ChartDataSeries>();
            List<ChartDataSeries> series0_2ndSelect = new List<ChartDataSeries>();
            List<ChartDataSeries> series1_selected = new List<ChartDataSeries>();
            List<ChartDataSeries> series1_2ndSelect = new List<ChartDataSeries>();
            List<ChartDataSeries> group0_toBeGhosted = new List<ChartDataSeries>();
            List<ChartDataSeries> group1_toBeGhosted = new List<ChartDataSeries>();

            foreach (ChartDataSeries serie in series0)
            {
                Color c;

                if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                {
                    c = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                }
                else
                {
                    c = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                }

                var overlayId = workspace.GetOverlayPdfId();
                var joinStartId = workspace.GetJoinStartId();
                var joinEndId = workspace.GetJoinEndId();
                if (overlayId.HasValue && overlayId.Value == ((SeriesSettings)serie.Tag).PdfId
                    || joinStartId.HasValue && joinStartId.Value == ((SeriesSettings)serie.Tag).PdfId
                    || joinEndId.HasValue && joinEndId.Value == ((SeriesSettings)serie.Tag).PdfId)
                {
                    serie.LineStyle.Color = c;
                    // The transit series and the normal series of a kept recording are remembered
                    // separately. All matches of each kind per group are kept and re-added after
                    // the ghosted series.
                    if (((SeriesSettings)serie.Tag).IsTransit)
                    {
                        series0_selected.Add(serie);
                    }
                    else
                    {
                        series0_2ndSelect.Add(serie);
                    }
                }
                else
                {
                    // grey out
                    serie.LineStyle.Color = Color.FromArgb(30, c.R, c.G, c.B);
                    group0_toBeGhosted.Add(serie);
                }
            }

            foreach (ChartDataSeries serie in series1)
            {
                Color c;

                if (model.DataPDFDictionary.ContainsKey(((SeriesSettings)serie.Tag).PdfId))
                {
                    c = model.DataPDFDictionary[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                }
                else
                {
                    c = model.DataManualEntryListJoin[((SeriesSettings)serie.Tag).PdfId].GetChartColor(((SeriesSettings)serie.Tag).SensorId);
                }

                var overlayId = workspace.GetOverlayPdfId();
                var joinStartId = workspace.GetJoinStartId();
                var joinEndId = workspace.GetJoinEndId();
                if (overlayId.HasValue && overlayId.Value == ((SeriesSettings)serie.Tag).PdfId
                    || joinStartId.HasValue && joinStartId.Value == ((SeriesSettings)serie.Tag).PdfId
                    || joinEndId.HasValue && joinEndId.Value == ((SeriesSettings)serie.Tag).PdfId)
                {
                    serie.LineStyle.Color = c;
                    if (((SeriesSettings)serie.Tag).IsTransit)
                    {
                        series1_selected.Add(serie);
                    }
                    else
                    {
                        series1_2ndSelect.Add(serie);
                    }
                }
                else
                {
                    // grey out
                    serie.LineStyle.Color = Color.FromArgb(30, c.R, c.G, c.B);
                    group1_toBeGhosted.Add(serie);
                }
            }

            // Resulting order per group: ghosted series, then kept transit series, then kept
            // normal series.
            series0.Clear();
            series1.Clear();

            foreach (ChartDataSeries serie in group0_toBeGhosted)
            {
                series0.Add(serie);
            }

            foreach (ChartDataSeries serie in group1_toBeGhosted)
            {
                series1.Add(serie);
            }

            foreach (ChartDataSeries serie in series0_selected)
            {
                series0.Add(serie);
            }

            foreach (ChartDataSeries serie in series0_2ndSelect)
            {
                series0.Add(serie);
            }

            foreach (ChartDataSeries serie in series1_selected)
            {
                series1.Add(serie);
            }

            foreach (ChartDataSeries serie in series1_2ndSelect)
            {
                series1.Add(serie);
            }

            RefreshChartImage();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the index of the first series in the chosen group whose tag matches the
        /// recording and sensor. A null isTransit accepts either series of the pair, and in the
        /// lists built here the transit series comes before its partner.
        /// </summary>
        bool TryGetSeriesIndex(bool leftAxis, int dataPDFUniqueID, uint sensorID, bool? isTransit, out int seriesIndex)
        {
            seriesIndex = 0;

            if (leftAxis)
            {
                foreach (ChartDataSeries serie in chart.ChartGroups.Group0.ChartData.SeriesList)
                {
                    if (((SeriesSettings)serie.Tag).PdfId == dataPDFUniqueID && ((SeriesSettings)serie.Tag).SensorId == sensorID)
                    {
                        if (!isTransit.HasValue || ((SeriesSettings)serie.Tag).IsTransit == isTransit.Value)
                        {
                            seriesIndex = chart.ChartGroups.Group0.ChartData.SeriesList.IndexOf(serie);
                            return true;
                        }
                    }
                }
            }
            else
            {
                foreach (ChartDataSeries serie in chart.ChartGroups.Group1.ChartData.SeriesList)
                {
                    if (((SeriesSettings)serie.Tag).PdfId == dataPDFUniqueID && ((SeriesSettings)serie.Tag).SensorId == sensorID)
                    {
                        if (!isTransit.HasValue || ((SeriesSettings)serie.Tag).IsTransit == isTransit.Value)
                        {
                            seriesIndex = chart.ChartGroups.Group1.ChartData.SeriesList.IndexOf(serie);
                            return true;
                        }
                    }
                }
            }

            // A miss logs an internal error built from a looked-up format string and the product
            // name, and returns false with index 0.
            ErrorHandler.LogInternalError(string.Format(CultureInfo.CurrentCulture, DynamicProxyLoader.LookupString(26430), Application.ProductName));
            return false;
        }

        #endregion

        #region alarm zones

        void SetAlarmZones(IAlarmHandlingSensor sensor)
        {
            // Zones are always cleared first, so a null sensor, alarms off or unknown, or the None
            // and Lines display settings all leave the plot without zones.
            ClearAlarmZones();

            if (sensor == null)
            {
                return;
            }

            switch (sensor.AlarmMode)
            {
                // Single and multi level sensors are drawn the same way, filled, and only when the
                // display setting is Fill.
                case AlarmModeEnum.SingleLevel:
                    switch (ApplicationSettingsProfile.Instance.ShowAlarmZones)
                    {
                        case ShowAlarmZonesEnum.Fill:
                            DrawAlarmZones(sensor, true);
                            return;
                        case ShowAlarmZonesEnum.None:
                        case ShowAlarmZonesEnum.Lines:
                            ClearAlarmZones();
                            return;
                        default:
                            throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
                    }
                case AlarmModeEnum.MultiLevel:
                    switch (ApplicationSettingsProfile.Instance.ShowAlarmZones)
                    {
                        case ShowAlarmZonesEnum.Fill:
                            DrawAlarmZones(sensor, true);
                            return;
                        case ShowAlarmZonesEnum.None:
                        case ShowAlarmZonesEnum.Lines:
                            ClearAlarmZones();
                            return;
                        default:
                            throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
                    }
                case AlarmModeEnum.Off:
                    ClearAlarmZones();
                    return;
                case AlarmModeEnum.Unknown:
                    ClearAlarmZones();
                    return;
                default:
                    throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
            }
        }

        /// <summary>
        /// Stacks bands from the top down, each upper edge being the lower edge of the nearest band
        /// above: ZoneZero, ZoneOne and ZoneTwo when enabled with a threshold, then ZoneThree, the
        /// band from ZoneThree to ZoneFive, then ZoneSix and ZoneSeven below. The first band drawn
        /// reaches up to upperExtentInitValue; a low band missing the next threshold reaches down
        /// to lowerExtentInitValue. Colours are AlarmZoneColors 0 to 7 in that order.
        /// </summary>
        void DrawAlarmZones(IAlarmHandlingSensor sensor, bool fill)
        {
            AlarmZone zoneHigh3 = null;
            AlarmZone zoneHigh2 = null;
            AlarmZone zoneHigh1 = null;
            AlarmZone zoneUpper = null;
            // Stays true until some upper band is drawn, telling the next band to start at
            // upperExtentInitValue.
            bool isFirst = true;

            IAlarmHandlingSensorZone high3 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneZero);
            if (high3 != null && high3.ZoneEnabled == ZoneEnabledEnum.Enabled && high3.Threshold.HasValue)
            {
                isFirst = false;
                zoneHigh3 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                zoneHigh3.UpperExtent = upperExtentInitValue;
                // Example: ZoneZero at 40 gives a band from 1000 down to 40; with ZoneOne disabled
                // and ZoneTwo at 35, the next band spans 40 to 35.
                zoneHigh3.LowerExtent = high3.Threshold.Value;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[0];
                if (fill)
                {
                    zoneHigh3.BackColor = color;
                    zoneHigh3.ForeColor = color;
                }
                else
                {
                    zoneHigh3.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneHigh3.Visible = true;
            }

            IAlarmHandlingSensorZone high2 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneOne);
            if (high2 != null && high2.ZoneEnabled == ZoneEnabledEnum.Enabled && high2.Threshold.HasValue)
            {
                zoneHigh2 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                if (isFirst)
                {
                    isFirst = false;
                    zoneHigh2.UpperExtent = upperExtentInitValue;
                }
                else
                {
                    // isFirst is false here only after zoneHigh3 was created, so zoneHigh3 is set.
                    zoneHigh2.UpperExtent = zoneHigh3.LowerExtent;
                }
                zoneHigh2.LowerExtent = high2.Threshold.Value;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[1];
                if (fill)
                {
                    zoneHigh2.BackColor = color;
                    zoneHigh2.ForeColor = color;
                }
                else
                {
                    zoneHigh2.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneHigh2.Visible = true;
            }

            IAlarmHandlingSensorZone high1 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneTwo);
            if (high1 != null && high1.ZoneEnabled == ZoneEnabledEnum.Enabled && high1.Threshold.HasValue)
            {
                zoneHigh1 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                if (isFirst)
                {
                    isFirst = false;
                    zoneHigh1.UpperExtent = upperExtentInitValue;
                }
                else
                {
                    // Falls back to the nearest drawn band above: ZoneOne if present, else
                    // ZoneZero.
                    zoneHigh1.UpperExtent = zoneHigh2 != null ? zoneHigh2.LowerExtent : zoneHigh3.LowerExtent;
                }
                zoneHigh1.LowerExtent = high1.Threshold.Value;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[2];
                if (fill)
                {
                    zoneHigh1.ForeColor = color;
                    zoneHigh1.BackColor = color;
                }
                else
                {
                    zoneHigh1.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneHigh1.Visible = true;
            }

            IAlarmHandlingSensorZone upperLimit = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneThree);
            // Unlike the bands above, ZoneThree is drawn whenever it has a threshold, whatever its
            // ZoneEnabled value; without a threshold an internal error is logged.
            if (upperLimit != null && upperLimit.Threshold.HasValue)
            {
                zoneUpper = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                if (isFirst)
                {
                    isFirst = false;
                    zoneUpper.UpperExtent = upperExtentInitValue;
                }
                else
                {
                    zoneUpper.UpperExtent = zoneHigh1 != null ? zoneHigh1.LowerExtent
                        : (zoneHigh2 != null ? zoneHigh2.LowerExtent : zoneHigh3.LowerExtent);
                }
                zoneUpper.LowerExtent = upperLimit.Threshold.Value;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[3];
                if (fill)
                {
                    zoneUpper.ForeColor = color;
                    zoneUpper.BackColor = color;
                }
                else
                {
                    zoneUpper.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneUpper.Visible = true;
            }
            else
            {
                ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(26518));
            }

            IAlarmHandlingSensorZone lowerLimit = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneFive);
            // The band between the two limits needs both thresholds, so zoneUpper is set whenever
            // this branch runs. Example: upper limit 25 and lower limit 2 give a band from 25 to 2
            // in AlarmZoneColors[4].
            if (upperLimit != null && upperLimit.Threshold.HasValue && lowerLimit != null && lowerLimit.Threshold.HasValue)
            {
                AlarmZone zoneLower = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                zoneLower.UpperExtent = zoneUpper.LowerExtent;
                zoneLower.LowerExtent = lowerLimit.Threshold.Value;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[4];
                if (fill)
                {
                    zoneLower.ForeColor = color;
                    zoneLower.BackColor = color;
                }
                else
                {
                    zoneLower.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneLower.Visible = true;
            }
            else
            {
                ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25655));
            }

            IAlarmHandlingSensorZone low1 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSix);
            // Drawn whenever the lower limit has a threshold, even without an upper limit. It ends
            // at ZoneSix's threshold when that zone is enabled, else at lowerExtentInitValue.
            // Example: lower limit 2 and ZoneSix at 0 give a band from 2 to 0.
            if (lowerLimit != null && lowerLimit.Threshold.HasValue)
            {
                AlarmZone zoneLow1 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                zoneLow1.UpperExtent = lowerLimit.Threshold.Value;
                if (low1 != null && low1.ZoneEnabled == ZoneEnabledEnum.Enabled && low1.Threshold.HasValue)
                {
                    zoneLow1.LowerExtent = low1.Threshold.Value;
                }
                else
                {
                    zoneLow1.LowerExtent = lowerExtentInitValue;
                }
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[5];
                if (fill)
                {
                    zoneLow1.ForeColor = color;
                    zoneLow1.BackColor = color;
                }
                else
                {
                    zoneLow1.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneLow1.Visible = true;
            }

            IAlarmHandlingSensorZone low2 = sensor.GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber.ZoneSeven);
            // Hangs below ZoneSix and ends at ZoneSeven's threshold, or at lowerExtentInitValue
            // when ZoneSeven is not usable.
            if (low1 != null && low1.ZoneEnabled == ZoneEnabledEnum.Enabled && low1.Threshold.HasValue)
            {
                AlarmZone zoneLow2 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                zoneLow2.UpperExtent = low1.Threshold.Value;
                if (low2 != null && low2.ZoneEnabled == ZoneEnabledEnum.Enabled && low2.Threshold.HasValue)
                {
                    zoneLow2.LowerExtent = low2.Threshold.Value;
                }
                else
                {
                    zoneLow2.LowerExtent = lowerExtentInitValue;
                }
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[6];
                if (fill)
                {
                    zoneLow2.ForeColor = color;
                    zoneLow2.BackColor = color;
                }
                else
                {
                    zoneLow2.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneLow2.Visible = true;
            }

            // The lowest band runs from ZoneSeven's threshold down to lowerExtentInitValue.
            if (low2 != null && low2.ZoneEnabled == ZoneEnabledEnum.Enabled && low2.Threshold.HasValue)
            {
                AlarmZone zoneLow3 = chart.ChartArea.PlotArea.AlarmZones.AddNewZone();
                zoneLow3.UpperExtent = low2.Threshold.Value;
                zoneLow3.LowerExtent = lowerExtentInitValue;
                Color color = ApplicationSettingsProfile.Instance.AlarmZoneColors[7];
                if (fill)
                {
                    zoneLow3.ForeColor = color;
                    zoneLow3.BackColor = color;
                }
                else
                {
                    zoneLow3.ForeColor = ViewGlobals.AlarmZoneColorTemperature;
                }
                zoneLow3.Visible = true;
            }
        }

        void ClearAlarmZones()
        {
            chart.ChartArea.PlotArea.AlarmZones.Clear();
        }

        #endregion

        #region properties

        /// <summary>
        /// Write-only; changes the plot background without rendering a new bitmap.
        /// </summary>
        internal Color PlotAreaBackColor
        {
            set
            {
                chart.ChartArea.PlotArea.BackColor = value;
            }
        }

        internal bool TimeUnitEnabled
        {
            get
            {
                return timeUnitEnabled;
            }
            set
            {
                // The new value is stored before SetXAxisTimeUnit runs, so the time unit is
                // reapplied at once; no bitmap is rendered here.
                timeUnitEnabled = value;
                SetXAxisTimeUnit();
            }
        }

        #endregion

        #region hit tests

        internal bool IsPointInChartArea(Point ptBase)
        {
            // Inclusive test against the chart area rectangle in control pixels, right and bottom
            // edges being location plus size.
            int left = chart.ChartArea.Location.X;
            int right = chart.ChartArea.Location.X + chart.ChartArea.Size.Width;
            int top = chart.ChartArea.Location.Y;
            int bottom = chart.ChartArea.Location.Y + chart.ChartArea.Size.Height;

            return left <= ptBase.X && ptBase.X <= right && top <= ptBase.Y && ptBase.Y <= bottom;
        }

        internal bool IsPointInAxisArea(Point ptBase, YAxisSide side)
        {
            int lrX = 0;
            int urX = 0;
            int lrY = 0;
            int urY = 0;
            double min, max;

            // Maps the top-left corner (X min, Y max) and the bottom-right corner (X max, Y min)
            // of the chosen axis to pixels; pixel Y grows downward, so the larger value gets the
            // smaller Y. Example: a Y range of 0 to 50 puts 50 on the top pixel row. Returns false
            // if either conversion fails.
            if (side == YAxisSide.Left)
            {
                min = chart.ChartArea.AxisY.Min;
                max = chart.ChartArea.AxisY.Max;
            }
            else
            {
                min = chart.ChartArea.AxisY2.Min;
                max = chart.ChartArea.AxisY2.Max;
            }
            bool isLeftSide = side == YAxisSide.Left;

            if (TryGetCoordFromDataCoord(isLeftSide, chart.ChartArea.AxisX.Min, max, ref lrX, ref lrY) &&
               TryGetCoordFromDataCoord(isLeftSide, chart.ChartArea.AxisX.Max, min, ref urX, ref urY))
            {
                return ptBase.X >= lrX && ptBase.X <= urX && ptBase.Y >= lrY && ptBase.Y <= urY;
            }
            else
            {
                return false;
            }
        }

        internal bool IsXWithinRange(int base_x)
        {
            int lrX = 0;
            int urX = 0;
            int y = 0;

            // Only the X pixel results are compared. Group 0 is tried first and group 1 when its
            // conversions fail.
            if (TryGetCoordFromDataCoord(true, chart.ChartArea.AxisX.Min, 0d, ref lrX, ref y)
                && TryGetCoordFromDataCoord(true, chart.ChartArea.AxisX.Max, 0d, ref urX, ref y))
            {
                return (lrX <= base_x) && (base_x <= urX);
            }

            if (TryGetCoordFromDataCoord(false, chart.ChartArea.AxisX.Min, 0d, ref lrX, ref y)
                && TryGetCoordFromDataCoord(false, chart.ChartArea.AxisX.Max, 0d, ref urX, ref y))
            {
                return (lrX <= base_x) && (base_x <= urX);
            }

            return false;
        }

        internal bool TryGetXAxisMin(out int pixel)
        {
            pixel = 0;
            int y = 0;

            // Uses the left group only; gives the pixel column of the X axis minimum.
            return TryGetCoordFromDataCoord(true, chart.ChartArea.AxisX.Min, 0d, ref pixel, ref y);
        }

        internal bool IsXWithinPlotArea(double x)
        {
            // Inclusive test against the plot area's X span, taking a fractional pixel position.
            int left = chart.ChartArea.PlotArea.Location.X;
            int right = chart.ChartArea.PlotArea.Location.X + chart.ChartArea.PlotArea.Size.Width;

            return left <= x && x <= right;
        }

        #endregion

        #region redraw methods

        internal void UpdateSelectionMode()
        {
            // Any of the four join interaction states selects workspace colouring; every other
            // state uses highlight colouring. Both paths re-render the bitmap.
            if (workspace.InteractionMode == ChartWorkspace.InteractionState.JoinStart
                || workspace.InteractionMode == ChartWorkspace.InteractionState.JoinEnd
                || workspace.InteractionMode == ChartWorkspace.InteractionState.JoinMoveStart
                || workspace.InteractionMode == ChartWorkspace.InteractionState.JoinMoveEnd)
            {
                RenderWorkspaceSeriesLines();
                return;
            }

            RenderHighlightedSeriesLines();
        }

        internal void RefreshChartImage()
        {
            // While the controller pauses painting, neither the grid update nor a new image
            // happens.
            if (!controller.PausePaintingWhileUpdataData)
            {
                UpdateSecondaryGridVisibility();
                try
                {
                    // The stream is not disposed: a GDI+ Bitmap built from a stream needs that
                    // stream for the bitmap's lifetime. Any failure in saving or decoding is
                    // logged and no event is raised.
                    Stream stream = new MemoryStream();
                    chart.SaveImage(stream, ImageFormat.Bmp);
                    stream.Position = 0;
                    OnChartImageCreated(new Bitmap(stream, false));
                }
                catch (Exception e)
                {
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25822), e);
                }
            }
        }

        internal void RedrawAllSeries(double factorPDL)
        {
            // Same factor check as the series builders: a value below 1 shows a message and the
            // redraw goes on.
            if (factorPDL < 1.0)
            {
                string errorString = ResourceViewer.Strings.SelectedZoomMustNotHaveZeroValues;
                ErrorHandler.ShowErrorMessage(errorString);
            }

            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // JoinNow replays recordings in MultiGraphJoinOrderList order, so joined pieces are
            // redrawn in the order they were first joined; the first selected one fixes the time
            // origin.
            if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow)
            {
                bool isFirstDataPDF = true;

                #region recreate series in join order

                foreach (int indexOfView in model.MultiGraphJoinOrderList)
                {
                    // Nothing is drawn while no recordings are loaded; otherwise each id in the
                    // join order is looked up in DataPDFDictionary.
                    if (model.DataPDFDictionary.Count > 0)
                    {
                        IDataPDF dataPDF = model.DataPDFDictionary[indexOfView];

                        if (model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                        {
                            if (isFirstDataPDF)
                            {
                                SetTimeIntervallOffset(dataPDF);
                                isFirstDataPDF = false;
                            }

                            ConvertPDFAndRenderDataSeries(dataPDF, null, false, LineThicknessSetting.LookAtMakeTransitLineThickSetting, factorPDL);

                            #region create ManualDataJoin series too

                            // Manual entry lines are keyed by the recording id plus 1000. Example:
                            // recording 3 keeps its manual line under 1003.
                            int indexOfViewPlusOffset = indexOfView + 1000;

                            if (model.MultiGraphManualEntryList.Contains(indexOfViewPlusOffset))
                            {
                                ConvertManualEntryJoinInfoAndRenderDataSeries(model.DataManualEntryListJoin[indexOfViewPlusOffset], LineThicknessSetting.LookAtMakeTransitLineThickSetting, factorPDL);
                            }

                            #endregion
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region align all series at the master dataPDF

                // In Overlay mode the master sets the time origin before any series is drawn,
                // since the other recordings are shifted to its start.
                if (model.MultiGraphSetting == MultiGraphSettingEnum.Overlay)
                {
                    foreach (IDataPDF dataPDF in model.DataPDFDictionary.Values)
                    {
                        if (dataPDF.UniqueID == model.MasterIndex)
                        {
                            SetTimeIntervallOffset(dataPDF);
                            break;
                        }
                    }
                }

                #endregion

                #region recreate all measuring point series for the view

                foreach (IDataPDF dataPDF in model.DataPDFDictionary.Values)
                {
                    if (model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                    {
                        ConvertPDFAndRenderDataSeries(dataPDF, null, false, LineThicknessSetting.LookAtMakeTransitLineThickSetting, factorPDL);
                    }
                }

                #endregion
            }

            // Recolours the series for the current highlight or workspace state and renders the
            // bitmap.
            UpdateSelectionMode();
        }

        /// <summary>
        /// Rebuilds all series with their line widths scaled by the factor, the ratio of a report's
        /// resolution to the standard one; 1.0 gives the screen widths again.
        /// </summary>
        internal void SetLevelOfPrecision(double factor)
        {
            RedrawAllSeries(factor);
        }

        /// <summary>
        /// Redraws one recording while keeping the current zoom: the axis ranges are read as dates
        /// and values before clearing and written back after. If the left range cannot be read,
        /// nothing changes.
        /// </summary>
        internal void RedrawPdfSeries(int dataPDFUniqueID, uint? selectedSensorID, bool dotted, LineThicknessSetting thicknessSetting, double factorPDL)
        {
            if (factorPDL < 1.0)
            {
                string errorString = ResourceViewer.Strings.SelectedZoomMustNotHaveZeroValues;
                ErrorHandler.ShowErrorMessage(errorString);
            }

            DateTime dtMin;
            DateTime dtMax;
            double yMinLevel0 = 0;
            double yMaxLevel0 = 0;
            double yMinLevel1 = 0;
            double yMaxLevel1 = 0;
            bool hasSecondYAxisSeries = false;

            if (!TryGetAxisRange(out dtMin, out dtMax, out yMinLevel0, out yMaxLevel0, YAxisSide.Left))
            {
                return;
            }

            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();

            // The right group is cleared only when it has series and its range could be read.
            if (chart.ChartGroups.Group1.ChartData.SeriesList.Count > 0)
            {
                hasSecondYAxisSeries = true;
                if (TryGetAxisRange(out dtMin, out dtMax, out yMinLevel1, out yMaxLevel1, YAxisSide.Right))
                {
                    chart.ChartGroups.Group1.ChartData.SeriesList.Clear();
                }
            }

            foreach (IDataPDF dataPDF in model.DataPDFDictionary.Values)
            {
                if (dataPDF.UniqueID == dataPDFUniqueID)
                {
                    // The optional sensor filter, dotted style, thickness setting and factor pass
                    // straight through; only the first recording with this id is drawn.
                    ConvertPDFAndRenderDataSeries(dataPDF, selectedSensorID, dotted, thicknessSetting, factorPDL);
                    break;
                }
            }

            // With right-axis series present both Y ranges are restored; otherwise X and the left
            // Y only. A failed restore asks the controller to open the zoom with a looked-up
            // message. No bitmap is rendered in this method.
            if (hasSecondYAxisSeries)
            {
                if (!SetAxisRangeBothY(dtMin, dtMax, yMinLevel0, yMaxLevel0, yMinLevel1, yMaxLevel1))
                {
                    controller.OpenZoom(DynamicProxyLoader.LookupString(27496));
                }
                return;
            }

            if (!SetAxisRange(dtMin, dtMax, yMinLevel0, yMaxLevel0, YAxisSide.Left))
            {
                controller.OpenZoom(DynamicProxyLoader.LookupString(27496));
            }
        }

        /// <summary>
        /// Incremental counterpart to RedrawAllSeries: it prunes series no longer wanted, draws
        /// recordings whose selected sensors have no series yet, and falls back to a full redraw at
        /// factor 1 when the Overlay master itself is missing.
        /// </summary>
        internal void RebuildSeries()
        {
            bool redrawAll = false;

            #region remove series that are not selected any more from chart

            List<ChartDataSeries> suppressionList = new List<ChartDataSeries>();

            foreach (ChartDataSeries cds in chart.ChartGroups.Group0.ChartData.SeriesList)
            {
                // A series is removed when its tag id is neither a loaded recording nor a manual
                // entry id; it is kept when both the recording and the sensor are selected, or
                // when the id is a manual entry; every other series is removed.
                if (!model.DataPDFDictionary.ContainsKey(((SeriesSettings)cds.Tag).PdfId) &&
                    !model.MultiGraphManualEntryList.Contains(((SeriesSettings)cds.Tag).PdfId))
                {
                    suppressionList.Add(cds);
                    continue;
                }

                if (model.GetIsSelectedForCurrentZoom(((SeriesSettings)cds.Tag).PdfId))
                {
                    if (model.GetIsSelectedSensorForCurrentZoom(((SeriesSettings)cds.Tag).PdfId, ((SeriesSettings)cds.Tag).SensorId))
                    {
                        continue;
                    }
                }

                if (model.MultiGraphManualEntryList.Contains(((SeriesSettings)cds.Tag).PdfId))
                {
                    continue;
                }

                suppressionList.Add(cds);
            }

            // Removal happens after the loop, so the list being enumerated is not changed during
            // enumeration.
            foreach (ChartDataSeries cds in suppressionList)
            {
                chart.ChartGroups.Group0.ChartData.SeriesList.Remove(cds);
            }

            suppressionList = new List<ChartDataSeries>();

            foreach (ChartDataSeries cds in chart.ChartGroups.Group1.ChartData.SeriesList)
            {
                if (!model.DataPDFDictionary.ContainsKey(((SeriesSettings)cds.Tag).PdfId)
                    && !model.MultiGraphManualEntryList.Contains(((SeriesSettings)cds.Tag).PdfId))
                {
                    suppressionList.Add(cds);
                    continue;
                }

                if (model.GetIsSelectedForCurrentZoom(((SeriesSettings)cds.Tag).PdfId))
                {
                    if (model.GetIsSelectedSensorForCurrentZoom(((SeriesSettings)cds.Tag).PdfId, ((SeriesSettings)cds.Tag).SensorId))
                    {
                        continue;
                    }
                }

                if (model.MultiGraphManualEntryList.Contains(((SeriesSettings)cds.Tag).PdfId))
                {
                    continue;
                }

                suppressionList.Add(cds);
            }

            foreach (ChartDataSeries cds in suppressionList)
            {
                chart.ChartGroups.Group1.ChartData.SeriesList.Remove(cds);
            }

            #endregion

            #region add series of selected dataPDFs that are missing

            foreach (IDataPDF dataPDF in model.DataPDFDictionary.Values)
            {
                if (model.GetIsSelectedForCurrentZoom(dataPDF.UniqueID))
                {
                    bool allSeriesPresent = true;

                    foreach (IConfigurationSensor cs in dataPDF.Configuration.ConfigurationSensorList)
                    {
                        // Unselected sensors count as found. A selected humidity sensor is looked
                        // for in group 1 and any other in group 0, matching on recording id only.
                        bool seriesFound = !model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, cs.ID);

                        if (model.GetIsSelectedSensorForCurrentZoom(dataPDF.UniqueID, cs.ID))
                        {
                            if (cs.Property == PropertyEnum.Humidity)
                            {
                                foreach (ChartDataSeries cds in chart.ChartGroups.Group1.ChartData.SeriesList)
                                {
                                    if (((SeriesSettings)cds.Tag).PdfId == dataPDF.UniqueID)
                                    {
                                        seriesFound = true;
                                    }
                                }
                            }
                            else
                            {
                                foreach (ChartDataSeries cds in chart.ChartGroups.Group0.ChartData.SeriesList)
                                {
                                    if (((SeriesSettings)cds.Tag).PdfId == dataPDF.UniqueID)
                                    {
                                        seriesFound = true;
                                    }
                                }
                            }
                        }

                        if (!seriesFound)
                        {
                            allSeriesPresent = false;
                            break;
                        }
                    }

                    if (!allSeriesPresent)
                    {
                        // A missing Overlay master triggers a full redraw because every other
                        // recording is aligned to the master's start.
                        if (model.MultiGraphSetting == MultiGraphSettingEnum.Overlay && dataPDF.UniqueID == model.MasterIndex)
                        {
                            redrawAll = true;
                            break;
                        }

                        // The first piece drawn into an empty JoinNow chart fixes the time origin.
                        if (model.MultiGraphSetting == MultiGraphSettingEnum.JoinNow
                            && chart.ChartGroups.Group0.ChartData.SeriesList.Count == 0
                            && chart.ChartGroups.Group1.ChartData.SeriesList.Count == 0)
                        {
                            SetTimeIntervallOffset(dataPDF);
                        }

                        // Draws at factor 1, the unscaled screen line widths.
                        ConvertPDFAndRenderDataSeries(dataPDF, null, false, LineThicknessSetting.LookAtMakeTransitLineThickSetting, 1d);
                    }
                }
            }

            #endregion

            if (redrawAll)
            {
                RedrawAllSeries(1d);
                return;
            }

            UpdateSelectionMode();
        }

        #endregion

        #region get data values from current graph

        internal bool FindPointIndex(int dataPDFUniqueID, uint sensorID, DateTime time, ref int x, ref int y)
        {
            // Looks in the left group first and then the right; x and y receive the pixel position
            // of the point found.
            if (TryGetPointCoord(true, dataPDFUniqueID, sensorID, time, ref x, ref y))
            {
                return true;
            }
            return TryGetPointCoord(false, dataPDFUniqueID, sensorID, time, ref x, ref y);
        }

        bool TryGetPointCoord(bool leftAxis, int dataPDFUniqueID, uint sensorID, DateTime time, ref int x, ref int y)
        {
            // The requested time is shifted by each series' stored offset so it matches plotted X
            // values. A point matches only on exact time equality and when its Y is not a hole.
            // Transit and normal series are both searched and the first match wins.
            ChartDataSeriesCollection cdsc = leftAxis
                                                ? chart.ChartGroups.Group0.ChartData.SeriesList
                                                : chart.ChartGroups.Group1.ChartData.SeriesList;

            foreach (ChartDataSeries series in cdsc)
            {
                DateTime shiftedTime;

                try
                {
                    shiftedTime = time.Add(((SeriesSettings)series.Tag).OffsetFromMaster);
                }
                catch (ArgumentOutOfRangeException)
                {
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25751));
                    return false;
                }

                if (((SeriesSettings)series.Tag).PdfId != dataPDFUniqueID || ((SeriesSettings)series.Tag).SensorId != sensorID)
                {
                    continue;
                }

                for (int i = 0; i < series.Length; i++)
                {
                    DateTime pointTime;

                    if (GetDateTimeFromXAxisDataCoord((double)series.X[i], out pointTime) && shiftedTime == pointTime
                        && !series.IsHole((double)series.Y[i]))
                    {
                        if (leftAxis)
                        {
                            chart.ChartGroups.Group0.DataCoordToCoord((double)series.X[i], (double)series.Y[i], ref x, ref y);
                        }
                        else
                        {
                            chart.ChartGroups.Group1.DataCoordToCoord((double)series.X[i], (double)series.Y[i], ref x, ref y);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        internal bool GetSeriesAtCoord(int x, int y, ref int dataPDFUniqueID, ref uint sensorID, ref DateTime time)
        {
            int distance0 = 0;
            int seriesIndex0 = 0;
            int pointIndex0 = 0;
            int distance1 = 0;
            int seriesIndex1 = 0;
            int pointIndex1 = 0;

            // YCoord focus; each group reports its nearest data point and that point's distance.
            bool hitGroup0 = chart.ChartGroups.Group0.CoordToDataIndex(x, y, CoordinateFocusEnum.YCoord, ref seriesIndex0, ref pointIndex0, ref distance0);
            bool hitGroup1 = chart.ChartGroups.Group1.CoordToDataIndex(x, y, CoordinateFocusEnum.YCoord, ref seriesIndex1, ref pointIndex1, ref distance1);

            if (!hitGroup0 && !hitGroup1)
            {
                return false;
            }

            ChartDataSeries series;
            int pointIndex;

            if (hitGroup0 && hitGroup1)
            {
                // When both groups report a hit, the smaller distance wins and a tie goes to the
                // left group.
                if (distance0 <= distance1)
                {
                    series = chart.ChartGroups.Group0.ChartData[seriesIndex0];
                    pointIndex = pointIndex0;
                }
                else
                {
                    series = chart.ChartGroups.Group1.ChartData[seriesIndex1];
                    pointIndex = pointIndex1;
                }
            }
            else if (hitGroup0)
            {
                series = chart.ChartGroups.Group0.ChartData[seriesIndex0];
                pointIndex = pointIndex0;
            }
            else
            {
                series = chart.ChartGroups.Group1.ChartData[seriesIndex1];
                pointIndex = pointIndex1;
            }

            dataPDFUniqueID = ((SeriesSettings)series.Tag).PdfId;
            sensorID = ((SeriesSettings)series.Tag).SensorId;

            try
            {
                if (GetDateTimeFromXAxisDataCoord((double)series.X[pointIndex], out time))
                {
                    // Subtracts the series' offset to return the recording's real sample time, the
                    // inverse of the shift applied when plotting. Any exception during the
                    // conversion yields false.
                    time = time.Subtract(((SeriesSettings)series.Tag).OffsetFromMaster);
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        internal bool TryGetDateTimeAtX(int dataPDFUniqueID, uint sensorID, double xDataCoord, out DateTime time, out double pointXDataCoord)
        {
            time = DateTime.MinValue;
            pointXDataCoord = 0d;
            bool result = false;
            int seriesIndex = 0;
            DateTime xDateTime;

            // Finds the sample of a sensor shown at an X coordinate and returns its real time and
            // its X coordinate.
            if (!GetDateTimeFromXAxisDataCoord(xDataCoord, out xDateTime))
            {
                return false;
            }

            if (!model.DataPDFDictionary.ContainsKey(dataPDFUniqueID))
            {
                return result;
            }

            bool leftAxis = true;
            // Sensor ids are treated as 1-based positions in the configuration list, so sensor n
            // is read at index n - 1; humidity selects the right group.
            if (model.DataPDFDictionary[dataPDFUniqueID].Configuration.ConfigurationSensorList[(int)sensorID - 1].Property == PropertyEnum.Humidity)
            {
                leftAxis = false;
            }

            // null accepts the first matching series, transit or not.
            if (!TryGetSeriesIndex(leftAxis, dataPDFUniqueID, sensorID, null, out seriesIndex))
            {
                return result;
            }

            ChartDataSeries series;
            if (leftAxis)
            {
                series = chart.ChartGroups.Group0.ChartData.SeriesList[seriesIndex];
            }
            else
            {
                series = chart.ChartGroups.Group1.ChartData.SeriesList[seriesIndex];
            }

            DateTime? previousDateTime = null;
            int pointIndex = 0;

            if (series.X.Length > 0)
            {
                DateTime lastDateTime;
                DateTime firstDateTime;

                if (!GetDateTimeFromXAxisDataCoord((double)series.X[series.X.Length - 1], out lastDateTime))
                {
                    return false;
                }

                if (!GetDateTimeFromXAxisDataCoord((double)series.X[0], out firstDateTime))
                {
                    return false;
                }

                // Before the first sample no point is found. At or past the last sample, the last
                // point counts if the query is within one LogInterval after it. Example: last
                // sample 12:00 with a 5 min interval: 12:04 gives the last point and 12:06 gives
                // false.
                if (firstDateTime > xDateTime)
                {
                    result = false;
                }
                else if (lastDateTime <= xDateTime)
                {
                    try
                    {
                        if (lastDateTime == xDateTime
                            || lastDateTime.Add(model.DataPDFDictionary[((SeriesSettings)series.Tag).PdfId].Configuration.LogInterval) >= xDateTime)
                        {
                            pointIndex = series.X.Length - 1;
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25939));
                        result = false;
                    }
                }
                else
                {
                    // Between the first and last sample, the point returned is the one at or
                    // immediately before the requested time.
                    foreach (double x in series.X)
                    {
                        DateTime currentDateTime;

                        if (previousDateTime.HasValue && GetDateTimeFromXAxisDataCoord(x, out currentDateTime))
                        {
                            // Example: samples at 10:00, 10:05 and 10:10 and a query at 10:07: the
                            // pair 10:05 and 10:10 brackets it, so the 10:05 sample is chosen.
                            if (previousDateTime <= xDateTime && xDateTime < currentDateTime)
                            {
                                double previousX;

                                // The previous time is turned back into a coordinate and located
                                // with IndexOf, which finds the first equal X; if it is not found,
                                // an error is logged and the result stays false.
                                if (!GetXAxisDataCoordFromDateTime(previousDateTime.Value, out previousX))
                                {
                                    break;
                                }

                                pointIndex = series.X.IndexOf(previousX);
                                if (pointIndex != -1)
                                {
                                    result = true;
                                    break;
                                }

                                ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25884));
                                break;
                            }
                        }

                        DateTime valueDateTime;
                        if (GetDateTimeFromXAxisDataCoord(x, out valueDateTime))
                        {
                            previousDateTime = valueDateTime;
                        }
                    }
                }
            }

            if (result)
            {
                DateTime pointDateTime;

                // Converts the found point back to a date and removes the series' offset, so the
                // caller receives the recording's real time.
                if (GetDateTimeFromXAxisDataCoord((double)series.X[pointIndex], out pointDateTime))
                {
                    try
                    {
                        time = pointDateTime.Subtract(((SeriesSettings)series.Tag).OffsetFromMaster);
                        pointXDataCoord = (double)series.X[pointIndex];
                    }
                    catch (ArgumentOutOfRangeException e)
                    {
                        ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25939), e);
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
            }

            return result;
        }

        #endregion

        #region coordinate conversion

        internal bool TryGetDataCoordFromCoord(bool leftAxis, int x, int y, ref double xDataCoord, ref double yDataCoord)
        {
            // Group 0 converts against the left Y axis and group 1 against the right; the X axis
            // is shared.
            if (leftAxis)
            {
                return chart.ChartGroups.Group0.CoordToDataCoord(x, y, ref xDataCoord, ref yDataCoord);
            }
            return chart.ChartGroups.Group1.CoordToDataCoord(x, y, ref xDataCoord, ref yDataCoord);
        }

        internal bool TryGetXDataCoord(int x, ref double xDataCoord)
        {
            double yDataCoord = 0d;
            xDataCoord = 0d;

            // Only the X output is returned; group 1 is asked when group 0 cannot convert the
            // pixel.
            if (chart.ChartGroups.Group0.CoordToDataCoord(x, 0, ref xDataCoord, ref yDataCoord))
            {
                return true;
            }

            if (chart.ChartGroups.Group1.CoordToDataCoord(x, 0, ref xDataCoord, ref yDataCoord))
            {
                return true;
            }

            return false;
        }

        internal bool TryGetYDataCoordForAxis(bool leftAxis, int y, ref double yDataCoord)
        {
            double xDataCoord = 0d;

            // Only the Y output is returned, taken from the group of the chosen axis.
            if (leftAxis)
            {
                return chart.ChartGroups.Group0.CoordToDataCoord(0, y, ref xDataCoord, ref yDataCoord);
            }
            return chart.ChartGroups.Group1.CoordToDataCoord(0, y, ref xDataCoord, ref yDataCoord);
        }

        internal bool TryGetCoordFromDataCoord(bool leftAxis, double xDataCoord, double yDataCoord, ref int x, ref int y)
        {
            if (leftAxis)
            {
                return chart.ChartGroups.Group0.DataCoordToCoord(xDataCoord, yDataCoord, ref x, ref y);
            }
            return chart.ChartGroups.Group1.DataCoordToCoord(xDataCoord, yDataCoord, ref x, ref y);
        }

        internal bool TryGetXCoordFromData(double xDataCoord, ref int x)
        {
            int y = 0;
            x = 0;

            // Only the X pixel is returned; group 1 is asked when group 0 cannot convert the
            // value.
            if (chart.ChartGroups.Group0.DataCoordToCoord(xDataCoord, 0d, ref x, ref y))
            {
                return true;
            }

            if (chart.ChartGroups.Group1.DataCoordToCoord(xDataCoord, 0d, ref x, ref y))
            {
                return true;
            }

            return false;
        }

        internal bool TryGetCoordForAxis(bool leftAxis, double yDataCoord, ref int y)
        {
            int x = 0;

            // Only the Y pixel is returned, taken from the group of the chosen axis.
            if (leftAxis)
            {
                return chart.ChartGroups.Group0.DataCoordToCoord(0d, yDataCoord, ref x, ref y);
            }
            return chart.ChartGroups.Group1.DataCoordToCoord(0d, yDataCoord, ref x, ref y);
        }

        internal bool IsValueInSeriesRange(int dataPDFUniqueID, uint sensorID, MeasurementValue value)
        {
            // Checks whether a measurement's shifted time lies within the first series of the
            // recording that shares its transit flag; sensor ids are again 1-based indexes into
            // the configuration list. Only that first matching series decides the result, and an
            // out-of-range shift logs an error and returns false.
            bool isTransit = value.Transit;
            bool result = false;
            ChartDataSeriesCollection cdsc;

            if (model.DataPDFDictionary[dataPDFUniqueID].Configuration.ConfigurationSensorList[(int)sensorID - 1].Property == PropertyEnum.Humidity)
            {
                cdsc = chart.ChartGroups.Group1.ChartData.SeriesList;
            }
            else
            {
                cdsc = chart.ChartGroups.Group0.ChartData.SeriesList;
            }

            foreach (ChartDataSeries series in cdsc)
            {
                if (dataPDFUniqueID != ((SeriesSettings)series.Tag).PdfId)
                {
                    continue;
                }

                if (isTransit != ((SeriesSettings)series.Tag).IsTransit)
                {
                    continue;
                }

                try
                {
                    DateTime shiftedTime = value.Time.Add(((SeriesSettings)series.Tag).OffsetFromMaster);
                    DateTime firstDateTime;
                    DateTime lastDateTime;

                    if (GetDateTimeFromXAxisDataCoord((double)series.X[0], out firstDateTime)
                        && GetDateTimeFromXAxisDataCoord((double)series.X[series.Length - 1], out lastDateTime)
                        && series.Length > 0 && shiftedTime >= firstDateTime && shiftedTime <= lastDateTime)
                    {
                        result = true;
                    }
                    break;
                }
                catch (ArgumentOutOfRangeException)
                {
                    ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(25985));
                    result = false;
                    break;
                }
            }

            return result;
        }

        #endregion

        #region CoreLoop methods

        internal Rectangle GetPlotAreaBounds()
        {
            return new Rectangle(chart.ChartArea.PlotArea.Location, chart.ChartArea.PlotArea.Size);
        }

        internal Rectangle GetChartAreaBounds()
        {
            return new Rectangle(chart.ChartArea.Location, chart.ChartArea.Size);
        }

        internal Point ClampToPlotArea(Point ptBase)
        {
            // Point is a value type, so the caller's point is untouched and the clamped copy is
            // returned. Bounds are inclusive, right and bottom edges being location plus size.
            if (ptBase.X < chart.ChartArea.PlotArea.Location.X)
            {
                ptBase.X = chart.ChartArea.PlotArea.Location.X;
            }
            else if (ptBase.X > chart.ChartArea.PlotArea.Location.X + chart.ChartArea.PlotArea.Size.Width)
            {
                ptBase.X = chart.ChartArea.PlotArea.Location.X + chart.ChartArea.PlotArea.Size.Width;
            }
            if (ptBase.Y < chart.ChartArea.PlotArea.Location.Y)
            {
                ptBase.Y = chart.ChartArea.PlotArea.Location.Y;
            }
            else if (ptBase.Y > chart.ChartArea.PlotArea.Location.Y + chart.ChartArea.PlotArea.Size.Height)
            {
                ptBase.Y = chart.ChartArea.PlotArea.Location.Y + chart.ChartArea.PlotArea.Size.Height;
            }
            return ptBase;
        }

        internal bool IsPointInPlotAreaWithMargin(Point ptBase, int deviation)
        {
            Point loc = chart.ChartArea.PlotArea.Location;
            // The accepted band reaches 2 × deviation pixels above the plot area's top. Example:
            // top 40 and deviation 5 accept Y from 30 down to the bottom edge.
            return loc.X <= ptBase.X && ptBase.X <= (loc.X + chart.ChartArea.PlotArea.Size.Width)
                   && (loc.Y - 2 * deviation) <= ptBase.Y && ptBase.Y <= (loc.Y + chart.ChartArea.PlotArea.Size.Height);
        }

        /// <summary>
        /// This clamps to the same area as IsPointInPlotAreaWithMargin, including the margin above
        /// the plot.
        /// </summary>
        internal Point ClampToPlotAreaWithMargin(Point ptBase, int deviation)
        {
            // Same top line as IsPointInPlotAreaWithMargin: 40 - 2 × 5 = 30 in that example.
            int LRY = chart.ChartArea.PlotArea.Location.Y - 2 * deviation;

            if (ptBase.X < chart.ChartArea.PlotArea.Location.X)
            {
                ptBase.X = chart.ChartArea.PlotArea.Location.X;
            }
            else if (ptBase.X > chart.ChartArea.PlotArea.Location.X + chart.ChartArea.PlotArea.Size.Width)
            {
                ptBase.X = chart.ChartArea.PlotArea.Location.X + chart.ChartArea.PlotArea.Size.Width;
            }
            if (ptBase.Y < LRY)
            {
                ptBase.Y = LRY;
            }
            else if (ptBase.Y > chart.ChartArea.PlotArea.Location.Y + chart.ChartArea.PlotArea.Size.Height)
            {
                ptBase.Y = chart.ChartArea.PlotArea.Location.Y + chart.ChartArea.PlotArea.Size.Height;
            }
            return ptBase;
        }

        #endregion

        #region SetMethods -> set range, auto scale....

        protected bool SetAxisRange(DateTime dtMin, DateTime dtMax, double yRangeMin, double yRangeMax, YAxisSide side)
        {
            double xMin_temp = double.MinValue;
            double xMax_temp = double.MinValue;

            // Both dates go through the derived mapping; if either fails no axis is touched and
            // false is returned, otherwise X and the chosen Y axis are set.
            if (GetXAxisDataCoordFromDateTime(dtMin, out xMin_temp))
            {
                if (GetXAxisDataCoordFromDateTime(dtMax, out xMax_temp))
                {
                    chart.ChartArea.AxisX.SetMinMax(xMin_temp, xMax_temp);
                    if (side == YAxisSide.Left)
                    {
                        chart.ChartArea.AxisY.SetMinMax(yRangeMin, yRangeMax);
                    }
                    else
                    {
                        chart.ChartArea.AxisY2.SetMinMax(yRangeMin, yRangeMax);
                    }
                    return true;
                }
            }
            return false;
        }

        internal bool SetAxisRangeBothY(DateTime dtMin, DateTime dtMax, double yMinLevel0, double yMaxLevel0,
                                        double yMinLevel1, double yMaxLevel1)
        {
            double miniTimeY1 = double.MinValue;
            double maxiTimeY1 = double.MinValue;

            // Same as SetAxisRange, but sets both Y axes together.
            if (GetXAxisDataCoordFromDateTime(dtMin, out miniTimeY1))
            {
                if (GetXAxisDataCoordFromDateTime(dtMax, out maxiTimeY1))
                {
                    chart.ChartArea.AxisX.SetMinMax(miniTimeY1, maxiTimeY1);
                    chart.ChartArea.AxisY.SetMinMax(yMinLevel0, yMaxLevel0);
                    chart.ChartArea.AxisY2.SetMinMax(yMinLevel1, yMaxLevel1);

                    return true;
                }
            }
            return false;
        }

        internal void SetXAxisRangeWithY(double xMin, double xMax, double yMin, double yMax, YAxisSide side)
        {
            // Takes raw data coordinates, with no date conversion.
            chart.ChartArea.AxisX.SetMinMax(xMin, xMax);
            if (side == YAxisSide.Left)
            {
                chart.ChartArea.AxisY.SetMinMax(yMin, yMax);
            }
            else
            {
                chart.ChartArea.AxisY2.SetMinMax(yMin, yMax);
            }
        }

        internal void SetAxisMinMaxAll(double xMin, double xMax, double minLevel0, double maxLevel0, double minLevel1, double maxLevel1)
        {
            chart.ChartArea.AxisX.SetMinMax(xMin, xMax);
            chart.ChartArea.AxisY.SetMinMax(minLevel0, maxLevel0);
            chart.ChartArea.AxisY2.SetMinMax(minLevel1, maxLevel1);
        }

        internal void SetYAxisRange(double minRange, double maxRange, YAxisSide side)
        {
            if (side == YAxisSide.Left)
            {
                chart.ChartArea.AxisY.SetMinMax(minRange, maxRange);
            }
            else
            {
                chart.ChartArea.AxisY2.SetMinMax(minRange, maxRange);
            }
        }

        internal void SetXRangeFromDates(DateTime dtMin, DateTime dtMax)
        {
            double xMIn_temp = 0d;
            double xMax_temp = 0d;

            // The old X range is kept when either date cannot be converted.
            if (GetXAxisDataCoordFromDateTime(dtMin, out xMIn_temp))
            {
                if (GetXAxisDataCoordFromDateTime(dtMax, out xMax_temp))
                {
                    chart.ChartArea.AxisX.SetMinMax(xMIn_temp, xMax_temp);
                }
            }
        }

        internal void SetYAxisAutoScale(YAxisSide side)
        {
            if (side == YAxisSide.Left)
            {
                // Switches automatic limits on and straight back off; the axis ends in manual mode
                // with whatever limits the chart holds after the toggle.
                chart.ChartArea.AxisY.AutoMin = true;
                chart.ChartArea.AxisY.AutoMax = true;
                chart.ChartArea.AxisY.AutoMin = false;
                chart.ChartArea.AxisY.AutoMax = false;
                return;
            }
            chart.ChartArea.AxisY2.AutoMin = true;
            chart.ChartArea.AxisY2.AutoMax = true;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
        }

        internal void ResetXAxisAutoScale()
        {
            // Same on-then-off toggle for the X axis only.
            chart.ChartArea.AxisX.AutoMin = true;
            chart.ChartArea.AxisX.AutoMax = true;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMax = false;
        }

        internal bool TryGetAxisRange(out DateTime dtMin, out DateTime dtMax, out double yMinRange, out double yMaxRange, YAxisSide side)
        {
            dtMin = DateTime.MinValue;
            dtMax = DateTime.MinValue;
            yMinRange = 0d;
            yMaxRange = 0d;

            // Reads the current X range as dates and the chosen Y range; on failure all outputs
            // keep their MinValue or zero defaults.
            if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Min, out dtMin))
            {
                if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Max, out dtMax))
                {
                    if (side == YAxisSide.Left)
                    {
                        yMinRange = chart.ChartArea.AxisY.Min;
                        yMaxRange = chart.ChartArea.AxisY.Max;
                    }
                    else
                    {
                        yMinRange = chart.ChartArea.AxisY2.Min;
                        yMaxRange = chart.ChartArea.AxisY2.Max;
                    }
                    return true;
                }
            }
            return false;
        }

        internal bool TryGetVisibleRange(out DateTime dtMin, out DateTime dtMax, out double yMinRange, out double yMaxRange, YAxisSide side)
        {
            // Gives the same result as TryGetAxisRange.
            return TryGetAxisRange(out dtMin, out dtMax, out yMinRange, out yMaxRange, side);
        }

        internal bool TryGetAllAxisRanges(out DateTime dtMin, out DateTime dtMax, out double yMinLevel0, out double yMaxLevel0,
                                          out double yMinLevel1, out double yMaxLevel1)
        {
            dtMin = DateTime.MinValue;
            dtMax = DateTime.MinValue;
            yMinLevel0 = 0d;
            yMaxLevel0 = 0d;
            yMinLevel1 = 0d;
            yMaxLevel1 = 0d;

            // Like TryGetAxisRange, but returns both Y ranges; nothing past the dates is read if a
            // date conversion fails.
            if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Min, out dtMin))
            {
                if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Max, out dtMax))
                {
                    yMinLevel0 = chart.ChartArea.AxisY.Min;
                    yMaxLevel0 = chart.ChartArea.AxisY.Max;
                    yMinLevel1 = chart.ChartArea.AxisY2.Min;
                    yMaxLevel1 = chart.ChartArea.AxisY2.Max;

                    return true;
                }
            }
            return false;
        }

        internal void ResetAutoScale()
        {
            try
            {
                // Turns auto limits on for all three axes, then back off, and re-renders. If any
                // step throws, the error is logged, every axis is still left with auto limits off,
                // and the chart is re-rendered.
                chart.ChartArea.AxisX.AutoMax = true;
                chart.ChartArea.AxisX.AutoMin = true;
                chart.ChartArea.AxisY.AutoMax = true;
                chart.ChartArea.AxisY.AutoMin = true;
                chart.ChartArea.AxisY2.AutoMax = true;
                chart.ChartArea.AxisY2.AutoMin = true;
                chart.ChartArea.AxisX.AutoMax = false;
                chart.ChartArea.AxisX.AutoMin = false;
                chart.ChartArea.AxisY.AutoMax = false;
                chart.ChartArea.AxisY.AutoMin = false;
                chart.ChartArea.AxisY2.AutoMax = false;
                chart.ChartArea.AxisY2.AutoMin = false;
                RefreshChartImage();
            }
            catch (Exception e)
            {
                ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(31318), e);
                chart.ChartArea.AxisX.AutoMax = false;
                chart.ChartArea.AxisX.AutoMin = false;
                chart.ChartArea.AxisY.AutoMax = false;
                chart.ChartArea.AxisY.AutoMin = false;
                chart.ChartArea.AxisY2.AutoMax = false;
                chart.ChartArea.AxisY2.AutoMin = false;
                RefreshChartImage();
            }
        }

        internal void ApplyThresholdMode()
        {
            // Logger mode shows the master recording's temperature alarm zones, or none while the
            // master is not loaded; UserSpecified shows the user's threshold sensor. Any other
            // mode throws before rendering.
            switch (model.ThresholdMode)
            {
                case ThresholdModeEnum.Logger:
                    if (model.DataPDFDictionary.ContainsKey(model.MasterIndex))
                    {
                        SetAlarmZones(model.GetCurrentMasterAlarmHandlingSensor(AlarmHandlingSensorType.Temperature));
                    }
                    else
                    {
                        ClearAlarmZones();
                    }
                    break;
                case ThresholdModeEnum.UserSpecified:
                    SetAlarmZones(model.UserSpecifiedTempThreshold);
                    break;
                default:
                    throw new InvalidOperationException(ResourceViewer.Strings.SwitchExpressionValueIsInvalid);
            }

            RefreshChartImage();
        }

        internal void NotifyViewRange()
        {
            DateTime dtMin = DateTime.MinValue;
            DateTime dtMax = DateTime.MaxValue;

            // Reports the visible X range as dates to the controller only when both ends convert.
            if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Min, out dtMin))
            {
                if (GetDateTimeFromXAxisDataCoord(chart.ChartArea.AxisX.Max, out dtMax))
                {
                    controller.SetCurrentViewRange(dtMin, dtMax);
                }
            }
        }

        #endregion

        #region helper methods

        internal DateTime GetMinViewDate()
        {
            DateTime dateTime;

            // Earliest X in the left group's data, else in the right group's; DateTime.MinValue
            // when neither converts.
            if (GetDateTimeFromXAxisDataCoord(chart.ChartGroups.Group0.ChartData.MinX, out dateTime))
            {
                return dateTime;
            }

            if (GetDateTimeFromXAxisDataCoord(chart.ChartGroups.Group1.ChartData.MinX, out dateTime))
            {
                return dateTime;
            }

            return DateTime.MinValue;
        }

        internal DateTime GetMaxViewDate()
        {
            DateTime dateTime;

            // Latest X in the left group's data, else in the right group's; DateTime.MaxValue when
            // neither converts.
            if (GetDateTimeFromXAxisDataCoord(chart.ChartGroups.Group0.ChartData.MaxX, out dateTime))
            {
                return dateTime;
            }

            if (GetDateTimeFromXAxisDataCoord(chart.ChartGroups.Group1.ChartData.MaxX, out dateTime))
            {
                return dateTime;
            }

            return DateTime.MaxValue;
        }

        internal void SetAxisFontScale(double scale)
        {
            // 8 pt scaled and truncated: scale 1.5 gives 12 pt, scale 1.3 gives (int)10.4 = 10 pt.
            // Scale 1 gives 8 pt, while the screen size set in InitChart is 10 pt.
            int fontSize = (int)(8d * scale);
            chart.ChartArea.AxisX.Font = new Font(chart.ChartArea.AxisX.Font.Name, fontSize);
            chart.ChartArea.AxisY.Font = new Font(chart.ChartArea.AxisY.Font.Name, fontSize);
            chart.ChartArea.AxisY2.Font = new Font(chart.ChartArea.AxisY2.Font.Name, fontSize);
        }

        internal void ResetAxisFonts()
        {
            // Back to the 10 pt size set in InitChart, keeping each axis's font family.
            chart.ChartArea.AxisX.Font = new Font(chart.ChartArea.AxisX.Font.Name, 10f);
            chart.ChartArea.AxisY.Font = new Font(chart.ChartArea.AxisY.Font.Name, 10f);
            chart.ChartArea.AxisY2.Font = new Font(chart.ChartArea.AxisY2.Font.Name, 10f);
        }

        internal Font GetXAxisFont()
        {
            return chart.ChartArea.AxisX.Font;
        }

        internal bool HasGroup1Series()
        {
            return chart.ChartGroups.Group1.ChartData.SeriesList.Count > 0;
        }

        internal bool HasGroup0Series()
        {
            return chart.ChartGroups.Group0.ChartData.SeriesList.Count > 0;
        }

        void UpdateSecondaryGridVisibility()
        {
            // Shows the right axis grid only when the left group has no series; RefreshChartImage
            // calls this before each render.
            chart.ChartArea.AxisY2.GridMajor.Visible = chart.ChartGroups.Group0.ChartData.SeriesList.Count == 0;
        }

        #endregion
    }
}
