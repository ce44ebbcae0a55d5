/*
 * Holds four values passed to the constructor and exposes them under the property names Slot,
 * Version, IsEnabled and Delay; the setters are private, so the values cannot be changed from
 * outside the class after construction.
 */
using System;

using FENRETOR.Viewer.Common;


internal class SeriesSettings
{
    private int timeOffsetOfCollector;

    private UInt32 timeOffset;

    private bool isDSTActive;

    private TimeSpan utcOffset;



    public SeriesSettings(int c_timeOffsetOfCollector, UInt32 c_timeOffset, bool c_isDSTActive,
        TimeSpan c_utcOffset)
    {
        this.timeOffsetOfCollector = c_timeOffsetOfCollector;
        this.timeOffset = c_timeOffset;
        this.isDSTActive = c_isDSTActive;
        this.utcOffset = c_utcOffset;
    }



    /// <summary>
    /// Returns the value stored in timeOffsetOfCollector, which is the constructor's first
    /// argument.
    /// </summary>
    public int Slot
    {
        get { return timeOffsetOfCollector; }
        private set { timeOffsetOfCollector = value; }
    }

    public UInt32 Version
    {
        get { return timeOffset; }
        private set { timeOffset = value; }
    }

    public bool IsEnabled
    {
        get { return isDSTActive; }
        private set { isDSTActive = value; }
    }

    public TimeSpan Delay
    {
        get { return utcOffset; }
        private set { utcOffset = value; }
    }
}
