// Stand-in for the vendor's prepared (laid out) pages: written from this project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace FastReport
{
    /// <summary>The pages of a prepared report, ready for preview, print and export.</summary>
    public class PreparedPages
    {
        internal List<PreparedPage> Pages { get; } = new List<PreparedPage>();

        public int Count
        {
            get { return this.Pages.Count; }
        }
    }

    /// <summary>One laid-out page. Positions are millimetres from the paper's top left corner.</summary>
    internal sealed class PreparedPage
    {
        internal float Width { get; set; }

        internal float Height { get; set; }

        internal bool Landscape { get; set; }

        internal int RawPaperSize { get; set; }

        internal int FirstPageSource { get; set; }

        internal int OtherPagesSource { get; set; }

        internal List<PreparedItem> Items { get; } = new List<PreparedItem>();

        /// <summary>
        /// Draws the page in pixels: the paper's corner at the origin, scale pixels per millimetre. (Pixels, because not
        /// every GDI+ implementation places text in other page units.)
        /// </summary>
        internal void Draw(Graphics g, PointF origin, float scale)
        {
            GraphicsUnit unit = g.PageUnit;
            g.PageUnit = GraphicsUnit.Pixel;
            foreach (PreparedItem item in this.Items)
            {
                item.Draw(g, origin, scale);
            }

            g.PageUnit = unit;
        }
    }

    /// <summary>An object placed on a prepared page.</summary>
    internal abstract class PreparedItem
    {
        internal RectangleF Bounds { get; set; }

        internal BorderLines Border { get; set; }

        internal Color FillColor { get; set; }

        internal void Draw(Graphics g, PointF origin, float scale)
        {
            var r = new RectangleF(origin.X + (this.Bounds.X * scale), origin.Y + (this.Bounds.Y * scale), this.Bounds.Width * scale, this.Bounds.Height * scale);
            if (!this.FillColor.IsEmpty)
            {
                using (var brush = new SolidBrush(this.FillColor))
                {
                    g.FillRectangle(brush, r);
                }
            }

            this.DrawContent(g, origin, scale, r);

            if (this.Border != BorderLines.None)
            {
                using (var pen = new Pen(Color.Black, Math.Max(1f, 0.2f * scale)))
                {
                    foreach (float[] line in this.BorderLinesIn(r.Left, r.Top, r.Right, r.Bottom))
                    {
                        g.DrawLine(pen, line[0], line[1], line[2], line[3]);
                    }
                }
            }
        }

        /// <summary>The frame lines (x1, y1, x2, y2) of the rectangle that the border flags name.</summary>
        internal IEnumerable<float[]> BorderLinesIn(float left, float top, float right, float bottom)
        {
            if ((this.Border & BorderLines.Left) != 0)
            {
                yield return new[] { left, top, left, bottom };
            }

            if ((this.Border & BorderLines.Top) != 0)
            {
                yield return new[] { left, top, right, top };
            }

            if ((this.Border & BorderLines.Right) != 0)
            {
                yield return new[] { right, top, right, bottom };
            }

            if ((this.Border & BorderLines.Bottom) != 0)
            {
                yield return new[] { left, bottom, right, bottom };
            }
        }

        /// <summary>Draws the content into r, the bounds in pixels.</summary>
        protected abstract void DrawContent(Graphics g, PointF origin, float scale, RectangleF r);
    }

    /// <summary>A text broken into lines at prepare time, so every output places the same words on the same line.</summary>
    internal sealed class PreparedText : PreparedItem
    {
        internal List<string> Lines { get; set; }

        internal string FontName { get; set; }

        internal float FontSize { get; set; }

        internal FontStyle FontStyle { get; set; }

        internal Color TextColor { get; set; }

        internal HorzAlign HorzAlign { get; set; }

        internal VertAlign VertAlign { get; set; }

        /// <summary>Height of one line in millimetres.</summary>
        internal float LineHeight { get; set; }

        /// <summary>Inner padding between the frame and the text, in millimetres.</summary>
        internal const float Padding = 0.5f;

        /// <summary>Top of the first line, from the vertical alignment.</summary>
        internal float FirstLineTop()
        {
            float textHeight = this.Lines.Count * this.LineHeight;
            float inner = this.Bounds.Height - (2 * Padding);
            switch (this.VertAlign)
            {
                case VertAlign.Center:
                    return this.Bounds.Top + Padding + ((inner - textHeight) / 2);
                case VertAlign.Bottom:
                    return this.Bounds.Bottom - Padding - textHeight;
                default:
                    return this.Bounds.Top + Padding;
            }
        }

        /// <summary>Left of a line of the given width, from the horizontal alignment.</summary>
        internal float LineLeft(float lineWidth)
        {
            switch (this.HorzAlign)
            {
                case HorzAlign.Center:
                    return this.Bounds.Left + ((this.Bounds.Width - lineWidth) / 2);
                case HorzAlign.Right:
                    return this.Bounds.Right - Padding - lineWidth;
                default:
                    return this.Bounds.Left + Padding;
            }
        }

        protected override void DrawContent(Graphics g, PointF origin, float scale, RectangleF r)
        {
            // Point size to pixels: 1 pt = 25.4 / 72 mm.
            using (var font = new Font(this.FontName, this.FontSize * 25.4f / 72f * scale, this.FontStyle, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(this.TextColor))
            {
                GraphicsState state = g.Save();
                g.SetClip(RectangleF.Inflate(r, scale, scale), CombineMode.Intersect);
                float y = this.FirstLineTop();
                foreach (string line in this.Lines)
                {
                    float width = g.MeasureString(line, font, PointF.Empty, StringFormat.GenericTypographic).Width / scale;
                    g.DrawString(line, font, brush, origin.X + (this.LineLeft(width) * scale), origin.Y + (y * scale), StringFormat.GenericTypographic);
                    y += this.LineHeight;
                }

                g.Restore(state);
            }
        }
    }

    /// <summary>A picture drawn inside its bounds, keeping its aspect ratio.</summary>
    internal sealed class PreparedPicture : PreparedItem
    {
        private Image image;

        internal byte[] ImageData { get; set; }

        internal Image Image
        {
            get
            {
                if (this.image == null && this.ImageData != null)
                {
                    this.image = Image.FromStream(new MemoryStream(this.ImageData));
                }

                return this.image;
            }
        }

        /// <summary>The part of the bounds the picture fills, centred, with its aspect ratio kept.</summary>
        internal RectangleF ImageBounds()
        {
            Image picture = this.Image;
            RectangleF r = this.Bounds;
            if (picture == null || picture.Width == 0 || picture.Height == 0 || r.Width <= 0 || r.Height <= 0)
            {
                return RectangleF.Empty;
            }

            float scale = Math.Min(r.Width / picture.Width, r.Height / picture.Height);
            float w = picture.Width * scale;
            float h = picture.Height * scale;
            return new RectangleF(r.Left + ((r.Width - w) / 2), r.Top + ((r.Height - h) / 2), w, h);
        }

        protected override void DrawContent(Graphics g, PointF origin, float scale, RectangleF r)
        {
            RectangleF target = this.ImageBounds();
            if (!target.IsEmpty)
            {
                g.DrawImage(this.Image, origin.X + (target.X * scale), origin.Y + (target.Y * scale), target.Width * scale, target.Height * scale);
            }
        }
    }
}
