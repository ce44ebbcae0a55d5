// Stand-in for the vendor's group box, panel and formatted link label: written from this project's callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default = 0, RoundedFlat = 4 }

    public enum GroupBoxViewStyle { Default = 0, Office2007 = 3 }

    /// <summary>A container with a caption (its Text) above a bordered content area.</summary>
    public class UltraGroupBox : Control, System.ComponentModel.ISupportInitialize
    {
        private AppearanceBase appearance;
        private AppearanceBase contentAreaAppearance;
        private GroupBoxBorderStyle borderStyle;

        public UltraGroupBox()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.PerformLayout(); this.Invalidate(); }
        }

        public AppearanceBase ContentAreaAppearance
        {
            get { return this.contentAreaAppearance ?? (this.contentAreaAppearance = new Appearance()); }
            set { this.contentAreaAppearance = value; this.Invalidate(); }
        }

        public GroupBoxBorderStyle BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; this.Invalidate(); }
        }

        public GroupBoxViewStyle ViewStyle { get; set; }

        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.PerformLayout();
        }

        private Font CaptionFont
        {
            get
            {
                Font font = this.appearance != null ? this.appearance.FontData.CreateFont(this.Font) : null;
                return font ?? this.Font;
            }
        }

        private int CaptionHeight => this.CaptionFont.Height + 4;

        /// <summary>Child controls lie in the content area below the caption.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                int top = this.CaptionHeight;
                return new Rectangle(4 + this.Padding.Left, top + this.Padding.Top,
                    Math.Max(0, this.Width - 8 - this.Padding.Horizontal), Math.Max(0, this.Height - top - 4 - this.Padding.Vertical));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int captionHeight = this.CaptionHeight;
            var content = new Rectangle(0, captionHeight / 2, this.Width - 1, this.Height - (captionHeight / 2) - 1);
            Color back = this.contentAreaAppearance != null && !this.contentAreaAppearance.BackColor.IsEmpty ? this.contentAreaAppearance.BackColor : this.BackColor;
            Color back2 = this.contentAreaAppearance != null && !this.contentAreaAppearance.BackColor2.IsEmpty ? this.contentAreaAppearance.BackColor2 : back;
            using (GraphicsPath path = Outline(content, this.borderStyle == GroupBoxBorderStyle.RoundedFlat ? 6 : 0))
            {
                if (content.Width > 0 && content.Height > 0)
                {
                    using (var brush = new LinearGradientBrush(content, back, back2, LinearGradientMode.Vertical))
                    {
                        g.FillPath(brush, path);
                    }
                }
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (var pen = new Pen(Color.FromArgb(101, 147, 207)))
                {
                    g.DrawPath(pen, path);
                }
                g.SmoothingMode = SmoothingMode.Default;
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                Font font = this.CaptionFont;
                Size size = TextRenderer.MeasureText(this.Text, font);
                var captionRect = new Rectangle(8, 0, Math.Min(size.Width + 4, Math.Max(0, this.Width - 16)), captionHeight);
                using (var brush = new SolidBrush(this.Parent?.BackColor ?? this.BackColor))
                {
                    g.FillRectangle(brush, captionRect);
                }
                Color fore = this.appearance != null && !this.appearance.ForeColor.IsEmpty ? this.appearance.ForeColor : Color.FromArgb(21, 66, 139);
                TextRenderer.DrawText(g, this.Text, font, captionRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private static GraphicsPath Outline(Rectangle r, int radius)
        {
            var path = new GraphicsPath();
            if (radius <= 0 || r.Width < 2 * radius || r.Height < 2 * radius)
            {
                path.AddRectangle(r);
                return path;
            }
            int d = 2 * radius;
            path.AddArc(r.X, r.Y, d, d, 180, 90);
            path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
            path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>A panel whose children go into its <see cref="ClientArea"/>, drawn with its appearance (colour and background image).</summary>
    public class UltraPanel : Control
    {
        private AppearanceBase appearance;

        public UltraPanel()
        {
            this.ClientArea = new ClientAreaPanel(this) { Dock = DockStyle.Fill };
            this.Controls.Add(this.ClientArea);
        }

        public Panel ClientArea { get; }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.ClientArea.Invalidate(); }
        }

        internal AppearanceBase AppearanceIfCreated => this.appearance;

        /// <summary>The client area paints the panel's appearance behind its children.</summary>
        private sealed class ClientAreaPanel : Panel
        {
            private readonly UltraPanel owner;

            internal ClientAreaPanel(UltraPanel owner)
            {
                this.owner = owner;
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                base.OnPaintBackground(e);
                AppearanceBase appearance = this.owner.AppearanceIfCreated;
                if (appearance == null)
                {
                    return;
                }
                if (!appearance.BackColor.IsEmpty)
                {
                    using (var brush = new SolidBrush(appearance.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                }
                if (appearance.ImageBackground != null)
                {
                    e.Graphics.DrawImage(appearance.ImageBackground, this.ClientRectangle);
                }
            }
        }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    /// <summary>A label showing formatted text (markup tags are dropped, line breaks kept), wrapped to its width.</summary>
    public class UltraFormattedLinkLabel : Control
    {
        private static readonly Regex BreakTag = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex AnyTag = new Regex(@"<[^>]+>");
        private AppearanceBase appearance;
        private Size padding;

        public UltraFormattedLinkLabel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        public AppearanceBase Appearance
        {
            get { return this.appearance ?? (this.appearance = new Appearance()); }
            set { this.appearance = value; this.Invalidate(); }
        }

        /// <summary>Space between the border and the text.</summary>
        public new Size Padding
        {
            get { return this.padding; }
            set { this.padding = value; this.Invalidate(); }
        }

        public UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }

        /// <summary>The text shown: the markup of <see cref="Control.Text"/> as plain text.</summary>
        internal string DisplayText
        {
            get
            {
                string text = BreakTag.Replace(this.Text ?? string.Empty, Environment.NewLine);
                text = AnyTag.Replace(text, string.Empty);
                return System.Net.WebUtility.HtmlDecode(text);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color fore = this.appearance != null && !this.appearance.ForeColor.IsEmpty ? this.appearance.ForeColor : this.ForeColor;
            if (!this.Enabled && this.appearance != null && !this.appearance.ForeColorDisabled.IsEmpty)
            {
                fore = this.appearance.ForeColorDisabled;
            }
            Font font = (this.appearance != null ? this.appearance.FontData.CreateFont(this.Font) : null) ?? this.Font;
            var bounds = new Rectangle(this.padding.Width, this.padding.Height,
                Math.Max(0, this.Width - (2 * this.padding.Width)), Math.Max(0, this.Height - (2 * this.padding.Height)));
            TextRenderer.DrawText(e.Graphics, this.DisplayText, font, bounds, fore, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.NoPrefix);
        }
    }
}
