using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A chart item whose position and fill can be set, raising Changed for observers.
/// </summary>
internal interface IStyledItem
{
    event EventHandler Changed;

    double? Position { get; set; }

    Brush Fill { get; set; }

    void DrawLine(PaintEventArgs e, Point from, Point to);
}
