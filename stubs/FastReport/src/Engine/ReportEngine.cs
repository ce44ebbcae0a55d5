// Stand-in for the vendor's report engine: lays out the bands of this project's templates over the registered data.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace FastReport.Engine
{
    /// <summary>
    /// Lays out the report's page templates: report title, page header and footer on every page, data bands repeated
    /// per row of their table, page breaks where a band does not fit. Texts are resolved and broken into lines here.
    /// </summary>
    internal sealed class ReportEngine : IDisposable
    {
        private static readonly Regex ExpressionPattern = new Regex(@"\[([^\[\]]+)\]", RegexOptions.Compiled);

        private readonly Report report;
        private readonly Dictionary<string, DataRow> currentRows = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
        private readonly Bitmap measureBitmap;
        private readonly Graphics measure;
        private PreparedPages result;
        private PreparedPage page;
        private ReportPage template;
        private float currentY;
        private float freeBottom;
        private bool dataOnPage;
        private int totalPages;

        internal ReportEngine(Report report)
        {
            this.report = report;
            this.measureBitmap = new Bitmap(1, 1);
            // Measured in pixels and converted: not every GDI+ implementation measures in the page unit.
            this.measure = Graphics.FromImage(this.measureBitmap);
        }

        /// <summary>Prepares the pages. With two passes the first one counts the pages for [TotalPages].</summary>
        internal PreparedPages Run(bool doublePass)
        {
            this.totalPages = 0;
            PreparedPages pages = this.RunPass();
            if (doublePass)
            {
                this.totalPages = pages.Count;
                pages = this.RunPass();
            }

            return pages;
        }

        public void Dispose()
        {
            this.measure.Dispose();
            this.measureBitmap.Dispose();
        }

        private PreparedPages RunPass()
        {
            this.result = new PreparedPages();
            this.currentRows.Clear();

            foreach (ReportPage pageTemplate in this.report.Pages)
            {
                this.template = pageTemplate;
                this.StartPage();

                if (pageTemplate.ReportTitle != null && this.IsVisible(pageTemplate.ReportTitle))
                {
                    this.PrintBand(pageTemplate.ReportTitle);
                    this.dataOnPage = true;
                }

                foreach (DataBand band in pageTemplate.Bands)
                {
                    this.RunDataBand(band);
                }

                this.EndPage();
            }

            return this.result;
        }

        private void RunDataBand(DataBand band)
        {
            if (!this.IsVisible(band))
            {
                return;
            }

            if (band.DataSource == null)
            {
                if (band.StartNewPage && this.dataOnPage)
                {
                    this.NewPage();
                }

                this.PrintBand(band);

                // A band with nothing in it (a container of nested bands) puts no content on the page.
                if (band.Height > 0 || band.Objects.Count > 0)
                {
                    this.dataOnPage = true;
                }

                foreach (DataBand nested in band.Bands)
                {
                    this.RunDataBand(nested);
                }

                return;
            }

            DataRow[] rows = this.SelectRows(band);
            for (int i = 0; i < rows.Length; i++)
            {
                // The break comes before the row is current, so the footer of the page it ends still shows the row before.
                if (band.StartNewPage && this.dataOnPage)
                {
                    this.NewPage();
                }

                this.currentRows[band.DataSource] = rows[i];

                if (i == 0 && band.Header != null && this.IsVisible(band.Header))
                {
                    // The header is kept together with the first row.
                    float needed = this.Layout(band.Header).Height + this.Layout(band).Height;
                    if (this.currentY + needed > this.freeBottom && this.dataOnPage)
                    {
                        this.NewPage();
                    }

                    this.PrintBand(band.Header);
                }

                // A row that goes to a new page takes the header with it.
                if (i > 0 && band.Header != null && this.IsVisible(band.Header)
                    && this.currentY + this.Layout(band).Height > this.freeBottom && this.dataOnPage)
                {
                    this.NewPage();
                    this.PrintBand(band.Header);
                }

                this.PrintBand(band);
                this.dataOnPage = true;

                foreach (DataBand nested in band.Bands)
                {
                    this.RunDataBand(nested);
                }
            }

            // The last row stays current, so a page footer printed after the band still shows it.
        }

        private DataRow[] SelectRows(DataBand band)
        {
            DataTable table = this.report.FindTable(band.DataSource);
            if (table == null)
            {
                return new DataRow[0];
            }

            string filter = string.IsNullOrEmpty(band.Filter) ? null : ExpressionPattern.Replace(band.Filter, m => this.ValueText(m.Groups[1].Value).Replace("'", "''"));
            return table.Select(filter, band.Sort);
        }

        private void StartPage()
        {
            this.page = new PreparedPage();
            this.page.Width = this.template.PaperWidth;
            this.page.Height = this.template.PaperHeight;
            this.page.Landscape = this.template.Landscape;
            this.page.RawPaperSize = this.template.RawPaperSize;
            this.page.FirstPageSource = this.template.FirstPageSource;
            this.page.OtherPagesSource = this.template.OtherPagesSource;
            this.result.Pages.Add(this.page);

            this.currentY = this.template.TopMargin;
            this.freeBottom = this.template.PaperHeight - this.template.BottomMargin;
            if (this.template.PageFooter != null)
            {
                this.freeBottom -= this.template.PageFooter.Height;
            }

            this.dataOnPage = false;

            if (this.template.PageHeader != null && this.IsVisible(this.template.PageHeader))
            {
                this.PrintBand(this.template.PageHeader);
            }
        }

        private void EndPage()
        {
            if (this.template.PageFooter != null && this.IsVisible(this.template.PageFooter))
            {
                this.currentY = this.freeBottom;
                this.Place(this.Layout(this.template.PageFooter));
            }
        }

        private void NewPage()
        {
            this.EndPage();
            this.StartPage();
        }

        /// <summary>Prints a band at the current position, on a new page when it does not fit.</summary>
        private void PrintBand(BandBase band)
        {
            LaidOutBand laidOut = this.Layout(band);
            if (this.currentY + laidOut.Height > this.freeBottom && this.dataOnPage)
            {
                this.NewPage();
                laidOut = this.Layout(band);
            }

            this.Place(laidOut);
        }

        private void Place(LaidOutBand laidOut)
        {
            float left = this.template.LeftMargin;
            foreach (PreparedItem item in laidOut.Items)
            {
                RectangleF b = item.Bounds;
                item.Bounds = new RectangleF(b.X + left, b.Y + this.currentY, b.Width, b.Height);
                this.page.Items.Add(item);
            }

            this.currentY += laidOut.Height;
        }

        /// <summary>Resolves the band's objects in the current data context, relative to the band's top left corner.</summary>
        private LaidOutBand Layout(BandBase band)
        {
            var laidOut = new LaidOutBand();
            laidOut.Height = band.Height;

            foreach (ReportComponentBase component in band.Objects)
            {
                PreparedItem item;
                var text = component as TextObject;
                if (text != null)
                {
                    item = this.LayoutText(text);
                }
                else
                {
                    item = this.LayoutPicture((PictureObject)component);
                }

                item.Border = component.Border;
                item.FillColor = component.FillColor;
                laidOut.Items.Add(item);
                laidOut.Height = Math.Max(laidOut.Height, item.Bounds.Bottom);
            }

            // When a text grew the band, the objects that reached the band's bottom reach the new bottom too (table rows).
            if (laidOut.Height > band.Height)
            {
                for (int i = 0; i < band.Objects.Count; i++)
                {
                    ReportComponentBase component = band.Objects[i];
                    RectangleF b = laidOut.Items[i].Bounds;
                    if (Math.Abs(component.Top + component.Height - band.Height) < 0.01f && b.Bottom < laidOut.Height)
                    {
                        laidOut.Items[i].Bounds = new RectangleF(b.X, b.Y, b.Width, laidOut.Height - b.Y);
                    }
                }
            }

            return laidOut;
        }

        private PreparedText LayoutText(TextObject text)
        {
            var prepared = new PreparedText();
            prepared.FontName = text.FontName;
            prepared.FontSize = text.FontSize;
            prepared.FontStyle = text.FontStyle;
            prepared.TextColor = text.TextColor;
            prepared.HorzAlign = text.HorzAlign;
            prepared.VertAlign = text.VertAlign;

            string value = this.ResolveText(text.Text);
            using (var font = new Font(text.FontName, text.FontSize, text.FontStyle, GraphicsUnit.Point))
            {
                prepared.LineHeight = font.GetHeight(this.measure.DpiY) / this.measure.DpiY * 25.4f;
                float width = text.Width - (2 * PreparedText.Padding);
                prepared.Lines = text.WordWrap ? this.BreakLines(value, font, width) : new List<string>(value.Split('\n'));
            }

            float height = text.Height;
            if (text.CanGrow)
            {
                height = Math.Max(height, (prepared.Lines.Count * prepared.LineHeight) + (2 * PreparedText.Padding));
            }

            prepared.Bounds = new RectangleF(text.Left, text.Top, text.Width, height);
            return prepared;
        }

        private PreparedPicture LayoutPicture(PictureObject picture)
        {
            var prepared = new PreparedPicture();
            object value = null;
            if (picture.DataColumn != null)
            {
                value = this.Value(picture.DataColumn);
            }
            else if (picture.Parameter != null)
            {
                this.report.Parameters.TryGetValue(picture.Parameter, out value);
            }

            var image = value as Image;
            if (image != null)
            {
                using (var stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    prepared.ImageData = stream.ToArray();
                }
            }
            else
            {
                prepared.ImageData = value as byte[];
            }

            prepared.Bounds = new RectangleF(picture.Left, picture.Top, picture.Width, picture.Height);
            return prepared;
        }

        /// <summary>Breaks a text into lines that fit the width, at spaces where possible; '\n' always breaks.</summary>
        private List<string> BreakLines(string value, Font font, float width)
        {
            var lines = new List<string>();
            // A tab is shown as four spaces.
            foreach (string paragraph in value.Replace("\r\n", "\n").Replace("\t", "    ").Split('\n'))
            {
                var line = new StringBuilder();
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && this.Width(candidate, font) > width)
                    {
                        lines.Add(line.ToString());
                        line.Clear();
                        candidate = word;
                    }

                    // A single word wider than the box is cut into pieces that fit.
                    while (candidate.Length > 1 && this.Width(candidate, font) > width)
                    {
                        int fit = candidate.Length - 1;
                        while (fit > 1 && this.Width(candidate.Substring(0, fit), font) > width)
                        {
                            fit--;
                        }

                        lines.Add(candidate.Substring(0, fit));
                        candidate = candidate.Substring(fit);
                    }

                    line.Clear();
                    line.Append(candidate);
                }

                lines.Add(line.ToString());
            }

            return lines;
        }

        private float Width(string text, Font font)
        {
            return this.measure.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width / this.measure.DpiX * 25.4f;
        }

        /// <summary>Replaces each [expression] of a text by its value.</summary>
        internal string ResolveText(string text)
        {
            return ExpressionPattern.Replace(text ?? string.Empty, m => this.ValueText(m.Groups[1].Value));
        }

        private string ValueText(string expression)
        {
            object value = this.Value(expression);
            if (value == null || value is DBNull || value is byte[] || value is Image)
            {
                return string.Empty;
            }

            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
        }

        /// <summary>
        /// Value of an expression: [Page], [TotalPages], [Table.Column] (the table's current row, else its first row) or a
        /// parameter name. An unknown parameter or column gives null.
        /// </summary>
        private object Value(string expression)
        {
            expression = expression.Trim();
            if (expression == "Page")
            {
                return this.result.Pages.Count;
            }

            if (expression == "TotalPages")
            {
                // One pass only knows the pages prepared so far.
                return this.totalPages > 0 ? this.totalPages : this.result.Pages.Count;
            }

            object parameter;
            if (this.report.Parameters.TryGetValue(expression, out parameter))
            {
                return parameter;
            }

            int dot = expression.IndexOf('.');
            if (dot > 0)
            {
                string tableName = expression.Substring(0, dot);
                string columnName = expression.Substring(dot + 1);
                DataTable table = this.report.FindTable(tableName);
                if (table != null)
                {
                    // A table whose columns vary (e.g. the legend) simply shows nothing for a column it lacks.
                    if (!table.Columns.Contains(columnName))
                    {
                        return null;
                    }

                    DataRow row;
                    if (!this.currentRows.TryGetValue(tableName, out row))
                    {
                        row = table.Rows.Count > 0 ? table.Rows[0] : null;
                    }

                    return row == null ? null : row[columnName];
                }
            }

            return null;
        }

        /// <summary>Evaluates a band's VisibleExpression: "[X]", "![X]", "[X] == text" or "[X] != text".</summary>
        private bool IsVisible(BandBase band)
        {
            string expression = band.VisibleExpression;
            if (string.IsNullOrWhiteSpace(expression))
            {
                return true;
            }

            expression = expression.Trim();
            foreach (string op in new[] { "==", "!=" })
            {
                int at = expression.IndexOf(op, StringComparison.Ordinal);
                if (at > 0)
                {
                    string left = this.ResolveText(expression.Substring(0, at)).Trim();
                    string right = expression.Substring(at + 2).Trim();
                    return (left == right) == (op == "==");
                }
            }

            bool negate = expression.StartsWith("!", StringComparison.Ordinal);
            Match match = ExpressionPattern.Match(expression);
            if (!match.Success)
            {
                throw new InvalidOperationException("Invalid visibility expression " + band.VisibleExpression + " in band " + band.Name + ".");
            }

            object value = this.Value(match.Groups[1].Value);
            bool visible;
            if (value is bool)
            {
                visible = (bool)value;
            }
            else if (value == null || value is DBNull)
            {
                visible = false;
            }
            else
            {
                string s = value.ToString();
                visible = !bool.TryParse(s, out visible) ? s.Length > 0 : visible;
            }

            return negate ? !visible : visible;
        }

        private sealed class LaidOutBand
        {
            internal float Height { get; set; }

            internal List<PreparedItem> Items { get; } = new List<PreparedItem>();
        }
    }
}
