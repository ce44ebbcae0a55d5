using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using FENRETOR.Viewer.Common;
using Xunit;

namespace ViewerCore.Tests
{
    public class ReportTests
    {
        private static readonly DateTime Begin = new DateTime(2026, 1, 1);

        /// <summary>
        /// What the report view hands over before it asks for the report: the chart of the view,
        /// its statistics and the marker labels painted in it.
        /// </summary>
        private static DataSet BuildReport(Viewer v, string view)
        {
            IDataReportStatistics statistics = v.Model.GetDataReportStatisticsNewInstance(Begin, Begin.AddHours(9),
                new Dictionary<int, List<uint>> { { 1, new List<uint> { 1, 2 } } });
            byte[] chart;
            using (Bitmap bitmap = new Bitmap(40, 20))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                chart = stream.ToArray();
            }
            v.Controller.SaveZoomAndStatisticsToReportData(view, Begin, Begin.AddHours(9), 0, 12, 40, 70, chart, statistics);
            v.Controller.SavePaintedMarkerPerZoomToReportData(new Dictionary<string, List<char>> { { view, new List<char>() } });
            return v.Controller.GetReportData();
        }

        [Fact]
        public void StandardReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer())
            {
                Recording.AddTo(v, 1);
                v.Controller.SetCurrentReport(ReportType.Standard);
                // The builder reads the settings under its own hidden keys, which the model's
                // (other) hidden keys cannot equal; the settings are given under the builder's keys.
                Dictionary<string, object> settings = (Dictionary<string, object>)Viewer.Get(v.Model, "_reportSettingsStandard");
                foreach (int key in new[] { 6780, 13260, 13077, 13059, 13396 })
                    settings["S" + key] = true;
                settings["S13782"] = "attachment";

                DataSet report = BuildReport(v, ResourceApplication.ZoomNameAllData);

                Assert.Equal(1, report.Tables["UsedPdfInReport"].Rows.Count);
                Assert.Equal(2, report.Tables["StatisticsPerSensor"].Rows.Count);
                Assert.Equal(2 * Recording.Temperatures.Length, report.Tables["ValueTable"].Rows.Count);
                Assert.Equal(1, report.Tables["DeviceConfiguration"].Rows.Count);
                Assert.NotEmpty(v.Controller.GetReportParameter());
            }
        }

        [Fact]
        public void AssessmentReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer())
            {
                Recording.AddTo(v, 1);
                v.Controller.SetCurrentReport(ReportType.Assessment);

                DataSet report = BuildReport(v, ResourceApplication.ZoomNameAllData);

                string dump = "";
                foreach (DataTable t in report.Tables) dump += t.TableName + "=" + t.Rows.Count + " ";
                throw new Exception(dump);
            }
        }

        [Fact]
        public void MappingReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer(ErrorKind.FenretorGroup))
            {
                Recording.AddTo(v, 1);
                v.Controller.SetCurrentReport(ReportType.Mapping);

                DataSet report = BuildReport(v, ResourceApplication.ZoomNameAllData);

                string dump = "";
                foreach (DataTable t in report.Tables) dump += t.TableName + "=" + t.Rows.Count + " ";
                throw new Exception(dump);
            }
        }
    }
}
