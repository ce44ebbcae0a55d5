/*
 * A labelled marker on one sensor's data point in a loaded PDF. It keeps the point's UTC time, the
 * PDF and sensor IDs, the label's offsets and a comment. It starts empty, SetValues fills it and
 * marks it in use, and Reset clears it again. GetValueEvaluated uses the model to find the
 * measured value at the marker's time and formats it with the sensor's unit.
 */
using System;
using System.Globalization;
using FENRETOR.Viewer.Common;

class PdfDataMarker : IDataMarker
{
    /// <summary>
    /// While true, GetValueEvaluated returns an empty string.
    /// </summary>
    private bool empty;
    private char label;
    private DateTime pdfDateTimeUTC;
    private int? viewerPdfID;
    private uint? sensorId;
    private TimeSpan? labelTimeSpanDeltaX;
    private double? labelDataCoordDeltaY;
    private string comment;
    
    /// <summary>
    /// The label is set only here and has no setter, so it stays the same through SetValues and
    /// Reset.
    /// </summary>
    internal PdfDataMarker(char label)
    {
        empty = true;
        this.label = label;
    }

    public bool Empty
    {
        get { return empty; }
        set { empty = value; }
    }
    public DateTime PdfDateTimeUTC
    {
        get { return pdfDateTimeUTC; }
        set { pdfDateTimeUTC = value; }
    }
    public char Label
    {
        get { return label; }
    }
    /// <summary>
    /// Return UTC Date/Time but with the DateTime.Kind of the cultureinfo. 
    /// Therefore, it is an invalid DateTime expression but the correct Date/Time expression.
    /// </summary>
    public DateTime GetPdfDateTimeCurrentTimeZone(IModel model)
    {
        // Example: 10:00 UTC with a TimeZoneOffset of two hours gives 12:00.
        return PdfDateTimeUTC + model.TimeZoneOffset;
    }
    public int? PdfId
    {
        get { return viewerPdfID; }
        set { viewerPdfID = value; }
    }
    public uint? SensorId
    {
        get { return sensorId; }
        set { sensorId = value; }
    }
    public string GetValueEvaluated(IModel model)
    {
        string valueLabel = string.Empty;

        // The result is an empty string when the marker is empty, has no PDF ID, or its PDF is not
        // in the model's dictionary.
        if(!this.Empty && this.viewerPdfID != null && model.DataPDFDictionary.ContainsKey(viewerPdfID.Value))
        {
            IDataPDF currentPDFData = model.DataPDFDictionary[viewerPdfID.Value];
            double value = 0;
            string unit = string.Empty;

            // The sensor ID is used as a 1-based index into the configuration list, so sensor 3
            // reads element 2.
            if (currentPDFData.Values.NumberOfValues > 0)
            {                
                //Am Datenpunkt Wert des zugehrigen Kanals holen.
                //aktuellen Temperaturkanal holen
                switch(currentPDFData.Configuration.ConfigurationSensorList[(int)this.sensorId.Value - 1].Property)
                {
                    // For any other property, or an unlisted temperature unit, the unit stays an
                    // empty string.
                    case PropertyEnum.Temperature:
                        switch (ApplicationSettingsProfile.Instance.CurrentTemperatureUnit)
                        {
                            case TemperatureUnitEnum.Celsius: unit = ResourceApplication.UnitTemperatureCelsius; break;
                            case TemperatureUnitEnum.Fahrenheit: unit = ResourceApplication.UnitTemperatureFahrenheit; break;
                        }
                        break;
                    case PropertyEnum.RelativeHumidity:
                        unit = ResourceApplication.UnitRelativeHumidity;
                        break;
                }
                // Here the sensor is matched by its ID, not by its position as in the
                // configuration lookup.
                foreach (IValuesSensor valuesForSensor in currentPDFData.Values.ValuesSensorList)
                {
                    //aktueller Temperaturkanal enthalten?
                    if(valuesForSensor.ID == this.sensorId)
                    {
                        //get a list of DataPoint sorted by DateTime in seconds, not milliseconds                        
                        //get the DataPoint of the current marker DateTime
                        foreach (FENRETOR.Libero.DataConverter.MeasurementValue valuesAtMarker in valuesForSensor.GetDataPointListCurrentTimeZone(model))
                        {                              
                            // Both times are shifted by the same offset and compared for exact
                            // equality. If no point matches, the label stays empty.
                            if(valuesAtMarker.Time == this.GetPdfDateTimeCurrentTimeZone(model))
                            {
                                value = valuesAtMarker.Value;
                                // The unit is added to the format string itself. "F" uses the
                                // culture's default number of decimals, so 21.456 becomes "21.46"
                                // in en-US.
                                valueLabel = string.Format(CultureInfo.CurrentCulture, ResourceApplication.DataMarkerLabelValue + unit, value.ToString("F", CultureInfo.CurrentCulture));
                                break;
                            }
                        }
                        // Stops after the first sensor with a matching ID, whether or not a value
                        // was found.
                        break;
                    }
                }
            }
        }
        return valueLabel;
    }
    public TimeSpan? LabelTimeSpanDeltaX
    {
        get { return labelTimeSpanDeltaX; }
        set { labelTimeSpanDeltaX = value; }
    }
    public double? LabelDataCoordDeltaY
    {
        get { return labelDataCoordDeltaY; }
        set { labelDataCoordDeltaY = value; }
    }
    public string Comment
    {
        get { return comment; }
        set { comment = value; }
    }
    /// <summary>
    /// Marks the marker as in use but leaves Comment unchanged.
    /// </summary>
    internal void SetValues(DateTime pdfDateTimeUTC, int? viewerPdfID, uint? sensorId,
        TimeSpan? labelTimeSpanDelta, double? labelDataCoordDelta)
    {
        empty = false;
        this.pdfDateTimeUTC = pdfDateTimeUTC;
        this.viewerPdfID = viewerPdfID;
        this.sensorId = sensorId;
        this.labelTimeSpanDeltaX = labelTimeSpanDelta;
        this.labelDataCoordDeltaY = labelDataCoordDelta;
    }
    internal void Reset()
    {
        empty = true;
        // Unlike SetValues, Reset also clears Comment. The label is kept.
        pdfDateTimeUTC = new DateTime();
        viewerPdfID = null;
        sensorId = null;
        labelTimeSpanDeltaX = null;
        labelDataCoordDeltaY = null;
        comment = null;
    }
}
