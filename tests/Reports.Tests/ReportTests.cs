using System;
using System.Collections.Generic;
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

        private static void SetReport(Window w, ReportType type)
        {
            using (new Dialogs())
            {
                w.Controller.SetCurrentReport(type);
            }
        }

        private static Dictionary<string, object> Settings(Window w, string field)
        {
            return (Dictionary<string, object>)Window.Get(w.Model, field);
        }

        [Fact]
        public void StandardReportShowsTheRecordingAndExportsIt()
        {
            using (Window w = new Window())
            {
                w.AddRecording(1);
                SetReport(w, ReportType.Standard);
                // The builder reads its settings under its own hidden keys; they are given under those.
                foreach (int key in new[] { 6780, 13260, 13077, 13059, 13396 })
                    Settings(w, "_reportSettingsStandard")["S" + key] = true;
                Settings(w, "_reportSettingsStandard")["S13782"] = string.Empty;

                List<string> pages = PreviewAndExport(w, out int prepared, out string toolbar);

                Assert.Equal(prepared, pages.Count);
                string text = string.Join(" ", pages);
                Assert.Contains("coldroom3.pdf", text);
                Assert.Contains("4711", text);
            }
        }
    }
}
