using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using C1.Win.C1Chart;
using FENRETOR.Libero.DataConverter;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.Controller;
using FENRETOR.Viewer.Model;
using FENRETOR.Viewer.View;
using Viewer.Tests;
using Xunit;

namespace Chart.Tests
{
    /// <summary>
    /// The Viewer's chart as the main window sets it up: model and controller joined behind the
    /// licence check, the chart workspace with its date-time chart, and one recording of a
    /// temperature sensor (left axis) and a humidity sensor (right axis), every 10 minutes for two days.
    /// </summary>
    internal sealed class ChartSetup : ViewerModel, IDisposable
    {
        internal static readonly DateTime Start = new DateTime(2026, 3, 2, 8, 0, 0);
        internal readonly DataProject Model;
        internal readonly MVCController Controller;
        internal readonly ChartWorkspace Workspace;
        internal readonly List<MeasurementValue> Temperature;
        internal Bitmap Image;

        internal ChartSetup()
        {
            this.Model = Create();
            this.Controller = new MVCController(this.Model);

            // The recording, as DataPDF holds it after reading a logger's PDF.
            LiberoConfiguration configuration = new LiberoConfiguration();
            Set(configuration, "logInterval", TimeSpan.FromMinutes(10));
            Set(configuration, "temperatureUnit", ApplicationSettingsProfile.Instance.CurrentTemperatureUnit);
            Set(configuration, "configurationSensorList", new List<IConfigurationSensor> { Sensor(1, PropertyEnum.Temperature), Sensor(2, PropertyEnum.RelativeHumidity) });
            const int count = 288;
            ValuesListStructArray array = new ValuesListStructArray(count, 2);
            for (uint i = 1; i <= count; i++)
            {
                DateTime time = Start.AddMinutes(10 * (i - 1));
                array.Add(new MeasurementValue { Sequence = i, Channel = 1, Time = time, Value = (float)Math.Round(5 + 4 * Math.Sin(i / 25.0), 1), State = ValueStatus.OK });
                array.Add(new MeasurementValue { Sequence = i, Channel = 2, Time = time, Value = (float)Math.Round(60 + 15 * Math.Cos(i / 40.0), 1), State = ValueStatus.OK });
            }
            Values values = new Values();
            Call(values, "LoadFromValuesList", array, configuration);
            DataPDF pdf = (DataPDF)FormatterServices.GetUninitializedObject(typeof(DataPDF));
            Set(pdf, "_uniqueID", 1);
            Set(pdf, "_model", this.Model);
            Set(pdf, "_configuration", configuration);
            Set(pdf, "_values", values);
            Set(pdf, "_chartColors", new Dictionary<uint, Color> { { 1, Color.Red }, { 2, Color.Blue } });
            ((IDictionary)Get(this.Model, "_dataPDFDictionary")).Add(1, pdf);
            Call(this.Model, "SetPdfSelected", 1, true);
            Call(this.Model, "SetMasterIndex", 1);
            this.Temperature = values.GetSensorByID(1).GetDataPointListCurrentTimeZone(this.Model);

            this.Workspace = new ChartWorkspace(this.Model, this.Controller);
            this.Workspace.Size = new Size(900, 600);
            this.Workspace.CreateChartControls();
            this.Chart.ChartImageCreated += (s, e) => this.Image = e.Image;
            this.Chart.Size = new Size(900, 500);
            this.Chart.RedrawAllSeries(1d);
            this.Chart.ResetAutoScale();
        }

        internal ChartControlBase Chart
        {
            get { return this.Workspace.Chart; }
        }

        /// <summary>
        /// A mouse event on the picture that shows the chart, as the user gives it. Message boxes that
        /// open meanwhile are closed, as a user would close them.
        /// </summary>
        internal void Mouse(string handler, MouseButtons button, Point point)
        {
            using (Timer closer = new Timer { Interval = 200 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        form.Close();
                    }
                };
                closer.Start();
                Call(this.Workspace, handler, null, new MouseEventArgs(button, 1, point.X, point.Y, 0));
            }
        }

        static IConfigurationSensor Sensor(uint id, PropertyEnum property)
        {
            object sensor = FormatterServices.GetUninitializedObject(typeof(LiberoConfiguration).Assembly.GetType("ConfigurationSensor"));
            Set(sensor, "sensorID", id);
            Set(sensor, "property", property);
            return (IConfigurationSensor)sensor;
        }

        public void Dispose()
        {
            this.Workspace.Dispose();
            this.Controller.Dispose();
            this.Model.Dispose();
        }
    }

    public class ChartTests
    {
        /// <summary>
        /// Every temperature sample is found at a point of the chart; at that point the chart finds the
        /// same recording, sensor and time, and reads back the sample's time and value to within one pixel.
        /// </summary>
        [Fact]
        public void SampleMappedToPointAndBackGivesSameTimeAndValue()
        {
            using (ChartSetup setup = new ChartSetup())
            {
                Rectangle plot = setup.Chart.GetPlotAreaBounds();
                DateTime min, max;
                double yMin, yMax;
                Assert.True(setup.Chart.TryGetAxisRange(out min, out max, out yMin, out yMax, YAxisSide.Left));
                double pixel = (yMax - yMin) / plot.Height;
                TimeSpan pixelTime = TimeSpan.FromTicks((max - min).Ticks / plot.Width);
                foreach (MeasurementValue sample in setup.Temperature)
                {
                    int x = 0, y = 0;
                    Assert.True(setup.Chart.FindPointIndex(1, 1, sample.Time, ref x, ref y));
                    Assert.True(plot.Contains(x, y) || x == plot.Right || y == plot.Bottom);
                    int pdfId = 0;
                    uint sensorId = 0;
                    DateTime time = DateTime.MinValue;
                    Assert.True(setup.Chart.GetSeriesAtCoord(x, y, ref pdfId, ref sensorId, ref time));
                    Assert.Equal(1, pdfId);
                    Assert.Equal(1u, sensorId);
                    Assert.Equal(sample.Time, time);
                    double dataX = 0d, dataY = 0d;
                    Assert.True(setup.Chart.TryGetDataCoordFromCoord(true, x, y, ref dataX, ref dataY));
                    Assert.InRange(dataY, sample.Value - pixel, sample.Value + pixel);
                    DateTime pointTime;
                    Assert.True(setup.Chart.GetDateTimeFromXAxisDataCoord(dataX, out pointTime));
                    Assert.InRange(pointTime, sample.Time - pixelTime, sample.Time + pixelTime);
                }
            }
        }

        /// <summary>
        /// In the Viewer with one cursor, a click puts the left cursor there, and the legend table shows for
        /// each sensor the time and value of the sample at or before it: at the plot's left edge (the first
        /// sample itself), and a pixel right of a sample's point (a pixel's time lies within half a pixel of it).
        /// </summary>
        [Fact]
        public void LeftCursorAtASampleShowsItsTimeAndValuesInTheLegend()
        {
            using (Window w = new Window())
            {
                using (new Dialogs())
                {
                    w.AddRecording(1);
                }
                w.Click(ResourceMenu.StateButtonToolCursorsOne);
                ChartWorkspace workspace = (ChartWorkspace)Window.Get(w.Form, "chartView");
                Rectangle plot = workspace.Chart.GetPlotAreaBounds();
                foreach (int index in new[] { 0, 4 })
                {
                    DateTime time = new DateTime(2026, 1, 1).AddHours(index);
                    int x = 0, y = 0;
                    Assert.True(workspace.Chart.FindPointIndex(1, 1, time, ref x, ref y));
                    Window.Call(workspace, "OnPictureBoxMouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, index == 0 ? plot.Left : x + 1, y, 0));

                    DataRow[] rows = workspace.Overview.Data.Tables[0].Select();
                    Assert.Equal(2, rows.Length);
                    foreach (DataRow row in rows)
                    {
                        float value = (uint)row[ViewGlobals.TBVColumnNameSensorID] == 1 ? Window.Temperatures[index] : 50 + index;
                        Assert.Equal(time, row[FileDescriptionColumns.LeftCursorDateTimeColumnName]);
                        Assert.Equal(value.ToString("0.0", CultureInfo.CurrentCulture), row[FileDescriptionColumns.LeftCursorValueColumnName]);
                    }
                }
            }
        }

        /// <summary>
        /// Two recordings joined with a gap between them: the gap's line waits for values without
        /// stretching the axis; values entered in the legend's dialog show in the legend and as the
        /// gap's line on both axes.
        /// </summary>
        [Fact]
        public void ManualValueEnteredInAJoinGapShowsInTheLegendAndTheChart()
        {
            using (Window w = new Window())
            using (Dialogs dialogs = new Dialogs())
            {
                w.AddRecording(1);
                w.AddRecording(2, 12);
                w.Click(ResourceMenu.StateButtonToolMultiGraphJoin);
                ChartWorkspace workspace = (ChartWorkspace)Window.Get(w.Form, "chartView");
                DateTime min, max;
                double yMin, yMax;
                Assert.True(workspace.Chart.TryGetAxisRange(out min, out max, out yMin, out yMax, YAxisSide.Left));
                Assert.InRange(yMax, Window.Temperatures.Max(), 100);

                foreach (string[] entry in new[] { new[] { "1", "12.5", "door open" }, new[] { "2", "55", "fan off" } })
                {
                    Infragistics.Win.UltraWinGrid.UltraGridRow row = workspace.Overview.Grid.Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().Single(r =>
                        (int)r.Cells[ViewGlobals.TBVColumnNameUniqueID].Value == 1001 && r.Cells[ViewGlobals.TBVColumnNameSensorID].Value.ToString() == entry[0]);
                    dialogs.Handle = form =>
                    {
                        Window.Find(form, "textBoxValue").Text = entry[1];
                        Window.Find(form, "textBoxComment").Text = entry[2];
                        Dialogs.Press((Button)Window.Get(form, "buttonOk"));
                        return true;
                    };
                    Window.Call(workspace.Overview, "OnCellClicked", row.Cells[ViewGlobals.TBVColumnNameManualValue]);
                }

                DataRow[] gap = workspace.Overview.Data.Tables[0].Select(ViewGlobals.TBVColumnNameUniqueID + " = 1001", ViewGlobals.TBVColumnNameSensorID);
                Assert.Equal(new object[] { "12.5", "55" }, gap.Select(r => r[ViewGlobals.TBVColumnNameManualValue]));
                Assert.Equal(new object[] { "door open", "fan off" }, gap.Select(r => r[ViewGlobals.TBVColumnNameCommentButton]));
                C1Chart chart = (C1Chart)Window.Get(workspace.Chart, "chart");
                foreach (ChartGroup group in new[] { chart.ChartGroups.Group0, chart.ChartGroups.Group1 })
                {
                    ChartDataSeries line = group.ChartData.SeriesList.Cast<ChartDataSeries>().Single(s => ((SeriesSettings)s.Tag).PdfId == 1001);
                    Assert.Equal(new object[] { group == chart.ChartGroups.Group0 ? 12.5 : 55d, group == chart.ChartGroups.Group0 ? 12.5 : 55d }, line.Y.Cast<object>());
                }
            }
        }

        /// <summary>
        /// A rectangle dragged in zoom mode becomes the chart's range: the axes span the times and
        /// values under its corners, and the image drawn next shows only the samples in between.
        /// </summary>
        [Fact]
        public void DraggedRectangleBecomesTheVisibleRange()
        {
            using (ChartSetup setup = new ChartSetup())
            {
                Rectangle plot = setup.Chart.GetPlotAreaBounds();
                Point from = new Point(plot.Left + plot.Width / 4, plot.Top + 30);
                Point to = new Point(plot.Left + plot.Width / 2, plot.Bottom - 30);
                double fromX = 0d, fromY = 0d, toX = 0d, toY = 0d;
                Assert.True(setup.Chart.TryGetDataCoordFromCoord(true, from.X, from.Y, ref fromX, ref fromY));
                Assert.True(setup.Chart.TryGetDataCoordFromCoord(true, to.X, to.Y, ref toX, ref toY));

                setup.Workspace.InteractionMode = ChartWorkspace.InteractionState.Zoom;
                setup.Mouse("OnPictureBoxMouseDown", MouseButtons.Left, from);
                setup.Mouse("OnPictureBoxMouseMove", MouseButtons.Left, to);
                setup.Image = null;
                setup.Mouse("OnPictureBoxMouseDown", MouseButtons.Left, to);

                DateTime min, max;
                double yMin, yMax;
                Assert.True(setup.Chart.TryGetAxisRange(out min, out max, out yMin, out yMax, YAxisSide.Left));
                Assert.Equal(DateTime.FromOADate(fromX), min);
                Assert.Equal(DateTime.FromOADate(toX), max);
                Assert.Equal(toY, yMin, 9);
                Assert.Equal(fromY, yMax, 9);
                Assert.NotNull(setup.Image);

                plot = setup.Chart.GetPlotAreaBounds();
                foreach (MeasurementValue sample in setup.Temperature)
                {
                    int x = 0, y = 0;
                    Assert.True(setup.Chart.FindPointIndex(1, 1, sample.Time, ref x, ref y));
                    bool inRange = sample.Time >= min && sample.Time <= max;
                    Assert.Equal(inRange, x >= plot.Left && x <= plot.Right);
                }
            }
        }

        /// <summary>
        /// A sensor taken off the chart leaves the recording's other sensor drawn once, however
        /// often the series are rebuilt.
        /// </summary>
        [Fact]
        public void SensorTakenOffLeavesTheOtherDrawnOnce()
        {
            using (ChartSetup setup = new ChartSetup())
            {
                C1Chart chart = (C1Chart)Window.Get(setup.Chart, "chart");
                // The sensor's normal and transit series.
                Assert.Equal(2, chart.ChartGroups.Group0.ChartData.SeriesList.Count);

                Window.Call(setup.Model, "SetSensorSelected", 1, 2u, false);
                setup.Chart.RebuildSeries();
                setup.Chart.RebuildSeries();

                Assert.Equal(2, chart.ChartGroups.Group0.ChartData.SeriesList.Count);
                Assert.Equal(0, chart.ChartGroups.Group1.ChartData.SeriesList.Count);
            }
        }

        /// <summary>
        /// Alarm bands stack from the top down also where a zone between them is off: with High3 at
        /// 30 and High1 at 20 (High2 off), High1's band reaches up to 30; with High2 and High1 off,
        /// the upper limit's band at 10 reaches up to 30.
        /// </summary>
        [Fact]
        public void AlarmBandsSpanAZoneThatIsOff()
        {
            using (ChartSetup setup = new ChartSetup())
            {
                C1Chart chart = (C1Chart)Window.Get(setup.Chart, "chart");
                ShowAlarmZonesEnum shown = ApplicationSettingsProfile.Instance.ShowAlarmZones;
                ApplicationSettingsProfile.Instance.ShowAlarmZones = ShowAlarmZonesEnum.Fill;
                try
                {
                    Window.Call(setup.Chart, "SetAlarmZones", new Sensor(new Dictionary<ZoneNumber, double> { { ZoneNumber.ZoneZero, 30 }, { ZoneNumber.ZoneTwo, 20 }, { ZoneNumber.ZoneThree, 10 }, { ZoneNumber.ZoneFive, 0 } }));

                    Assert.Equal(new[] { "1000..30", "30..20", "20..10", "10..0", "0..-1000" }, chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>().Select(z => z.UpperExtent + ".." + z.LowerExtent));

                    Window.Call(setup.Chart, "SetAlarmZones", new Sensor(new Dictionary<ZoneNumber, double> { { ZoneNumber.ZoneZero, 30 }, { ZoneNumber.ZoneThree, 10 }, { ZoneNumber.ZoneFive, 0 } }));

                    Assert.Equal(new[] { "1000..30", "30..10", "10..0", "0..-1000" }, chart.ChartArea.PlotArea.AlarmZones.Cast<AlarmZone>().Select(z => z.UpperExtent + ".." + z.LowerExtent));
                }
                finally
                {
                    ApplicationSettingsProfile.Instance.ShowAlarmZones = shown;
                }
            }
        }

        /// <summary>
        /// A multi-level alarm sensor whose zones given have a threshold and are on; the others are off.
        /// </summary>
        sealed class Sensor : IAlarmHandlingSensor
        {
            readonly Dictionary<ZoneNumber, double> thresholds;

            internal Sensor(Dictionary<ZoneNumber, double> thresholds)
            {
                this.thresholds = thresholds;
            }

            public uint ID { get { return 1; } }
            public bool? AlarmOnMKT { get { return null; } }
            public AlarmModeEnum AlarmMode { get { return AlarmModeEnum.MultiLevel; } }
            public CoupledZone3And5Enum CoupledZone3And5 { get { return default(CoupledZone3And5Enum); } }
            public TimeSpan DurationWithoutAlarm { get { return TimeSpan.Zero; } }
            public bool? MKTUpperThresholdAlarmFlag { get { return null; } }
            public bool? MKTLowerThresholdAlarmFlag { get { return null; } }
            public double? MKTUpperThreshold { get { return null; } }
            public double? MKTLowerThreshold { get { return null; } }

            public IAlarmHandlingSensorZone GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber zoneNumber)
            {
                bool on = this.thresholds.ContainsKey(zoneNumber);
                return new AlarmHandlingSensorZone(zoneNumber, on ? ZoneEnabledEnum.Enabled : ZoneEnabledEnum.No, on ? this.thresholds[zoneNumber] : (double?)null, null, null, null, null);
            }

            public void GetTopAndLowermostThresholds(out double? minThreshold, out double? maxThreshold)
            {
                minThreshold = this.thresholds.Values.Min();
                maxThreshold = this.thresholds.Values.Max();
            }
        }
    }
}
