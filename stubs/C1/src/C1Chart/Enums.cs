// Stand-in for the vendor's chart library (enumerations): written from this project's callers.
namespace C1.Win.C1Chart
{
    /// <summary>Side of the plot area an axis is drawn on.</summary>
    public enum CompassEnum
    {
        South,
        West,
        East
    }

    /// <summary>How the distance of a hit test is measured: the vertical distance to the series at the point's X.</summary>
    public enum CoordinateFocusEnum
    {
        YCoord
    }

    /// <summary>Annotation format of an axis.</summary>
    public enum FormatEnum
    {
        /// <summary>Numbers with a fixed count of decimals (from AnnoFormatString, else from the major unit).</summary>
        NumericFixed,
        /// <summary>The value is an OLE automation date, written with AnnoFormatString.</summary>
        DateManual
    }

    /// <summary>Symbol drawn at each data point.</summary>
    public enum SymbolShapeEnum
    {
        None
    }

    /// <summary>Tick marks of an axis.</summary>
    public enum TickMarksEnum
    {
        None
    }
}
