/*
 * Builds the configuration and strings blocks for a LiberoW device from the dataset's
 * Configuration, Identification and Status objects, writes them to the device, and checks that the
 * write took effect. LiberoWxWrite fills the shared liberoWxConfig and liberoWxStrings fields in
 * place. It clears the bit-mask words, maps each setting to the device's enums, bit flags,
 * TimeSpans and converted temperature limits, and loads the report texts for the chosen language
 * from resources. It stamps both blocks with the device type and config version from
 * liberoWxInform and computes their CRCs last. It then connects, sets the device clock, writes
 * config and then strings, and reads the info data back into liberoWxInformCheck to confirm the
 * write.
 */
using System;
using System.Text;
using FENRETOR.Libero.Strings;
using FENRETOR.LiberoW;
using FENRETOR.LiberoW.DataStruct;

namespace FENRETOR.Libero.Dataset
{
    public partial class LiberoDataset
    {
        #region LIBEROWx DATASETS

        // ###################################################################
        // Write WX dataset
        // ###################################################################
        public bool LiberoWxWrite()
        {

            // ----------------------------------------------------------------------

            try
            {
                #region Calculations
                // ----------------------------
                liberoWxConfig.u32PdfCustomizing = 0;
                // These mode words are built by adding bit values with +=. They must be cleared
                // first, or a second call on the same object would add the bits again and carry
                // into other bits.
                liberoWxConfig.u32AlarmMode = 0;
                // Warning mode bits set below: 0x1 for temperature warnings, 0x2 for the
                // calibration notice, 0x4 for the make-PDF notice and 0x10 for the no-connection
                // warning. Bits 0x8, 0x20 and 0x40 are added on every call.
                liberoWxConfig.u32WarningMode = 0;
                // Display mode gets bits 0x1, 0x2 and 0x4 from the display settings near the end
                // of the method.
                liberoWxConfig.u32DisplayMeasMode = 0;
                // Event mode gets one bit for each kind of entry the event report includes.
                liberoWxConfig.u32EventMode = 0;
                // Alarm buzzer word: 0x40 for the mute button, 0x4 and 0x8 when the buzzer is not
                // Off, and 0x1 added for High.
                liberoWxConfig.u32BuzzerAlarmMode = 0;
                // The warning buzzer word uses the same bit layout as the alarm buzzer word.
                liberoWxConfig.u32BuzzerWarningMode = 0;
                // The acknowledge buzzer word ends up as 0xA on every call, since both of its bits
                // (0x2 and 0x8) are added unconditionally.
                liberoWxConfig.u32BuzzerAcknowledgeMode = 0;

                // ----------------------------
                // Global parameter
                // ----------------------------
                liberoWxConfig.szUserName = Status.ReprogramBy;
                liberoWxStrings.szChecksumValue = Configuration.GetChecksum().ToString("#'.'000'.'000'.'000").Trim(('.'));
                // The reprogramming and PDF data passwords are copied unchanged from
                // Identification.
                liberoWxConfig.pwdReprogramming = Identification.ConfigurationPassword;
                liberoWxConfig.pwdPdfOriginalData = Identification.DataPassword;

                // All four report titles in SettingsWx are overwritten with the single description
                // title. Any separate titles they held before this call are replaced in
                // Configuration as well, not only in the device data.
                Configuration.SettingsWx.AlldataReportTitle = Configuration.Description.ReportTitle.Text;
                Configuration.SettingsWx.DailyReportTitle = Configuration.Description.ReportTitle.Text;
                Configuration.SettingsWx.StatusReportTitle = Configuration.Description.ReportTitle.Text;
                Configuration.SettingsWx.EventReportTitle = Configuration.Description.ReportTitle.Text;

                // Because of the overwrite just above, the four PDF title strings written to the
                // device are always identical.
                liberoWxStrings.szTitleAllData = Configuration.SettingsWx.AlldataReportTitle;
                liberoWxStrings.szTitleDaily = Configuration.SettingsWx.DailyReportTitle;
                liberoWxStrings.szTitleStatus = Configuration.SettingsWx.StatusReportTitle;
                liberoWxStrings.szTitleEvent = Configuration.SettingsWx.EventReportTitle;

                liberoWxStrings.szAddHiddenLine1 = Configuration.SettingsCx.HiddenLine1.Text;
                liberoWxStrings.szAddHiddenLine2 = Configuration.SettingsCx.HiddenLine2.Text;
                liberoWxStrings.szAddInfoLine3 = Configuration.Description.AdditionalInformation3.Text;
                liberoWxStrings.szAddInfoLine4 = Configuration.Description.AdditionalInformation4.Text;
                liberoWxStrings.szAddInfoLine5 = Configuration.Description.AdditionalInformation5.Text;
                liberoWxStrings.szAddInfoLine6 = Configuration.Description.AdditionalInformation6.Text;
                liberoWxStrings.szAddInfoLine7 = Configuration.Description.AdditionalInformation7.Text;
                liberoWxStrings.szAddInfoLine8 = Configuration.Description.AdditionalInformation8.Text;
                liberoWxStrings.szAddInfoLine1Field1 = Configuration.SettingsCx.InformationField1.Text;
                liberoWxStrings.szAddInfoLine1Field2 = Configuration.SettingsCx.InformationField2.Text;
                liberoWxStrings.szAddInfoLine1Field3 = Configuration.SettingsCx.InformationField3.Text;
                liberoWxStrings.szAddInfoLine1Field4 = Configuration.SettingsCx.InformationField4.Text;
                liberoWxStrings.szAddInfoLine2Field5 = Configuration.SettingsCx.InformationField5.Text;
                liberoWxStrings.szAddInfoLine2Field6 = Configuration.SettingsCx.InformationField6.Text;
                liberoWxStrings.szAddInfoLine2Field7 = Configuration.SettingsCx.InformationField7.Text;
                liberoWxStrings.szAddInfoLine2Field8 = Configuration.SettingsCx.InformationField8.Text;
                // The PDF file name is taken as typed and is not trimmed here.
                liberoWxStrings.szFileName = Configuration.Description.Filename.Text;

                // Logger.Interval is read as seconds, so 300 gives a five-minute logging interval.
                // The same value scales the no-connection delay further down.
                liberoWxConfig.timeInterval.TimeSpan = new TimeSpan(0, 0, Configuration.Logger.Interval);

                // ----------------------------
                // Deactivate zone setup
                // ----------------------------
                liberoWxConfig.sParameterAlarmZone[0].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                // All seven alarm zones start disabled. They are enabled below only when alarm
                // mode is not Off and the zone's Enabled flag is set. The limits, times and modes
                // of zones are only written when alarm mode is on.
                liberoWxConfig.sParameterAlarmZone[1].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterAlarmZone[2].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterAlarmZone[3].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterAlarmZone[4].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterAlarmZone[5].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterAlarmZone[6].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;

                // ----------------------------
                // Alarm Zone setup
                // ----------------------------
                if (Configuration.Alarm.AlarmMode != ConfigurationAlarm.AlarmModeType.Off)
                {
                    // Bit 0x1 of the alarm mode word means alarms are on. The acknowledgement bits
                    // 0x2, 0x4 and 0x8 are added further down.
                    liberoWxConfig.u32AlarmMode += 1;

                    // Activate zone
                    if (Configuration.Alarm.Zone[0].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[0].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    // Each Configuration zone index maps to the same device zone index, 0 to 6,
                    // and only the Enabled flag decides the status.
                    if (Configuration.Alarm.Zone[1].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[1].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    if (Configuration.Alarm.Zone[2].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[2].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    if (Configuration.Alarm.Zone[3].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[3].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    if (Configuration.Alarm.Zone[4].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[4].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    if (Configuration.Alarm.Zone[5].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[5].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;

                    if (Configuration.Alarm.Zone[6].Enabled == true)
                        liberoWxConfig.sParameterAlarmZone[6].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;


                    // Temperature range
                    if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
                    {
                        // The limits are converted to Celsius before DegCtoLiberoK, so the device
                        // always gets values on its own Celsius-based scale whatever unit the
                        // report shows. The unit abbreviation for the PDF is also set further down,
                        // outside the alarm branch.
                        liberoWxConfig.sParameterAlarmZone[0].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[0].Temperature));
                        // Fahrenheit limits go through LiberoConvert.FahrenheitToCelsius first and
                        // then through GlobalW.DegCtoLiberoK. The preset zoom limits below use the
                        // same two steps.
                        liberoWxConfig.sParameterAlarmZone[1].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[1].Temperature));
                        liberoWxConfig.sParameterAlarmZone[2].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[2].Temperature));
                        liberoWxConfig.sParameterAlarmZone[3].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[3].Temperature));
                        liberoWxConfig.sParameterAlarmZone[4].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[4].Temperature));
                        liberoWxConfig.sParameterAlarmZone[5].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[5].Temperature));
                        liberoWxConfig.sParameterAlarmZone[6].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[6].Temperature));
                        liberoWxStrings.szAbbrTemperatureUnit = "°F";
                    }
                    else
                    {
                        // Celsius limits are passed straight to GlobalW.DegCtoLiberoK with no
                        // prior conversion.
                        liberoWxConfig.sParameterAlarmZone[0].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[0].Temperature);
                        liberoWxConfig.sParameterAlarmZone[1].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[1].Temperature);
                        liberoWxConfig.sParameterAlarmZone[2].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[2].Temperature);
                        liberoWxConfig.sParameterAlarmZone[3].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[3].Temperature);
                        liberoWxConfig.sParameterAlarmZone[4].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[4].Temperature);
                        liberoWxConfig.sParameterAlarmZone[5].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[5].Temperature);
                        liberoWxConfig.sParameterAlarmZone[6].u32MeasZoneTempLimit = GlobalW.DegCtoLiberoK(Configuration.Alarm.Zone[6].Temperature);
                        liberoWxStrings.szAbbrTemperatureUnit = "°C";
                    }

                    // AlarmTime is in seconds. TimeSpan(0, 0, s) turns it into the allowed time in
                    // the zone before an alarm is raised.
                    liberoWxConfig.sParameterAlarmZone[0].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[0].AlarmTime);
                    // For example, an AlarmTime of 900 gives 00:15:00, and 0 gives a zero allowed
                    // time.
                    liberoWxConfig.sParameterAlarmZone[1].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[1].AlarmTime);
                    liberoWxConfig.sParameterAlarmZone[2].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[2].AlarmTime);
                    liberoWxConfig.sParameterAlarmZone[3].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[3].AlarmTime);
                    liberoWxConfig.sParameterAlarmZone[4].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[4].AlarmTime);
                    liberoWxConfig.sParameterAlarmZone[5].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[5].AlarmTime);
                    liberoWxConfig.sParameterAlarmZone[6].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[6].AlarmTime);

                    // Violation mode
                    liberoWxConfig.sParameterAlarmZone[0].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    // Every zone starts in single-event mode. Only zones whose EventMode is
                    // Cumulative are switched below, so any other EventMode value stays single.
                    liberoWxConfig.sParameterAlarmZone[1].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    liberoWxConfig.sParameterAlarmZone[2].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    liberoWxConfig.sParameterAlarmZone[3].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    liberoWxConfig.sParameterAlarmZone[4].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    liberoWxConfig.sParameterAlarmZone[5].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;
                    liberoWxConfig.sParameterAlarmZone[6].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_SINGLE;

                    // Zone 0 becomes cumulative here, and the same test repeats for zones 1 to 6.
                    if (Configuration.Alarm.Zone[0].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[0].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[1].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[1].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[2].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[2].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[3].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[3].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[4].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[4].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[5].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[5].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;

                    if (Configuration.Alarm.Zone[6].EventMode == ZoneData.EventModeType.Cumulative)
                        liberoWxConfig.sParameterAlarmZone[6].eZoneMode = ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV;


                    // Number of allowed violations for cumulative event mode
                    liberoWxConfig.sParameterAlarmZone[0].u32AllowedViolations = 0xFFFFFFFF;
                    // 0xFFFFFFFF is the largest uint. It stays in place for any zone whose
                    // Violations is 999999 or more, and it is written for single-event zones as
                    // well as cumulative ones.
                    liberoWxConfig.sParameterAlarmZone[1].u32AllowedViolations = 0xFFFFFFFF;
                    liberoWxConfig.sParameterAlarmZone[2].u32AllowedViolations = 0xFFFFFFFF;
                    liberoWxConfig.sParameterAlarmZone[3].u32AllowedViolations = 0xFFFFFFFF;
                    liberoWxConfig.sParameterAlarmZone[4].u32AllowedViolations = 0xFFFFFFFF;
                    liberoWxConfig.sParameterAlarmZone[5].u32AllowedViolations = 0xFFFFFFFF;
                    liberoWxConfig.sParameterAlarmZone[6].u32AllowedViolations = 0xFFFFFFFF;

                    // For example, Violations 5 is sent as 5, while 999999 keeps 0xFFFFFFFF.
                    if (Configuration.Alarm.Zone[0].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[0].u32AllowedViolations = (uint)Configuration.Alarm.Zone[0].Violations;

                    if (Configuration.Alarm.Zone[1].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[1].u32AllowedViolations = (uint)Configuration.Alarm.Zone[1].Violations;

                    if (Configuration.Alarm.Zone[2].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[2].u32AllowedViolations = (uint)Configuration.Alarm.Zone[2].Violations;

                    if (Configuration.Alarm.Zone[3].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[3].u32AllowedViolations = (uint)Configuration.Alarm.Zone[3].Violations;

                    if (Configuration.Alarm.Zone[4].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[4].u32AllowedViolations = (uint)Configuration.Alarm.Zone[4].Violations;

                    if (Configuration.Alarm.Zone[5].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[5].u32AllowedViolations = (uint)Configuration.Alarm.Zone[5].Violations;

                    if (Configuration.Alarm.Zone[6].Violations < 999999)
                        liberoWxConfig.sParameterAlarmZone[6].u32AllowedViolations = (uint)Configuration.Alarm.Zone[6].Violations;
                }

                // Coupled zone
                if (Configuration.Alarm.ZoneCoupled == true)
                    liberoWxConfig.eZoneCoupled = ConfigDataW.eCFG_ZONE_COUPLED_tW.eZONE_COUPLED_YES;
                else
                    liberoWxConfig.eZoneCoupled = ConfigDataW.eCFG_ZONE_COUPLED_tW.eZONE_COUPLED_NO;


                // ----------------------------
                // Deactivate warning zone setup
                // ----------------------------
                liberoWxConfig.sParameterWarningZone[0].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                // Warning zones are reset on every call. Only zones 3 and 4 can be enabled below,
                // so zones 0 to 2, 5 and 6 always end up disabled.
                liberoWxConfig.sParameterWarningZone[1].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterWarningZone[2].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterWarningZone[3].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterWarningZone[4].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterWarningZone[5].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;
                liberoWxConfig.sParameterWarningZone[6].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED;

                // ----------------------------
                // Warning Zone setup
                // ----------------------------
                if (Configuration.SettingsWx.TemperatureWarningEnabled == true)
                {
                    // Bit 0x1 of the warning mode word means temperature warnings are on. The
                    // other warning bits are added further down.
                    liberoWxConfig.u32WarningMode += 1;
                    // Activate zone
                    liberoWxConfig.sParameterWarningZone[3].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;
                    // Zone 3 takes the H1 time and zone 4 takes the L1 time, both in seconds. No
                    // warning temperature limits are set in this method. When temperature warnings
                    // are off, the allowed times of these zones are left as the object held them.
                    liberoWxConfig.sParameterWarningZone[4].eZoneStatus = ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED;
                    // Allowed time before warning event
                    liberoWxConfig.sParameterWarningZone[3].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.TemperatureWarningH1);
                    // For example, a TemperatureWarningL1 of 600 gives zone 4 an allowed time of
                    // 00:10:00.
                    liberoWxConfig.sParameterWarningZone[4].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.TemperatureWarningL1);
                }


                // ----------------------------
                // Other Stuff
                // ----------------------------
                // IEC Time Zone
                liberoWxConfig.i32TimezoneUTC = Configuration.PDF.TimeZoneOffset;

                // DST
                liberoWxConfig.eDSTactive = ConfigDataW.eCFG_DST_ACTIVE_tW.eDST_ACTIVE_NO;

                // With DaylightSaving off, eDSTactive is NO, and i32TimeOffsetDST, sDSTstart and
                // sDSTend keep whatever values liberoWxConfig already held.
                if (Configuration.PDF.DaylightSaving == true)
                {
                    liberoWxConfig.eDSTactive = ConfigDataW.eCFG_DST_ACTIVE_tW.eDST_ACTIVE_YES;
                    // The DST offset is in minutes, the same unit that is subtracted in the
                    // timed-start calculation.
                    liberoWxConfig.i32TimeOffsetDST = Configuration.SettingsCx.DstOffset;

                    // The start and end rules are each built from an occurrence, weekday, month,
                    // hour and minute. The timed-start calculation below reads them back from
                    // sDSTstart and sDSTend.
                    switch (Configuration.SettingsCx.DstOnOccur)
                    {
                        // Occurrence is sent 0-based, with Last as 4. Unknown values fall back to
                        // First.
                        case ConfigurationSettingsCx.DstOccureType.First: liberoWxConfig.sDSTstart.u8Occur = 0; break;
                        case ConfigurationSettingsCx.DstOccureType.Second: liberoWxConfig.sDSTstart.u8Occur = 1; break;
                        case ConfigurationSettingsCx.DstOccureType.Third: liberoWxConfig.sDSTstart.u8Occur = 2; break;
                        case ConfigurationSettingsCx.DstOccureType.Fourth: liberoWxConfig.sDSTstart.u8Occur = 3; break;
                        // For example, a rule for the last Sunday of March is sent as occur 4,
                        // weekday 0 and month 2.
                        case ConfigurationSettingsCx.DstOccureType.Last: liberoWxConfig.sDSTstart.u8Occur = 4; break;
                        default: liberoWxConfig.sDSTstart.u8Occur = 0; break;
                    }

                    switch (Configuration.SettingsCx.DstOnDay)
                    {
                        // Weekday is sent 0-based, starting with Sunday as 0. Unknown values fall
                        // back to Sunday.
                        case ConfigurationSettingsCx.DstDayType.Sunday: liberoWxConfig.sDSTstart.u4Wday = 0; break;
                        case ConfigurationSettingsCx.DstDayType.Monday: liberoWxConfig.sDSTstart.u4Wday = 1; break;
                        case ConfigurationSettingsCx.DstDayType.Tuesday: liberoWxConfig.sDSTstart.u4Wday = 2; break;
                        case ConfigurationSettingsCx.DstDayType.Wednesday: liberoWxConfig.sDSTstart.u4Wday = 3; break;
                        case ConfigurationSettingsCx.DstDayType.Thursday: liberoWxConfig.sDSTstart.u4Wday = 4; break;
                        case ConfigurationSettingsCx.DstDayType.Friday: liberoWxConfig.sDSTstart.u4Wday = 5; break;
                        case ConfigurationSettingsCx.DstDayType.Saturday: liberoWxConfig.sDSTstart.u4Wday = 6; break;
                        default: liberoWxConfig.sDSTstart.u4Wday = 0; break;
                    }

                    switch (Configuration.SettingsCx.DstOnMonth)
                    {
                        // Month is sent 0-based, with January as 0 and December as 11. Unknown
                        // values fall back to January.
                        case ConfigurationSettingsCx.DstMonthType.January: liberoWxConfig.sDSTstart.u4Month = 0; break;
                        case ConfigurationSettingsCx.DstMonthType.February: liberoWxConfig.sDSTstart.u4Month = 1; break;
                        case ConfigurationSettingsCx.DstMonthType.March: liberoWxConfig.sDSTstart.u4Month = 2; break;
                        case ConfigurationSettingsCx.DstMonthType.April: liberoWxConfig.sDSTstart.u4Month = 3; break;
                        case ConfigurationSettingsCx.DstMonthType.May: liberoWxConfig.sDSTstart.u4Month = 4; break;
                        case ConfigurationSettingsCx.DstMonthType.June: liberoWxConfig.sDSTstart.u4Month = 5; break;
                        case ConfigurationSettingsCx.DstMonthType.July: liberoWxConfig.sDSTstart.u4Month = 6; break;
                        case ConfigurationSettingsCx.DstMonthType.August: liberoWxConfig.sDSTstart.u4Month = 7; break;
                        case ConfigurationSettingsCx.DstMonthType.September: liberoWxConfig.sDSTstart.u4Month = 8; break;
                        case ConfigurationSettingsCx.DstMonthType.October: liberoWxConfig.sDSTstart.u4Month = 9; break;
                        case ConfigurationSettingsCx.DstMonthType.November: liberoWxConfig.sDSTstart.u4Month = 10; break;
                        case ConfigurationSettingsCx.DstMonthType.December: liberoWxConfig.sDSTstart.u4Month = 11; break;
                        default: liberoWxConfig.sDSTstart.u4Month = 0; break;
                    }

                    // The hour and minute of the switch time are cast to uint without a range
                    // check.
                    liberoWxConfig.sDSTstart.u8Hour = (uint)Configuration.SettingsCx.DstOnHour;
                    // In the timed-start branch, the hour and minute are added to the date
                    // returned by OccurToDate. For example, hour 2 and minute 0 give 02:00 on the
                    // rule's day.
                    liberoWxConfig.sDSTstart.u8Minute = (uint)Configuration.SettingsCx.DstOnMinute;


                    // The end rule uses the same mappings and the same fallbacks as the start rule
                    // above.
                    switch (Configuration.SettingsCx.DstOffOccur)
                    {
                        case ConfigurationSettingsCx.DstOccureType.First: liberoWxConfig.sDSTend.u8Occur = 0; break;
                        case ConfigurationSettingsCx.DstOccureType.Second: liberoWxConfig.sDSTend.u8Occur = 1; break;
                        case ConfigurationSettingsCx.DstOccureType.Third: liberoWxConfig.sDSTend.u8Occur = 2; break;
                        case ConfigurationSettingsCx.DstOccureType.Fourth: liberoWxConfig.sDSTend.u8Occur = 3; break;
                        case ConfigurationSettingsCx.DstOccureType.Last: liberoWxConfig.sDSTend.u8Occur = 4; break;
                        default: liberoWxConfig.sDSTend.u8Occur = 0; break;
                    }

                    switch (Configuration.SettingsCx.DstOffDay)
                    {
                        case ConfigurationSettingsCx.DstDayType.Sunday: liberoWxConfig.sDSTend.u4Wday = 0; break;
                        case ConfigurationSettingsCx.DstDayType.Monday: liberoWxConfig.sDSTend.u4Wday = 1; break;
                        case ConfigurationSettingsCx.DstDayType.Tuesday: liberoWxConfig.sDSTend.u4Wday = 2; break;
                        case ConfigurationSettingsCx.DstDayType.Wednesday: liberoWxConfig.sDSTend.u4Wday = 3; break;
                        case ConfigurationSettingsCx.DstDayType.Thursday: liberoWxConfig.sDSTend.u4Wday = 4; break;
                        case ConfigurationSettingsCx.DstDayType.Friday: liberoWxConfig.sDSTend.u4Wday = 5; break;
                        case ConfigurationSettingsCx.DstDayType.Saturday: liberoWxConfig.sDSTend.u4Wday = 6; break;
                        default: liberoWxConfig.sDSTend.u4Wday = 0; break;
                    }

                    switch (Configuration.SettingsCx.DstOffMonth)
                    {
                        case ConfigurationSettingsCx.DstMonthType.January: liberoWxConfig.sDSTend.u4Month = 0; break;
                        case ConfigurationSettingsCx.DstMonthType.February: liberoWxConfig.sDSTend.u4Month = 1; break;
                        case ConfigurationSettingsCx.DstMonthType.March: liberoWxConfig.sDSTend.u4Month = 2; break;
                        case ConfigurationSettingsCx.DstMonthType.April: liberoWxConfig.sDSTend.u4Month = 3; break;
                        case ConfigurationSettingsCx.DstMonthType.May: liberoWxConfig.sDSTend.u4Month = 4; break;
                        case ConfigurationSettingsCx.DstMonthType.June: liberoWxConfig.sDSTend.u4Month = 5; break;
                        case ConfigurationSettingsCx.DstMonthType.July: liberoWxConfig.sDSTend.u4Month = 6; break;
                        case ConfigurationSettingsCx.DstMonthType.August: liberoWxConfig.sDSTend.u4Month = 7; break;
                        case ConfigurationSettingsCx.DstMonthType.September: liberoWxConfig.sDSTend.u4Month = 8; break;
                        case ConfigurationSettingsCx.DstMonthType.October: liberoWxConfig.sDSTend.u4Month = 9; break;
                        case ConfigurationSettingsCx.DstMonthType.November: liberoWxConfig.sDSTend.u4Month = 10; break;
                        case ConfigurationSettingsCx.DstMonthType.December: liberoWxConfig.sDSTend.u4Month = 11; break;
                        default: liberoWxConfig.sDSTend.u4Month = 0; break;
                    }

                    // The end hour and minute are cast in the same way as the start hour and
                    // minute.
                    liberoWxConfig.sDSTend.u8Hour = (uint)Configuration.SettingsCx.DstOffHour;
                    liberoWxConfig.sDSTend.u8Minute = (uint)Configuration.SettingsCx.DstOffMinute;
                }

                // Date Format
                switch (Configuration.PDF.DateFormat)
                {
                    // Each of the six PDF date formats maps to exactly one device format.
                    case ConfigurationPDF.DateFormatType.DDMMYYYYpoint: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_POINT; break;
                    case ConfigurationPDF.DateFormatType.DDMMYYYYslash: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_DAY_FIRST; break;
                    case ConfigurationPDF.DateFormatType.MMDDYYYYslash: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_MONTH_FIRST; break;
                    case ConfigurationPDF.DateFormatType.YYYYMMDDdash: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_HYPHEN; break;
                    case ConfigurationPDF.DateFormatType.DDMMMYYYYpoint: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_POINT_DDMMMYYYY; break;
                    case ConfigurationPDF.DateFormatType.MMMDDYYYYslash: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_MMMDDYYYY; break;
                    // An unknown date format falls back to the format with an abbreviated month
                    // name.
                    default: liberoWxConfig.eDateFormat = ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_POINT_DDMMMYYYY; break;
                }

                // Time Format
                switch (Configuration.PDF.TimeFormat)
                {
                    // An unknown time format falls back to 24 hours, the same as H24.
                    case ConfigurationPDF.TimeFormatType.H12: liberoWxConfig.eTimeFormat = ConfigDataW.eCFG_TIME_FORMAT_tW.eTIME_FORMAT_12_H; break;
                    case ConfigurationPDF.TimeFormatType.H24: liberoWxConfig.eTimeFormat = ConfigDataW.eCFG_TIME_FORMAT_tW.eTIME_FORMAT_24_H; break;
                    default: liberoWxConfig.eTimeFormat = ConfigDataW.eCFG_TIME_FORMAT_tW.eTIME_FORMAT_24_H; break;
                }

                // Zoom Mode
                liberoWxConfig.eZoomModeY = ConfigDataW.eCFG_ZOOM_MODE_tW.eZOOM_MODE_AUTOMATIC;
                // Preset zoom limits follow the same Fahrenheit-to-Celsius-to-device conversion as
                // the alarm limits. In automatic mode the preset fields are left as they were.
                if (Configuration.PDF.ZoomMode == ConfigurationPDF.ZoomModeType.Preset)
                {
                    // Preset mode is the only case that writes the zoom limits. The bottom value
                    // goes to the Down field and the top value to the Up field.
                    liberoWxConfig.eZoomModeY = ConfigDataW.eCFG_ZOOM_MODE_tW.eZOOM_MODE_PRESELECTED;
                    if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
                    {
                        liberoWxConfig.u32MeasZoomPreselectionDownY = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.PDF.ZoomPresetBottom));
                        liberoWxConfig.u32MeasZoomPreselectionUpY = GlobalW.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.PDF.ZoomPresetTop));
                    }
                    else
                    {
                        liberoWxConfig.u32MeasZoomPreselectionDownY = GlobalW.DegCtoLiberoK(Configuration.PDF.ZoomPresetBottom);
                        liberoWxConfig.u32MeasZoomPreselectionUpY = GlobalW.DegCtoLiberoK(Configuration.PDF.ZoomPresetTop);
                    }
                }

                // Which report must be available
                if (Configuration.SettingsWx.DailyReportEnabled == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000001;

                // Report bits are 0x1 for daily, 0x2 for status, 0x4 for all data and 0x10 for
                // event. This method never sets bit 0x8.
                if (Configuration.SettingsWx.StatusReportEnabled == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000002;

                if (Configuration.SettingsWx.AlldataReportEnabled == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000004;

                if (Configuration.SettingsWx.EventReportEnabled == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000010;


                // The hide bits run from 0x100 to 0x1000, one for each PDF section. The word
                // starts at 0 and each bit is added at most once, so += has the same effect as a
                // bitwise OR.
                if (Configuration.SettingsCx.HidePdfAlarmConditions == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000100;

                if (Configuration.SettingsCx.HidePdfAlarmStatus == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000200;

                if (Configuration.SettingsCx.HidePdfLoggingResults == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000400;

                if (Configuration.SettingsCx.HidePdfAlarmIndicator == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00000800;

                if (Configuration.SettingsCx.HidePdfChart == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00001000;


                // Bit 0x10000 is always set, whatever the settings. Bit 0x20000 adds the filename
                // prefix.
                liberoWxConfig.u32PdfCustomizing += 0x00010000;

                // For example, daily and event reports with the chart hidden give 0x1 + 0x10 +
                // 0x1000 + 0x10000 = 0x11011. With the filename prefix on, the word becomes
                // 0x31011.
                if (Configuration.Advanced.AddFilenamePrefixToFilename == true)
                    liberoWxConfig.u32PdfCustomizing += 0x00020000;


                // u32EventMode bits say which entries the event report lists: 0x1 alarms, 0x2
                // warnings and 0x4 information.
                if (Configuration.SettingsWx.EventReportIncludesAlarms == true)
                    liberoWxConfig.u32EventMode += 0x00000001;

                // For example, an event report with alarms and information but no warnings gives
                // 0x5.
                if (Configuration.SettingsWx.EventReportIncludesWarnings == true)
                    liberoWxConfig.u32EventMode += 0x00000002;

                if (Configuration.SettingsWx.EventReportIncludesInformation == true)
                    liberoWxConfig.u32EventMode += 0x00000004;


                // Language
                switch (Configuration.PDF.Language)
                {
                    // Chinese culture names are mapped to the device's three-letter codes. Every
                    // other language name is sent unchanged.
                    case "zh-Hans": liberoWxConfig.szLanguage = "zhs"; break;
                    // Only the exact names zh-Hans and zh-Hant are mapped. A string switch
                    // compares ordinally and is case-sensitive, so any other spelling is sent
                    // unchanged.
                    case "zh-Hant": liberoWxConfig.szLanguage = "zht"; break;
                    // The same Language value also builds the CultureInfo used for the resource
                    // lookups below. If that constructor throws for the name, the catch returns
                    // false before anything is written to the device.
                    default: liberoWxConfig.szLanguage = Configuration.PDF.Language; break;
                }

                // Temperature Unit
                switch (Configuration.PDF.TemperatureUnit)
                {
                    case ConfigurationPDF.TemperatureUnitType.Celsius: liberoWxConfig.eTemperatureUnit = ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_CELSIUS; break;
                    case ConfigurationPDF.TemperatureUnitType.Fahrenheit: liberoWxConfig.eTemperatureUnit = ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT; break;
                    // An unknown unit falls back to Celsius, which matches the "°C" chosen for any
                    // non-Fahrenheit unit on the next line.
                    default: liberoWxConfig.eTemperatureUnit = ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_CELSIUS; break;
                }
                // This is set unconditionally, so the PDF unit string is correct even when the
                // alarm branch, which also sets it, was skipped because alarms are off.
                liberoWxStrings.szAbbrTemperatureUnit = (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit) ? "°F" : "°C";

                // Decimal Character
                switch (Configuration.PDF.DecimalCharacter)
                {
                    // Point and any unknown value both give a point separator. Only Comma gives a
                    // comma.
                    case ConfigurationPDF.DecimalCharacterType.Point: liberoWxConfig.eDecimalSeparator = ConfigDataW.eCFG_DECIMAL_SEPARATOR_tW.eDECIMAL_SEPARATOR_POINT; break;
                    case ConfigurationPDF.DecimalCharacterType.Comma: liberoWxConfig.eDecimalSeparator = ConfigDataW.eCFG_DECIMAL_SEPARATOR_tW.eDECIMAL_SEPARATOR_COMA; break;
                    default: liberoWxConfig.eDecimalSeparator = ConfigDataW.eCFG_DECIMAL_SEPARATOR_tW.eDECIMAL_SEPARATOR_POINT; break;
                }


                //----------------------------
                // Acknowledgement parameters
                //----------------------------
                if (Configuration.SettingsWx.AcknowledgementMode == ConfigurationSettingsWx.AcknowledgementModeType.PDF)
                    liberoWxConfig.u32AlarmMode += 0x00000002;

                // At most one of these three tests can match, so at most one acknowledgement bit
                // is added. These bits are added even when alarm mode is Off, and then bit 0x1 is
                // absent. For example, alarms on with Button acknowledgement give 0x1 + 0x4 = 0x5.
                if (Configuration.SettingsWx.AcknowledgementMode == ConfigurationSettingsWx.AcknowledgementModeType.Button)
                    liberoWxConfig.u32AlarmMode += 0x00000004;

                if (Configuration.SettingsWx.AcknowledgementMode == ConfigurationSettingsWx.AcknowledgementModeType.PartialZone)
                    liberoWxConfig.u32AlarmMode += 0x00000008;


                //----------------------------
                // Warning parameters
                //----------------------------
                if (Configuration.SettingsWx.CalibrationNotificationEnabled == true)
                    liberoWxConfig.u32WarningMode += 0x00000002;

                // For example, temperature and no-connection warnings on, with both notices off,
                // give 0x1 + 0x8 + 0x10 + 0x20 + 0x40 = 0x79.
                if (Configuration.SettingsWx.MakePDFNotificationEnabled == true)
                    liberoWxConfig.u32WarningMode += 0x00000004;

                // Bits 0x8, 0x20 and 0x40 are always set, whatever the settings.
                liberoWxConfig.u32WarningMode += 0x00000008; // Soon empty

                if (Configuration.SettingsWx.NoConnectionWarningEnabled == true)
                    liberoWxConfig.u32WarningMode += 0x00000010;

                liberoWxConfig.u32WarningMode += 0x00000020; // Sensor battery low
                liberoWxConfig.u32WarningMode += 0x00000040; // Base battery low


                // The calibration and make-PDF intervals are given in seconds.
                liberoWxConfig.timeCalibrationInterval.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.CalibrationNotificationTime);
                // For example, a make-PDF notification time of 86400 s gives one day.
                liberoWxConfig.timeMakePDF_Interval.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.MakePDFNotificationTime);
                // NoConnectionWarningDelay is counted in logging intervals. For example, 3
                // intervals of 60 s give 180 s.
                liberoWxConfig.timeN_C_Allowed.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.NoConnectionWarningDelay * Configuration.Logger.Interval);
                // This allowed time is fixed at 30 seconds and is not configurable.
                liberoWxConfig.timeS_W_O_C_Allowed.TimeSpan = new TimeSpan(0, 0, 30);

                // MKT
                liberoWxConfig.u32MeanKineticEnergy = (uint)Configuration.Advanced.MKTActivationEnergy;


                // Logging mode
                if (Configuration.Logger.RunMode == ConfigurationLogger.RunModeType.StartStop)
                    liberoWxConfig.eLogMode = ConfigDataW.eCFG_LOG_MODE_tW.eLOG_MODE_START_STOP;
                else
                    liberoWxConfig.eLogMode = ConfigDataW.eCFG_LOG_MODE_tW.eLOG_MODE_LOOP;


                // Start delay
                if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.StartDelay)
                    liberoWxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, Configuration.Handling.DelayTime);
                else
                    liberoWxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);

                // A start with the key and an immediate start keep the delay set just above. Any
                // other start mode is treated as a start at a fixed date.
                if (Configuration.Logger.StartMode == ConfigurationLogger.StartModeType.WithKey)
                {
                    liberoWxConfig.eStartMode = ConfigDataW.eCFG_START_MODE_tW.eSTART_MODE_KEY;
                }
                else if (Configuration.Logger.StartMode == ConfigurationLogger.StartModeType.Immediately)
                {
                    liberoWxConfig.eStartMode = ConfigDataW.eCFG_START_MODE_tW.eSTART_MODE_AUTO;
                }
                else
                {
                    // The start date is taken from DelayTime as the digits yyMMddHHmm, and "20" is
                    // put in front to give a four-digit year. The substrings below read year (4),
                    // month (2), day (2), hour (2) and minute (2), and the seconds are set to 0.
                    // The kind is marked Utc only so that the arithmetic below is not shifted by
                    // the local machine. The value is still the logger's local wall time.
                    string delayTimeString = "20" + Configuration.Handling.DelayTime.ToString();
                    // DelayTime must print as exactly ten digits. A shorter string makes Substring
                    // throw, an impossible date makes the DateTime constructor throw, and in both
                    // cases the catch returns false. In this branch DelayTime is read as a date,
                    // while in StartDelay mode above it is read as seconds.
                    DateTime delayTimeDateTime = new DateTime(Convert.ToInt32(delayTimeString.Substring(0, 4)), Convert.ToInt32(delayTimeString.Substring(4, 2)), Convert.ToInt32(delayTimeString.Substring(6, 2)), Convert.ToInt32(delayTimeString.Substring(8, 2)), Convert.ToInt32(delayTimeString.Substring(10, 2)), 0, DateTimeKind.Utc);
                    // The DST window is rebuilt for the year of the start date from the sDSTstart
                    // and sDSTend fields. Those fields are only filled in above when
                    // DaylightSaving is on. The check below tests DaylightSaving again, so when it
                    // is off these values never affect the result.
                    DateTime dstStart = LiberoConvert.OccurToDate((int)liberoWxConfig.sDSTstart.u8Occur, (int)liberoWxConfig.sDSTstart.u4Wday, (int)liberoWxConfig.sDSTstart.u4Month, delayTimeDateTime.Year);
                    // OccurToDate receives the 0-based occurrence, weekday and month codes set
                    // above, together with the year of the start date.
                    dstStart = dstStart.AddHours(liberoWxConfig.sDSTstart.u8Hour);
                    dstStart = dstStart.AddMinutes(liberoWxConfig.sDSTstart.u8Minute);

                    // The end date is computed for the same year as the start date, never for the
                    // following year.
                    DateTime dstEnd = LiberoConvert.OccurToDate((int)liberoWxConfig.sDSTend.u8Occur, (int)liberoWxConfig.sDSTend.u4Wday, (int)liberoWxConfig.sDSTend.u4Month, delayTimeDateTime.Year);
                    dstEnd = dstEnd.AddHours(liberoWxConfig.sDSTend.u8Hour);
                    // When dstStart falls after dstEnd within that year, the test below counts a
                    // time as inside DST if it is after the start or before the end. The test
                    // compares local wall time, not the UTC value. If the start time is already
                    // past, timeDifference is negative: 120 s ago gives (int)(-120) + 1 = -119 s,
                    // and TimeSpan accepts that value.
                    dstEnd = dstEnd.AddMinutes(liberoWxConfig.sDSTend.u8Minute);

                    // Local wall time is converted to UTC by subtracting the zone offset in
                    // minutes. For example, 14:30 with an offset of +60 gives 13:30 UTC.
                    DateTime delayTimeDateTimeUTC = delayTimeDateTime.AddMinutes(-Configuration.PDF.TimeZoneOffset);
                    // Inside the DST window the DST offset (in minutes) is also subtracted. For
                    // example, 14:30 with offsets 60 and 60 gives 12:30 UTC. Both comparisons are
                    // strict, so a start time exactly on a DST boundary is treated as standard
                    // time.
                    if (Configuration.PDF.DaylightSaving == true && ((dstStart <= dstEnd) ? (delayTimeDateTime > dstStart && delayTimeDateTime < dstEnd) : (delayTimeDateTime > dstStart || delayTimeDateTime < dstEnd)))
                        delayTimeDateTimeUTC = delayTimeDateTimeUTC.AddMinutes(-Configuration.SettingsCx.DstOffset);

                    // The delay is counted from the PC's current UTC clock. The device clock is
                    // set from the same clock just before writing (see SetTimeUTC below).
                    TimeSpan timeDifference = delayTimeDateTimeUTC - DateTime.Now.ToUniversalTime();

                    // The fractional seconds are cut off by the cast, and 1 is added. For example,
                    // 3599.4 s becomes 3599 + 1 = 3600 s, so the logger does not start before the
                    // chosen minute.
                    liberoWxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, (int)(timeDifference.TotalSeconds) + 1);
                    // A timed start is sent as an automatic start plus the computed delay. It
                    // overrides the timeStartDelay set from the start delay mode above.
                    liberoWxConfig.eStartMode = ConfigDataW.eCFG_START_MODE_tW.eSTART_MODE_AUTO;
                }

                // Buzzer settings
                if (Configuration.SettingsWx.MuteButtonEnabled == true)
                {
                    // Bit 0x40 enables the mute button for both the alarm buzzer and the warning
                    // buzzer, with the same mute time in seconds. With the button off, both mute
                    // times are 0.
                    liberoWxConfig.u32BuzzerAlarmMode += 0x00000040;
                    // MuteButtonTime is read as seconds, so 300 gives five minutes of mute for
                    // both buzzers.
                    liberoWxConfig.timeBuzzerAlarmMuteTime.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.MuteButtonTime);

                    liberoWxConfig.u32BuzzerWarningMode += 0x00000040;
                    liberoWxConfig.timeBuzzerWarningMuteTime.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsWx.MuteButtonTime);
                }
                else
                {
                    // With the mute button off, bit 0x40 stays clear in both buzzer words.
                    liberoWxConfig.timeBuzzerAlarmMuteTime.TimeSpan = new TimeSpan(0, 0, 0);
                    liberoWxConfig.timeBuzzerWarningMuteTime.TimeSpan = new TimeSpan(0, 0, 0);
                }

                // These two acknowledge-buzzer bits are always set.
                liberoWxConfig.u32BuzzerAcknowledgeMode += 0x00000002;
                liberoWxConfig.u32BuzzerAcknowledgeMode += 0x00000008;


                // For example, a High alarm buzzer with the mute button on gives 0x40 + 0x4 + 0x8
                // + 0x1 = 0x4D. An Off buzzer adds nothing here.
                if (Configuration.SettingsWx.AlarmBuzzerMode != ConfigurationSettingsWx.BuzzerModeType.Off)
                {
                    // Any buzzer mode other than Off sets 0x4 and 0x8. High also adds 0x1.
                    liberoWxConfig.u32BuzzerAlarmMode += 0x00000004;
                    liberoWxConfig.u32BuzzerAlarmMode += 0x00000008;
                    if (Configuration.SettingsWx.AlarmBuzzerMode == ConfigurationSettingsWx.BuzzerModeType.High)
                        liberoWxConfig.u32BuzzerAlarmMode += 0x00000001;
                }

                // The warning buzzer follows the same rules, so a mode that is neither Off nor
                // High, with no mute button, gives 0xC.
                if (Configuration.SettingsWx.WarningBuzzerMode != ConfigurationSettingsWx.BuzzerModeType.Off)
                {
                    liberoWxConfig.u32BuzzerWarningMode += 0x00000004;
                    liberoWxConfig.u32BuzzerWarningMode += 0x00000008;
                    if (Configuration.SettingsWx.WarningBuzzerMode == ConfigurationSettingsWx.BuzzerModeType.High)
                        liberoWxConfig.u32BuzzerWarningMode += 0x00000001;
                }


                // Display bits: 0x1 hides the measured value, 0x2 hides the alarm indicator and
                // 0x4 hides the warning indicator.
                if (Configuration.Handling.DisplayMode == ConfigurationHandling.DisplayModeType.DontShowValue)
                    liberoWxConfig.u32DisplayMeasMode += 0x00000001;

                // For example, a hidden value with a hidden warning indicator gives 0x1 + 0x4 =
                // 0x5.
                if (Configuration.SettingsCx.HideLcdAlarmIndicator == true)
                    liberoWxConfig.u32DisplayMeasMode += 0x00000002;

                if (Configuration.SettingsWx.HideLcdWarningIndicator == true)
                    liberoWxConfig.u32DisplayMeasMode += 0x00000004;


                // Display profile ID
                liberoWxStrings.szProfilID = Configuration.Advanced.ProfileID;

                if (Configuration.SettingsCx.ShowProfileIDInsteadStrt == true)
                    liberoWxConfig.eDisplayStartMode = ConfigDataW.eCFG_DISPLAY_START_MODE_tW.eDISPLAY_START_MODE_PROFILE;
                else
                    liberoWxConfig.eDisplayStartMode = ConfigDataW.eCFG_DISPLAY_START_MODE_tW.eDISPLAY_START_MODE_START;

                if (Configuration.Advanced.ShowProfileIDOnLCD == true)
                    liberoWxConfig.eDisplayProfileMode = ConfigDataW.eCFG_DISPLAY_PROFILE_MODE_tW.eDISPLAY_PROFILE_MODE_ENABLED;
                else
                    liberoWxConfig.eDisplayProfileMode = ConfigDataW.eCFG_DISPLAY_PROFILE_MODE_tW.eDISPLAY_PROFILE_MODE_DISABLED;

                if (Configuration.SettingsWx.ThermalDampingEnabled == true)
                {
                    // For example, a T90 setting of 15 gives 00:15:00.
                    liberoWxConfig.bIsCustomerTau90Used = true;
                    // The T90 setting is in minutes here, unlike the second-based times elsewhere.
                    liberoWxConfig.timeTau90.TimeSpan = new TimeSpan(0, Configuration.SettingsWx.ThermalDampingT90, 0);
                }
                else
                {
                    liberoWxConfig.bIsCustomerTau90Used = false;
                    liberoWxConfig.timeTau90.TimeSpan = new TimeSpan(0, 0, 0);
                }

                // CD-ROM emulation
                if (Configuration.SettingsCx.CdRomEmulation == true)
                    liberoWxConfig.eStorageMode = ConfigDataW.eCFG_STORAGE_MODE_tW.eSTORAGE_MODE_CDROM;
                else
                    liberoWxConfig.eStorageMode = ConfigDataW.eCFG_STORAGE_MODE_tW.eSTORAGE_MODE_MSD;

                // Autorun.inf
                if (Configuration.SettingsCx.CdRomAutorun.Trim() != string.Empty)
                {
                    // The autorun text is trimmed for both the emptiness test and the stored
                    // value. A value of only spaces therefore disables autorun, and leading or
                    // trailing blanks are never written.
                    liberoWxConfig.eAutorunMode = ConfigDataW.eCFG_AUTORUN_MODE_tW.eAUTORUN_MODE_ENABLED;
                    liberoWxConfig.szAutorunInf = Configuration.SettingsCx.CdRomAutorun.Trim();
                }
                else
                {
                    liberoWxConfig.eAutorunMode = ConfigDataW.eCFG_AUTORUN_MODE_tW.eAUTORUN_MODE_DISABLED;
                    liberoWxConfig.szAutorunInf = string.Empty;
                }


                // ----------------------------
                // Strings for PDF files
                // ----------------------------
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Configuration.PDF.Language);

                // Each PDF text is looked up in the resources for the report language. A key that
                // is not found returns null.
                liberoWxStrings.szHeader = PDFstringsWx.ResourceManager.GetString("szHeader", ci);
                // ResourceManager falls back through parent cultures to the neutral resources when
                // a culture-specific entry is missing. A lookup yields null only when the key is
                // absent there as well.
                liberoWxStrings.szFooterStatus = PDFstringsWx.ResourceManager.GetString("szFooterStatus", ci);
                liberoWxStrings.szFooterAllData = PDFstringsWx.ResourceManager.GetString("szFooterAllData", ci);
                liberoWxStrings.szFooterDaily = PDFstringsWx.ResourceManager.GetString("szFooterDaily", ci);
                liberoWxStrings.szFooterEvent = PDFstringsWx.ResourceManager.GetString("szFooterEvent", ci);
                liberoWxStrings.szWWW = PDFstringsWx.ResourceManager.GetString("szWWW", ci);
                liberoWxStrings.szPage = PDFstringsWx.ResourceManager.GetString("szPage", ci);
                liberoWxStrings.szAlarmIndicatorOK = PDFstringsWx.ResourceManager.GetString("szAlarmIndicatorOK", ci);
                liberoWxStrings.szAlarmIndicatorAlarm = PDFstringsWx.ResourceManager.GetString("szAlarmIndicatorAlarm", ci);
                liberoWxStrings.szHeadlineAddInfo = PDFstringsWx.ResourceManager.GetString("szHeadlineAddInfo", ci);
                liberoWxStrings.szHeadlineConfig = PDFstringsWx.ResourceManager.GetString("szHeadlineConfig", ci);
                liberoWxStrings.szBaseType = PDFstringsWx.ResourceManager.GetString("szBaseType", ci);
                liberoWxStrings.szBaseID = PDFstringsWx.ResourceManager.GetString("szBaseID", ci);
                liberoWxStrings.szSensorType = PDFstringsWx.ResourceManager.GetString("szSensorType", ci);
                liberoWxStrings.szSensorID = PDFstringsWx.ResourceManager.GetString("szSensorID", ci);
                liberoWxStrings.szLogInterval = PDFstringsWx.ResourceManager.GetString("szLogInterval", ci);
                liberoWxStrings.szTimeBase = PDFstringsWx.ResourceManager.GetString("szTimeBase", ci);
                liberoWxStrings.szUTC = PDFstringsWx.ResourceManager.GetString("szUTC", ci);
                liberoWxStrings.szConfiguredBy = PDFstringsWx.ResourceManager.GetString("szConfiguredBy", ci);
                liberoWxStrings.szDeviceStatus = PDFstringsWx.ResourceManager.GetString("szDeviceStatus", ci);
                liberoWxStrings.szStatusStart = PDFstringsWx.ResourceManager.GetString("szStatusStart", ci);
                liberoWxStrings.szStatusDelayed = PDFstringsWx.ResourceManager.GetString("szStatusDelayed", ci);
                liberoWxStrings.szStatusLogging = PDFstringsWx.ResourceManager.GetString("szStatusLogging", ci);
                liberoWxStrings.szStatusStopped = PDFstringsWx.ResourceManager.GetString("szStatusStopped", ci);
                liberoWxStrings.szBaseBatState = PDFstringsWx.ResourceManager.GetString("szBaseBatState", ci);
                liberoWxStrings.szSensorBatState = PDFstringsWx.ResourceManager.GetString("szSensorBatState", ci);
                liberoWxStrings.szBatStateGood = PDFstringsWx.ResourceManager.GetString("szBatStateGood", ci);
                liberoWxStrings.szBatStateLow = PDFstringsWx.ResourceManager.GetString("szBatStateLow", ci);
                liberoWxStrings.szStartAt = PDFstringsWx.ResourceManager.GetString("szStartAt", ci);
                liberoWxStrings.szCalibrationDate = PDFstringsWx.ResourceManager.GetString("szCalibrationDate", ci);
                liberoWxStrings.szChecksum = PDFstringsWx.ResourceManager.GetString("szChecksum", ci);
                liberoWxStrings.szTau90 = PDFstringsWx.ResourceManager.GetString("szTau90", ci);
                liberoWxStrings.szHeadlineAlarmZone = PDFstringsWx.ResourceManager.GetString("szHeadlineAlarmZone", ci);
                liberoWxStrings.szHiddenAlarm = PDFstringsWx.ResourceManager.GetString("szHiddenAlarm", ci);
                liberoWxStrings.szAlarmOFF = PDFstringsWx.ResourceManager.GetString("szAlarmOFF", ci);
                liberoWxStrings.szNoAlarm = PDFstringsWx.ResourceManager.GetString("szNoAlarm", ci);
                liberoWxStrings.szOver = PDFstringsWx.ResourceManager.GetString("szOver", ci);
                liberoWxStrings.szTo = PDFstringsWx.ResourceManager.GetString("szTo", ci);
                liberoWxStrings.szBelow = PDFstringsWx.ResourceManager.GetString("szBelow", ci);
                liberoWxStrings.szZoneUpper = PDFstringsWx.ResourceManager.GetString("szZoneUpper", ci);
                liberoWxStrings.szZoneGood = PDFstringsWx.ResourceManager.GetString("szZoneGood", ci);
                liberoWxStrings.szZoneLower = PDFstringsWx.ResourceManager.GetString("szZoneLower", ci);
                liberoWxStrings.szZoneCoupled = PDFstringsWx.ResourceManager.GetString("szZoneCoupled", ci);
                liberoWxStrings.szAlarmACK = PDFstringsWx.ResourceManager.GetString("szAlarmACK", ci);
                liberoWxStrings.szHeadlineTimeToWarning = PDFstringsWx.ResourceManager.GetString("szHeadlineTimeToWarning", ci);
                liberoWxStrings.szHeadlineTimeToAlarm = PDFstringsWx.ResourceManager.GetString("szHeadlineTimeToAlarm", ci);
                liberoWxStrings.szSingleEvent = PDFstringsWx.ResourceManager.GetString("szSingleEvent", ci);
                liberoWxStrings.szCumulativeEvent = PDFstringsWx.ResourceManager.GetString("szCumulativeEvent", ci);
                liberoWxStrings.szHeadlineTotalTime = PDFstringsWx.ResourceManager.GetString("szHeadlineTotalTime", ci);
                liberoWxStrings.szHeadlineNoOfExcursion = PDFstringsWx.ResourceManager.GetString("szHeadlineNoOfExcursion", ci);
                liberoWxStrings.szHeadlineStatus = PDFstringsWx.ResourceManager.GetString("szHeadlineStatus", ci);
                liberoWxStrings.szStatusOK = PDFstringsWx.ResourceManager.GetString("szStatusOK", ci);
                liberoWxStrings.szStatusAlarm = PDFstringsWx.ResourceManager.GetString("szStatusAlarm", ci);
                liberoWxStrings.szHeadlineReportInfo = PDFstringsWx.ResourceManager.GetString("szHeadlineReportInfo", ci);
                liberoWxStrings.szHiddenResults = PDFstringsWx.ResourceManager.GetString("szHiddenResults", ci);
                liberoWxStrings.szFirstMeas = PDFstringsWx.ResourceManager.GetString("szFirstMeas", ci);
                liberoWxStrings.szStartDelay = PDFstringsWx.ResourceManager.GetString("szStartDelay", ci);
                liberoWxStrings.szFirstWarning = PDFstringsWx.ResourceManager.GetString("szFirstWarning", ci);
                liberoWxStrings.szFirstAlarm = PDFstringsWx.ResourceManager.GetString("szFirstAlarm", ci);
                liberoWxStrings.szLastMeas = PDFstringsWx.ResourceManager.GetString("szLastMeas", ci);
                liberoWxStrings.szHighestTemp = PDFstringsWx.ResourceManager.GetString("szHighestTemp", ci);
                liberoWxStrings.szLowestTemp = PDFstringsWx.ResourceManager.GetString("szLowestTemp", ci);
                liberoWxStrings.szAverageTemp = PDFstringsWx.ResourceManager.GetString("szAverageTemp", ci);
                liberoWxStrings.szMKT = PDFstringsWx.ResourceManager.GetString("szMKT", ci);
                liberoWxStrings.szDaysInReport = PDFstringsWx.ResourceManager.GetString("szDaysInReport", ci);
                liberoWxStrings.szWarning = PDFstringsWx.ResourceManager.GetString("szWarning", ci);
                liberoWxStrings.szDeviceError = PDFstringsWx.ResourceManager.GetString("szDeviceError", ci);
                liberoWxStrings.szLast2Years = PDFstringsWx.ResourceManager.GetString("szLast2Years", ci);
                // The twelve month abbreviations are looked up in calendar order, January to
                // December, each into its own field.
                liberoWxStrings.szAbbrMonthJan = PDFstringsWx.ResourceManager.GetString("szAbbrMonthJan", ci);
                liberoWxStrings.szAbbrMonthFeb = PDFstringsWx.ResourceManager.GetString("szAbbrMonthFeb", ci);
                liberoWxStrings.szAbbrMonthMar = PDFstringsWx.ResourceManager.GetString("szAbbrMonthMar", ci);
                liberoWxStrings.szAbbrMonthApr = PDFstringsWx.ResourceManager.GetString("szAbbrMonthApr", ci);
                liberoWxStrings.szAbbrMonthMay = PDFstringsWx.ResourceManager.GetString("szAbbrMonthMay", ci);
                liberoWxStrings.szAbbrMonthJun = PDFstringsWx.ResourceManager.GetString("szAbbrMonthJun", ci);
                liberoWxStrings.szAbbrMonthJul = PDFstringsWx.ResourceManager.GetString("szAbbrMonthJul", ci);
                liberoWxStrings.szAbbrMonthAug = PDFstringsWx.ResourceManager.GetString("szAbbrMonthAug", ci);
                liberoWxStrings.szAbbrMonthSep = PDFstringsWx.ResourceManager.GetString("szAbbrMonthSep", ci);
                liberoWxStrings.szAbbrMonthOct = PDFstringsWx.ResourceManager.GetString("szAbbrMonthOct", ci);
                liberoWxStrings.szAbbrMonthNov = PDFstringsWx.ResourceManager.GetString("szAbbrMonthNov", ci);
                liberoWxStrings.szAbbrMonthDec = PDFstringsWx.ResourceManager.GetString("szAbbrMonthDec", ci);
                liberoWxStrings.szAbbrUnlimited = PDFstringsWx.ResourceManager.GetString("szAbbrUnlimited", ci);
                liberoWxStrings.szAbbrNotAvailable = PDFstringsWx.ResourceManager.GetString("szAbbrNotAvailable", ci);
                liberoWxStrings.szTimeUnitSeconds = PDFstringsWx.ResourceManager.GetString("szTimeUnitSeconds", ci);
                liberoWxStrings.szTimeUnitMinutes = PDFstringsWx.ResourceManager.GetString("szTimeUnitMinutes", ci);
                liberoWxStrings.szTimeUnitHours = PDFstringsWx.ResourceManager.GetString("szTimeUnitHours", ci);
                liberoWxStrings.szTimeUnitDays = PDFstringsWx.ResourceManager.GetString("szTimeUnitDays", ci);
                liberoWxStrings.szTimeUnitYears = PDFstringsWx.ResourceManager.GetString("szTimeUnitYears", ci);
                liberoWxStrings.szEventNumber = PDFstringsWx.ResourceManager.GetString("szEventNumber", ci);
                liberoWxStrings.szEventType = PDFstringsWx.ResourceManager.GetString("szEventType", ci);
                liberoWxStrings.szEventReason = PDFstringsWx.ResourceManager.GetString("szEventReason", ci);
                liberoWxStrings.szEventDate = PDFstringsWx.ResourceManager.GetString("szEventDate", ci);
                liberoWxStrings.szEventTypeAlarm = PDFstringsWx.ResourceManager.GetString("szEventTypeAlarm", ci);
                liberoWxStrings.szEventTypeWarning = PDFstringsWx.ResourceManager.GetString("szEventTypeWarning", ci);
                liberoWxStrings.szEventTypeInfo = PDFstringsWx.ResourceManager.GetString("szEventTypeInfo", ci);
                liberoWxStrings.szEventTxtACK = PDFstringsWx.ResourceManager.GetString("szEventTxtACK", ci);
                liberoWxStrings.szEventMsg = PDFstringsWx.ResourceManager.GetString("szEventMsg", ci);
                // The 32 event reason slots are filled in order from resource keys 00 to 31.
                liberoWxStrings.aszEventReasonText[0] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText00", ci);
                liberoWxStrings.aszEventReasonText[1] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText01", ci);
                liberoWxStrings.aszEventReasonText[2] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText02", ci);
                liberoWxStrings.aszEventReasonText[3] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText03", ci);
                liberoWxStrings.aszEventReasonText[4] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText04", ci);
                liberoWxStrings.aszEventReasonText[5] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText05", ci);
                liberoWxStrings.aszEventReasonText[6] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText06", ci);
                liberoWxStrings.aszEventReasonText[7] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText07", ci);
                liberoWxStrings.aszEventReasonText[8] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText08", ci);
                liberoWxStrings.aszEventReasonText[9] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText09", ci);
                liberoWxStrings.aszEventReasonText[10] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText10", ci);
                liberoWxStrings.aszEventReasonText[11] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText11", ci);
                liberoWxStrings.aszEventReasonText[12] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText12", ci);
                liberoWxStrings.aszEventReasonText[13] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText13", ci);
                liberoWxStrings.aszEventReasonText[14] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText14", ci);
                liberoWxStrings.aszEventReasonText[15] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText15", ci);
                liberoWxStrings.aszEventReasonText[16] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText16", ci);
                liberoWxStrings.aszEventReasonText[17] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText17", ci);
                liberoWxStrings.aszEventReasonText[18] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText18", ci);
                liberoWxStrings.aszEventReasonText[19] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText19", ci);
                liberoWxStrings.aszEventReasonText[20] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText20", ci);
                liberoWxStrings.aszEventReasonText[21] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText21", ci);
                liberoWxStrings.aszEventReasonText[22] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText22", ci);
                liberoWxStrings.aszEventReasonText[23] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText23", ci);
                liberoWxStrings.aszEventReasonText[24] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText24", ci);
                liberoWxStrings.aszEventReasonText[25] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText25", ci);
                liberoWxStrings.aszEventReasonText[26] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText26", ci);
                liberoWxStrings.aszEventReasonText[27] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText27", ci);
                liberoWxStrings.aszEventReasonText[28] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText28", ci);
                liberoWxStrings.aszEventReasonText[29] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText29", ci);
                liberoWxStrings.aszEventReasonText[30] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText30", ci);
                liberoWxStrings.aszEventReasonText[31] = PDFstringsWx.ResourceManager.GetString("aszEventReasonText31", ci);
                liberoWxStrings.szMinMaxDate = PDFstringsWx.ResourceManager.GetString("szMinMaxDate", ci);
                liberoWxStrings.szMinMaxStatus = PDFstringsWx.ResourceManager.GetString("szMinMaxStatus", ci);
                liberoWxStrings.szMinMaxMin = PDFstringsWx.ResourceManager.GetString("szMinMaxMin", ci);
                liberoWxStrings.szMinMaxGraph = PDFstringsWx.ResourceManager.GetString("szMinMaxGraph", ci);
                liberoWxStrings.szMinMaxMax = PDFstringsWx.ResourceManager.GetString("szMinMaxMax", ci);
                liberoWxStrings.szMinMaxAvg = PDFstringsWx.ResourceManager.GetString("szMinMaxAvg", ci);
                liberoWxStrings.szMinMaxOutOfLimits = PDFstringsWx.ResourceManager.GetString("szMinMaxOutOfLimits", ci);
                liberoWxStrings.szMinMaxWarning = PDFstringsWx.ResourceManager.GetString("szMinMaxWarning", ci);
                liberoWxStrings.szMinMaxAlarm = PDFstringsWx.ResourceManager.GetString("szMinMaxAlarm", ci);
                liberoWxStrings.szMinMaxMark = PDFstringsWx.ResourceManager.GetString("szMinMaxMark", ci);
                liberoWxStrings.szMinMaxComments = PDFstringsWx.ResourceManager.GetString("szMinMaxComments", ci);
                liberoWxStrings.szMinMaxSignName = PDFstringsWx.ResourceManager.GetString("szMinMaxSignName", ci);
                liberoWxStrings.szMinMaxSignDate = PDFstringsWx.ResourceManager.GetString("szMinMaxSignDate", ci);
                liberoWxStrings.szMinMaxSignature = PDFstringsWx.ResourceManager.GetString("szMinMaxSignature", ci);
                liberoWxStrings.szMinMaxNA = PDFstringsWx.ResourceManager.GetString("szMinMaxNA", ci);


                // The device type and config version are copied from the info data that was read
                // earlier. The CRC must be calculated last, because any field changed after
                // CalcCRC would no longer match the checksum.
                liberoWxConfig.u32CFG_DeviceType = liberoWxInform.u32INF_DeviceType;
                // liberoWxInform must already hold the device's info data. This method only reads
                // the type and version from it and does not read it from the device.
                liberoWxConfig.u32CFG_ConfigVersion = liberoWxInform.u32INF_ConfigVersion;
                // CalcCRC reads the finished liberoWxConfig, so any new config field must be
                // assigned above this line to be covered.
                liberoWxConfig.u32Crc = ConfigDataW.CalcCRC(liberoWxConfig);

                // The strings block carries its own type, version and CRC, calculated after every
                // string has been set.
                liberoWxStrings.u32STR_DeviceType = liberoWxInform.u32INF_DeviceType;
                liberoWxStrings.u32STR_ConfigVersion = liberoWxInform.u32INF_ConfigVersion;
                // This CRC covers every string assigned above, including the titles and
                // information lines set at the start of the method.
                liberoWxStrings.u32Crc = StringsDataW.CalcCRC(liberoWxStrings);
                #endregion

                // ----------------------------------------------------------------------
                // WRITE DATASETS
                liberoWxDevIO.Connect(DriveLetter);
                // The device clock is set from the PC before the data is written. The timestamp
                // check and the timed-start delay both rely on this clock.
                liberoWxEdx.SetTimeUTC(DateTime.UtcNow);
                // The configuration is written before the strings.
                liberoWxEdx.WriteConfigData(liberoWxConfig);
                // If WriteStringsData throws, the configuration written on the previous line stays
                // on the device, and the catch returns false.
                liberoWxEdx.WriteStringsData(liberoWxStrings);

                // ----------------------------
                // Check if configuration was written
                // ----------------------------
                liberoWxInformCheck = liberoWxEdx.ReadInfoData();
                // The write is taken as done only if the device's configuration time is no more
                // than 10 s older than now. A stale timestamp returns false, and ReprogramDate
                // keeps its old value.
                if ((DateTime.UtcNow - liberoWxInformCheck.timeConfiguration.DateTime).TotalSeconds > 10)
                {
                    // On this path the device has already been written to. false only means that
                    // the configuration time read back did not confirm the write.
                    return false;
                }
                else
                {
                    // ReprogramDate is taken from the device, not from the PC clock.
                    Status.ReprogramDate = liberoWxInformCheck.timeConfiguration.DateTime;
                }

                // A configuration time ahead of the PC clock gives a negative difference, so it
                // also passes the check and reaches this line.
                return true;
            }
            catch
            {
                // Any exception thrown above ends here, such as one from a malformed start date or
                // a failing device call, and it is discarded. Changes already made to
                // liberoWxConfig, liberoWxStrings and the SettingsWx titles remain in place.
                return false;
            }
        }
        #endregion
    }
}
