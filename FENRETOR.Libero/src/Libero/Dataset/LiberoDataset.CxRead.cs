/*
 * Reads a logger's raw data blocks through liberoCxDevIO and liberoCxEdx and maps them onto the
 * dataset's Identification, Status and Configuration objects. Control runs in a fixed order. It
 * connects by DriveLetter, reads the info block, copies the device's config version and logger
 * type into the shared Global settings, and only then reads the config and strings blocks. A
 * status block is read only for devices that are not single-use. IsSupported decides which
 * device-specific branches run, and helper methods pull flags out of the packed words
 * u32AlarmMode, u32PdfCustomizing and u32DisplayMeasMode. Any exception ends the read with false,
 * and nothing is rolled back.
 */
using System;
using System.Globalization;

using System.Drawing;

using FENRETOR.LiberoCx.DataStruct;

namespace FENRETOR.Libero.Dataset
{
    public partial class LiberoDataset
    {
        /// <summary>
        /// Returns true only if connecting, reading every block and mapping every field all finish
        /// without an exception. The raw blocks are kept in the fields liberoCxInform,
        /// liberoCxConfig, liberoCxStrings and, for devices that are not single-use,
        /// liberoCxStatus, as well as being mapped. There is no rollback. If a step throws partway,
        /// everything assigned before that point, including these fields and the shared Global
        /// values, keeps its new state while the caller sees false.
        /// </summary>
        public bool LiberoCxRead()
        {
            // One try block covers the connection, every device read and all of the mapping.
            // Because of this, a parse error, an overflow in Convert.ToUInt16 or an I/O failure
            // all lead to the same false result, with no way for the caller to tell them apart.
            try
            {
                // These starting values are in place while the connection is made and the info
                // block is read. The two assignments after ReadInfoData replace them with the device's own values before
                // the config and strings blocks are read, so keep this order: info first, then
                // globals, then the other reads.
                FENRETOR.LiberoCx.DataStruct.Global.ConfigVersion = 4;
                FENRETOR.LiberoCx.DataStruct.Global.LoggerType = 0xDF11;   //57105

                // The connection has to be open before any liberoCxEdx read. DriveLetter picks
                // which device is read, so the caller must set it before calling this method.
                liberoCxDevIO.Connect(DriveLetter);

                // The info block supplies identity, dates, counters and the device's own config
                // version and logger type. The field is overwritten on every call, so it always
                // holds the block from the latest read, even if a later step fails.
                liberoCxInform = liberoCxEdx.ReadInfoData();

                // Both values are narrowed from the device's unsigned fields to int. Every later
                // read in this method runs with these device-specific settings, not with the
                // starting values set above.
                FENRETOR.LiberoCx.DataStruct.Global.ConfigVersion = (int)liberoCxInform.u32ConfigVersion;
                FENRETOR.LiberoCx.DataStruct.Global.LoggerType = (int)liberoCxInform.u32LoggerType;

                // The config block feeds nearly every Configuration field below. The strings block
                // feeds the report title, the information lines, the file name and the profile ID.
                liberoCxConfig = liberoCxEdx.ReadConfigData();
                liberoCxStrings = liberoCxEdx.ReadStringsData();

                // The checksum is taken over the raw config block just read, before any unit or
                // time conversion. It therefore reflects the device's stored profile, not the
                // mapped Configuration values.
                Status.ProfileChecksum = FENRETOR.LiberoCx.DataStruct.ConfigData.CalcCRC(liberoCxConfig);

                // The firmware date is parsed with a fixed en-US culture, so the result does not
                // depend on the machine's regional settings. A string that does not parse throws
                // FormatException, which makes the whole read return false after ProfileChecksum
                // has already been set.
                Identification.FirmwareCompilation = DateTime.Parse(liberoCxInform.szFirmwareDate, new CultureInfo("en-US"));
                // Firmware and hardware versions both go through the same version extraction, so
                // they share one format rule.
                Identification.FirmwareVersion = LiberoConvert.ExtractVersionNumber(liberoCxInform.szFirmwareVersion);
                Identification.HardwareVersion = LiberoConvert.ExtractVersionNumber(liberoCxInform.szHardwareVersion);
                Identification.LoggerFamily = (int)liberoCxInform.u32LoggerFamily;
                Identification.LoggerFamilyText = liberoCxInform.szLoggerFamily;
                // The prefix is scaled by ten million and the raw ID is added to it, which joins
                // the two device fields into one 64-bit number. For example, prefix 12 and ID
                // 3456789 give 12 × 10000000 + 3456789 = 123456789. The prefix is converted to
                // long first, so the product cannot overflow a 32-bit value.
                Identification.LoggerID = Convert.ToInt64(liberoCxInform.u32LoggerIdPrefix) * 10000000 + liberoCxInform.u32LoggerId;
                Identification.LoggerType = (int)liberoCxInform.u32LoggerType;
                Identification.LoggerTypeText = liberoCxInform.szLoggerType;
                Identification.ExpiryDate = liberoCxInform.timeExpiryDate.DateTime;
                // The raw capacity field is converted through GetMeasurementsCountMax. Humidity
                // devices have this count halved further below, so the value stored here is not
                // final until that check has run.
                Identification.NumberOfMeasurements = (int)FENRETOR.LiberoCx.DataStruct.MeasurementData.GetMeasurementsCountMax(liberoCxInform.u32MeasurementsCountMax);

                // The initial programming date and the last configuration date come from the info
                // block, while the reprogramming user name comes from the config block.
                Status.InitDate = liberoCxInform.timeInitialProgramming.DateTime;
                Status.ReprogramBy = liberoCxConfig.szUserName;
                Status.ReprogramDate = liberoCxInform.timeConfiguration.DateTime;
                // The counter is narrowed from the device's unsigned field to int, like the other
                // counts in this method.
                Status.ReprogramCounter = (int)liberoCxInform.u32ConfigProgrammingCounter;

                // Both passwords are copied exactly as the config block holds them, with no
                // conversion.
                Identification.ConfigurationPassword = liberoCxConfig.pwdReprogramming;
                Identification.DataPassword = liberoCxConfig.pwdPdfOriginalData;

                // The Bluetooth password is written only for devices that support Bluetooth. On
                // other devices BluetoothPassword keeps whatever value it had before this call.
                if (IsSupported(Functionality.Bluetooth))
                {
                    Identification.BluetoothPassword = liberoCxConfig.pwdBleAccess;
                }

                // Single-use devices report no battery status here. Their Battery value is the
                // seconds left until ExpiryDate, measured from the local clock at the moment of
                // the read. For example, an expiry two days ahead gives 172800. An expiry already
                // in the past gives a negative number.
                if (IsSupported(Functionality.SingleUseDevice))
                {
                    Status.Battery = (int)(Identification.ExpiryDate - DateTime.Now).TotalSeconds;
                }
                else
                {
                    // The status block is read only on this path, so liberoCxStatus is not
                    // refreshed when reading a single-use device. Battery is the remaining battery
                    // time the device reports, truncated to whole seconds.
                    liberoCxStatus = liberoCxEdx.ReadStatusData();
                    Status.Battery = (int)liberoCxStatus.timeRemainingBattery.TimeSpan.TotalSeconds;
                }

                if (IsSupported(Functionality.HumidityDevice))
                {
                    // Integer division truncates, so an odd count loses its last half entry. For
                    // example, 32001 becomes 16000.
                    Identification.NumberOfMeasurements /= 2; // realy hacky - omit humidity data
                }

                Configuration.Description.ReportTitle.Text = liberoCxStrings.szPDFreportTitle;
                Configuration.SettingsCx.InformationField1.Text = liberoCxStrings.szAddInfoLine1Field1;
                Configuration.SettingsCx.InformationField2.Text = liberoCxStrings.szAddInfoLine1Field2;
                Configuration.SettingsCx.InformationField3.Text = liberoCxStrings.szAddInfoLine1Field3;
                Configuration.SettingsCx.InformationField4.Text = liberoCxStrings.szAddInfoLine1Field4;
                Configuration.SettingsCx.InformationField5.Text = liberoCxStrings.szAddInfoLine2Field5;
                Configuration.SettingsCx.InformationField6.Text = liberoCxStrings.szAddInfoLine2Field6;
                Configuration.SettingsCx.InformationField7.Text = liberoCxStrings.szAddInfoLine2Field7;
                Configuration.SettingsCx.InformationField8.Text = liberoCxStrings.szAddInfoLine2Field8;
                Configuration.Description.AdditionalInformation3.Text = liberoCxStrings.szAddInfoLine3;
                Configuration.Description.AdditionalInformation4.Text = liberoCxStrings.szAddInfoLine4;
                Configuration.Description.AdditionalInformation5.Text = liberoCxStrings.szAddInfoLine5;
                Configuration.Description.AdditionalInformation6.Text = liberoCxStrings.szAddInfoLine6;
                Configuration.Description.AdditionalInformation7.Text = liberoCxStrings.szAddInfoLine7;
                Configuration.Description.AdditionalInformation8.Text = liberoCxStrings.szAddInfoLine8;
                // The two hidden lines come from the strings block like the visible ones, but are
                // stored under SettingsCx rather than Description.
                Configuration.SettingsCx.HiddenLine1.Text = liberoCxStrings.szAddHiddenLine1;
                Configuration.SettingsCx.HiddenLine2.Text = liberoCxStrings.szAddHiddenLine2;
                Configuration.Description.Filename.Text = liberoCxStrings.szPDFfileName;

                // u32PdfCustomizing is a packed flag word. The filename-prefix flag is read here,
                // and the same word is decoded again further down for the PDF hide options.
                Configuration.Advanced.AddFilenamePrefixToFilename = PDFCustomizingFilenameAlarmFlagCx(liberoCxConfig.u32PdfCustomizing);

                // The logging interval is stored as whole seconds. For example, a five-minute
                // interval becomes 300.
                Configuration.Logger.Interval = (int)liberoCxConfig.timeInterval.TimeSpan.TotalSeconds;

                // Only multi-use devices take their run mode from the device. If eLogMode is
                // neither start-stop nor loop, no case matches and RunMode keeps its previous
                // value.
                if (IsSupported(Functionality.MultiUseDevice))
                {
                    switch (liberoCxConfig.eLogMode)
                    {
                        case LiberoCx.DataStruct.ConfigData.eCFG_LOG_MODE_t.eLOG_MODE_START_STOP:
                            Configuration.Logger.RunMode = ConfigurationLogger.RunModeType.StartStop;
                            break;
                        case LiberoCx.DataStruct.ConfigData.eCFG_LOG_MODE_t.eLOG_MODE_LOOP:   
                            Configuration.Logger.RunMode = ConfigurationLogger.RunModeType.Loop;
                            break;
                    }
                }
                else
                {
                    // Devices that are not multi-use are always shown as start-stop, whatever
                    // eLogMode holds.
                    Configuration.Logger.RunMode = ConfigurationLogger.RunModeType.StartStop;
                }

                // Every start-mode case sets three things. Modes starting with KEY give WithKey
                // and those starting with AUTO give Immediately. Modes with PRELOGGING give the
                // Arrived log mode and the rest give Transit. The suffix decides the delay
                // handling. A start mode not listed here leaves StartMode, StartLogMode, DelayTime
                // and DelayMode all unchanged.
                switch (liberoCxConfig.eStartMode)
                {
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = (int)liberoCxConfig.timeStartDelay.TimeSpan.TotalSeconds;
                        // The plain key start uses the stored start delay. A delay of 0 seconds
                        // gives DelayMode None, and a delay of 300 seconds gives StartDelay with
                        // DelayTime 300.
                        if (Configuration.Handling.DelayTime > 0)
                        {
                            Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.StartDelay;
                        }
                        else
                        {
                            Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.None;
                        }
                        break;

                    // The automatic start uses the same delay rule as the key start: a positive
                    // delay gives StartDelay, and zero gives None.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = (int)liberoCxConfig.timeStartDelay.TimeSpan.TotalSeconds;
                        if (Configuration.Handling.DelayTime > 0)
                        {
                            Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.StartDelay;
                        }
                        else
                        {
                            Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.None;
                        }
                        break;

                    // Unlike the two plain modes above, the prelogging variants always select
                    // StartDelay, even when the stored delay is 0 seconds.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = (int)liberoCxConfig.timeStartDelay.TimeSpan.TotalSeconds;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.StartDelay;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = (int)liberoCxConfig.timeStartDelay.TimeSpan.TotalSeconds;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.StartDelay;
                        break;

                    // The _KEY variants ignore the stored start delay. They force DelayTime to 0
                    // and record the delay as an additional button press.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_KEY:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.AdditionalPress;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_KEY:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.AdditionalPress;
                        break;

                    // The prelogging _KEY variants combine the Arrived log mode with the
                    // additional-press delay, again with DelayTime forced to 0.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING_KEY:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.AdditionalPress;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING_KEY:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.AdditionalPress;
                        break;

                    // The _H1_BELOW variants record a temperature-triggered delay. The stored
                    // start delay is not used, and DelayTime is set to 0.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_H1_BELOW:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.ByTemperature;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_H1_BELOW:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Transit;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.ByTemperature;
                        break;

                    // The prelogging _H1_BELOW variants pair the Arrived log mode with the
                    // temperature-triggered delay.
                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING_H1_BELOW:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.ByTemperature;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING_H1_BELOW:
                        Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
                        Configuration.Logger.StartLogMode = ConfigurationLogger.StartLogModeType.Arrived;
                        Configuration.Handling.DelayTime = 0;
                        Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.ByTemperature;
                        break;
                }

                // alarm zones

                Configuration.Alarm.Zone[0].Enabled = false;
                // This reset block, which starts on the line above, clears all seven zones
                // (indices 0 to 6) before any decoding. A zone that the device leaves disabled, or
                // every zone when temperature alarms are off, then ends up disabled with zero
                // temperature and time, single event mode and the 999999 violations default,
                // instead of keeping values from an earlier read.
                Configuration.Alarm.Zone[1].Enabled = false;
                Configuration.Alarm.Zone[2].Enabled = false;
                Configuration.Alarm.Zone[3].Enabled = false;
                Configuration.Alarm.Zone[4].Enabled = false;
                Configuration.Alarm.Zone[5].Enabled = false;
                Configuration.Alarm.Zone[6].Enabled = false;
                Configuration.Alarm.Zone[0].Temperature = 0;
                Configuration.Alarm.Zone[1].Temperature = 0;
                Configuration.Alarm.Zone[2].Temperature = 0;
                Configuration.Alarm.Zone[3].Temperature = 0;
                Configuration.Alarm.Zone[4].Temperature = 0;
                Configuration.Alarm.Zone[5].Temperature = 0;
                Configuration.Alarm.Zone[6].Temperature = 0;
                Configuration.Alarm.Zone[0].AlarmTime = 0;
                Configuration.Alarm.Zone[1].AlarmTime = 0;
                Configuration.Alarm.Zone[2].AlarmTime = 0;
                Configuration.Alarm.Zone[3].AlarmTime = 0;
                Configuration.Alarm.Zone[4].AlarmTime = 0;
                Configuration.Alarm.Zone[5].AlarmTime = 0;
                Configuration.Alarm.Zone[6].AlarmTime = 0;
                Configuration.Alarm.Zone[0].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[1].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[2].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[3].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[4].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[5].EventMode = ZoneData.EventModeType.Single;
                Configuration.Alarm.Zone[6].EventMode = ZoneData.EventModeType.Single;
                // 999999 is the violations value a zone keeps unless the device reports a smaller
                // count. Each zone block below copies the device value only when it is below
                // 999999.
                Configuration.Alarm.Zone[0].Violations = 999999;
                Configuration.Alarm.Zone[1].Violations = 999999;
                Configuration.Alarm.Zone[2].Violations = 999999;
                Configuration.Alarm.Zone[3].Violations = 999999;
                Configuration.Alarm.Zone[4].Violations = 999999;
                Configuration.Alarm.Zone[5].Violations = 999999;
                Configuration.Alarm.Zone[6].Violations = 999999;
                // ZoneCoupled is only ever set to true further down, so this reset is what makes
                // it false whenever the device does not report coupled zones.
                Configuration.Alarm.ZoneCoupled = false;

                // The humidity limits, inspection range and alarming-on delay are reset here
                // because they are decoded only inside the temperature-alarm branch. When that
                // branch is skipped, they stay at these defaults.
                Configuration.SettingsCxBT.HumidityUpperLimit = 0;
                Configuration.SettingsCxBT.HumidityLowerLimit = 0;
                Configuration.SettingsCxBT.HumidityAlarmDelay = 0;
                Configuration.SettingsCxBT.InspectionRange = ConfigurationSettingsCxBT.InspectionRangeType.AllData;
                Configuration.SettingsCxBT2.AlarmingOnDelay = false;

                // When the temperature-alarm flag in u32AlarmMode is clear, the alarm mode is Off
                // and every zone, humidity and inspection setting keeps the reset values above.
                // The MKT and duration alarms further down are decoded from the same word, but
                // outside this branch, so they can still be enabled.
                if (AlarmModeTemperatureEnabledCx(liberoCxConfig.u32AlarmMode) == false)
                {
                    Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Off;
                }
                else
                {
                    // The alarm mode is Thresholds only when zones 2 and 5 both have status 0. If
                    // either has any other status, the device is treated as using full zones. This
                    // test compares against 0 directly rather than against the enabled value used
                    // by the zone blocks below.
                    if (liberoCxConfig.sParameterAlarmZone[2].eZoneStatus == 0 &&
                        liberoCxConfig.sParameterAlarmZone[5].eZoneStatus == 0)
                    {
                        Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Thresholds;
                    }
                    else
                    {
                        Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Zones;
                    }

                    // Zone 0 is decoded only when its status equals the enabled value. The limit
                    // is narrowed with Convert.ToUInt16, which throws OverflowException above
                    // 65535 and so fails the whole read. The limit then passes through
                    // LiberoKtoDegC. Its result is treated as Celsius, because CelsiusToFahrenheit
                    // is applied to it when the device's unit is Fahrenheit, so the stored
                    // temperature is in the device's display unit.
                    if (liberoCxConfig.sParameterAlarmZone[0].eZoneStatus == LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED)
                    {
                        Configuration.Alarm.Zone[0].Enabled = true;
                        Configuration.Alarm.Zone[0].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[0].u32MeasZoneLimit));
                        if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        {
                            Configuration.Alarm.Zone[0].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[0].Temperature);
                        }
                        // The allowed time is stored as whole seconds. For example, 30 minutes
                        // becomes 1800.
                        Configuration.Alarm.Zone[0].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[0].timeAllowed.TimeSpan.TotalSeconds;
                        // Only the cumulative zone mode gives Cumulative. Every other eZoneMode
                        // value, including unknown ones, gives Single.
                        if (liberoCxConfig.sParameterAlarmZone[0].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                        {
                            Configuration.Alarm.Zone[0].EventMode = ZoneData.EventModeType.Cumulative;
                        }
                        else
                        {
                            Configuration.Alarm.Zone[0].EventMode = ZoneData.EventModeType.Single;
                        }
                        // For example, 3 allowed violations replaces the default with 3. A device
                        // value of 999999 or higher leaves the 999999 set in the reset block.
                        if (liberoCxConfig.sParameterAlarmZone[0].u32AllowedViolations < 999999)
                        {
                            Configuration.Alarm.Zone[0].Violations = (int)liberoCxConfig.sParameterAlarmZone[0].u32AllowedViolations;
                        }
                    }

                    // Zone 1 follows the same conditional decoding as zone 0: enabled status
                    // check, limit conversion, optional Fahrenheit conversion, time, mode and
                    // violations.
                    if (liberoCxConfig.sParameterAlarmZone[1].eZoneStatus == LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED)
                    {
                        Configuration.Alarm.Zone[1].Enabled = true;
                        Configuration.Alarm.Zone[1].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[1].u32MeasZoneLimit));
                        if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        {
                            Configuration.Alarm.Zone[1].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[1].Temperature);
                        }
                        Configuration.Alarm.Zone[1].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[1].timeAllowed.TimeSpan.TotalSeconds;
                        if (liberoCxConfig.sParameterAlarmZone[1].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                        {
                            Configuration.Alarm.Zone[1].EventMode = ZoneData.EventModeType.Cumulative;
                        }
                        else
                        {
                            Configuration.Alarm.Zone[1].EventMode = ZoneData.EventModeType.Single;
                        }
                        if (liberoCxConfig.sParameterAlarmZone[1].u32AllowedViolations < 999999)
                        {
                            Configuration.Alarm.Zone[1].Violations = (int)liberoCxConfig.sParameterAlarmZone[1].u32AllowedViolations;
                        }
                    }

                    // Zone 2 is decoded the same way. Its status also took part in the
                    // Thresholds-or-Zones choice above.
                    if (liberoCxConfig.sParameterAlarmZone[2].eZoneStatus == LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED)
                    {
                        Configuration.Alarm.Zone[2].Enabled = true;
                        Configuration.Alarm.Zone[2].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[2].u32MeasZoneLimit));
                        if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        {
                            Configuration.Alarm.Zone[2].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[2].Temperature);
                        }
                        Configuration.Alarm.Zone[2].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[2].timeAllowed.TimeSpan.TotalSeconds;
                        if (liberoCxConfig.sParameterAlarmZone[2].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                        {
                            Configuration.Alarm.Zone[2].EventMode = ZoneData.EventModeType.Cumulative;
                        }
                        else
                        {
                            Configuration.Alarm.Zone[2].EventMode = ZoneData.EventModeType.Single;
                        }
                        if (liberoCxConfig.sParameterAlarmZone[2].u32AllowedViolations < 999999)
                        {
                            Configuration.Alarm.Zone[2].Violations = (int)liberoCxConfig.sParameterAlarmZone[2].u32AllowedViolations;
                        }
                    }

                    // Zone 5, the other zone checked in the Thresholds-or-Zones choice, uses the
                    // same conditional decoding.
                    if (liberoCxConfig.sParameterAlarmZone[5].eZoneStatus == LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED)
                    {
                        Configuration.Alarm.Zone[5].Enabled = true;
                        Configuration.Alarm.Zone[5].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[5].u32MeasZoneLimit));
                        if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        {
                            Configuration.Alarm.Zone[5].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[5].Temperature);
                        }
                        Configuration.Alarm.Zone[5].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[5].timeAllowed.TimeSpan.TotalSeconds;
                        if (liberoCxConfig.sParameterAlarmZone[5].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                        {
                            Configuration.Alarm.Zone[5].EventMode = ZoneData.EventModeType.Cumulative;
                        }
                        else
                        {
                            Configuration.Alarm.Zone[5].EventMode = ZoneData.EventModeType.Single;
                        }
                        if (liberoCxConfig.sParameterAlarmZone[5].u32AllowedViolations < 999999)
                        {
                            Configuration.Alarm.Zone[5].Violations = (int)liberoCxConfig.sParameterAlarmZone[5].u32AllowedViolations;
                        }
                    }

                    // Zone 6 is the last of the conditionally enabled zones. Indices 3 and 4 are
                    // skipped here and handled below.
                    if (liberoCxConfig.sParameterAlarmZone[6].eZoneStatus == LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED)
                    {
                        Configuration.Alarm.Zone[6].Enabled = true;
                        Configuration.Alarm.Zone[6].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[6].u32MeasZoneLimit));
                        if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                        {
                            Configuration.Alarm.Zone[6].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[6].Temperature);
                        }
                        Configuration.Alarm.Zone[6].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[6].timeAllowed.TimeSpan.TotalSeconds;
                        if (liberoCxConfig.sParameterAlarmZone[6].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                        {
                            Configuration.Alarm.Zone[6].EventMode = ZoneData.EventModeType.Cumulative;
                        }
                        else
                        {
                            Configuration.Alarm.Zone[6].EventMode = ZoneData.EventModeType.Single;
                        }
                        if (liberoCxConfig.sParameterAlarmZone[6].u32AllowedViolations < 999999)
                        {
                            Configuration.Alarm.Zone[6].Violations = (int)liberoCxConfig.sParameterAlarmZone[6].u32AllowedViolations;
                        }
                    }

                    // Zones 3 and 4 are enabled whenever temperature alarms are on, without
                    // checking their eZoneStatus. They always take their limit, time, mode and
                    // violations from the device. Here AlarmTime is set before the Fahrenheit
                    // step, which has no effect because that step changes only Temperature.
                    Configuration.Alarm.Zone[3].Enabled = true;
                    Configuration.Alarm.Zone[3].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[3].u32MeasZoneLimit));
                    Configuration.Alarm.Zone[3].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[3].timeAllowed.TimeSpan.TotalSeconds;
                    if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                    {
                        Configuration.Alarm.Zone[3].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[3].Temperature);
                    }
                    if (liberoCxConfig.sParameterAlarmZone[3].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                    {
                        Configuration.Alarm.Zone[3].EventMode = ZoneData.EventModeType.Cumulative;
                    }
                    else
                    {
                        Configuration.Alarm.Zone[3].EventMode = ZoneData.EventModeType.Single;
                    }
                    if (liberoCxConfig.sParameterAlarmZone[3].u32AllowedViolations < 999999)
                    {
                        Configuration.Alarm.Zone[3].Violations = (int)liberoCxConfig.sParameterAlarmZone[3].u32AllowedViolations;
                    }

                    // Zone 4 is set the same way as zone 3, unconditionally and through the same
                    // Kelvin, Celsius and Fahrenheit path, so its limit is also subject to the
                    // UInt16 overflow check.
                    Configuration.Alarm.Zone[4].Enabled = true;
                    Configuration.Alarm.Zone[4].Temperature = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.sParameterAlarmZone[4].u32MeasZoneLimit));
                    if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                    {
                        Configuration.Alarm.Zone[4].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[4].Temperature);
                    }
                    Configuration.Alarm.Zone[4].AlarmTime = (int)liberoCxConfig.sParameterAlarmZone[4].timeAllowed.TimeSpan.TotalSeconds;
                    if (liberoCxConfig.sParameterAlarmZone[4].eZoneMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV)
                    {
                        Configuration.Alarm.Zone[4].EventMode = ZoneData.EventModeType.Cumulative;
                    }
                    else
                    {
                        Configuration.Alarm.Zone[4].EventMode = ZoneData.EventModeType.Single;
                    }
                    if (liberoCxConfig.sParameterAlarmZone[4].u32AllowedViolations < 999999)
                    {
                        Configuration.Alarm.Zone[4].Violations = (int)liberoCxConfig.sParameterAlarmZone[4].u32AllowedViolations;
                    }

                    // Coupling is only switched on here. Any other eZoneCoupled value leaves the
                    // false set during the reset.
                    if (liberoCxConfig.eZoneCoupled == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_COUPLED_t.eZONE_COUPLED_YES)
                    {
                        Configuration.Alarm.ZoneCoupled = true;
                    }

                    // Humidity limits are stored on the device in tenths and divided by 10.0, so
                    // 755 becomes 75.5 and 200 becomes 20.0. Element 0 supplies the upper limit
                    // and element 1 the lower one. The alarm delay is taken from element 0 only.
                    if (IsSupported(Functionality.HumidityDevice))
                    {
                        Configuration.SettingsCxBT.HumidityUpperLimit = Convert.ToDouble(liberoCxConfig.sParameterAlarmZoneHumidity[0].u32MeasZoneLimit) / 10.0;
                        Configuration.SettingsCxBT.HumidityLowerLimit = Convert.ToDouble(liberoCxConfig.sParameterAlarmZoneHumidity[1].u32MeasZoneLimit) / 10.0;
                        Configuration.SettingsCxBT.HumidityAlarmDelay = (int)liberoCxConfig.sParameterAlarmZoneHumidity[0].timeAllowed.TimeSpan.TotalSeconds;
                    }

                    // The two inspection-range checks run in order, so if both flags are set in
                    // u32AlarmMode, LastAlarmingOn overwrites AllAlarmingOn. If neither flag is
                    // set, the range stays AllData from the reset.
                    if (InspectionRangeAllAlarmingOn(liberoCxConfig.u32AlarmMode))
                    {
                        Configuration.SettingsCxBT.InspectionRange = ConfigurationSettingsCxBT.InspectionRangeType.AllAlarmingOn;
                    }

                    if (InspectionRangeLastAlarmingOn(liberoCxConfig.u32AlarmMode))
                    {
                        Configuration.SettingsCxBT.InspectionRange = ConfigurationSettingsCxBT.InspectionRangeType.LastAlarmingOn;
                    }

                    // The preconditioning flag only ever turns AlarmingOnDelay on. Otherwise it
                    // stays false from the reset above.
                    if (InspectionRangeWithPreconditioning(liberoCxConfig.u32AlarmMode))
                    {
                        Configuration.SettingsCxBT2.AlarmingOnDelay = true;
                    }
                }

                // The MKT activation energy is copied whatever the alarm flags say, so it is
                // available even when the MKT alarm is off.
                Configuration.Advanced.MKTActivationEnergy = (int)liberoCxConfig.u32MeanKineticEnergy;
                Configuration.SettingsCx.MktAlarmEnabled = false;
                Configuration.SettingsCx.MktUpperLimit = 0;
                Configuration.SettingsCx.MktLowerLimit = 0;
                // The MKT alarm is checked outside the temperature-alarm branch, so it can be
                // enabled while temperature zones are off. Its two limits follow the same path as
                // the zone limits: UInt16 narrowing, which can throw, then LiberoKtoDegC, then
                // Fahrenheit conversion when the device unit is Fahrenheit.
                if (AlarmModeMKTEnabledCx(liberoCxConfig.u32AlarmMode))
                {
                    Configuration.SettingsCx.MktAlarmEnabled = true;
                    Configuration.SettingsCx.MktUpperLimit = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.u32AlarmUpperMKT));
                    Configuration.SettingsCx.MktLowerLimit = FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.u32AlarmLowerMKT));
                    if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                    {
                        Configuration.SettingsCx.MktUpperLimit = LiberoConvert.CelsiusToFahrenheit(Configuration.SettingsCx.MktUpperLimit);
                        Configuration.SettingsCx.MktLowerLimit = LiberoConvert.CelsiusToFahrenheit(Configuration.SettingsCx.MktLowerLimit);
                    }
                }

                // The duration alarm defaults to disabled with a zero maximum. Both are replaced
                // only when its flag is set in u32AlarmMode, and the maximum logging time is then
                // stored in whole seconds.
                Configuration.SettingsCx.DurationMaximum = 0;
                Configuration.SettingsCx.DurationAlarmEnabled = false;
                if (AlarmModeDurationEnabledCx(liberoCxConfig.u32AlarmMode))
                {
                    Configuration.SettingsCx.DurationAlarmEnabled = true;
                    Configuration.SettingsCx.DurationMaximum = (int)liberoCxConfig.timeAlarmMaxLogging.TimeSpan.TotalSeconds;
                }

                // The time zone offset is copied without conversion. The DST rule fields below are
                // first given defaults, so when DST is not active the configuration still holds a
                // complete rule: on the last Sunday of March at 02:00, off the last Sunday of
                // October at 03:00, with an offset of 60.
                Configuration.PDF.TimeZoneOffset = liberoCxConfig.i32TimezoneUTC;
                Configuration.PDF.DaylightSaving = false;
                Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Last;
                Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Sunday;
                Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.March;
                Configuration.SettingsCx.DstOnHour = 2;
                Configuration.SettingsCx.DstOnMinute = 0;
                Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Last;
                Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Sunday;
                Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.October;
                Configuration.SettingsCx.DstOffHour = 3;
                Configuration.SettingsCx.DstOffMinute = 0;
                Configuration.SettingsCx.DstOffset = 60;
                // When the device reports DST as active, its own offset and both start and end
                // rules replace the defaults.
                if (liberoCxConfig.eDSTactive == LiberoCx.DataStruct.ConfigData.eCFG_DST_ACTIVE_t.eDST_ACTIVE_YES)
                {
                    Configuration.PDF.DaylightSaving = true;
                    Configuration.SettingsCx.DstOffset = liberoCxConfig.i32TimeOffsetDST;

                    // The occurrence index is zero-based: 0 to 3 map to First through Fourth and 4
                    // to Last. For example, 4 gives "last Sunday". Any value above 4 falls back to
                    // First.
                    switch (liberoCxConfig.sDSTstart.u8Occur)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.First;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Second;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Third;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Fourth;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Last;
                            break;

                        default:
                            Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.First;
                            break;
                    }

                    // The weekday index starts at Sunday = 0 and runs to Saturday = 6. Anything
                    // else falls back to Sunday.
                    switch (liberoCxConfig.sDSTstart.u4Wday)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Sunday;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Monday;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Tuesday;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Wednesday;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Thursday;
                            break;

                        case 5:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Friday;
                            break;

                        case 6:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Saturday;
                            break;

                        default:
                            Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Sunday;
                            break;
                    }

                    // Months are zero-based on the device, so 2 gives March and 9 gives October.
                    // Values above 11 fall back to January.
                    switch (liberoCxConfig.sDSTstart.u4Month)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.January;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.February;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.March;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.April;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.May;
                            break;

                        case 5:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.June;
                            break;

                        case 6:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.July;
                            break;

                        case 7:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.August;
                            break;

                        case 8:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.September;
                            break;

                        case 9:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.October;
                            break;

                        case 10:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.November;
                            break;

                        case 11:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.December;
                            break;

                        default:
                            Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.January;
                            break;
                    }

                    // Hour and minute are copied without any range check.
                    Configuration.SettingsCx.DstOnHour = (int)liberoCxConfig.sDSTstart.u8Hour;
                    Configuration.SettingsCx.DstOnMinute = (int)liberoCxConfig.sDSTstart.u8Minute;

                    // The end rule uses the same zero-based occurrence mapping as the start rule,
                    // with the same fallback to First.
                    switch (liberoCxConfig.sDSTend.u8Occur)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.First;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Second;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Third;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Fourth;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Last;
                            break;

                        default:
                            Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.First;
                            break;
                    }

                    // The end weekday uses the same Sunday-first mapping and Sunday fallback as
                    // the start weekday.
                    switch (liberoCxConfig.sDSTend.u4Wday)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Sunday;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Monday;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Tuesday;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Wednesday;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Thursday;
                            break;

                        case 5:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Friday;
                            break;

                        case 6:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Saturday;
                            break;

                        default:
                            Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Sunday;
                            break;
                    }

                    // The end month is zero-based like the start month, with January as the
                    // fallback.
                    switch (liberoCxConfig.sDSTend.u4Month)
                    {
                        case 0:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.January;
                            break;

                        case 1:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.February;
                            break;

                        case 2:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.March;
                            break;

                        case 3:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.April;
                            break;

                        case 4:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.May;
                            break;

                        case 5:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.June;
                            break;

                        case 6:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.July;
                            break;

                        case 7:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.August;
                            break;

                        case 8:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.September;
                            break;

                        case 9:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.October;
                            break;

                        case 10:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.November;
                            break;

                        case 11:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.December;
                            break;

                        default:
                            Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.January;
                            break;
                    }

                    // The end hour and minute, like the start values, are copied without any range
                    // check.
                    Configuration.SettingsCx.DstOffHour = (int)liberoCxConfig.sDSTend.u8Hour;
                    Configuration.SettingsCx.DstOffMinute = (int)liberoCxConfig.sDSTend.u8Minute;
                }

                // An unrecognised date format falls back to DDMMMYYYYpoint, the same result as the
                // explicit POINT_DDMMMYYYY case.
                switch (liberoCxConfig.eDateFormat)
                {
                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMYYYYpoint;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_DAY_FIRST:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMYYYYslash;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_HYPHEN:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.YYYYMMDDdash;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MONTH_FIRST:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.MMDDYYYYslash;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MMMDDYYYY:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.MMMDDYYYYslash;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT_DDMMMYYYY:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMMYYYYpoint;
                        break;

                    default:
                        Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMMYYYYpoint;
                        break;
                }

                // An unrecognised time format falls back to the 24-hour clock.
                switch (liberoCxConfig.eTimeFormat)
                {
                    case LiberoCx.DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_24_H:
                        Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H24;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_12_H:
                        Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H12;
                        break;

                    default:
                        Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H24;
                        break;
                }

                // Preset zoom bounds are truncated to int after the Celsius conversion and
                // truncated again after the Fahrenheit one. For example, a Celsius result of 2.6
                // becomes 2, and for a Fahrenheit device 2 converts to 35.6 and is stored as 35.
                // The raw bounds pass through Convert.ToUInt16, so values above 65535 fail the
                // read.
                if (liberoCxConfig.eZoomMode == LiberoCx.DataStruct.ConfigData.eCFG_ZOOM_MODE_t.eZOOM_MODE_PRESELECTED)
                {
                    Configuration.PDF.ZoomMode = ConfigurationPDF.ZoomModeType.Preset;
                    Configuration.PDF.ZoomPresetBottom = (int)FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.u32MeasZoomPreselectionDown));
                    Configuration.PDF.ZoomPresetTop = (int)FENRETOR.LiberoCx.DataStruct.Global.LiberoKtoDegC(Convert.ToUInt16(liberoCxConfig.u32MeasZoomPreselectionUp));
                    if (liberoCxConfig.eTemperatureUnit == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT)
                    {
                        Configuration.PDF.ZoomPresetBottom = (int)LiberoConvert.CelsiusToFahrenheit(Configuration.PDF.ZoomPresetBottom);
                        Configuration.PDF.ZoomPresetTop = (int)LiberoConvert.CelsiusToFahrenheit(Configuration.PDF.ZoomPresetTop);
                    }
                }
                else
                {
                    // Any zoom mode other than preselected is shown as Automatic, and both preset
                    // bounds are cleared to 0.
                    Configuration.PDF.ZoomMode = ConfigurationPDF.ZoomModeType.Automatic;
                    Configuration.PDF.ZoomPresetBottom = 0;
                    Configuration.PDF.ZoomPresetTop = 0;
                }

                // These hide options come from the same packed u32PdfCustomizing word that gave
                // the filename-prefix flag earlier. Each helper reads its own flag, so the options
                // are independent of each other.
                Configuration.SettingsCx.HidePdfAlarmConditions = PDFCustomizingHideAlarmConditionsCx(liberoCxConfig.u32PdfCustomizing);
                Configuration.SettingsCx.HidePdfAlarmStatus = PDFCustomizingHideAlarmStatusCx(liberoCxConfig.u32PdfCustomizing);
                Configuration.SettingsCx.HidePdfLoggingResults = PDFCustomizingHideLoggingResultsCx(liberoCxConfig.u32PdfCustomizing);
                Configuration.SettingsCx.HidePdfChart = PDFCustomizingHideChartCx(liberoCxConfig.u32PdfCustomizing);
                Configuration.SettingsCx.HidePdfAlarmIndicator = PDFCustomizingHideAlarmIndicatorCx(liberoCxConfig.u32PdfCustomizing);
                Configuration.SettingsCxBT2.HideEventReport = PDFCustomizingHideEventsCx(liberoCxConfig.u32PdfCustomizing);

                // The device codes zhs and zht are turned into the script-tagged culture names
                // zh-Hans and zh-Hant. Every other language code is passed through unchanged.
                switch (liberoCxConfig.szLanguage)
                {
                    case "zhs":
                        Configuration.PDF.Language = "zh-Hans";
                        break;
                    case "zht":
                        Configuration.PDF.Language = "zh-Hant";
                        break;
                    default:
                        Configuration.PDF.Language = liberoCxConfig.szLanguage;
                        break;
                }

                // A unit that is neither Celsius nor Fahrenheit is shown as Celsius. This matches
                // the conversions above, which apply the Fahrenheit step only for the Fahrenheit
                // value.
                switch (liberoCxConfig.eTemperatureUnit)
                {
                    case LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_CELSIUS:
                        Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Celsius;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT:
                        Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Fahrenheit;
                        break;

                    default:
                        Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Celsius;
                        break;
                }

                // An unrecognised decimal separator falls back to Point.
                switch (liberoCxConfig.eDecimalSeparator)
                {
                    case LiberoCx.DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_POINT:
                        Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Point;
                        break;

                    case LiberoCx.DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_COMA:
                        Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Comma;
                        break;

                    default:
                        Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Point;
                        break;
                }

                // The minimum transit time is stored as whole seconds.
                Configuration.SettingsCx.MinimumLoggingDuration = (int)liberoCxConfig.timeTransitMin.TimeSpan.TotalSeconds;

                // Single-use devices take ButtonMode from eKeyMode, and other devices take
                // StopMode from eStopMode. Each branch leaves the other setting unchanged. For a
                // single-use device, only the key mode NONE gives StartOnly, and every other key
                // mode gives FullFunctionality.
                if (IsSupported(Functionality.SingleUseDevice))
                {
                    if (liberoCxConfig.eKeyMode == LiberoCx.DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_NONE)
                    {
                        Configuration.Handling.ButtonMode = ConfigurationHandling.ButtonModeType.StartOnly;
                    }
                    else
                    {
                        Configuration.Handling.ButtonMode = ConfigurationHandling.ButtonModeType.FullFunctionality;
                    }
                }
                else
                {
                    // A stop mode not listed in this switch matches no case, so StopMode keeps its
                    // previous value.
                    switch (liberoCxConfig.eStopMode)
                    {
                        case LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_KEY:
                            Configuration.SettingsCxBT.StopMode = ConfigurationSettingsCxBT.StopModeType.ButtonOnly;
                            break;

                        case LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_USB:
                            Configuration.SettingsCxBT.StopMode = ConfigurationSettingsCxBT.StopModeType.PdfOnly;
                            break;

                        case LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_KEY_OR_USB:
                            Configuration.SettingsCxBT.StopMode = ConfigurationSettingsCxBT.StopModeType.PdfOrButton;
                            break;

                        case LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_2KEYS_AND_USB:
                            Configuration.SettingsCxBT.StopMode = ConfigurationSettingsCxBT.StopModeType.BothButtons;
                            break;

                        case LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_NONE:
                            Configuration.SettingsCxBT.StopMode = ConfigurationSettingsCxBT.StopModeType.StopDisabled;
                            break;
                    }
                }

                // u32DisplayMeasMode is another packed flag word. The hide-value flag picks the
                // display mode, and the same word supplies the LCD alarm-indicator flag on the
                // next assignment.
                if (DisplayModeHideValueCx(liberoCxConfig.u32DisplayMeasMode) == true)
                {
                    Configuration.Handling.DisplayMode = ConfigurationHandling.DisplayModeType.DontShowValue;
                }
                else
                {
                    Configuration.Handling.DisplayMode = ConfigurationHandling.DisplayModeType.FullFunctionality;
                }

                Configuration.SettingsCx.HideLcdAlarmIndicator = DisplayModeHideAlarmIndicatorCx(liberoCxConfig.u32DisplayMeasMode);

                // The profile ID text comes from the strings block. The two display flags that
                // follow come from the config block.
                Configuration.Advanced.ProfileID = liberoCxStrings.szProfilIDValue;
                if (liberoCxConfig.eDisplayStartMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_PROFILE)
                {
                    Configuration.SettingsCx.ShowProfileIDInsteadStrt = true;
                }
                else
                {
                    Configuration.SettingsCx.ShowProfileIDInsteadStrt = false;
                }
                if (liberoCxConfig.eDisplayProfileMode == FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_PROFILE_MODE_t.eDISPLAY_PROFILE_MODE_ENABLED)
                {
                    Configuration.Advanced.ShowProfileIDOnLCD = true;
                }
                else
                {
                    Configuration.Advanced.ShowProfileIDOnLCD = false;
                }

                // CD-ROM emulation is on only when eStorageMode equals 0. Every other storage mode
                // turns it off.
                if (liberoCxConfig.eStorageMode == 0)
                {
                    Configuration.SettingsCx.CdRomEmulation = true;
                }
                else
                {
                    Configuration.SettingsCx.CdRomEmulation = false;
                }
                // The autorun text is kept only when autorun is enabled, with CRLF pairs turned
                // into LF, so "a\r\nb" becomes "a\nb". A lone CR is left as it is. When autorun is
                // disabled, the text is cleared to an empty string.
                if (liberoCxConfig.eAutorunMode == LiberoCx.DataStruct.ConfigData.eCFG_AUTORUN_MODE_t.eAUTORUN_MODE_ENABLED)
                {
                    Configuration.SettingsCx.CdRomAutorun = liberoCxConfig.szAutorunInf.Replace("\r\n", "\n");
                }
                else
                {
                    Configuration.SettingsCx.CdRomAutorun = string.Empty;
                }

                // Thermal damping and probe type are reset first, then replaced only when the
                // device reports a customer tau90 and the device supports thermal damping. If
                // either condition fails, these defaults stay.
                Configuration.SettingsWx.ThermalDampingEnabled = false;
                Configuration.SettingsWx.ThermalDampingT90 = 0;
                Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.Standard;
                if (liberoCxConfig.bIsCustomerTau90Used == true && IsSupported(Functionality.ThermalDamping))
                {
                    Configuration.SettingsWx.ThermalDampingEnabled = true;
                    // Tau90 is stored in whole minutes, with the fraction truncated. For example,
                    // 150 seconds is 2.5 minutes and is stored as 2.
                    Configuration.SettingsWx.ThermalDampingT90 = (int)liberoCxConfig.timeTau90.TimeSpan.TotalMinutes;
                    // Sensor types 0 to 4 map to the listed probes in order. Any other value falls
                    // back to Standard.
                    switch (liberoCxConfig.u32SensorTypeTau90)
                    {
                        case 0:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.Standard;
                            break;
                        case 1:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.DryIce;
                            break;
                        case 2:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.Cryo;
                            break;
                        case 3:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.InternalT;
                            break;
                        case 4:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.InternalTH;
                            break;
                        default:
                            Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.Standard;
                            break;
                    }
                }

                // The Bluetooth mode is read only for Bluetooth-capable devices. An unrecognised
                // mode leaves BluetoothMode unchanged. BluetoothFactoryDisabled is only ever set
                // to true here, never back to false, so a true value from an earlier read stays.
                if (IsSupported(Functionality.Bluetooth))
                {
                    switch (liberoCxConfig.eBleMode)
                    {
                        case LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_OFF:
                            Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.Off;
                            break;
                        case LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_ON:
                            Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.AlwaysOn;
                            break;
                        case LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_KEY:
                            Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.ByButton;
                            break;
                        case LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_DISABLED:
                            Configuration.SettingsCxBT.BluetoothMode = ConfigurationSettingsCxBT.BluetoothModeType.FactoryDisabled;
                            Identification.BluetoothFactoryDisabled = true;
                            break;
                        default:
                            break;
                    }
                }

                // The calibration state is set to Executed on every read that gets this far.
                // Nothing from the device is checked for it.
                Status.CalibrationState = LiberoStatus.CalibrationStateType.Executed;
                // The expiry month count is copied from the config block, narrowed to int.
                Configuration.SettingsCxBT2.ExpiryInMonth = (int)liberoCxConfig.u32NewExpiryDateMonth;
            }
            catch
            {
                // Any exception from any step, including Connect, the block reads, date parsing
                // and UInt16 narrowing, ends up here, and the method returns false. Fields
                // assigned before the failure are not restored.
                return false;
            }
            // This is reached only when every step above has completed without an exception.
            return true;
        }
    }
}
