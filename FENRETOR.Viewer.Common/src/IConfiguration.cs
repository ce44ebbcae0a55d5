/*
 * Read-only logger configuration of one file: log interval and mode, start behaviour, button and
 * display modes, time zone, unit and formatting settings, language, report options, who configured
 * it last and when, and per-sensor settings reached by list or by ID.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface IConfiguration
    {
        TimeSpan LogInterval { get; }
        LogModeEnum LogMode { get; }
        InspectionRangeEnum InspectionRange { get; }

        StartModeEnum StartMode { get; }
        TimeSpan StartDelay { get; }
        StartDelayModeEnum StartDelayMode { get; }
        InitialTransitStateEnum InitialTransitState { get; }

        ButtonModeEnum ButtonMode { get; }
        DisplayModeEnum DisplayMode { get; }

        /// <summary>
        /// The time zone is held as a TimeSpan offset, with daylight saving as a separate flag.
        /// </summary>
        TimeSpan TimeZone { get; }
        bool DaylightSaving { get; }

        List<IConfigurationSensor> ConfigurationSensorList { get; }

        TemperatureUnitEnum TemperatureUnit { get; }
        DecimalSeparatorEnum DecimalSeparator { get; }

        DateFormatEnum DateFormat { get; }
        TimeFormatEnum TimeFormat { get; }
        string Language { get; }

        PDFCustomizingEnum PDFCustomizing { get; }
        /// <summary>
        /// These three settings are nullable, unlike the others, so callers must handle a missing
        /// value.
        /// </summary>
        ShowProfileIdonLCDEnum? ShowProfileIdOnLCD { get; }
        uint? MKTActivationEnergy { get; }
        AlarmPrefixToFilenameEnum? AlarmPrefixToFilename { get; }

        string LastConfigurationBy { get; }
        DateTime LastConfigurationTime { get; }

        IConfigurationSensor GetSensorByID(uint sensorID);
    }
}
