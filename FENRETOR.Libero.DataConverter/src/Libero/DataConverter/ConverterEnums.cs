/*
 * Declares the enumerations for device settings and states, the public status and measurement
 * types, and the COM-visible converter interface. Most enums are internal and based on byte, so
 * each member's number is what matters whenever a byte is cast to the enum.
 */
using System;
using System.Runtime.InteropServices;

namespace FENRETOR.Libero.DataConverter
{
    internal enum AlarmFlag : byte
    {
        OK = 0,
        Alarm = 1,
    }

    internal enum AlarmMode : byte
    {
        MinMax = 0,
        Zones = 1,
        Off = 2,
    }

    internal enum AlarmPrefixOnFilename : byte
    {
        No = 0,
        Yes = 1,
    }

    internal enum AlarmState : byte
    {
        OK = 0,
        Alarm = 1,
    }

    internal enum ButtonMode : byte
    {
        FullFunctionality = 0,
        TransitArrivedNoStatistics = 1,
        Disabled = 2,
        TransitArrivedOnce = 3,
        TransitArrivedOnceNoStatistics = 4,
        StatisticsOnly = 5,
    }

    internal enum CalibrationState : byte
    {
        None = 0,
        Done = 1,
    }

    /// <summary>
    /// OKComplete and PdfFileProtected reuse the numbers of OK and InvalidPassword. Each pair is
    /// therefore one value: a switch cannot list both names, and ToString returns one name for
    /// both. The remaining numbers are not declared in order.
    /// </summary>
    [ComVisible(true)]
    public enum ConverterStatus
    {
        OK = 0,
        InvalidPassword = 1,
        FileNotFound = 2,
        FileNotAccessible = 3,
        FileFormatError = 8,
        UnknownEmbeddedDataFormat = 7,
        NoEmbeddedDataFound = 4,
        PdfTextCorrupted = 5,
        EmbeddedDataCorrupted = 6,
        OKComplete = OK,
        PdfFileProtected = InvalidPassword,
    }

    internal enum DateFormat : byte
    {
        PeriodDDMMYYYY = 0,
        SlashDDMMYYYY = 1,
        DashYYYYMMDD = 2,
        SlashMMDDYYYY = 3,
        SlashMMMDDYYYY = 4,
        PeriodDDMMMYYYY = 5,
    }

    internal enum DaylightSavingActive : byte
    {
        No = 0,
        Yes = 1,
    }

    internal enum DecimalSeparator : byte
    {
        Point = 0,
        Comma = 1,
    }

    internal enum DelayMode : byte
    {
        None = 0,
        Start = 1,
        Transit = 2,
        Both = 3,
    }

    internal enum DisplayMode : byte
    {
        ShowValue = 0,
        DontShowValue = 1,
        DontShowValueInArrived = 2,
    }

    /// <summary>
    /// Exposed to COM as a dual interface under a fixed GUID, so changing the GUID, the member
    /// order or the signatures breaks existing COM clients.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("62708653-3FEB-4aa5-BBEB-A1C118A166B2")]
    [ComVisible(true)]
    public interface ILiberoDataConverter
    {
        ConverterStatus CreateXmlDocument(out string xmlDocument);

        string LiberoPdfFileName { get; set; }

        string LiberoPdfPassword { get; set; }
    }

    internal enum LogMode : byte
    {
        Loop = 0,
        StartStop = 1,
    }

    internal enum LogState : byte
    {
        Start = 0,
        Delayed = 1,
        Logging = 2,
        Stop = 3,
    }

    internal enum MeasurementDataFormat : byte
    {
        TSIC = 0,
        MCP3221 = 1,
        SHT15_Temp = 2,
        SHT15_Humi = 3,
        LTC_2402 = 4,
        LIBERO_C = 5,
    }

    /// <summary>
    /// Public value type, so each copy is independent; State holds a ValueStatus beside the reading
    /// in Value and the Transit and Alarm flags.
    /// </summary>
    public struct MeasurementValue
    {
        public uint Sequence;
        public byte Channel;
        public float Value;
        public DateTime Time;
        public bool Transit;
        public bool Alarm;
        public ValueStatus State;
    }

    internal enum ObservationMode : byte
    {
        LastTransitArrived = 0,
        AllData = 1,
        LastTransitArrivedAllGraphics = 2,
    }

    internal enum OperationState : byte
    {
        Run = 0,
        Configuration = 1,
        ConfigurationDone = 2,
        Calibration = 3,
        SwitchedOffForConfig = 4,
        SwitchedOffForPDF = 5,
        StartBootloader = 6,
        EraseFlash = 7,
    }

    internal enum PdfCustomizing : byte
    {
        HideAlarmConditions = 0,
        CompleteReport = 1,
        HideAlarmConditionsAlarmStatus = 2,
        HideAlarmConditionsAlarmStatusLoggingResults = 3,
    }

    /// <summary>
    /// Yes is 0 and No is 1 here, the reverse of Yes/No enums such as DaylightSavingActive, so the
    /// numbers cannot be assumed from the names.
    /// </summary>
    internal enum ShowProfileIdOnLcd : byte
    {
        Yes = 0,
        No = 1,
    }

    internal enum StartMode : byte
    {
        Immediately = 0,
        AfterKeyPressed = 1,
    }

    internal enum TemperatureUnit : byte
    {
        Celsius = 0,
        Fahrenheit = 1,
        Kelvin = 2,
    }

    internal enum TimeFormat : byte
    {
        Hours24 = 0,
        Hours12 = 1,
    }

    internal enum TransitState : byte
    {
        Transit = 0,
        Arrived = 1,
    }

    /// <summary>
    /// Ok, NotConnected and SensorError are aliases of OK, NC and SE with the same numbers, so a
    /// switch may name only one of each pair.
    /// </summary>
    public enum ValueStatus : byte
    {
        OK = 0,
        NC = 1,
        SE = 2,
        Ok = OK,
        NotConnected = NC,
        SensorError = SE,
    }

    /// <summary>
    /// As in ShowProfileIdOnLcd, Yes is 0 and No is 1.
    /// </summary>
    internal enum ZoneEnabled : byte
    {
        Yes = 0,
        No = 1,
    }

    internal enum ZoneMode : byte
    {
        Single = 0,
        Cumulative = 1,
    }

    internal enum ZonesCoupled : byte
    {
        No = 0,
        Yes = 1,
    }

    internal enum ZoomMode : byte
    {
        Automatic = 0,
        Preset = 1,
    }
}
