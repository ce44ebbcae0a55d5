// Stand-in for the vendor's chart library (styles, margins, interaction): written from this project's callers.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace C1.Win.C1Chart
{
    /// <summary>Pen of a data series.</summary>
    public class ChartLineStyle
    {
        Color color = Color.Black;
        int thickness = 1;
        LineJoin lineJoin = LineJoin.Miter;
        float miterLimit = 10f;

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public int Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public LineJoin LineJoin
        {
            get { return lineJoin; }
            set { lineJoin = value; }
        }

        public float MiterLimit
        {
            get { return miterLimit; }
            set { miterLimit = value; }
        }

        internal ChartLineStyle Copy()
        {
            return (ChartLineStyle)MemberwiseClone();
        }

        internal Pen CreatePen()
        {
            Pen pen = new Pen(color, thickness < 1 ? 1 : thickness);
            pen.LineJoin = lineJoin;
            // GDI+ needs a miter limit of at least 1.
            pen.MiterLimit = miterLimit < 1f ? 1f : miterLimit;
            return pen;
        }
    }

    /// <summary>Symbol of a data series.</summary>
    public class ChartSymbolStyle
    {
        SymbolShapeEnum shape = SymbolShapeEnum.None;

        public SymbolShapeEnum Shape
        {
            get { return shape; }
            set { shape = value; }
        }

        internal ChartSymbolStyle Copy()
        {
            return (ChartSymbolStyle)MemberwiseClone();
        }
    }

    /// <summary>Grid lines of an axis, drawn across the plot area at the axis' major (or half major) unit.</summary>
    public class ChartGridStyle
    {
        bool visible;
        bool autoSpace = true;
        Color color = Color.LightGray;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>The grid follows the axis' annotation spacing.</summary>
        public bool AutoSpace
        {
            get { return autoSpace; }
            set { autoSpace = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
    }

    /// <summary>Space kept free between the control's edges and the chart area.</summary>
    public class Margins
    {
        readonly C1Chart chart;

        internal Margins(C1Chart chart)
        {
            this.chart = chart;
        }

        internal int Left { get; private set; }

        internal int Top { get; private set; }

        internal int Right { get; private set; }

        internal int Bottom { get; private set; }

        public void SetMargins(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
            chart.Touch();
        }
    }

    /// <summary>Mouse interaction of the chart control itself: a left-button drag zooms the axes to the dragged rectangle.</summary>
    public class Interaction
    {
        bool enabled;

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
