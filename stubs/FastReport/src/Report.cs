// Stand-in for the vendor's report (template, data, parameters, prepare, preview, print, export): written from this project's callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using FastReport.Engine;
using FastReport.Export.Pdf;
using FastReport.Preview;

namespace FastReport
{
    /// <summary>A report: a template loaded from a .frx stream, the registered data and parameter values.</summary>
    public class Report : Base, IDisposable
    {
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
        private List<ReportPage> pages = new List<ReportPage>();
        private PreparedPages preparedPages;

        /// <summary>The page templates of the loaded template.</summary>
        public IList<ReportPage> Pages
        {
            get { return this.pages.AsReadOnly(); }
        }

        /// <summary>The pages of the last prepare; empty before the report is shown or exported.</summary>
        public PreparedPages PreparedPages
        {
            get { return this.preparedPages ?? (this.preparedPages = new PreparedPages()); }
        }

        /// <summary>Lays out the report twice, so that [TotalPages] is known on every page.</summary>
        public bool DoublePass { get; set; }

        /// <summary>The preview control that Show fills.</summary>
        public PreviewControl Preview { get; set; }

        internal Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>(StringComparer.Ordinal);

        /// <summary>Loads a template; registered data and parameter values are kept.</summary>
        public void Load(Stream stream)
        {
            this.pages = TemplateReader.Read(stream, this);
            this.preparedPages = null;
        }

        /// <summary>Registers every table of the data set under its table name.</summary>
        public void RegisterData(DataSet data, string name)
        {
            foreach (DataTable table in data.Tables)
            {
                this.tables[table.TableName] = table;
            }

            this.preparedPages = null;
        }

        public void SetParameterValue(string complexName, object value)
        {
            this.Parameters[complexName] = value;
            this.preparedPages = null;
        }

        /// <summary>Finds a named object (page, band or band object) of the template.</summary>
        public Base FindObject(string name)
        {
            foreach (ReportPage page in this.pages)
            {
                if (page.Name == name)
                {
                    return page;
                }

                var bands = new List<BandBase> { page.ReportTitle, page.PageHeader, page.PageFooter };
                AddBands(bands, page.Bands);
                foreach (BandBase band in bands)
                {
                    if (band == null)
                    {
                        continue;
                    }

                    if (band.Name == name)
                    {
                        return band;
                    }

                    foreach (ReportComponentBase component in band.Objects)
                    {
                        if (component.Name == name)
                        {
                            return component;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>Prepares the report and shows it in the preview control.</summary>
        public void Show()
        {
            if (this.Preview == null)
            {
                throw new InvalidOperationException("The report has no preview control to show in.");
            }

            this.Prepare();
            this.Preview.ShowReport(this);
        }

        /// <summary>Exports the prepared report (prepared now if it was not) as PDF into the stream.</summary>
        public void Export(PDFExport export, Stream stream)
        {
            if (this.preparedPages == null || this.preparedPages.Count == 0)
            {
                this.Prepare();
            }

            export.Export(this.preparedPages, stream);
        }

        public void Dispose()
        {
            this.tables.Clear();
            this.Parameters.Clear();
            this.preparedPages = null;
        }

        internal DataTable FindTable(string name)
        {
            DataTable table;
            return this.tables.TryGetValue(name, out table) ? table : null;
        }

        internal void Prepare()
        {
            using (var engine = new ReportEngine(this))
            {
                this.preparedPages = engine.Run(this.DoublePass);
            }
        }

        /// <summary>Prints the prepared pages with the given printer settings, each page on its paper size and source.</summary>
        internal void Print(PrinterSettings settings)
        {
            List<PreparedPage> toPrint = this.PreparedPages.Pages;
            if (toPrint.Count == 0)
            {
                return;
            }

            using (var document = new PrintDocument())
            {
                document.PrinterSettings = settings;
                document.DocumentName = this.Name ?? "Report";
                int index = 0;
                int last = toPrint.Count - 1;
                if (settings.PrintRange == PrintRange.SomePages)
                {
                    index = Math.Max(0, settings.FromPage - 1);
                    last = Math.Min(last, settings.ToPage - 1);
                }

                int first = index;
                document.QueryPageSettings += (sender, e) =>
                {
                    PreparedPage page = toPrint[index];
                    e.PageSettings.Landscape = page.Landscape;
                    e.PageSettings.PaperSize = PaperFor(settings, page);
                    int source = index == first ? page.FirstPageSource : page.OtherPagesSource;
                    foreach (PaperSource paperSource in settings.PaperSources)
                    {
                        if (source != 0 && paperSource.RawKind == source)
                        {
                            e.PageSettings.PaperSource = paperSource;
                        }
                    }
                };
                document.PrintPage += (sender, e) =>
                {
                    PrintPage(e, toPrint[index]);
                    index++;
                    e.HasMorePages = index <= last;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Prints a page as a picture of up to 300 dpi: the same drawing as the preview, whatever the printer's graphics
        /// does with text. The graphics starts at the printable area, so the paper's corner lies at minus the hard margin.
        /// </summary>
        private static void PrintPage(PrintPageEventArgs e, PreparedPage page)
        {
            float dpi = Math.Min(300f, e.Graphics.DpiX);
            using (var bitmap = new Bitmap((int)Math.Ceiling(page.Width / 25.4f * dpi), (int)Math.Ceiling(page.Height / 25.4f * dpi)))
            {
                bitmap.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    page.Draw(g, PointF.Empty, dpi / 25.4f);
                }

                // Display units: hundredths of an inch.
                e.Graphics.PageUnit = GraphicsUnit.Display;
                e.Graphics.DrawImage(bitmap, new RectangleF(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY, page.Width / 25.4f * 100f, page.Height / 25.4f * 100f));
            }
        }

        private static PaperSize PaperFor(PrinterSettings settings, PreparedPage page)
        {
            if (page.RawPaperSize != 0)
            {
                foreach (PaperSize size in settings.PaperSizes)
                {
                    if (size.RawKind == page.RawPaperSize)
                    {
                        return size;
                    }
                }
            }

            // Paper sizes are hundredths of an inch, in portrait orientation.
            float shortSide = Math.Min(page.Width, page.Height);
            float longSide = Math.Max(page.Width, page.Height);
            return new PaperSize("Custom", (int)Math.Round(shortSide / 0.254f), (int)Math.Round(longSide / 0.254f));
        }

        private static void AddBands(List<BandBase> list, List<DataBand> bands)
        {
            foreach (DataBand band in bands)
            {
                list.Add(band);
                list.Add(band.Header);
                AddBands(list, band.Bands);
            }
        }
    }
}
