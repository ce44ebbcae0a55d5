// Stand-in for the vendor's chart library (chart groups and their coordinate transforms): written from this project's callers.
using System;

namespace C1.Win.C1Chart
{
    /// <summary>
    /// A group of series sharing the X axis and one Y axis (group 0: AxisY, group 1: AxisY2). The transforms use the
    /// same layout and scale the drawing uses, in the chart control's client coordinates.
    /// </summary>
    public class ChartGroup
    {
        readonly C1Chart chart;
        readonly int index;

        internal ChartGroup(C1Chart chart, int index)
        {
            this.chart = chart;
            this.index = index;
            ChartData = new ChartData(chart);
        }

        public ChartData ChartData { get; private set; }

        internal int Index
        {
            get { return index; }
        }

        /// <summary>Client point of a data point; false when the axes have no usable range or the point is beyond pixel range.</summary>
        public bool DataCoordToCoord(double xDataCoord, double yDataCoord, ref int x, ref int y)
        {
            ChartLayout layout = chart.GetLayout();
            double px, py;
            if (!layout.DataToPixel(index, xDataCoord, yDataCoord, out px, out py))
            {
                return false;
            }
            if (Math.Abs(px) > int.MaxValue / 2 || Math.Abs(py) > int.MaxValue / 2)
            {
                return false;
            }
            x = (int)Math.Round(px);
            y = (int)Math.Round(py);
            return true;
        }

        /// <summary>Data point at a client point (also outside the plot area); false when the axes have no usable range.</summary>
        public bool CoordToDataCoord(int x, int y, ref double xDataCoord, ref double yDataCoord)
        {
            ChartLayout layout = chart.GetLayout();
            double dx, dy;
            if (!layout.PixelToData(index, x, y, out dx, out dy))
            {
                return false;
            }
            xDataCoord = dx;
            yDataCoord = dy;
            return true;
        }

        /// <summary>
        /// Finds the series nearest to a client point: in each series the point nearest in X (holes skipped); of the
        /// series whose nearest point is as near in X as any, the one nearest in Y wins. The distance returned is the
        /// vertical pixel distance. False when the group has no point or the axes have no usable range.
        /// </summary>
        public bool CoordToDataIndex(int x, int y, CoordinateFocusEnum focus, ref int seriesIndex, ref int pointIndex, ref int distance)
        {
            ChartLayout layout = chart.GetLayout();
            const double sameXTolerance = 2d;
            bool found = false;
            double bestDx = double.MaxValue;
            double bestDy = double.MaxValue;
            int bestSeries = 0;
            int bestPoint = 0;

            ChartDataSeriesCollection list = ChartData.SeriesList;
            for (int s = 0; s < list.Count; s++)
            {
                ChartDataSeries series = list[s];
                double[] xs = series.X.Values;
                double[] ys = series.Y.Values;
                double seriesDx = double.MaxValue;
                double seriesDy = double.MaxValue;
                int seriesPoint = -1;
                for (int i = 0; i < series.Length; i++)
                {
                    if (series.IsHole(ys[i]))
                    {
                        continue;
                    }
                    double px, py;
                    if (!layout.DataToPixel(index, xs[i], ys[i], out px, out py))
                    {
                        return false;
                    }
                    double dx = Math.Abs(px - x);
                    double dy = Math.Abs(py - y);
                    if (dx < seriesDx || (dx == seriesDx && dy < seriesDy))
                    {
                        seriesDx = dx;
                        seriesDy = dy;
                        seriesPoint = i;
                    }
                }
                if (seriesPoint < 0)
                {
                    continue;
                }
                bool better;
                if (!found || seriesDx < bestDx - sameXTolerance)
                {
                    better = true;
                }
                else if (seriesDx > bestDx + sameXTolerance)
                {
                    better = false;
                }
                else
                {
                    better = seriesDy < bestDy;
                }
                if (better)
                {
                    found = true;
                    bestDx = seriesDx;
                    bestDy = seriesDy;
                    bestSeries = s;
                    bestPoint = seriesPoint;
                }
            }

            if (!found)
            {
                return false;
            }
            seriesIndex = bestSeries;
            pointIndex = bestPoint;
            distance = (int)Math.Round(Math.Min(bestDy, int.MaxValue / 2));
            return true;
        }
    }

    public class ChartGroupsCollection
    {
        internal ChartGroupsCollection(C1Chart chart)
        {
            Group0 = new ChartGroup(chart, 0);
            Group1 = new ChartGroup(chart, 1);
        }

        public ChartGroup Group0 { get; private set; }

        public ChartGroup Group1 { get; private set; }
    }
}
