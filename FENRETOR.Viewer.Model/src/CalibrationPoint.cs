using System;
using FENRETOR.Viewer.Common;
using System.Xml;

/// <summary>
/// represents a calibration point
/// </summary>
internal class CalibrationPoint : ICalibrationPoint
{
    #region private data
    private UInt32 id;
    private Double ratedValue;
    private Double observedValue;
    private Double allowedTolerance;
    #endregion

    #region constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="CalibrationPoint"/> class.
    /// </summary>
    /// <param name="nodeCalibrationPoint">The node calibration point.</param>
    public CalibrationPoint(XmlNode nodeCalibrationPoint)
    {
        InflateByXmlNode(nodeCalibrationPoint);
    }
    #endregion

    #region properties
    #region parameters
    /// <summary>
    /// Gets the node ID.
    /// </summary>
    public UInt32 ID
    {
        get { return id; }
    }


    /// <summary>
    /// Gets the node rated value.
    /// </summary>
    public Double RatedValue
    {
        get { return ratedValue; }
    }


    /// <summary>
    /// Gets the node observed value.
    /// </summary>
    public Double ObservedValue
    {
        get { return observedValue; }

    }


    /// <summary>
    /// Gets the node allowed tolerance.
    /// </summary>
    public Double AllowedTolerance
    {
        get { return allowedTolerance; }

    }
    #endregion
    #endregion

    #region members
    /// <summary>
    /// Parses everything into locals first and assigns the fields only at the end, so a parse
    /// failure leaves the object at its zero defaults instead of partly filled.
    /// </summary>
    private void InflateByXmlNode(XmlNode nodeCalibrationPoint)
    {

        // The id attribute must be a non-negative 32-bit integer. A missing attribute throws
        // NullReferenceException.
        UInt32 tmpId = XmlConvert.ToUInt32(nodeCalibrationPoint.Attributes[StringTable.aal(39852)].Value);

        XmlNode nodeRatedValue = nodeCalibrationPoint.SelectNodes(StringTable.aal(39400))[0];
        // Invariant-culture parsing: "-20.5" parses, while "-20,5" throws FormatException.
        // XmlConvert also accepts "INF" and "NaN".
        Double tmpRatedValue = XmlConvert.ToDouble(nodeRatedValue.InnerText);

        XmlNode nodeObservedValue = nodeCalibrationPoint.SelectNodes(StringTable.aal(39395))[0];
        Double tmpObservedValue = XmlConvert.ToDouble(nodeObservedValue.InnerText);
        XmlNode nodeAllowedTolerance = nodeCalibrationPoint.SelectNodes(StringTable.aal(39409))[0];
        // Tolerance is stored as given. This class does not check it against the difference
        // between the rated and observed values.
        Double tmpAllowedTolerance = XmlConvert.ToDouble(nodeAllowedTolerance.InnerText);

        // finally assign them
        this.id = tmpId;
        this.ratedValue = tmpRatedValue;
        this.observedValue = tmpObservedValue;
        this.allowedTolerance = tmpAllowedTolerance;



    }
    #endregion


}
