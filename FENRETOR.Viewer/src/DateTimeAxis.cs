using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;

using FENRETOR.Viewer.Common;
using FENRETOR.Viewer.View;

using C1.Win.C1Chart;


/// <summary>
/// Implementation of the chart X axis showing date and time (OADate values).
/// 
/// Class consists of two part:
/// 1. For pure implementation of the X axis (generally valid)
/// 2. Specific implementation
/// </summary>
internal class DateTimeAxis : ChartControlBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DateTimeAxis"/> class.
    /// </summary>
    /// <param name="model">The model.</param>
    /// <param name="controller">The controller.</param>
    /// <param name="chartBasics">The chart workspace.</param>
    public DateTimeAxis(IModel model, IController controller, ChartWorkspace chartBasics)
        : base(model, controller, chartBasics)
    {
        // Call for general initializations and base class
        SetXAxisMajorGrid();
        // Both setup calls run in the base constructor's wake, so the grid and unit text match the
        // current application settings from the first draw.
        SetXAxisTimeUnit();
    }



    // ###########################
    // Pure chart X axis implementation
    // ###########################

    protected override void SetTimeIntervallOffset(DateTime dateTime)
    {
        // Nothing to do here
    }



    /// <summary>
    /// Calculate date time from a passed X value (like for example data points
    /// has given by a chart series) by OADate() method.
    /// </summary>
    /// <param name="dataCoordX">X value to calculate date time from OADate() method</param>
    /// <param name="dateTime">OUT: converted dat time</param>
    /// <returns>Returns 'true' on success.
    /// 
    /// Returns false on exception:
    /// OverflowException - In .NET for Windows Store apps or the Portable Class Library, catch System.ArgumentException instead.
    ///                     serialNumber is less than -657434 or greater than 2958465. -or- serialNumber represents a date and time that is 
    ///                     earlier than DateTime.MinValue or later than DateTime.MaxValue.</returns>
    internal override bool GetDateTimeFromXAxisDataCoord(double dataCoordX, out DateTime dateTime)
    {
        // Callers get DateTime.MinValue whenever the conversion fails and false is returned.
        dateTime = DateTime.MinValue;

        try
        {
            // OADate counts days from 30 Dec 1899, so 1.5 gives 31 Dec 1899 12:00; values outside
            // the OADate range throw and are reported as false without logging.
            dateTime = DateTime.FromOADate(dataCoordX);

        }
        catch (ArgumentException)
        {
            return false;
        }

        return true;
    }



    /// <summary>
    /// Get a corresponding X axis value from passed date time. To be used
    /// for example by chart series (X coordinate is determined from
    /// given date time to OADate() method).
    /// </summary>
    /// <param name="dateTime">Date time value to be converted to X axis value</param>
    /// <param name="xAxisDataCoord">OUT: X axis value corresponding to passed date time parameter</param>
    /// <returns>Returns true on success, or false on error.
    ///          Caught exceptions:
    ///          OverflowException - dateTime cannot be represented as an OLE Automation Date.</returns>
    internal override bool GetXAxisDataCoordFromDateTime(DateTime dateTime, out double xAxisDataCoord)
    {
        xAxisDataCoord = 0;

        try
        {
            // Uses the day-based OADate scale, so one hour maps to 1/24 ≈ 0.041667.
            xAxisDataCoord = dateTime.ToOADate();
            return true;
        }
        catch (OverflowException ex)
        {
            ErrorHandler.LogInternalError("No X axis data value could be calculated from passed date time", ex);
            return false;
        }
    }



    /// <summary>
    /// Adds a given date time value to a serie X array in the corresponding format (time line dependent)
    /// </summary>
    /// <param name="serieArrX">X serie array to add given date time value</param>
    /// <param name="pointDateTime">Date time value to add</param>
    /// <returns>Passed 'true' on success.
    /// 
    /// Returns false on exception:
    /// OverflowException - The date time value cannot be represented as an OLE Automation Date.</returns>
    protected override bool AddDateTimeValueToXAxisArray(List<double> serieArrX, DateTime pointDateTime)
    {
        try
        {
            // Nothing is added to the list when the conversion fails, so callers must check the
            // result to keep X and Y arrays the same length.
            serieArrX.Add(pointDateTime.ToOADate());
        }
        catch (OverflowException exOv)
        {
            ErrorHandler.LogInternalError("Passed DateTime value (year/month/day/...) are messed up - creating a OADate is not possible", exOv);
            return false;
        }

        return true;
    }



    protected override void InitChart()
    {
        base.InitChart();

        // Annotations use the manual date format built below instead of a numeric display.
        chart.ChartArea.AxisX.AnnoFormat = FormatEnum.DateManual;

        // The pattern is assembled as looked-up text, time format, looked-up text, date format, so
        // annotations show time before date.
        chart.ChartArea.AxisX.AnnoFormatString = DynamicProxyLoader.LookupString(31389) +
                                                 ApplicationGlobals.TimeFormat + 
                                                 DynamicProxyLoader.LookupString(31386) + 
                                                 ApplicationGlobals.DateFormat;
    }



    protected override void SetChartXAxisGridAndUnitEnabled()
    {
        // This axis offers grid spacing but no time unit choice; the ticks axis enables the
        // opposite pair.
        controller.EnableXAxisGridSetting(true);
        controller.EnableXAxisTimeUnitSetting(false);
    }



    // ##############
    // Common methods
    // ##############

    /// <summary>
    /// Converts delta X axis data-coord to a corresponding time span (not relevant for the used time line)
    /// </summary>
    /// <param name="deltaDataCoordX">Delta X axis data-coord to be converted to a time span</param>
    /// <param name="timeSpan">OUT: time span representing the passed delta X axis data-coord</param>
    /// <returns>Returns true on success, or false when an exception is thrown.
    /// Caught exceptions:
    /// ArgumentException - The shifted value is not a valid OLE Automation Date.
    /// OverflowException - The current date time cannot be represented as an OLE Automation Date.</returns>
    internal override bool DeltaDataCoordXToTimeSpan(double deltaDataCoordX, out TimeSpan timeSpan)
    {
        timeSpan = TimeSpan.Zero;

        try
        {
            // The delta is applied to the current time because FromOADate needs an absolute date;
            // a delta of 0.5 gives a 12 hour span.
            DateTime dateTime = DateTime.Now;
            double timeStampAsOle = dateTime.ToOADate();

            double shiftedTimeStampAsOle = timeStampAsOle + deltaDataCoordX;

            DateTime shiftedDateTime = DateTime.FromOADate(shiftedTimeStampAsOle);

            // The span is taken from ticks rather than the raw delta, so the result carries the
            // precision of the OADate conversion.
            timeSpan = new TimeSpan(shiftedDateTime.Ticks - dateTime.Ticks);
            return true;
        }
        catch (ArgumentException ex)
        {
            ErrorHandler.LogInternalError("No corresponding time span can be calculated", ex);
            return false;
        }
        catch (OverflowException ex)
        {
            ErrorHandler.LogInternalError("No corresponding time span can be calculated", ex);
            return false;
        }
    }



    /// <summary>
    /// Converts a time span (not relevant for the used time line) to a corresponding delta X axis data-coord 
    /// </summary>
    /// <param name="timeSpan">Time span to be converted to a delta X axis data-coord</param>
    /// <param name="deltaDataCoordX">OUT: delta X axis data-coord representing the passed time span</param>
    /// <returns>Returns true on success, or false when an exception is thrown.</returns>
    internal override bool TimeSpanToDeltaDataCoordX(TimeSpan timeSpan, out double deltaDataCoordX)
    {
        deltaDataCoordX = 0;

        try
        {
            DateTime currentDateTime = DateTime.Now;
            DateTime shiftedDateTime = currentDateTime.Add(timeSpan);

            // Subtracting two OADate values turns the span into days, so 6 hours gives 0.25.
            deltaDataCoordX = shiftedDateTime.ToOADate() - currentDateTime.ToOADate();

            return true;
        }
        catch (Exception ex)
        {
            ErrorHandler.LogInternalError("No corresponding delta X axis data coord value can be calculated", ex);
            return false;
        }
    }



    /// <summary>
    /// Calcule string representation of a passed X axis data coordinate which is necessary
    /// for example for annotations and tool tips.
    /// </summary>
    /// <param name="xDataCoord">X axis data coordinate (OADate) to be converted to date time</param>
    /// <param name="stringRep">OUT: string representation of passed X axis data coordinate</param>
    /// <returns>Returns true when a passed X axis data coordinate was successfully calculated to date time
    /// and converted to a corresponding string representation, otherwise false</returns>
    internal override bool GetStringRepresentationOfXDataCoord(double xDataCoord, out string stringRep)
    {
        stringRep = string.Empty;

        try
        {
            // Uses the current culture, so the text can differ between machines with the same
            // format string.
            stringRep = DateTime.FromOADate(xDataCoord).ToString(ApplicationGlobals.DateAndTimeFormat, CultureInfo.CurrentCulture);
            return true;
        }
        catch (ArgumentException ex)
        {
            ErrorHandler.LogInternalError("No string representation of passed X data coordinate could be performed", ex);
            return false;
        }
    }



    /// <summary>
    /// Sets the major grid size by calculating X axis data coordinates
    /// dependent from chart X axis grid mode
    /// </summary>
    protected override void SetXAxisMajorGrid()
    {
        // UnitMajor is measured in days on an OADate axis, so each spacing is given as a fraction
        // of a day.
        switch (ApplicationSettingsProfile.Instance.ChartXAxisGridMode)
        {
            case ChartXAxisGridModeEnum.Automatically:
                {
                    chart.ChartArea.AxisX.AutoMajor = true;
                    break;
                }
            case ChartXAxisGridModeEnum.OneDay:
                {
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromDays(1).TotalDays;
                    break;
                }
            case ChartXAxisGridModeEnum.TwelveHour:
                {
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromDays(1).TotalDays / 2;
                    break;
                }
            case ChartXAxisGridModeEnum.SixHour:
                {
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromDays(1).TotalDays / 4;
                    break;
                }
            case ChartXAxisGridModeEnum.ThreeHour:
                {
                    // One eighth of a day, that is 3 hours or 0.125.
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromDays(1).TotalDays / 8;
                    break;
                }
            case ChartXAxisGridModeEnum.OneHour:
                {
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromHours(1).TotalDays;
                    break;
                }
            case ChartXAxisGridModeEnum.HalfHour:
                {
                    // Half an hour gives 1/48 ≈ 0.020833 days.
                    chart.ChartArea.AxisX.UnitMajor = TimeSpan.FromHours(1).TotalDays / 2;
                    break;
                }
            default:
                {
                    // A grid mode without a case here stops construction with an exception.
                    throw new InvalidOperationException("Undefined functionality of chart X axis");
                }
        }

        // The chart image is redrawn so a changed spacing shows at once.
        RefreshChartImage();
    }



    /// <summary>
    /// Sets the chart X axis unit text, or clears it when the time unit is not enabled.
    /// </summary>
    internal override void SetXAxisTimeUnit()
    {
        // The label is built only while the time unit is enabled; otherwise the axis text is
        // cleared.
        if (this.TimeUnitEnabled)
        {
            StringBuilder builder1 = new StringBuilder(DynamicProxyLoader.LookupString(30798));
            builder1.Append(StaticHelperMethods.GetCurrentUTCSettingString(this.model));
            builder1.Append(DynamicProxyLoader.LookupString(30792));

            chart.ChartArea.AxisX.Text = ResourceApplication.ChartXAxisLabelDateTime + DynamicProxyLoader.LookupString(30794) +
                                         builder1.ToString();
            return;
        }

        chart.ChartArea.AxisX.Text = string.Empty;
    }
}
