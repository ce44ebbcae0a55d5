using System;
using System.Drawing;

/// <summary>
/// A chart item whose opacity and fill can be set, raising Changed for observers.
/// </summary>
internal interface IStyledItem
{
    event EventHandler Changed;

    double? Opacity { get; set; }

    Brush Fill { get; set; }
}
