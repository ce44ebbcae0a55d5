using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using Viewer.Tests;
using Xunit;

namespace Reports.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Clicks the ribbon's print-report button, and while the report preview is open exports the
        /// report it shows as PDF; returns the text of each PDF page.
        /// </summary>
        private static List<string> PreviewAndExport(Window w, out int preparedPages, out string toolbar)
        {
            int pages = -1;
            string texts = null;
            byte[] pdf = null;
            using (new Dialogs(form =>
            {
                if (form.GetType().Name != "ReportPreviewForm")
                    return false;
                var report = (FastReport.Report)Window.Get(form, "reportFastReport");
                if (report == null || report.Report.PreparedPages.Count == 0)
                    return true;
                var preview = Window.FindOf<FastReport.Preview.PreviewControl>(form);
                pages = report.Report.PreparedPages.Count;
                texts = string.Join("|", preview.ToolBar.Items.OfType<FastReport.DevComponents.DotNetBar.ButtonItem>().Select(i => i.Text));
                using (var stream = new MemoryStream())
                using (var export = new FastReport.Export.Pdf.PDFExport())
                {
                    report.Export(export, stream);
                    pdf = stream.ToArray();
                }
                return false;
            }))
            {
                w.Click("ButtonToolViewPrintReport");
            }

            preparedPages = pages;
            toolbar = texts;
            Assert.True(pdf != null, "the report preview did not open");
            using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
            {
                return document.GetPages().Select(p => p.Text).ToList();
            }
        }

        /// <summary>The edition that has all three reports (the licence stand-in grants none).</summary>
        private static void AllReports(Window w)
        {
            Window.Set(w.Model, "_viewerEdition", Enum.Parse(typeof(FENRETOR.Viewer.Model.DataProject).Assembly.GetType("ErrorKind"), "FenretorGroup"));
        }

        /// <summary>
        /// The user looks at a saved view of the whole night.
        /// </summary>
        private static void OpenNightView(Window w)
        {
            DateTime start = new DateTime(2026, 1, 1);
            w.Controller.SaveCurrentZoom("Night", start, start.AddHours(9), 0, 30, 0, 100, false);
            w.Controller.OpenZoom("Night");
        }

        private static Dictionary<string, object> Settings(Window w, string field)
        {
            return (Dictionary<string, object>)Window.Get(w.Model, field);
        }

        [Fact]
        public void AssessmentReportShowsOnePagePerFileInTheUsersLanguageAndExportsIt()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            using (Window w = new Window())
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                AllReports(w);
                using (new Dialogs())
                {
                    w.AddRecording(1);
                    w.Controller.SetCurrentReport(ReportType.Assessment);
                }
                // The view stays "all data": the preview opens it again after drawing the charts, which must
                // keep the charts and statistics registered with the report builder.
                // The builder reads its settings under its own hidden keys; they are given under those.
                foreach (int key in new[] { 5402, 5111, 4916, 4969, 7342 })
                    Settings(w, "_reportSettingsAssessment")["S" + key] = string.Empty;
                foreach (int key in new[] { 5041, 7416 })
                    Settings(w, "_reportSettingsAssessment")["S" + key] = true;

                List<string> pages;
                int prepared;
                string toolbar;
                try
                {
                    pages = PreviewAndExport(w, out prepared, out toolbar);
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }

                // The preview's own texts follow the user's language; the package button is the fourth item.
                Assert.StartsWith("Drucken||Speichern|" + ResourceApplication.SaveForLMFPackageText + "|", toolbar);
                // One page per selected file: the package stores each page as that file's report.
                Assert.Equal(1, prepared);
                Assert.Equal(1, pages.Count);
                Assert.All(pages, page => Assert.Contains("coldroom3.pdf", page));
                Assert.All(pages, page => Assert.Contains("4711", page));
                Assert.Contains("Cold room 3", pages[0]);
            }
        }

        [Fact]
        public void StandardReportShowsTheViewStatisticsValuesAndDeviceAndExportsThem()
        {
            using (Window w = new Window())
            {
                using (new Dialogs())
                {
                    w.AddRecording(1);
                    OpenNightView(w);
                }
                // The builder reads its settings under its own hidden keys: statistics, value tables and device
                // configuration shown, and an attachment page.
                foreach (int key in new[] { 6780, 13260, 13077, 13059, 13396 })
                    Settings(w, "_reportSettingsStandard")["S" + key] = true;
                Settings(w, "_reportSettingsStandard")["S13782"] = "Attachment for cold room 3";
                // The user shows no legend columns: the form names the key column of its legend column table
                // "Key", which the builder reads under a hidden key (left as it falls out).
                var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Window.Get(Window.Get(w.Form, "chartPanel"), "Grid");
                foreach (var column in grid.DisplayLayout.Bands[0].Columns)
                    column.Hidden = true;

                List<string> pages = PreviewAndExport(w, out int prepared, out string toolbar);

                Assert.Equal(prepared, pages.Count);
                string text = string.Join(" ", pages);
                Assert.Contains("Night", text);
                Assert.Contains("coldroom1.pdf", text);
                Assert.Contains("4711", text);
                Assert.Contains("Cold room 3", text);
                Assert.Contains("Attachment for cold room 3", text);
                // The value table lists each sample of both sensors with its time.
                for (int i = 0; i < Window.Temperatures.Length; i++)
                {
                    string time = new DateTime(2026, 1, 1).AddHours(i).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
                    Assert.Contains(time + Window.Temperatures[i].ToString("0.0", CultureInfo.CurrentCulture), text);
                    Assert.Contains(time + (50f + i).ToString("0.0", CultureInfo.CurrentCulture), text);
                }
            }
        }

        [Fact]
        public void MappingReportShowsTheMeasuringPointsAndExportsThem()
        {
            using (Window w = new Window())
            {
                AllReports(w);
                using (new Dialogs())
                {
                    w.AddRecording(1);
                    w.Controller.SetCurrentReport(ReportType.Mapping);
                    // Thresholds the user sets for both properties.
                    w.Controller.SetThresholdMode(ThresholdModeEnum.Manual);
                    w.Controller.SetThresholdSettingsTemperature(w.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax));
                    w.Controller.SetThresholdSettingsHumidity(w.Controller.CreateNewAlarmHandlingSensorUserSpecified(AlarmModeEnum.MinMax));
                    OpenNightView(w);
                }
                // The builder reads the settings under plain names the model does not store.
                Dictionary<string, object> settings = Settings(w, "_reportSettingsMapping");
                settings["CoverTextName"] = "Mapping of cold room 3";
                settings["FooterMappingId"] = string.Empty;
                settings["GeneralAuthorCaption"] = "Tester";
                settings["GeneralUserKeyValuePairList"] = new List<KeyValuePair<string, string>>();
                settings["IncludeDevicecConfiguration"] = true;
                settings["TableOfContentContainsPrinted"] = true;
                settings["AttachmentsOveralAverTempValue"] = string.Empty;

                List<string> pages = PreviewAndExport(w, out int prepared, out string toolbar);

                Assert.Equal(prepared, pages.Count);
                string text = string.Join(" ", pages);
                Assert.Contains("Mapping of cold room 3", text);
                Assert.Contains("coldroom3.pdf", text);
                Assert.Contains("4711", text);
            }
        }
    }
}
