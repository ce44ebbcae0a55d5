// Stand-in for the vendor's PDF export: written from this project's callers; the PDF file is written by PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace FastReport.Export.Pdf
{
    /// <summary>Writes prepared pages as a PDF document.</summary>
    public class PDFExport : IDisposable
    {
        private static readonly object FontLock = new object();

        /// <summary>Pages to export, 1-based, e.g. "2" or "1,3-5"; empty for all.</summary>
        public string PageNumbers { get; set; } = string.Empty;

        /// <summary>Pictures keep their full resolution; otherwise they are reduced to 96 dpi of their printed size.</summary>
        public bool PrintOptimized { get; set; }

        public void Dispose()
        {
        }

        internal void Export(PreparedPages pages, Stream stream)
        {
            EnsureFontResolver();

            using (var document = new PdfDocument())
            {
                foreach (int index in this.SelectedPages(pages.Count))
                {
                    PreparedPage prepared = pages.Pages[index];
                    PdfPage pdfPage = document.AddPage();
                    pdfPage.Width = XUnit.FromMillimeter(prepared.Width);
                    pdfPage.Height = XUnit.FromMillimeter(prepared.Height);

                    using (XGraphics gfx = XGraphics.FromPdfPage(pdfPage))
                    {
                        foreach (PreparedItem item in prepared.Items)
                        {
                            this.DrawItem(gfx, item);
                        }
                    }
                }

                if (document.PageCount == 0)
                {
                    throw new InvalidOperationException("No page to export for page numbers '" + this.PageNumbers + "'.");
                }

                document.Save(stream, false);
            }
        }

        /// <summary>Parses PageNumbers into 0-based page indexes.</summary>
        private List<int> SelectedPages(int count)
        {
            var result = new List<int>();
            if (string.IsNullOrWhiteSpace(this.PageNumbers))
            {
                for (int i = 0; i < count; i++)
                {
                    result.Add(i);
                }

                return result;
            }

            foreach (string part in this.PageNumbers.Split(','))
            {
                string[] range = part.Split('-');
                int from = int.Parse(range[0].Trim(), CultureInfo.InvariantCulture);
                int to = range.Length > 1 ? int.Parse(range[1].Trim(), CultureInfo.InvariantCulture) : from;
                for (int page = from; page <= to; page++)
                {
                    if (page >= 1 && page <= count)
                    {
                        result.Add(page - 1);
                    }
                }
            }

            return result;
        }

        private static double Pt(float millimetres)
        {
            return millimetres * 72.0 / 25.4;
        }

        private static XRect Rect(RectangleF r)
        {
            return new XRect(Pt(r.X), Pt(r.Y), Pt(r.Width), Pt(r.Height));
        }

        private void DrawItem(XGraphics gfx, PreparedItem item)
        {
            if (!item.FillColor.IsEmpty)
            {
                gfx.DrawRectangle(new XSolidBrush(XColor.FromArgb(item.FillColor.ToArgb())), Rect(item.Bounds));
            }

            var text = item as PreparedText;
            if (text != null)
            {
                DrawText(gfx, text);
            }
            else
            {
                this.DrawPicture(gfx, (PreparedPicture)item);
            }

            if (item.Border != BorderLines.None)
            {
                var pen = new XPen(XColors.Black, Pt(0.2f));
                foreach (float[] line in item.BorderLinesIn(item.Bounds.Left, item.Bounds.Top, item.Bounds.Right, item.Bounds.Bottom))
                {
                    gfx.DrawLine(pen, Pt(line[0]), Pt(line[1]), Pt(line[2]), Pt(line[3]));
                }
            }
        }

        private static void DrawText(XGraphics gfx, PreparedText text)
        {
            XFontStyleEx style = XFontStyleEx.Regular;
            if ((text.FontStyle & FontStyle.Bold) != 0)
            {
                style |= XFontStyleEx.Bold;
            }

            if ((text.FontStyle & FontStyle.Italic) != 0)
            {
                style |= XFontStyleEx.Italic;
            }

            var brush = new XSolidBrush(XColor.FromArgb(text.TextColor.ToArgb()));
            float available = text.Bounds.Width - (2 * PreparedText.Padding);
            float y = text.FirstLineTop();
            foreach (string line in text.Lines)
            {
                if (line.Length > 0)
                {
                    var font = new XFont(text.FontName, text.FontSize, style);
                    double width = gfx.MeasureString(line, font).Width * 25.4 / 72.0;

                    // The lines were broken with the screen font; a wider PDF font is narrowed to keep the line in its box.
                    if (width > available && available > 0)
                    {
                        font = new XFont(text.FontName, text.FontSize * available / width, style);
                        width = available;
                    }

                    gfx.DrawString(line, font, brush, Pt(text.LineLeft((float)width)), Pt(y), XStringFormats.TopLeft);
                }

                y += text.LineHeight;
            }
        }

        private void DrawPicture(XGraphics gfx, PreparedPicture picture)
        {
            RectangleF target = picture.ImageBounds();
            if (target.IsEmpty)
            {
                return;
            }

            Image source = picture.Image;
            int width = source.Width;
            int height = source.Height;
            if (!this.PrintOptimized)
            {
                // Screen resolution: 96 pixels per inch of the printed size.
                width = Math.Max(1, Math.Min(width, (int)Math.Ceiling(target.Width / 25.4f * 96f)));
                height = Math.Max(1, Math.Min(height, (int)Math.Ceiling(target.Height / 25.4f * 96f)));
            }

            using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(source, 0, 0, width, height);
                }

                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                using (XImage image = XImage.FromStream(stream))
                {
                    gfx.DrawImage(image, Rect(target));
                }
            }
        }

        private static void EnsureFontResolver()
        {
            lock (FontLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new FontFileResolver();
                }
            }
        }
    }
}
