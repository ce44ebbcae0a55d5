/*
 * Keeps one optional position value and the brush that draws a line between two points. Setting
 * the position through Limit or through the IStyledItem members raises ValueChanged, and those
 * members forward to the public ones, so both views share one state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

class LineMarker : IStyledItem
{
    private double? snapToValue;
    private Brush gridBrush;

    public event EventHandler ValueChanged;

    /// <summary>
    /// The delegate is copied to a local first, so a handler removed after the null check cannot
    /// cause a call on null.
    /// </summary>
    private void OnUpdateView()
    {
        EventHandler handler = this.ValueChanged;
        if (handler != null)
        {
            handler(this, new EventArgs());
        }
    }

    internal LineMarker(Brush gridBrush_)
    {
        snapToValue = null;
        gridBrush = gridBrush_;
    }

    public double? Limit
    {
        get { return snapToValue; }
        set { snapToValue = value; OnUpdateView(); }
    }

    public Brush LineBrush
    {
        get { return gridBrush; }
        set { gridBrush = value; }
    }

    event EventHandler IStyledItem.Changed { add { ValueChanged += value; } remove { ValueChanged -= value; } }
    double? IStyledItem.Position { get { return Limit; } set { Limit = value; } }
    Brush IStyledItem.Fill { get { return LineBrush; } set { LineBrush = value; } }

    public void DrawLine(PaintEventArgs e, Point pointFrom, Point pointTo)
    {
        e.Graphics.DrawLine(new Pen(gridBrush), pointFrom.X, pointFrom.Y, pointTo.X, pointTo.Y);
    }

    /// <summary>
    /// Unlike the Limit setter, this resets the position without raising ValueChanged, so listeners
    /// are not told of the change.
    /// </summary>
    internal void ClearLimit()
    {
        snapToValue = null;
    }
}
