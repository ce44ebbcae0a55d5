// Stand-in for the vendor's chart library (layout of areas, axis scales and annotations): written from this project's callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace C1.Win.C1Chart
{
    /// <summary>Range, major unit and annotations of one axis as laid out for one control size.</summary>
    internal class AxisScale
    {
        internal Axis Axis;
        internal double Min;
        internal double Max;
        internal double Unit;
        internal readonly List<double> Ticks = new List<double>();
        internal readonly List<string> Labels = new List<string>();
        internal readonly List<SizeF> LabelSizes = new List<SizeF>();
        internal readonly List<bool> Shown = new List<bool>();
        internal float FontHeight;
        internal float MinLabelWidth;
        internal SizeF TitleSize;

        internal bool IsUsable
        {
            get
            {
                return Max > Min && !double.IsInfinity(Max - Min) && !double.IsNaN(Min) && !double.IsNaN(Max);
            }
        }

        internal float MaxLabelWidth
        {
            get
            {
                float w = 0f;
                foreach (SizeF s in LabelSizes)
                {
                    w = Math.Max(w, s.Width);
                }
                return w;
            }
        }

        /// <summary>Width of a vertical axis' annotation column: at least that of a short signed number with one decimal.</summary>
        internal float ColumnWidth
        {
            get { return Math.Max(MaxLabelWidth, MinLabelWidth); }
        }

        internal float MaxLabelHeight
        {
            get
            {
                float h = FontHeight;
                foreach (SizeF s in LabelSizes)
                {
                    h = Math.Max(h, s.Height);
                }
                return h;
            }
        }
    }

    /// <summary>
    /// Where the chart area, the plot area and the annotations go for one control size, and the mapping between
    /// data and client coordinates that both the drawing and the coordinate transforms use.
    /// </summary>
    internal class ChartLayout
    {
        internal const int TickLength = 5;
        internal const int Gap = 3;

        // Time steps (in days) tried for date annotations, from one second to four weeks.
        static readonly double[] DateUnits =
        {
            1d / 86400, 2d / 86400, 5d / 86400, 10d / 86400, 15d / 86400, 30d / 86400,
            1d / 1440, 2d / 1440, 5d / 1440, 10d / 1440, 15d / 1440, 30d / 1440,
            1d / 24, 2d / 24, 3d / 24, 4d / 24, 6d / 24, 12d / 24,
            1d, 2d, 7d, 14d, 28d
        };

        // GDI+ objects are not shared between threads, so each thread measures with its own.
        [ThreadStatic]
        static Graphics measureGraphics;

        internal Rectangle Area;
        internal Rectangle Plot;
        internal AxisScale X;
        internal AxisScale Y;
        internal AxisScale Y2;

        internal static Graphics MeasureGraphics
        {
            get
            {
                if (measureGraphics == null)
                {
                    measureGraphics = Graphics.FromImage(new Bitmap(1, 1));
                }
                return measureGraphics;
            }
        }

        internal static ChartLayout Create(C1Chart chart, Size size)
        {
            Graphics g = MeasureGraphics;
            Area area = chart.ChartArea;
            Margins m = area.Margins;
            ChartLayout layout = new ChartLayout();
            layout.Area = new Rectangle(m.Left, m.Top, Math.Max(0, size.Width - m.Left - m.Right), Math.Max(0, size.Height - m.Top - m.Bottom));
            layout.X = NewScale(g, area.AxisX);
            layout.Y = NewScale(g, area.AxisY);
            layout.Y2 = NewScale(g, area.AxisY2);

            int top = (int)Math.Ceiling(Math.Max(layout.X.FontHeight / 2f, Math.Max(VisibleHeight(layout.Y), VisibleHeight(layout.Y2))));
            int bottom = (int)Math.Ceiling(2 * layout.X.FontHeight + TickLength + Gap + layout.X.TitleSize.Height);
            int left = 5;
            int right = 5;

            // Two passes: the Y annotations depend on the plot height, the X annotations on the plot width, and each
            // set of annotations takes room from the other direction.
            for (int pass = 0; pass < 2; pass++)
            {
                int plotHeight = Math.Max(1, layout.Area.Height - top - bottom);
                FillScale(g, layout.Y, plotHeight, true);
                FillScale(g, layout.Y2, plotHeight, true);
                left = Math.Max(5, SideExtent(layout.Y, CompassEnum.West) + SideExtent(layout.Y2, CompassEnum.West));
                right = Math.Max(5, SideExtent(layout.Y, CompassEnum.East) + SideExtent(layout.Y2, CompassEnum.East));
                int plotWidth = Math.Max(1, layout.Area.Width - left - right);
                FillScale(g, layout.X, plotWidth, false);
                // The first and the last X annotation stand centred on their ticks and must not leave the chart area.
                if (layout.X.Axis.Visible && layout.X.Ticks.Count > 0 && layout.X.IsUsable)
                {
                    double range = layout.X.Max - layout.X.Min;
                    double firstOffset = (layout.X.Ticks[0] - layout.X.Min) / range * plotWidth;
                    double lastOffset = (layout.X.Max - layout.X.Ticks[layout.X.Ticks.Count - 1]) / range * plotWidth;
                    left = Math.Max(left, (int)Math.Ceiling(layout.X.LabelSizes[0].Width / 2d - firstOffset));
                    right = Math.Max(right, (int)Math.Ceiling(layout.X.LabelSizes[layout.X.Ticks.Count - 1].Width / 2d - lastOffset));
                }
                bottom = layout.X.Axis.Visible
                    ? (int)Math.Ceiling(TickLength + Gap + layout.X.MaxLabelHeight + (layout.X.TitleSize.Height > 0 ? Gap + layout.X.TitleSize.Height : 0f) + Gap)
                    : 5;
            }

            layout.Plot = new Rectangle(layout.Area.Left + left, layout.Area.Top + top,
                                        Math.Max(1, layout.Area.Width - left - right), Math.Max(1, layout.Area.Height - top - bottom));
            MarkShown(layout, layout.X, false);
            MarkShown(layout, layout.Y, true);
            MarkShown(layout, layout.Y2, true);
            return layout;
        }

        static float VisibleHeight(AxisScale scale)
        {
            return scale.Axis.Visible ? scale.FontHeight : 0f;
        }

        static AxisScale NewScale(Graphics g, Axis axis)
        {
            AxisScale scale = new AxisScale();
            scale.Axis = axis;
            scale.Min = axis.Min;
            scale.Max = axis.Max;
            scale.FontHeight = g.MeasureString("0", axis.Font).Height;
            scale.MinLabelWidth = g.MeasureString("-00.0", axis.Font).Width;
            scale.TitleSize = axis.Visible && axis.Text.Length > 0 ? g.MeasureString(axis.Text, axis.Font) : SizeF.Empty;
            return scale;
        }

        /// <summary>Room a vertical axis takes on the given side: ticks, annotations and the turned title.</summary>
        static int SideExtent(AxisScale scale, CompassEnum side)
        {
            if (!scale.Axis.Visible || scale.Axis.Compass != side)
            {
                return 0;
            }
            float width = TickLength + Gap + scale.ColumnWidth + Gap;
            if (scale.TitleSize.Width > 0)
            {
                width += scale.TitleSize.Height + Gap;
            }
            return (int)Math.Ceiling(width);
        }

        static void FillScale(Graphics g, AxisScale scale, int pixels, bool vertical)
        {
            scale.Ticks.Clear();
            scale.Labels.Clear();
            scale.LabelSizes.Clear();
            if (!scale.IsUsable)
            {
                scale.Unit = 1d;
                return;
            }
            double range = scale.Max - scale.Min;
            if (scale.Axis.AutoMajor || scale.Axis.UnitMajor <= 0 || double.IsNaN(scale.Axis.UnitMajor))
            {
                scale.Unit = vertical ? AutoUnitVertical(scale, pixels) : AutoUnitHorizontal(g, scale, pixels);
            }
            else
            {
                scale.Unit = scale.Axis.UnitMajor;
            }
            // Keep the count of annotations bounded whatever unit was asked for.
            while (range / scale.Unit > 1000)
            {
                scale.Unit *= 2;
            }
            double first = Math.Ceiling(scale.Min / scale.Unit - 1e-9);
            double last = Math.Floor(scale.Max / scale.Unit + 1e-9);
            for (double k = first; k <= last; k++)
            {
                double value = k * scale.Unit;
                string label = FormatLabel(scale.Axis, value, scale.Unit);
                scale.Ticks.Add(value);
                scale.Labels.Add(label);
                scale.LabelSizes.Add(scale.Axis.Visible ? g.MeasureString(label, scale.Axis.Font) : SizeF.Empty);
            }
        }

        static double AutoUnitVertical(AxisScale scale, int pixels)
        {
            double count = Math.Max(1d, pixels / Math.Max(30d, 2.5 * scale.FontHeight));
            return NiceUnit((scale.Max - scale.Min) / count);
        }

        static double AutoUnitHorizontal(Graphics g, AxisScale scale, int pixels)
        {
            double range = scale.Max - scale.Min;
            double unit;
            int step = 0;
            if (scale.Axis.AnnoFormat == FormatEnum.DateManual)
            {
                unit = DateUnits[0];
            }
            else
            {
                unit = NiceUnit(range / Math.Max(1d, pixels / 40d));
            }
            // Widen the unit until a label fits into the space between two annotations.
            for (int i = 0; i < 200; i++)
            {
                float width = Math.Max(g.MeasureString(FormatLabel(scale.Axis, scale.Min, unit), scale.Axis.Font).Width,
                                       g.MeasureString(FormatLabel(scale.Axis, scale.Max, unit), scale.Axis.Font).Width);
                double spacing = unit / range * pixels;
                if (spacing >= width + 10 && range / unit <= 1000)
                {
                    break;
                }
                if (scale.Axis.AnnoFormat == FormatEnum.DateManual)
                {
                    step++;
                    unit = step < DateUnits.Length ? DateUnits[step] : NiceUnit(unit * 1.5);
                }
                else
                {
                    unit = NiceUnit(unit * 1.5);
                }
            }
            return unit;
        }

        /// <summary>1, 2, 2.5 or 5 times a power of ten, not below <paramref name="raw"/>.</summary>
        internal static double NiceUnit(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw))
            {
                return 1d;
            }
            double power = Math.Pow(10d, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            double nice = fraction <= 1d ? 1d : fraction <= 2d ? 2d : fraction <= 2.5 ? 2.5 : fraction <= 5d ? 5d : 10d;
            return nice * power;
        }

        internal static string FormatLabel(Axis axis, double value, double unit)
        {
            if (axis.AnnoFormat == FormatEnum.DateManual)
            {
                if (value <= -657435d || value >= 2958466d)
                {
                    return string.Empty;
                }
                DateTime time = DateTime.FromOADate(value);
                if (unit >= 1d / 86400)
                {
                    // Steps are whole seconds; the OADate double may fall a millisecond short.
                    time = new DateTime((time.Ticks + TimeSpan.TicksPerSecond / 2) / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
                }
                string format = axis.AnnoFormatString.Length > 0 ? axis.AnnoFormatString : "g";
                return time.ToString(format, CultureInfo.CurrentCulture);
            }
            if (Math.Abs(value) < unit * 1e-9)
            {
                value = 0d;
            }
            if (axis.AnnoFormatString.Length > 0)
            {
                return value.ToString(axis.AnnoFormatString, CultureInfo.CurrentCulture);
            }
            int decimals = 0;
            while (decimals < 10 && Math.Abs(unit * Math.Pow(10d, decimals) - Math.Round(unit * Math.Pow(10d, decimals))) > 1e-6)
            {
                decimals++;
            }
            return value.ToString("F" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.CurrentCulture);
        }

        /// <summary>With NoAnnoOverlap, an annotation that would touch the last one shown is left out.</summary>
        static void MarkShown(ChartLayout layout, AxisScale scale, bool vertical)
        {
            scale.Shown.Clear();
            double lastEdge = double.NegativeInfinity;
            for (int i = 0; i < scale.Ticks.Count; i++)
            {
                double center = vertical ? -layout.ValueToPixel(scale, scale.Ticks[i], true) : layout.ValueToPixel(scale, scale.Ticks[i], false);
                double half = (vertical ? scale.LabelSizes[i].Height : scale.LabelSizes[i].Width) / 2d;
                bool shown = !scale.Axis.NoAnnoOverlap || center - half >= lastEdge + 2d;
                scale.Shown.Add(shown);
                if (shown)
                {
                    lastEdge = center + half;
                }
            }
        }

        internal AxisScale ScaleOfGroup(int group)
        {
            return group == 0 ? Y : Y2;
        }

        internal double ValueToPixel(AxisScale scale, double value, bool vertical)
        {
            if (vertical)
            {
                return Plot.Bottom - (value - scale.Min) * Plot.Height / (scale.Max - scale.Min);
            }
            return Plot.Left + (value - scale.Min) * Plot.Width / (scale.Max - scale.Min);
        }

        internal bool DataToPixel(int group, double xData, double yData, out double px, out double py)
        {
            AxisScale yScale = ScaleOfGroup(group);
            px = 0d;
            py = 0d;
            if (!X.IsUsable || !yScale.IsUsable || double.IsNaN(xData) || double.IsNaN(yData))
            {
                return false;
            }
            px = ValueToPixel(X, xData, false);
            py = ValueToPixel(yScale, yData, true);
            return !double.IsInfinity(px) && !double.IsInfinity(py);
        }

        internal bool PixelToData(int group, int x, int y, out double xData, out double yData)
        {
            AxisScale yScale = ScaleOfGroup(group);
            xData = 0d;
            yData = 0d;
            if (!X.IsUsable || !yScale.IsUsable)
            {
                return false;
            }
            xData = X.Min + (x - Plot.Left) * (X.Max - X.Min) / Plot.Width;
            yData = yScale.Min + (Plot.Bottom - y) * (yScale.Max - yScale.Min) / Plot.Height;
            return true;
        }
    }
}
