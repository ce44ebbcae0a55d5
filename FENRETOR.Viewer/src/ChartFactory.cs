/*
 * Maps a Stage to the chart control or the legend table panel built for it, handing each the same
 * model, controller and workspace.
 */
using System;
using System.Windows.Forms;
using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;

static class ChartFactory
{
    public static ChartControlBase Create(Stage stage, IModel model, IController controller, LegendTablePanel legend, ChartWorkspace workspace)
    {

        // Only the first and the second stage have a chart; the first (standard) view gets a date-time axis, the second
        // (overlay) view a ticks axis.
        switch (stage)
        {
            case Stage.First:
                return new DateTimeAxis(model, controller, workspace);
            case Stage.Second:
                return new TicksAxis(model, controller, workspace);
            default:
                // Stages other than First and Second throw, with the message fetched by
                // DynamicProxyLoader.LookupString.
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
    }

    /// <summary>
    /// Legend counterpart of the chart overload: First gives a CursorTableBuilder, Second a
    /// CursorFileTableBuilder, and other stages throw the same exception.
    /// </summary>
    public static LegendTablePanel Create(Stage stage, IModel model, IController controller, ChartWorkspace workspace)
    {

        switch (stage)
        {
            case Stage.First:
                return new CursorTableBuilder(model, controller, workspace);
            case Stage.Second:
                return new CursorFileTableBuilder(model, controller, workspace);
            default:
                throw new InvalidOperationException(DynamicProxyLoader.LookupString(27210));
        }
    }
}
