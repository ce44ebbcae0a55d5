using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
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
        private static DataSet BuildReport(Viewer v, params string[] views)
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
            Dictionary<string, List<char>> markers = new Dictionary<string, List<char>>();
            foreach (string view in views)
            {
                v.Controller.SaveZoomAndStatisticsToReportData(view, Begin, Begin.AddHours(9), 0, 12, 40, 70, chart, statistics);
                markers.Add(view, new List<char>());
            }
            v.Controller.SavePaintedMarkerPerZoomToReportData(markers);
            return v.Controller.GetReportData();
        }

        /// <summary>
        /// The standard builder reads the settings under its own hidden keys, which the model's
        /// (other) hidden keys cannot equal; the settings are given under the builder's keys.
        /// </summary>
        private static void StandardSettingsAsTheBuilderReadsThem(Viewer v)
        {
            Dictionary<string, object> settings = (Dictionary<string, object>)Viewer.Get(v.Model, "_reportSettingsStandard");
            foreach (int key in new[] { 6780, 13260, 13077, 13059, 13396 })
                settings["S" + key] = true;
            settings["S13782"] = "attachment";
        }

        /// <summary>
        /// The same for the assessment builder's texts and flags.
        /// </summary>
        private static void AssessmentSettingsAsTheBuilderReadsThem(Viewer v)
        {
            Dictionary<string, object> settings = (Dictionary<string, object>)Viewer.Get(v.Model, "_reportSettingsAssessment");
            foreach (int key in new[] { 5402, 5111, 4916, 4969, 7342 })
                settings["S" + key] = "text " + key;
            settings["S5041"] = true;
            settings["S7416"] = false;
        }

        [Fact]
        public void StandardReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetCurrentReport(ReportType.Standard);
                StandardSettingsAsTheBuilderReadsThem(v);

                DataSet report = BuildReport(v, ResourceApplication.ZoomNameAllData);

                Assert.Equal(1, report.Tables["UsedPdfInReport"].Rows.Count);
                Assert.Equal(2, report.Tables["StatisticsPerSensor"].Rows.Count);
                Assert.Equal(2 * Viewer.Temperatures.Length, report.Tables["ValueTable"].Rows.Count);
                Assert.Equal(1, report.Tables["DeviceConfiguration"].Rows.Count);
                Assert.NotEmpty(v.Controller.GetReportParameter());
            }
        }

        [Fact]
        public void AssessmentReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                AssessmentSettingsAsTheBuilderReadsThem(v);

                DataSet report = BuildReport(v, "1");

                DataRow pdf = report.Tables["PDFData"].Rows.Cast<DataRow>().Single();
                Assert.Equal("4711", pdf["LoggerID"].ToString());
                Assert.Equal("17", pdf["ReportNumber"].ToString());
                Assert.Contains("text 5402", v.Controller.GetReportParameter().Values);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void JoinedAssessmentReportDataListsTheJoinedFiles()
        {
            using (Viewer v = new Viewer(ErrorKind.Professional))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetCurrentReport(ReportType.Assessment);
                v.Controller.ChangeMultiGraphSetting(MultiGraphSettingEnum.JoinNow);
                StandardSettingsAsTheBuilderReadsThem(v);
                AssessmentSettingsAsTheBuilderReadsThem(v);

                DataSet report = BuildReport(v, ResourceApplication.ZoomNameAllData, "1");

                DataTable details = report.Tables[ResourceReportAssessment.GraphLegendJoinDetails];
                Assert.Equal(new[] { "1", "2" }, details.Rows.Cast<DataRow>().Select(r => r[ResourceReportAssessment.GraphDataSetColSensorID].ToString()));
                Assert.Equal("coldroom3.pdf", details.Rows[0][ResourceReportAssessment.GraphDataSetColLoggerFile]);
                Assert.Equal(1, report.Tables["PDFData"].Rows.Count);
                Assert.Equal(1, report.Tables["UsedPdfInReport"].Rows.Count);
                Assert.Contains(ResourceReportAssessment.ResourceXls_StopTime, v.Controller.GetReportParameter().Keys);
                Assert.Empty(dialogs.Seen);
            }
        }

        [Fact]
        public void MappingReportDataHoldsTheRecording()
        {
            using (Viewer v = new Viewer(ErrorKind.FenretorGroup))
            using (Dialogs dialogs = new Dialogs())
            {
                Viewer.AddRecording(v.Model, 1);
                v.Controller.SetCurrentReport(ReportType.Mapping);
                // The mapping settings as the builder reads them (its keys are its own names).
                Dictionary<string, object> settings = (Dictionary<string, object>)Viewer.Get(v.Model, "_reportSettingsMapping");
                settings["MeasuringPointName"] = ReportMappingMeasuringPointName.ReportTitle;
                settings["SortPDFBy"] = ReportMappingSortPDFBy.UniquePDFID;
                settings["CoverTextName"] = "Mapping of cold room 3";
                settings["FooterMappingId"] = "M-1";
                settings["GeneralAuthorCaption"] = "tester";
                settings["GeneralUserKeyValuePairList"] = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Site", "Berne") };
                settings["IncludeDevicecConfiguration"] = true;
                settings["TableOfContentContainsPrinted"] = false;
                settings["AttachmentsOveralAverTempValue"] = string.Empty;

                DataSet report = BuildReport(v, ResourceApplication.ReportZoomNameOverview, "1_1", "1_2");

                Assert.Equal(2, report.Tables["PDFData"].Rows.Count);
                Assert.Equal(1, report.Tables["Overview"].Rows.Count);
                Assert.Equal(1, report.Tables["OverallAvTemp"].Rows.Count);
                Assert.Equal(1, report.Tables["DeviceConfiguration"].Rows.Count);
                Assert.Equal("Berne", report.Tables["GeneralUserKeyValues"].Rows[0][2].ToString());
                Assert.Empty(dialogs.Seen);
            }
        }
    }
}
