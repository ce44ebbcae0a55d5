// Stand-in for the vendor's preview control (toolbar, page view, print, PDF export): written from this project's callers.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using FastReport.DevComponents.DotNetBar;
using FastReport.Export.Pdf;
using FastReport.Utils;

namespace FastReport.Preview
{
    /// <summary>
    /// Shows the prepared pages of a report one at a time. Toolbar items by index: 0 print, 2 save (its sub item 1 exports
    /// a PDF file), 10 zoom out, 11 zoom in, 12 first, 13 previous, 14 page number, 15 next, 16 last page. Items 1 and 3-9
    /// and the other save sub items are slots that the host addresses by index and keeps hidden; no function lies behind them.
    /// </summary>
    public class PreviewControl : UserControl
    {
        private const int SaveSubItemCount = 18;
        private const int SaveSubItemPdf = 1;

        private readonly Bar toolBar;
        private readonly PageView pageView;
        private readonly LabelItem pageLabel;
        private Report report;
        private UIStyle uiStyle;

        public PreviewControl()
        {
            this.pageView = new PageView();
            this.pageView.Dock = DockStyle.Fill;
            this.toolBar = new Bar();
            this.toolBar.Dock = DockStyle.Top;
            this.Controls.Add(this.pageView);
            this.Controls.Add(this.toolBar);

            var save = Button(Res.Get("Save"), null);
            for (int i = 0; i < SaveSubItemCount; i++)
            {
                save.SubItems.Add(i == SaveSubItemPdf ? Button(Res.Get("SavePdf"), this.SavePdf) : Slot());
            }

            this.pageLabel = new LabelItem();
            this.toolBar.Items.Add(Button(Res.Get("Print"), this.Print));
            this.toolBar.Items.Add(Slot());
            this.toolBar.Items.Add(save);
            for (int i = 3; i <= 9; i++)
            {
                this.toolBar.Items.Add(Slot());
            }

            this.toolBar.Items.Add(Button(Res.Get("ZoomOut"), () => this.pageView.Zoom = Math.Max(0.25f, this.pageView.Zoom / 1.25f)));
            this.toolBar.Items.Add(Button(Res.Get("ZoomIn"), () => this.pageView.Zoom = Math.Min(4f, this.pageView.Zoom * 1.25f)));
            this.toolBar.Items.Add(Button(Res.Get("First"), () => this.GoTo(0)));
            this.toolBar.Items.Add(Button(Res.Get("Previous"), () => this.GoTo(this.pageView.PageIndex - 1)));
            this.toolBar.Items.Add(this.pageLabel);
            this.toolBar.Items.Add(Button(Res.Get("Next"), () => this.GoTo(this.pageView.PageIndex + 1)));
            this.toolBar.Items.Add(Button(Res.Get("Last"), () => this.GoTo(this.PageCount - 1)));
            this.UIStyle = UIStyle.Office2007Blue;
        }

        public Bar ToolBar
        {
            get { return this.toolBar; }
        }

        public UIStyle UIStyle
        {
            get
            {
                return this.uiStyle;
            }

            set
            {
                this.uiStyle = value;
                this.toolBar.Strip.BackColor = Color.FromArgb(214, 228, 245);
                this.pageView.BackColor = Color.FromArgb(171, 190, 216);
            }
        }

        private int PageCount
        {
            get { return this.report == null ? 0 : this.report.PreparedPages.Count; }
        }

        /// <summary>Removes the report from the preview.</summary>
        public void Clear()
        {
            this.report = null;
            this.pageView.Page = null;
            this.UpdatePageLabel();
        }

        internal void ShowReport(Report shown)
        {
            this.report = shown;
            this.GoTo(0);
        }

        /// <summary>Prints the prepared pages on the printer the user picks.</summary>
        internal void Print()
        {
            if (this.PageCount == 0)
            {
                return;
            }

            using (var dialog = new PrintDialog())
            {
                dialog.UseEXDialog = true;
                dialog.AllowSomePages = true;
                dialog.PrinterSettings = new PrinterSettings { MinimumPage = 1, MaximumPage = this.PageCount, FromPage = 1, ToPage = this.PageCount };
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.report.Print(dialog.PrinterSettings);
                }
            }
        }

        /// <summary>Exports the prepared pages into a PDF file the user picks.</summary>
        internal void SavePdf()
        {
            if (this.PageCount == 0)
            {
                return;
            }

            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = Res.Get("PdfFilter");
                dialog.DefaultExt = "pdf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (var export = new PDFExport())
                    using (var stream = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write))
                    {
                        this.report.Export(export, stream);
                    }
                }
            }
        }

        private void GoTo(int index)
        {
            int count = this.PageCount;
            if (count > 0)
            {
                index = Math.Max(0, Math.Min(count - 1, index));
                this.pageView.PageIndex = index;
                this.pageView.Page = this.report.PreparedPages.Pages[index];
            }

            this.UpdatePageLabel();
        }

        private void UpdatePageLabel()
        {
            this.pageLabel.Text = string.Format(Res.Get("PageOf"), this.PageCount == 0 ? 0 : this.pageView.PageIndex + 1, this.PageCount);
        }

        private static ButtonItem Button(string text, Action click)
        {
            var button = new ButtonItem();
            button.Text = text;
            if (click != null)
            {
                button.Click += (sender, e) => click();
            }

            return button;
        }

        private static ButtonItem Slot()
        {
            var slot = new ButtonItem();
            slot.Visible = false;
            slot.Enabled = false;
            return slot;
        }

        /// <summary>Draws one prepared page on a grey desk, scrolled when larger than the view.</summary>
        private sealed class PageView : ScrollableControl
        {
            private const int Gap = 12;
            private PreparedPage page;
            private float zoom = 1f;

            internal PageView()
            {
                this.AutoScroll = true;
                this.DoubleBuffered = true;
                this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }

            internal int PageIndex { get; set; }

            internal PreparedPage Page
            {
                get
                {
                    return this.page;
                }

                set
                {
                    this.page = value;
                    this.UpdateScrollSize();
                }
            }

            internal float Zoom
            {
                get
                {
                    return this.zoom;
                }

                set
                {
                    this.zoom = value;
                    this.UpdateScrollSize();
                }
            }

            private float PixelsPerMillimetre
            {
                get
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        return g.DpiX / 25.4f * this.zoom;
                    }
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                e.Graphics.Clear(this.BackColor);
                if (this.page == null)
                {
                    return;
                }

                float scale = this.PixelsPerMillimetre;
                var paper = new RectangleF(
                    Gap + this.AutoScrollPosition.X,
                    Gap + this.AutoScrollPosition.Y,
                    this.page.Width * scale,
                    this.page.Height * scale);
                e.Graphics.FillRectangle(Brushes.DimGray, paper.X + 3, paper.Y + 3, paper.Width, paper.Height);
                e.Graphics.FillRectangle(Brushes.White, paper);

                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                this.page.Draw(e.Graphics, paper.Location, scale);
            }

            private void UpdateScrollSize()
            {
                if (this.page != null)
                {
                    float scale = this.PixelsPerMillimetre;
                    this.AutoScrollMinSize = new Size((int)(this.page.Width * scale) + (2 * Gap), (int)(this.page.Height * scale) + (2 * Gap));
                }

                this.Invalidate();
            }
        }
    }
}
