/*
 * Maps chart X values to time elapsed since a start instant, scaled to the selected unit.
 * SetTimeIntervallOffset stores the negated start ticks, and SetXAxisTimeUnit chooses the
 * ticks-to-unit factor, so every point becomes (ticks + ticksOffset) * timeUnitFactor. The inverse
 * and delta conversions divide by the same factor, so they only agree with the plotted points
 * while both fields stay unchanged. The constructor runs SetXAxisTimeUnit, which sets the factor.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;

using C1.Win.C1Chart;


/// <summary>
/// Implementation of the chart X axis showing the time elapsed since a start point
/// in a selectable time unit.
/// </summary>
internal class TicksAxis : ChartControlBase
{
    /// <summary>
    /// Ticks offset added to every date time before scaling (negative start time)
    /// </summary>
    private long ticksOffset;

    /// <summary>
    /// Factor converting ticks to the selected time unit
    /// </summary>
    private double timeUnitFactor;



    public TicksAxis(IModel model, IController controller, ChartWorkspace chartBasics)
        : base(model, controller, chartBasics)
    {
        // With a zero offset, X values count from DateTime ticks zero until SetTimeIntervallOffset
        // is called.
        ticksOffset = 0;
        SetXAxisMajorGrid();
        SetXAxisTimeUnit();
    }



    protected override void InitChart()
    {
        base.InitChart();
        // X values here are plain numbers rather than OADates, so the axis labels use a fixed
        // numeric format.
        chart.ChartArea.AxisX.AnnoFormat = FormatEnum.NumericFixed;
    }



    protected override void SetChartXAxisGridAndUnitEnabled()
    {
        // SetXAxisMajorGrid does nothing on this axis, so the grid setting is disabled while the
        // time-unit setting stays enabled.
        controller.EnableXAxisGridSetting(false);
        controller.EnableXAxisTimeUnitSetting(true);
    }



    protected override void SetTimeIntervallOffset(DateTime dateTime)
    {
        // Negating the start makes the offset addition a subtraction of the start. Example: start
        // 10:00:00 and point 10:00:30 in seconds give 30 * 10^7 ticks * 1e-7 = 30.
        ticksOffset = -dateTime.Ticks;
    }



    protected override bool AddDateTimeValueToXAxisArray(List<double> serieArrX, DateTime pointDateTime)
    {
        serieArrX.Add((pointDateTime.Ticks + ticksOffset) * timeUnitFactor);
        return true;
    }



    internal override bool GetDateTimeFromXAxisDataCoord(double dataCoordX, out DateTime dateTime)
    {
        dateTime = DateTime.MinValue;

        try
        {
            // This reverses the point formula. The long cast truncates toward zero, and tick
            // counts outside DateTime's range throw, which is logged and returns false.
            dateTime = new DateTime((long)(dataCoordX / timeUnitFactor - ticksOffset));
        }
        catch (ArgumentOutOfRangeException)
        {
            ErrorHandler.LogInternalError(DynamicProxyLoader.LookupString(30804));
            return false;
        }

        return true;
    }



    internal override bool GetXAxisDataCoordFromDateTime(DateTime dateTime, out double xAxisDataCoord)
    {
        xAxisDataCoord = (dateTime.Ticks + ticksOffset) * timeUnitFactor;
        return true;
    }



    internal override bool DeltaDataCoordXToTimeSpan(double deltaDataCoordX, out TimeSpan timeSpan)
    {
        // A difference of two X values has no offset left in it, so only the unit factor is
        // undone.
        timeSpan = new TimeSpan((long)(deltaDataCoordX / timeUnitFactor));
        return true;
    }



    internal override bool TimeSpanToDeltaDataCoordX(TimeSpan timeSpan, out double deltaDataCoordX)
    {
        deltaDataCoordX = timeSpan.Ticks * timeUnitFactor;
        return true;
    }



    internal override bool GetStringRepresentationOfXDataCoord(double xDataCoord, out string stringRep)
    {
        // The value is already elapsed time in the chosen unit and is only formatted, never
        // converted back to a date.
        stringRep = xDataCoord.ToString(DynamicProxyLoader.LookupString(30952), CultureInfo.CurrentCulture);
        return true;
    }



    protected override void SetXAxisMajorGrid()
    {
        // Nothing to do here
    }



    /// <summary>
    /// Sets the scaling factor and unit text of the chart X axis from the selected time unit
    /// and restores the current axis ranges.
    /// </summary>
    internal override void SetXAxisTimeUnit()
    {
        string xAxisText = string.Empty;

        switch (ApplicationSettingsProfile.Instance.ChartXAxisTimeUnit)
        {
            case ChartXAxisTimeUnitEnum.Days:
                {
                    // One tick is 100 ns (10^7 per second), so each factor is the fraction of its
                    // unit per tick, for example 1e-07 for seconds.
                    this.timeUnitFactor = 1.1574e-12;
                    xAxisText = ResourceApplication.ChartXAxisLabelDays;
                    break;
                }
            case ChartXAxisTimeUnitEnum.Hours:
                {
                    this.timeUnitFactor = 2.77777e-11;
                    xAxisText = ResourceApplication.ChartXAxisLabelHours;
                    break;
                }
            case ChartXAxisTimeUnitEnum.Minutes:
                {
                    this.timeUnitFactor = 1.66666e-09;
                    xAxisText = ResourceApplication.ChartXAxisLabelMinutes;
                    break;
                }
            case ChartXAxisTimeUnitEnum.Seconds:
                {
                    this.timeUnitFactor = 1e-07;
                    xAxisText = ResourceApplication.ChartXAxisLabelSeconds;
                    break;
                }
            default:
                {
                    throw new InvalidOperationException("Undefined functionality of chart X axis");
                }
        }

        DateTime xAxisMin, xAxisMax;
        double leftYMin, leftYMax, rightYMin, rightYMax;

        // The single & runs both range queries even if the left one fails. Ranges are reapplied
        // only when both succeed.
        bool isAxisRangeOk = this.TryGetAxisRange(out xAxisMin, out xAxisMax, out leftYMin, out leftYMax, YAxisSide.Left) &
                             this.TryGetAxisRange(out xAxisMin, out xAxisMax, out rightYMin, out rightYMax, YAxisSide.Right);
        if (isAxisRangeOk)
        {
            this.SetAxisRange(xAxisMin, xAxisMax, leftYMin, leftYMax, YAxisSide.Left);
            this.SetAxisRange(xAxisMin, xAxisMax, rightYMin, rightYMax, YAxisSide.Right);
        }

        // All series are redrawn after the factor and ranges are set.
        this.RedrawAllSeries(1);

        if (this.TimeUnitEnabled)
        {
            chart.ChartArea.AxisX.Text = xAxisText;
            return;
        }

        chart.ChartArea.AxisX.Text = string.Empty;
    }
}
