// Stand-in for the vendor's chart library (data series and their collections): written from this project's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace C1.Win.C1Chart
{
    /// <summary>The X or the Y values of a series. Items are boxed doubles; a Y equal to <see cref="Hole"/> breaks the line.</summary>
    public class ChartDataArray : IEnumerable
    {
        readonly C1Chart chart;
        double[] values = new double[0];
        double hole = float.MaxValue;

        internal ChartDataArray(C1Chart chart)
        {
            this.chart = chart;
        }

        public int Length
        {
            get { return values.Length; }
        }

        public object this[int index]
        {
            get { return values[index]; }
        }

        /// <summary>The value that marks a missing point.</summary>
        public object Hole
        {
            get { return hole; }
        }

        internal double HoleValue
        {
            get { return hole; }
        }

        internal double[] Values
        {
            get { return values; }
        }

        public void CopyDataIn(double[] data)
        {
            values = data == null ? new double[0] : (double[])data.Clone();
            chart.Touch();
        }

        /// <summary>Index of the first item equal to <paramref name="value"/>, or -1.</summary>
        public int IndexOf(double value)
        {
            return Array.IndexOf(values, value);
        }

        public IEnumerator GetEnumerator()
        {
            return values.GetEnumerator();
        }

        internal ChartDataArray Copy()
        {
            ChartDataArray copy = new ChartDataArray(chart);
            copy.values = (double[])values.Clone();
            copy.hole = hole;
            return copy;
        }
    }

    /// <summary>One line of the chart: X and Y values with their pen and symbol.</summary>
    public class ChartDataSeries : ICloneable
    {
        readonly C1Chart chart;

        internal ChartDataSeries(C1Chart chart)
        {
            this.chart = chart;
            X = new ChartDataArray(chart);
            Y = new ChartDataArray(chart);
            LineStyle = new ChartLineStyle();
            SymbolStyle = new ChartSymbolStyle();
        }

        public ChartDataArray X { get; private set; }

        public ChartDataArray Y { get; private set; }

        public ChartLineStyle LineStyle { get; private set; }

        public ChartSymbolStyle SymbolStyle { get; private set; }

        public object Tag { get; set; }

        /// <summary>Number of points, that is of (X, Y) pairs.</summary>
        public int Length
        {
            get { return Math.Min(X.Length, Y.Length); }
        }

        public bool IsHole(double y)
        {
            return y == Y.HoleValue || double.IsNaN(y);
        }

        /// <summary>A copy with its own data and styles; it belongs to no collection until added.</summary>
        public object Clone()
        {
            ChartDataSeries copy = new ChartDataSeries(chart);
            copy.X = X.Copy();
            copy.Y = Y.Copy();
            copy.LineStyle = LineStyle.Copy();
            copy.SymbolStyle = SymbolStyle.Copy();
            copy.Tag = Tag;
            return copy;
        }
    }

    /// <summary>The series of one chart group, drawn in list order (later series on top).</summary>
    public class ChartDataSeriesCollection : IEnumerable
    {
        readonly C1Chart chart;
        readonly List<ChartDataSeries> list = new List<ChartDataSeries>();

        internal ChartDataSeriesCollection(C1Chart chart)
        {
            this.chart = chart;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ChartDataSeries this[int index]
        {
            get { return list[index]; }
        }

        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries(chart);
            list.Add(series);
            chart.Touch();
            return series;
        }

        public void Add(ChartDataSeries series)
        {
            list.Add(series);
            chart.Touch();
        }

        public void Remove(ChartDataSeries series)
        {
            list.Remove(series);
            chart.Touch();
        }

        public void Clear()
        {
            list.Clear();
            chart.Touch();
        }

        public int IndexOf(ChartDataSeries series)
        {
            return list.IndexOf(series);
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>The data of one chart group.</summary>
    public class ChartData
    {
        internal ChartData(C1Chart chart)
        {
            SeriesList = new ChartDataSeriesCollection(chart);
        }

        public ChartDataSeriesCollection SeriesList { get; private set; }

        public ChartDataSeries this[int index]
        {
            get { return SeriesList[index]; }
        }

        /// <summary>Smallest X of all series; NaN when the group holds no point.</summary>
        public double MinX
        {
            get
            {
                double min, max;
                return GetXRange(out min, out max) ? min : double.NaN;
            }
        }

        /// <summary>Largest X of all series; NaN when the group holds no point.</summary>
        public double MaxX
        {
            get
            {
                double min, max;
                return GetXRange(out min, out max) ? max : double.NaN;
            }
        }

        internal bool GetXRange(out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (ChartDataSeries series in SeriesList)
            {
                double[] x = series.X.Values;
                for (int i = 0; i < series.Length; i++)
                {
                    if (double.IsNaN(x[i]) || double.IsInfinity(x[i]))
                    {
                        continue;
                    }
                    min = Math.Min(min, x[i]);
                    max = Math.Max(max, x[i]);
                }
            }
            return min <= max;
        }

        /// <summary>Range of the Y values that are not holes.</summary>
        internal bool GetYRange(out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            foreach (ChartDataSeries series in SeriesList)
            {
                double[] y = series.Y.Values;
                for (int i = 0; i < series.Length; i++)
                {
                    if (series.IsHole(y[i]) || double.IsInfinity(y[i]))
                    {
                        continue;
                    }
                    min = Math.Min(min, y[i]);
                    max = Math.Max(max, y[i]);
                }
            }
            return min <= max;
        }
    }
}
