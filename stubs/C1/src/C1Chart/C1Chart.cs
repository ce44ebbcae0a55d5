// Stand-in for the vendor's chart control: written from this project's callers; it draws with GDI+.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// An XY line chart: two groups of series (group 0 on the left Y axis, group 1 on the right one) over one X axis,
    /// with alarm zones behind them. The control paints itself and <see cref="SaveImage"/> writes the same picture.
    /// </summary>
    public class C1Chart : Control, ISupportInitialize
    {
        int version;
        int initDepth;
        ChartLayout layout;
        int layoutVersion = -1;
        Size layoutSize;
        readonly AutoRange[] autoRanges = new AutoRange[3];
        int autoRangeVersion = -1;
        Point? dragStart;
        Point dragEnd;

        public C1Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            ChartGroups = new ChartGroupsCollection(this);
            ChartArea = new Area(this);
            Interaction = new Interaction();
        }

        public Area ChartArea { get; private set; }

        public ChartGroupsCollection ChartGroups { get; private set; }

        public Interaction Interaction { get; private set; }

        void ISupportInitialize.BeginInit()
        {
            initDepth++;
        }

        void ISupportInitialize.EndInit()
        {
            if (initDepth > 0)
            {
                initDepth--;
            }
            Touch();
        }

        /// <summary>Draws the chart at the control's size and writes it to <paramref name="stream"/>, which is left at the start of the image.</summary>
        public void SaveImage(Stream stream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, false);
                }
                long start = stream.CanSeek ? stream.Position : -1L;
                bitmap.Save(stream, format);
                if (start >= 0)
                {
                    stream.Position = start;
                }
            }
        }

        /// <summary>Marks the layout as out of date after any change of data, axes or margins.</summary>
        internal void Touch()
        {
            version++;
            if (initDepth == 0 && IsHandleCreated)
            {
                Invalidate();
            }
        }

        internal ChartLayout GetLayout()
        {
            if (layout == null || layoutVersion != version || layoutSize != Size)
            {
                layout = ChartLayout.Create(this, Size);
                layoutVersion = version;
                layoutSize = Size;
            }
            return layout;
        }

        internal struct AutoRange
        {
            internal double Min;
            internal double Max;
        }

        /// <summary>
        /// The range an axis takes from the data: the X axis spans all X values exactly; a Y axis spans its group's
        /// values, widened to whole steps of a round unit. Without data the range is 0..1.
        /// </summary>
        internal AutoRange GetAutoRange(AxisKind kind)
        {
            if (autoRangeVersion != version)
            {
                autoRanges[(int)AxisKind.X] = XAutoRange();
                autoRanges[(int)AxisKind.Y] = YAutoRange(ChartGroups.Group0.ChartData);
                autoRanges[(int)AxisKind.Y2] = YAutoRange(ChartGroups.Group1.ChartData);
                autoRangeVersion = version;
            }
            return autoRanges[(int)kind];
        }

        AutoRange XAutoRange()
        {
            double min0, max0, min1, max1;
            bool has0 = ChartGroups.Group0.ChartData.GetXRange(out min0, out max0);
            bool has1 = ChartGroups.Group1.ChartData.GetXRange(out min1, out max1);
            AutoRange range = new AutoRange { Min = 0d, Max = 1d };
            if (has0 || has1)
            {
                range.Min = Math.Min(has0 ? min0 : double.MaxValue, has1 ? min1 : double.MaxValue);
                range.Max = Math.Max(has0 ? max0 : double.MinValue, has1 ? max1 : double.MinValue);
                if (range.Min == range.Max)
                {
                    range.Min -= 0.5;
                    range.Max += 0.5;
                }
            }
            return range;
        }

        static AutoRange YAutoRange(ChartData data)
        {
            double min, max;
            AutoRange range = new AutoRange { Min = 0d, Max = 1d };
            if (!data.GetYRange(out min, out max))
            {
                return range;
            }
            if (min == max)
            {
                min -= 0.5;
                max += 0.5;
            }
            double unit = ChartLayout.NiceUnit((max - min) / 8d);
            range.Min = Math.Floor(min / unit) * unit;
            range.Max = Math.Ceiling(max / unit) * unit;
            return range;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, true);
        }

        #region drawing

        void Render(Graphics g, bool withDragFrame)
        {
            ChartLayout l = GetLayout();
            Area area = ChartArea;
            Rectangle plot = l.Plot;

            g.Clear(BackColor);
            using (SolidBrush brush = new SolidBrush(area.PlotArea.BackColor))
            {
                g.FillRectangle(brush, plot);
            }

            DrawAlarmZones(g, l);
            DrawGrids(g, l, false);

            GraphicsState state = g.Save();
            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            DrawGroup(g, l, ChartGroups.Group0);
            DrawGroup(g, l, ChartGroups.Group1);
            g.Restore(state);

            DrawGrids(g, l, true);

            if (area.PlotArea.Boxed)
            {
                g.DrawRectangle(Pens.Black, plot);
            }

            DrawXAxis(g, l);
            DrawYAxis(g, l, l.Y);
            DrawYAxis(g, l, l.Y2);

            if (withDragFrame && dragStart.HasValue)
            {
                using (Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                {
                    g.DrawRectangle(pen, Rectangle.FromLTRB(Math.Min(dragStart.Value.X, dragEnd.X), Math.Min(dragStart.Value.Y, dragEnd.Y),
                                                            Math.Max(dragStart.Value.X, dragEnd.X), Math.Max(dragStart.Value.Y, dragEnd.Y)));
                }
            }
        }

        void DrawAlarmZones(Graphics g, ChartLayout l)
        {
            if (!l.Y.IsUsable)
            {
                return;
            }
            Rectangle plot = l.Plot;
            foreach (AlarmZone zone in ChartArea.PlotArea.AlarmZones)
            {
                if (!zone.Visible)
                {
                    continue;
                }
                double upper = l.ValueToPixel(l.Y, Math.Max(zone.UpperExtent, zone.LowerExtent), true);
                double lower = l.ValueToPixel(l.Y, Math.Min(zone.UpperExtent, zone.LowerExtent), true);
                double top = Math.Max(plot.Top, upper);
                double bottom = Math.Min(plot.Bottom, lower);
                if (bottom <= top)
                {
                    continue;
                }
                if (zone.BackColor.A > 0)
                {
                    using (SolidBrush brush = new SolidBrush(zone.BackColor))
                    {
                        g.FillRectangle(brush, (float)plot.Left, (float)top, (float)plot.Width, (float)(bottom - top));
                    }
                }
                if (zone.ForeColor.A > 0)
                {
                    using (Pen pen = new Pen(zone.ForeColor))
                    {
                        if (upper >= plot.Top)
                        {
                            g.DrawLine(pen, (float)plot.Left, (float)upper, (float)plot.Right, (float)upper);
                        }
                        if (lower <= plot.Bottom)
                        {
                            g.DrawLine(pen, (float)plot.Left, (float)lower, (float)plot.Right, (float)lower);
                        }
                    }
                }
            }
        }

        void DrawGrids(Graphics g, ChartLayout l, bool onTop)
        {
            DrawGrid(g, l, l.X, false, onTop);
            DrawGrid(g, l, l.Y, true, onTop);
            DrawGrid(g, l, l.Y2, true, onTop);
        }

        void DrawGrid(Graphics g, ChartLayout l, AxisScale scale, bool vertical, bool onTop)
        {
            if (scale.Axis.OnTop != onTop || !scale.IsUsable)
            {
                return;
            }
            Rectangle plot = l.Plot;
            if (scale.Axis.GridMinor.Visible)
            {
                using (Pen pen = new Pen(scale.Axis.GridMinor.Color) { DashStyle = DashStyle.Dot })
                {
                    double first = Math.Ceiling(scale.Min / scale.Unit * 2d - 1e-9);
                    for (double k = first; k * scale.Unit / 2d <= scale.Max; k++)
                    {
                        if (((long)k) % 2 != 0)
                        {
                            DrawGridLine(g, l, pen, scale, k * scale.Unit / 2d, vertical);
                        }
                    }
                }
            }
            if (scale.Axis.GridMajor.Visible)
            {
                using (Pen pen = new Pen(scale.Axis.GridMajor.Color))
                {
                    foreach (double tick in scale.Ticks)
                    {
                        DrawGridLine(g, l, pen, scale, tick, vertical);
                    }
                }
            }
        }

        static void DrawGridLine(Graphics g, ChartLayout l, Pen pen, AxisScale scale, double value, bool vertical)
        {
            float p = (float)l.ValueToPixel(scale, value, vertical);
            if (vertical)
            {
                g.DrawLine(pen, l.Plot.Left, p, l.Plot.Right, p);
            }
            else
            {
                g.DrawLine(pen, p, l.Plot.Top, p, l.Plot.Bottom);
            }
        }

        void DrawGroup(Graphics g, ChartLayout l, ChartGroup group)
        {
            if (!l.X.IsUsable || !l.ScaleOfGroup(group.Index).IsUsable)
            {
                return;
            }
            foreach (ChartDataSeries series in group.ChartData.SeriesList)
            {
                if (series.LineStyle.Color.A == 0 || series.Length < 2)
                {
                    continue;
                }
                using (Pen pen = series.LineStyle.CreatePen())
                {
                    DrawSeries(g, l, group.Index, series, pen);
                }
            }
        }

        /// <summary>Draws the runs of a series between holes, each segment clipped to a little more than the plot area.</summary>
        static void DrawSeries(Graphics g, ChartLayout l, int groupIndex, ChartDataSeries series, Pen pen)
        {
            RectangleF clip = l.Plot;
            clip.Inflate(pen.Width + 10f, pen.Width + 10f);
            double[] xs = series.X.Values;
            double[] ys = series.Y.Values;
            System.Collections.Generic.List<PointF> run = new System.Collections.Generic.List<PointF>();
            bool havePrevious = false;
            double prevX = 0d, prevY = 0d;

            for (int i = 0; i < series.Length; i++)
            {
                double px, py;
                if (series.IsHole(ys[i]) || !l.DataToPixel(groupIndex, xs[i], ys[i], out px, out py))
                {
                    FlushRun(g, pen, run);
                    havePrevious = false;
                    continue;
                }
                if (havePrevious)
                {
                    double x0 = prevX, y0 = prevY, x1 = px, y1 = py;
                    bool startClipped, endClipped;
                    if (ClipSegment(clip, ref x0, ref y0, ref x1, ref y1, out startClipped, out endClipped))
                    {
                        if (run.Count == 0 || startClipped)
                        {
                            FlushRun(g, pen, run);
                            run.Add(new PointF((float)x0, (float)y0));
                        }
                        run.Add(new PointF((float)x1, (float)y1));
                        if (endClipped)
                        {
                            FlushRun(g, pen, run);
                        }
                    }
                    else
                    {
                        FlushRun(g, pen, run);
                    }
                }
                prevX = px;
                prevY = py;
                havePrevious = true;
            }
            FlushRun(g, pen, run);
        }

        static void FlushRun(Graphics g, Pen pen, System.Collections.Generic.List<PointF> run)
        {
            if (run.Count >= 2)
            {
                g.DrawLines(pen, run.ToArray());
            }
            run.Clear();
        }

        /// <summary>Liang-Barsky clipping of a segment to a rectangle.</summary>
        static bool ClipSegment(RectangleF r, ref double x0, ref double y0, ref double x1, ref double y1, out bool startClipped, out bool endClipped)
        {
            double t0 = 0d, t1 = 1d;
            double dx = x1 - x0, dy = y1 - y0;
            double[] p = { -dx, dx, -dy, dy };
            double[] q = { x0 - r.Left, r.Right - x0, y0 - r.Top, r.Bottom - y0 };
            startClipped = false;
            endClipped = false;
            for (int i = 0; i < 4; i++)
            {
                if (p[i] == 0d)
                {
                    if (q[i] < 0d)
                    {
                        return false;
                    }
                    continue;
                }
                double t = q[i] / p[i];
                if (p[i] < 0d)
                {
                    if (t > t1)
                    {
                        return false;
                    }
                    if (t > t0)
                    {
                        t0 = t;
                    }
                }
                else
                {
                    if (t < t0)
                    {
                        return false;
                    }
                    if (t < t1)
                    {
                        t1 = t;
                    }
                }
            }
            double ox = x0, oy = y0;
            if (t1 < 1d)
            {
                x1 = ox + t1 * dx;
                y1 = oy + t1 * dy;
                endClipped = true;
            }
            if (t0 > 0d)
            {
                x0 = ox + t0 * dx;
                y0 = oy + t0 * dy;
                startClipped = true;
            }
            return true;
        }

        void DrawXAxis(Graphics g, ChartLayout l)
        {
            AxisScale scale = l.X;
            Axis axis = scale.Axis;
            if (!axis.Visible)
            {
                return;
            }
            Rectangle plot = l.Plot;
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            float labelTop = plot.Bottom + ChartLayout.TickLength + ChartLayout.Gap;
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
            {
                for (int i = 0; i < scale.Ticks.Count; i++)
                {
                    float x = (float)l.ValueToPixel(scale, scale.Ticks[i], false);
                    g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + ChartLayout.TickLength);
                    if (scale.Shown[i])
                    {
                        g.DrawString(scale.Labels[i], axis.Font, Brushes.Black, x, labelTop, format);
                    }
                }
                if (scale.TitleSize.Width > 0)
                {
                    float top = labelTop + scale.MaxLabelHeight + ChartLayout.Gap;
                    g.DrawString(axis.Text, axis.Font, Brushes.Black, plot.Left + plot.Width / 2f, top, format);
                }
            }
        }

        void DrawYAxis(Graphics g, ChartLayout l, AxisScale scale)
        {
            Axis axis = scale.Axis;
            if (!axis.Visible || !(axis.Compass == CompassEnum.West || axis.Compass == CompassEnum.East))
            {
                return;
            }
            Rectangle plot = l.Plot;
            bool west = axis.Compass == CompassEnum.West;
            // A second axis on the same side stands beyond the first one.
            int offset = 0;
            if (scale == l.Y2 && l.Y.Axis.Visible && l.Y.Axis.Compass == axis.Compass)
            {
                offset = (int)Math.Ceiling(ChartLayout.TickLength + ChartLayout.Gap + l.Y.ColumnWidth + ChartLayout.Gap);
            }
            int edge = west ? plot.Left - offset : plot.Right + offset;
            int outward = west ? -1 : 1;
            g.DrawLine(Pens.Black, edge, plot.Top, edge, plot.Bottom);
            using (StringFormat format = new StringFormat { Alignment = west ? StringAlignment.Far : StringAlignment.Near, LineAlignment = StringAlignment.Center })
            {
                float labelX = edge + outward * (ChartLayout.TickLength + ChartLayout.Gap);
                for (int i = 0; i < scale.Ticks.Count; i++)
                {
                    float y = (float)l.ValueToPixel(scale, scale.Ticks[i], true);
                    g.DrawLine(Pens.Black, edge, y, edge + outward * ChartLayout.TickLength, y);
                    if (scale.Shown[i])
                    {
                        g.DrawString(scale.Labels[i], axis.Font, Brushes.Black, labelX, y, format);
                    }
                }
            }
            if (scale.TitleSize.Width > 0)
            {
                float x = edge + outward * (ChartLayout.TickLength + ChartLayout.Gap + scale.ColumnWidth + ChartLayout.Gap + scale.TitleSize.Height / 2f);
                GraphicsState state = g.Save();
                g.TranslateTransform(x, plot.Top + plot.Height / 2f);
                g.RotateTransform(west ? -90f : 90f);
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                {
                    g.DrawString(axis.Text, axis.Font, Brushes.Black, 0f, 0f, format);
                }
                g.Restore(state);
            }
        }

        #endregion

        #region interaction

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Interaction.Enabled && e.Button == MouseButtons.Left && GetLayout().Plot.Contains(e.Location))
            {
                dragStart = e.Location;
                dragEnd = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart.HasValue)
            {
                dragEnd = e.Location;
                Invalidate();
            }
        }

        /// <summary>A dragged rectangle of some size becomes the range of the X axis and of both Y axes.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragStart.HasValue)
            {
                return;
            }
            Point start = dragStart.Value;
            dragStart = null;
            if (Math.Abs(e.X - start.X) > 3 && Math.Abs(e.Y - start.Y) > 3)
            {
                double xa = 0d, ya = 0d, xb = 0d, yb = 0d, y2a = 0d, y2b = 0d, x2 = 0d;
                ChartGroup group0 = ChartGroups.Group0;
                ChartGroup group1 = ChartGroups.Group1;
                if (group0.CoordToDataCoord(start.X, start.Y, ref xa, ref ya) && group0.CoordToDataCoord(e.X, e.Y, ref xb, ref yb)
                    && group1.CoordToDataCoord(start.X, start.Y, ref x2, ref y2a) && group1.CoordToDataCoord(e.X, e.Y, ref x2, ref y2b))
                {
                    ChartArea.AxisX.SetMinMax(Math.Min(xa, xb), Math.Max(xa, xb));
                    ChartArea.AxisY.SetMinMax(Math.Min(ya, yb), Math.Max(ya, yb));
                    ChartArea.AxisY2.SetMinMax(Math.Min(y2a, y2b), Math.Max(y2a, y2b));
                }
            }
            Invalidate();
        }

        #endregion
    }
}
