// Stand-in for the vendor's chart library (chart area, plot area, axes, alarm zones): written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// One axis. Min and Max follow the data while AutoMin/AutoMax are on; switching them off keeps the range
    /// found at that moment. SetMinMax fixes the range, UnitMajor fixes the annotation spacing.
    /// </summary>
    public class Axis
    {
        readonly C1Chart chart;
        readonly AxisKind kind;
        bool autoMin = true;
        bool autoMax = true;
        bool autoMajor = true;
        double min;
        double max = 1d;
        double unitMajor = 1d;
        FormatEnum annoFormat = FormatEnum.NumericFixed;
        string annoFormatString = string.Empty;
        CompassEnum compass;
        Font font = DefaultAxisFont();
        bool noAnnoOverlap;
        bool onTop;
        string text = string.Empty;
        TickMarksEnum tickMinor = TickMarksEnum.None;
        bool visible = true;

        internal Axis(C1Chart chart, AxisKind kind)
        {
            this.chart = chart;
            this.kind = kind;
            compass = kind == AxisKind.X ? CompassEnum.South : (kind == AxisKind.Y ? CompassEnum.West : CompassEnum.East);
            GridMajor = new ChartGridStyle();
            GridMinor = new ChartGridStyle();
        }

        static Font DefaultAxisFont()
        {
            return System.Windows.Forms.Control.DefaultFont;
        }

        internal AxisKind Kind
        {
            get { return kind; }
        }

        public ChartGridStyle GridMajor { get; private set; }

        public ChartGridStyle GridMinor { get; private set; }

        public double Min
        {
            get { return autoMin ? chart.GetAutoRange(kind).Min : min; }
        }

        public double Max
        {
            get { return autoMax ? chart.GetAutoRange(kind).Max : max; }
        }

        public bool AutoMin
        {
            get { return autoMin; }
            set
            {
                if (autoMin && !value)
                {
                    min = chart.GetAutoRange(kind).Min;
                }
                autoMin = value;
                chart.Touch();
            }
        }

        public bool AutoMax
        {
            get { return autoMax; }
            set
            {
                if (autoMax && !value)
                {
                    max = chart.GetAutoRange(kind).Max;
                }
                autoMax = value;
                chart.Touch();
            }
        }

        public void SetMinMax(double min, double max)
        {
            this.min = min;
            this.max = max;
            autoMin = false;
            autoMax = false;
            chart.Touch();
        }

        public bool AutoMajor
        {
            get { return autoMajor; }
            set
            {
                autoMajor = value;
                chart.Touch();
            }
        }

        /// <summary>Fixed spacing of annotations and major grid lines, in data units; setting it ends AutoMajor.</summary>
        public double UnitMajor
        {
            get { return unitMajor; }
            set
            {
                unitMajor = value;
                autoMajor = false;
                chart.Touch();
            }
        }

        public FormatEnum AnnoFormat
        {
            get { return annoFormat; }
            set
            {
                annoFormat = value;
                chart.Touch();
            }
        }

        public string AnnoFormatString
        {
            get { return annoFormatString; }
            set
            {
                annoFormatString = value ?? string.Empty;
                chart.Touch();
            }
        }

        public CompassEnum Compass
        {
            get { return compass; }
            set
            {
                compass = value;
                chart.Touch();
            }
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value ?? DefaultAxisFont();
                chart.Touch();
            }
        }

        /// <summary>Annotations that would overlap the one before are left out.</summary>
        public bool NoAnnoOverlap
        {
            get { return noAnnoOverlap; }
            set
            {
                noAnnoOverlap = value;
                chart.Touch();
            }
        }

        /// <summary>The axis' grid lines are drawn over the series instead of under them.</summary>
        public bool OnTop
        {
            get { return onTop; }
            set { onTop = value; }
        }

        /// <summary>Axis title.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                chart.Touch();
            }
        }

        public TickMarksEnum TickMinor
        {
            get { return tickMinor; }
            set { tickMinor = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                chart.Touch();
            }
        }
    }

    internal enum AxisKind
    {
        X,
        Y,
        Y2
    }

    /// <summary>A horizontal band of the plot area between two values of the left Y axis.</summary>
    public class AlarmZone
    {
        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public double LowerExtent { get; set; }

        public double UpperExtent { get; set; }

        public bool Visible { get; set; }
    }

    public class AlarmZonesCollection : IEnumerable
    {
        readonly List<AlarmZone> list = new List<AlarmZone>();

        /// <summary>Adds a zone with no colours; it shows once it is made visible and given colours.</summary>
        public AlarmZone AddNewZone()
        {
            AlarmZone zone = new AlarmZone();
            list.Add(zone);
            return zone;
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>The rectangle the series are drawn in, inside the chart area.</summary>
    public class PlotArea
    {
        readonly C1Chart chart;

        internal PlotArea(C1Chart chart)
        {
            this.chart = chart;
            AlarmZones = new AlarmZonesCollection();
            BackColor = Color.White;
        }

        public AlarmZonesCollection AlarmZones { get; private set; }

        public Color BackColor { get; set; }

        /// <summary>A frame is drawn round the plot area.</summary>
        public bool Boxed { get; set; }

        /// <summary>Top left corner in the chart control's client coordinates.</summary>
        public Point Location
        {
            get { return chart.GetLayout().Plot.Location; }
        }

        public Size Size
        {
            get { return chart.GetLayout().Plot.Size; }
        }
    }

    /// <summary>The chart area: the control's client area less the margins; it holds the axes and the plot area.</summary>
    public class Area
    {
        readonly C1Chart chart;

        internal Area(C1Chart chart)
        {
            this.chart = chart;
            AxisX = new Axis(chart, AxisKind.X);
            AxisY = new Axis(chart, AxisKind.Y);
            AxisY2 = new Axis(chart, AxisKind.Y2);
            Margins = new Margins(chart);
            PlotArea = new PlotArea(chart);
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        public Axis AxisY2 { get; private set; }

        public Margins Margins { get; private set; }

        public PlotArea PlotArea { get; private set; }

        public Point Location
        {
            get { return chart.GetLayout().Area.Location; }
        }

        public Size Size
        {
            get { return chart.GetLayout().Area.Size; }
        }
    }
}
