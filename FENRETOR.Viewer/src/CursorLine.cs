/*
 * Holds an optional position and a brush for a cursor, raises ValueChanged on each position set,
 * and paints the cursor as a line with a filled triangle at each end. IStyledItem is implemented
 * explicitly by forwarding to these members, so interface users share the same state and event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

class CursorLine : IStyledItem
{
    private Double? position;
    private Brush brush;
    private ChartWorkspace workspace;
    private FENRETOR.Viewer.Common.IModel model;


    public event EventHandler ValueChanged;
    private void OnValueChanged() { var handler = this.ValueChanged; handler?.Invoke(this, new EventArgs()); }
    internal CursorLine(FENRETOR.Viewer.Common.IModel model, ChartWorkspace workspace, Brush brush)
    {
        this.model = model;
        this.workspace = workspace;
        this.brush = brush;
        this.position = null;
    }

    public Double? Position
    {
        get { return position; }
        // Raises even when the value is unchanged or null; setting Brush raises nothing.
        set { position = value; OnValueChanged(); }
    }

    public Brush Brush
    {
        get { return brush; }
        set { brush = value; }
    }

    event EventHandler IStyledItem.Changed { add { ValueChanged += value; } remove { ValueChanged -= value; } }
    double? IStyledItem.Position { get { return Position; } set { Position = value; } }
    Brush IStyledItem.Fill { get { return Brush; } set { Brush = value; } }
    void IStyledItem.DrawLine(PaintEventArgs e, Point from, Point to) { Draw(e, from, to); }

    public void Draw(PaintEventArgs args, Point start, Point end)
    {

        Graphics gfx = args.Graphics;
        Pen pen = new Pen(this.brush);

        // Inset 5 pixels so the line meets the triangles' midpoints: start (50,0) and end (50,200)
        // draw from (50,5) to (50,195).
        gfx.DrawLine(pen, start.X, start.Y + 5, end.X, end.Y - 5);
        // Base 20 pixels wide at start, apex 10 pixels below; tension 0 keeps the edges straight.
        args.Graphics.FillClosedCurve
            (
            this.brush, new Point[]
                              {
                                  new Point(start.X, start.Y + 10),
                                  new Point(start.X - 10, start.Y),
                                  new Point(start.X + 10, start.Y),
                              },
            FillMode.Alternate,
            0.0f);
        // Mirrored triangle at end, apex 10 pixels above.
        args.Graphics.FillClosedCurve
            (
            this.brush, new Point[]
                              {
                                  new Point(end.X, end.Y - 10),
                                  new Point(end.X - 10, end.Y),
                                  new Point(end.X + 10, end.Y),
                              },
            FillMode.Alternate,
            0.0f);
    }
}
