using System;

using FENRETOR.Viewer.Common;


/// <summary>
/// Holds four values fixed at construction; the private setters are never called, so an instance
/// never changes after the constructor runs.
/// </summary>
internal class SeriesSettings
{
    private int pdfId;

    private UInt32 sensorId;

    private bool isTransit;

    private TimeSpan offsetFromMaster;



    public SeriesSettings(int c_pdfId, UInt32 c_sensorId, bool c_isTransit,
        TimeSpan c_offsetFromMaster)
    {
        this.pdfId = c_pdfId;
        this.sensorId = c_sensorId;
        this.isTransit = c_isTransit;
        this.offsetFromMaster = c_offsetFromMaster;
    }



    /// <summary>
    /// PdfId returns the recording's unique id, SensorId the sensor id, IsTransit the transit
    /// flag and OffsetFromMaster the time offset from the master recording, each unchanged.
    /// </summary>
    public int PdfId
    {
        get { return pdfId; }
        private set { pdfId = value; }
    }

    public UInt32 SensorId
    {
        get { return sensorId; }
        private set { sensorId = value; }
    }

    public bool IsTransit
    {
        get { return isTransit; }
        private set { isTransit = value; }
    }

    public TimeSpan OffsetFromMaster
    {
        get { return offsetFromMaster; }
        private set { offsetFromMaster = value; }
    }
}
