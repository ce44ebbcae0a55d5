/*
 * Builds the full device configuration and the PDF string table for a Libero Cx logger from the
 * in-memory Configuration, Identification and Status objects. It then writes both to the device
 * and checks the write by reading back the device's info block. LiberoCxWrite fills the shared
 * liberoCxConfig and liberoCxStrings fields in a fixed order: neutral defaults first, then
 * overrides that depend on settings and device type, then localized labels, then the two CRCs, and
 * only then the device I/O through liberoCxDevIO and liberoCxEdx. IsSupported gates most sections,
 * so the same method serves single-use, multi-use, Bluetooth, humidity and indicator models.
 * Several settings are written back into Configuration and Status along the way, so a call has
 * side effects even when it returns false.
 */
using FENRETOR.Libero.Strings;
using System;
using System.Globalization;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Class to set the configuration to FENRETOR-Libero Devices
    /// </summary>
    public partial class LiberoDataset
    {
      /// <summary>
      /// write the configuration to the Libero Devices
      /// </summary>
      /// <returns>True on succes</returns>  
      public bool LiberoCxWrite()
      {
        // Every step runs inside one try block. Any exception from a conversion, a culture lookup,
        // a resource lookup or a device call ends in the catch, and the method returns false
        // without rethrowing. Values are assigned in place to the shared liberoCxConfig and
        // liberoCxStrings fields, so whatever was set before a failure stays in those fields. The
        // order of the sections matters: later blocks read fields that earlier ones set. Both CRCs
        // near the end must be computed after every field they cover has its final value.
        try
        {
          // ------------- Config -------------
          liberoCxConfig.szUserName = Status.ReprogramBy;
          // The reprogramming and original-data passwords are copied for every device. The
          // Bluetooth access password is copied only when the device reports Bluetooth support. On
          // other models pwdBleAccess keeps whatever value the field already held.
          liberoCxConfig.pwdReprogramming = Identification.ConfigurationPassword;
          liberoCxConfig.pwdPdfOriginalData = Identification.DataPassword;
          if (IsSupported(Functionality.Bluetooth))
          {
            liberoCxConfig.pwdBleAccess = Identification.BluetoothPassword;
          }
          // The report title, the two hidden lines, additional information lines three to eight
          // and the eight information fields are copied from the Text of each configuration item,
          // with no trimming or length handling in this method. Fields one to four fill the Line1
          // slots and fields five to eight fill the Line2 slots of the strings block.
          liberoCxStrings.szPDFreportTitle = Configuration.Description.ReportTitle.Text;
          liberoCxStrings.szAddHiddenLine1 = Configuration.SettingsCx.HiddenLine1.Text;
          liberoCxStrings.szAddHiddenLine2 = Configuration.SettingsCx.HiddenLine2.Text;
          liberoCxStrings.szAddInfoLine3 = Configuration.Description.AdditionalInformation3.Text;
          liberoCxStrings.szAddInfoLine4 = Configuration.Description.AdditionalInformation4.Text;
          liberoCxStrings.szAddInfoLine5 = Configuration.Description.AdditionalInformation5.Text;
          liberoCxStrings.szAddInfoLine6 = Configuration.Description.AdditionalInformation6.Text;
          liberoCxStrings.szAddInfoLine7 = Configuration.Description.AdditionalInformation7.Text;
          liberoCxStrings.szAddInfoLine8 = Configuration.Description.AdditionalInformation8.Text;
          liberoCxStrings.szAddInfoLine1Field1 = Configuration.SettingsCx.InformationField1.Text;
          liberoCxStrings.szAddInfoLine1Field2 = Configuration.SettingsCx.InformationField2.Text;
          liberoCxStrings.szAddInfoLine1Field3 = Configuration.SettingsCx.InformationField3.Text;
          liberoCxStrings.szAddInfoLine1Field4 = Configuration.SettingsCx.InformationField4.Text;
          liberoCxStrings.szAddInfoLine2Field5 = Configuration.SettingsCx.InformationField5.Text;
          liberoCxStrings.szAddInfoLine2Field6 = Configuration.SettingsCx.InformationField6.Text;
          liberoCxStrings.szAddInfoLine2Field7 = Configuration.SettingsCx.InformationField7.Text;
          liberoCxStrings.szAddInfoLine2Field8 = Configuration.SettingsCx.InformationField8.Text;
          // The PDF file name is taken unchanged from the description's Filename text.
          liberoCxStrings.szPDFfileName = Configuration.Description.Filename.Text;

          // --- PDF customizing bitwise select ---
          liberoCxConfig.u32PdfCustomizing = 0;
          // The filename-prefix bit 0x0200 is the only customizing bit set this early. All the
          // others are added in the PDF customizing section after the zoom settings.
          if (Configuration.Advanced.AddFilenamePrefixToFilename)
          {
            liberoCxConfig.u32PdfCustomizing += 0x0200;
          }

          // The logger interval is read as seconds, because hours and minutes are zero in this
          // TimeSpan constructor. An Interval of 600 gives ten minutes, and values above 59 simply
          // roll over into minutes and hours.
          liberoCxConfig.timeInterval.TimeSpan = new TimeSpan(0, 0, Configuration.Logger.Interval);
          // Start/stop logging is the default. Loop mode is chosen only when the device supports
          // multi-use and the configured run mode is Loop, so a Loop setting on any other model is
          // written as start/stop.
          liberoCxConfig.eLogMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_LOG_MODE_t.eLOG_MODE_START_STOP;
          if (IsSupported(Functionality.MultiUseDevice) && Configuration.Logger.RunMode == ConfigurationLogger.RunModeType.Loop)
          {
            liberoCxConfig.eLogMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_LOG_MODE_t.eLOG_MODE_LOOP;
          }

          // u32AlarmMode starts at zero and collects bits by addition in the alarm, MKT and
          // duration sections below. All seven temperature zones are then reset to a neutral
          // state: disabled, a limit of DegCtoLiberoK(0), zero allowed time, single-event mode and
          // UInt32.MaxValue allowed violations. These defaults are written for every zone when
          // alarms are off.
          liberoCxConfig.u32AlarmMode = 0;
          liberoCxConfig.sParameterAlarmZone[0].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[1].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[2].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[3].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[4].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[5].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          liberoCxConfig.sParameterAlarmZone[6].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
          // The zero limit passes through DegCtoLiberoK just like a real limit. The disabled state
          // therefore holds an encoded 0 °C rather than a raw 0.
          liberoCxConfig.sParameterAlarmZone[0].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[1].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[2].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[3].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[4].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[5].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.sParameterAlarmZone[6].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          // Each zone starts with zero allowed time. The alarm section replaces this with the
          // configured AlarmTime only when alarms are on.
          liberoCxConfig.sParameterAlarmZone[0].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[1].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[2].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[3].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[4].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[5].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.sParameterAlarmZone[6].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          // Single-event mode is the default for every zone. The alarm section switches a zone to
          // cumulative only when that zone's EventMode asks for it.
          liberoCxConfig.sParameterAlarmZone[0].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[1].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[2].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[3].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[4].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[5].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          liberoCxConfig.sParameterAlarmZone[6].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
          // UInt32.MaxValue stays as a zone's violation count unless the alarm section finds a
          // configured Violations value below 999999.
          liberoCxConfig.sParameterAlarmZone[0].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[1].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[2].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[3].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[4].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[5].u32AllowedViolations = UInt32.MaxValue;
          liberoCxConfig.sParameterAlarmZone[6].u32AllowedViolations = UInt32.MaxValue;
          // Zone coupling defaults to NO. It is switched to YES after the alarm block whenever
          // Configuration.Alarm.ZoneCoupled is set, and that switch does not depend on the alarm
          // mode.
          liberoCxConfig.eZoneCoupled = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_COUPLED_t.eZONE_COUPLED_NO;

          // BT: Correct InspectionRange for Non-BT
          if (!IsSupported(LiberoDataset.Functionality.InspectionRange))
          {
            // This writes back into Configuration itself, not just into the device struct. On
            // devices without inspection-range support the setting is forced to AllData, which
            // also means neither inspection-range bit can be added to u32AlarmMode later. The
            // change stays in the caller's configuration after this method returns, whether or not
            // the write succeeds.
            Configuration.SettingsCxBT.InspectionRange = ConfigurationSettingsCxBT.InspectionRangeType.AllData;
          }

          // Temperature Unit
          if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
          {
            // The unit abbreviation goes into the strings block. The same PDF unit setting later
            // decides whether the zone, MKT and zoom limits are converted from Fahrenheit to
            // Celsius, and which eTemperatureUnit value is stored.
            liberoCxStrings.szAbbrTemperatureUnit = "°F";
          }
          else
          {
            // Celsius is used for every unit value other than Fahrenheit.
            liberoCxStrings.szAbbrTemperatureUnit = "°C";
          }

          // Humidity
          if (IsSupported(Functionality.MultiUseDevice))
          {
            // Multi-use devices get both humidity zones reset to disabled, single mode, a raw
            // limit of 0, zero allowed time and UInt32.MaxValue violations. Index 0 holds the
            // upper limit and index 1 the lower limit, as the enabling block inside the alarm
            // section shows. On other device types this reset does not run.
            liberoCxConfig.sParameterAlarmZoneHumidity[0].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
            liberoCxConfig.sParameterAlarmZoneHumidity[1].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_DISABLED;
            liberoCxConfig.sParameterAlarmZoneHumidity[0].u32AllowedViolations = UInt32.MaxValue;
            liberoCxConfig.sParameterAlarmZoneHumidity[1].u32AllowedViolations = UInt32.MaxValue;
            liberoCxConfig.sParameterAlarmZoneHumidity[0].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
            liberoCxConfig.sParameterAlarmZoneHumidity[1].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
            // Humidity limits are plain scaled integers, not DegCtoLiberoK values, so zero here is
            // a raw 0.
            liberoCxConfig.sParameterAlarmZoneHumidity[0].u32MeasZoneLimit = Convert.ToUInt32(0);
            liberoCxConfig.sParameterAlarmZoneHumidity[1].u32MeasZoneLimit = Convert.ToUInt32(0);
            liberoCxConfig.sParameterAlarmZoneHumidity[0].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
            liberoCxConfig.sParameterAlarmZoneHumidity[1].timeAllowed.TimeSpan = new TimeSpan(0, 0, 0);
          }

          // --- Temperature Alarm enabled ---
          if (Configuration.Alarm.AlarmMode != ConfigurationAlarm.AlarmModeType.Off)
          {
            // Bit 0x0001 marks the temperature alarm as active and is added for any alarm mode
            // other than Off. Everything in this block overrides the zone defaults set above. None
            // of it runs when the mode is Off, so the per-zone settings in Configuration.Alarm are
            // then not written.
            liberoCxConfig.u32AlarmMode += 0x0001;

            // Each zone is enabled on its own Enabled flag. A zone left disabled still gets its
            // limit, time, mode and violations overwritten below from the configuration.
            if (Configuration.Alarm.Zone[0].Enabled) { liberoCxConfig.sParameterAlarmZone[0].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[1].Enabled) { liberoCxConfig.sParameterAlarmZone[1].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[2].Enabled) { liberoCxConfig.sParameterAlarmZone[2].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[3].Enabled) { liberoCxConfig.sParameterAlarmZone[3].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[4].Enabled) { liberoCxConfig.sParameterAlarmZone[4].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[5].Enabled) { liberoCxConfig.sParameterAlarmZone[5].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };
            if (Configuration.Alarm.Zone[6].Enabled) { liberoCxConfig.sParameterAlarmZone[6].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED; };

            // Zone temperatures are entered in the PDF unit. In Fahrenheit mode each one passes
            // through LiberoConvert.FahrenheitToCelsius before DegCtoLiberoK, so DegCtoLiberoK
            // always receives Celsius; for example, 41 °F becomes 5 °C before encoding. The MKT
            // limits and the zoom preset below follow the same pattern.
            if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
            {
              liberoCxConfig.sParameterAlarmZone[0].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[0].Temperature));
              liberoCxConfig.sParameterAlarmZone[1].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[1].Temperature));
              liberoCxConfig.sParameterAlarmZone[2].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[2].Temperature));
              liberoCxConfig.sParameterAlarmZone[3].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[3].Temperature));
              liberoCxConfig.sParameterAlarmZone[4].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[4].Temperature));
              liberoCxConfig.sParameterAlarmZone[5].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[5].Temperature));
              liberoCxConfig.sParameterAlarmZone[6].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.Alarm.Zone[6].Temperature));
            }
            else
            {
              // For Celsius, or any other unit value, the zone temperature goes straight to
              // DegCtoLiberoK.
              liberoCxConfig.sParameterAlarmZone[0].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[0].Temperature);
              liberoCxConfig.sParameterAlarmZone[1].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[1].Temperature);
              liberoCxConfig.sParameterAlarmZone[2].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[2].Temperature);
              liberoCxConfig.sParameterAlarmZone[3].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[3].Temperature);
              liberoCxConfig.sParameterAlarmZone[4].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[4].Temperature);
              liberoCxConfig.sParameterAlarmZone[5].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[5].Temperature);
              liberoCxConfig.sParameterAlarmZone[6].u32MeasZoneLimit = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.Alarm.Zone[6].Temperature);
            }

            // AlarmTime is read as seconds. An AlarmTime of 1800 gives a timeAllowed of 30
            // minutes, and larger values roll over into hours.
            liberoCxConfig.sParameterAlarmZone[0].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[0].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[1].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[1].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[2].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[2].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[3].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[3].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[4].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[4].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[5].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[5].AlarmTime);
            liberoCxConfig.sParameterAlarmZone[6].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.Alarm.Zone[6].AlarmTime);

            // Only the Cumulative event mode changes a zone's mode. Every other EventMode keeps
            // the single-event default.
            if (Configuration.Alarm.Zone[0].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[0].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV; };
            if (Configuration.Alarm.Zone[1].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[1].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};
            if (Configuration.Alarm.Zone[2].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[2].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};
            if (Configuration.Alarm.Zone[3].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[3].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};
            if (Configuration.Alarm.Zone[4].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[4].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};
            if (Configuration.Alarm.Zone[5].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[5].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};
            if (Configuration.Alarm.Zone[6].EventMode == ZoneData.EventModeType.Cumulative) { liberoCxConfig.sParameterAlarmZone[6].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_CUMULATIV;};

            // A Violations value of 999999 or more leaves the UInt32.MaxValue default in place.
            // Smaller values are cast directly, so 3 is stored as 3.
            if (Configuration.Alarm.Zone[0].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[0].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[0].Violations; };
            if (Configuration.Alarm.Zone[1].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[1].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[1].Violations; };
            if (Configuration.Alarm.Zone[2].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[2].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[2].Violations; };
            if (Configuration.Alarm.Zone[3].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[3].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[3].Violations; };
            if (Configuration.Alarm.Zone[4].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[4].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[4].Violations; };
            if (Configuration.Alarm.Zone[5].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[5].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[5].Violations; };
            if (Configuration.Alarm.Zone[6].Violations < 999999) { liberoCxConfig.sParameterAlarmZone[6].u32AllowedViolations = (UInt32)Configuration.Alarm.Zone[6].Violations; };

            // --- InspaectionRange & AlarmingOnDelay (BT only) ---
            if (Configuration.SettingsCxBT.InspectionRange == ConfigurationSettingsCxBT.InspectionRangeType.AllAlarmingOn)
            {
              // Bits 0x00010000 and 0x00020000 both come from one enum value, so at most one of
              // them is added. On devices without inspection-range support the setting was already
              // forced to AllData, so neither bit is set there. Example: LastAlarmingOn with
              // AlarmingOnDelay and alarms on gives 0x0001 + 0x00020000 + 0x00040000 = 0x00060001.
              liberoCxConfig.u32AlarmMode += 0x00010000;
            }
            if (Configuration.SettingsCxBT.InspectionRange == ConfigurationSettingsCxBT.InspectionRangeType.LastAlarmingOn)
            {
              liberoCxConfig.u32AlarmMode += 0x00020000;
            }
            // The alarming-on delay bit 0x00040000 is taken from SettingsCxBT2 without checking
            // any device capability, but only while the temperature alarm is on.
            if (Configuration.SettingsCxBT2.AlarmingOnDelay)
            {
              liberoCxConfig.u32AlarmMode += 0x00040000;
            }

            // Humidity zones are enabled only when the alarm is on and the device reports humidity
            // support. Limits are multiplied by ten before conversion to an unsigned integer, so
            // an upper limit of 75 is stored as 750 and a lower limit of 20 as 200. A negative
            // product makes Convert.ToUInt32 throw, which ends in the catch with a false return.
            // Both zones share one HumidityAlarmDelay in seconds, and their violation counts stay
            // at UInt32.MaxValue.
            if (IsSupported(Functionality.HumidityDevice))
            {
              liberoCxConfig.sParameterAlarmZoneHumidity[0].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED;
              liberoCxConfig.sParameterAlarmZoneHumidity[1].eZoneStatus = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_STATUS_t.eZONE_STATUS_ENABLED;
              liberoCxConfig.sParameterAlarmZoneHumidity[0].u32AllowedViolations = UInt32.MaxValue;
              liberoCxConfig.sParameterAlarmZoneHumidity[1].u32AllowedViolations = UInt32.MaxValue;
              liberoCxConfig.sParameterAlarmZoneHumidity[0].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
              liberoCxConfig.sParameterAlarmZoneHumidity[1].eZoneMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_MODE_t.eZONE_MODE_SINGLE;
              liberoCxConfig.sParameterAlarmZoneHumidity[0].u32MeasZoneLimit = Convert.ToUInt32(Configuration.SettingsCxBT.HumidityUpperLimit * 10);
              liberoCxConfig.sParameterAlarmZoneHumidity[1].u32MeasZoneLimit = Convert.ToUInt32(Configuration.SettingsCxBT.HumidityLowerLimit * 10);
              liberoCxConfig.sParameterAlarmZoneHumidity[0].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsCxBT.HumidityAlarmDelay);
              liberoCxConfig.sParameterAlarmZoneHumidity[1].timeAllowed.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsCxBT.HumidityAlarmDelay);
            }
          }

          // Zones are coupled
          if (Configuration.Alarm.ZoneCoupled) { liberoCxConfig.eZoneCoupled = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZONE_COUPLED_t.eZONE_COUPLED_YES; }

          // MKT Alarm enabled 
          liberoCxConfig.u32MeanKineticEnergy = (UInt32)Configuration.Advanced.MKTActivationEnergy;
          // Both MKT limits default to DegCtoLiberoK(0), which is what gets written when the MKT
          // alarm is off. The activation energy just above is copied on every call through a
          // direct cast.
          liberoCxConfig.u32AlarmUpperMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.u32AlarmLowerMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);

          if (Configuration.SettingsCx.MktAlarmEnabled)
          {
            // Bit 0x0004 flags the MKT alarm. It does not depend on the temperature alarm mode, so
            // it can be set even when alarms are Off.
            liberoCxConfig.u32AlarmMode += 0x0004;
            if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
            {
              // Fahrenheit MKT limits are converted to Celsius first, just like the zones; for
              // example, 77 °F becomes 25 °C before encoding.
              liberoCxConfig.u32AlarmUpperMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.SettingsCx.MktUpperLimit));
              liberoCxConfig.u32AlarmLowerMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.SettingsCx.MktLowerLimit));
            }
            else
            {
              // Celsius MKT limits are encoded directly.
              liberoCxConfig.u32AlarmUpperMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.SettingsCx.MktUpperLimit);
              liberoCxConfig.u32AlarmLowerMKT = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.SettingsCx.MktLowerLimit);
            }
          }

          // Maximum duration outside limits enabled
          liberoCxConfig.timeAlarmMaxLogging.TimeSpan = new TimeSpan(0, 0, 0);
          // The maximum-logging time is zeroed first. With the duration alarm enabled it is set
          // from DurationMaximum, read as seconds, and bit 0x0002 is added. Example: temperature
          // alarm, MKT alarm and duration alarm all on give u32AlarmMode = 0x0001 + 0x0004 +
          // 0x0002 = 0x0007.
          if (Configuration.SettingsCx.DurationAlarmEnabled)
          {
            liberoCxConfig.u32AlarmMode += 0x0002;
            liberoCxConfig.timeAlarmMaxLogging.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsCx.DurationMaximum);
          }

          // Daylight saving enabled 
          liberoCxConfig.i32TimezoneUTC = Configuration.PDF.TimeZoneOffset;
          // The time-zone offset is stored as given. The scheduled-start calculation later
          // subtracts it with AddMinutes, so it counts minutes, with local time equal to UTC plus
          // the offset; UTC+1 is 60. All daylight-saving fields are zeroed so that with
          // DaylightSaving off the device receives DST inactive and an all-zero rule. The
          // scheduled-start branch reads these fields back, which is why they must be set before
          // it.
          liberoCxConfig.eDSTactive = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DST_ACTIVE_t.eDST_ACTIVE_NO;
          liberoCxConfig.i32TimeOffsetDST = 0;
          liberoCxConfig.sDSTstart.u8Occur = 0;
          liberoCxConfig.sDSTstart.u4Wday = 0;
          liberoCxConfig.sDSTstart.u4Month = 0;
          liberoCxConfig.sDSTstart.u8Hour = 0;
          liberoCxConfig.sDSTstart.u8Minute = 0;
          liberoCxConfig.sDSTend.u8Occur = 0;
          liberoCxConfig.sDSTend.u4Wday = 0;
          liberoCxConfig.sDSTend.u4Month = 0;
          liberoCxConfig.sDSTend.u8Hour = 0;
          liberoCxConfig.sDSTend.u8Minute = 0;

          if (Configuration.PDF.DaylightSaving)
          {
            // With daylight saving on, DstOffset is stored as the shift. It is later subtracted
            // with AddMinutes, so it is also in minutes: 60 means one hour.
            liberoCxConfig.eDSTactive = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DST_ACTIVE_t.eDST_ACTIVE_YES;
            liberoCxConfig.i32TimeOffsetDST = Configuration.SettingsCx.DstOffset;
            // The start rule is encoded as zero-based numbers: occurrence First=0 through Fourth=3
            // and Last=4, weekday Sunday=0 to Saturday=6, month January=0 to December=11. For
            // example, the last Sunday of March at 02:00 becomes occur 4, wday 0, month 2, hour 2,
            // minute 0. An unrecognized enum value falls back to 0 in each switch.
            switch (Configuration.SettingsCx.DstOnOccur)
            {
              case ConfigurationSettingsCx.DstOccureType.First: liberoCxConfig.sDSTstart.u8Occur = 0; break;
              case ConfigurationSettingsCx.DstOccureType.Second: liberoCxConfig.sDSTstart.u8Occur = 1; break;
              case ConfigurationSettingsCx.DstOccureType.Third: liberoCxConfig.sDSTstart.u8Occur = 2; break;
              case ConfigurationSettingsCx.DstOccureType.Fourth: liberoCxConfig.sDSTstart.u8Occur = 3; break;
              case ConfigurationSettingsCx.DstOccureType.Last: liberoCxConfig.sDSTstart.u8Occur = 4; break;
              default: liberoCxConfig.sDSTstart.u8Occur = 0; break;
            }
            // The weekday index counts from Sunday as 0, so Monday is 1.
            switch (Configuration.SettingsCx.DstOnDay)
            {
              case ConfigurationSettingsCx.DstDayType.Sunday: liberoCxConfig.sDSTstart.u4Wday = 0; break;
              case ConfigurationSettingsCx.DstDayType.Monday: liberoCxConfig.sDSTstart.u4Wday = 1; break;
              case ConfigurationSettingsCx.DstDayType.Tuesday: liberoCxConfig.sDSTstart.u4Wday = 2; break;
              case ConfigurationSettingsCx.DstDayType.Wednesday: liberoCxConfig.sDSTstart.u4Wday = 3; break;
              case ConfigurationSettingsCx.DstDayType.Thursday: liberoCxConfig.sDSTstart.u4Wday = 4; break;
              case ConfigurationSettingsCx.DstDayType.Friday: liberoCxConfig.sDSTstart.u4Wday = 5; break;
              case ConfigurationSettingsCx.DstDayType.Saturday: liberoCxConfig.sDSTstart.u4Wday = 6; break;
              default: liberoCxConfig.sDSTstart.u4Wday = 0; break;
            }
            // The month index is zero-based, so March is stored as 2, not 3.
            switch (Configuration.SettingsCx.DstOnMonth)
            {
              case ConfigurationSettingsCx.DstMonthType.January: liberoCxConfig.sDSTstart.u4Month = 0; break;
              case ConfigurationSettingsCx.DstMonthType.February: liberoCxConfig.sDSTstart.u4Month = 1; break;
              case ConfigurationSettingsCx.DstMonthType.March: liberoCxConfig.sDSTstart.u4Month = 2; break;
              case ConfigurationSettingsCx.DstMonthType.April: liberoCxConfig.sDSTstart.u4Month = 3; break;
              case ConfigurationSettingsCx.DstMonthType.May: liberoCxConfig.sDSTstart.u4Month = 4; break;
              case ConfigurationSettingsCx.DstMonthType.June: liberoCxConfig.sDSTstart.u4Month = 5; break;
              case ConfigurationSettingsCx.DstMonthType.July: liberoCxConfig.sDSTstart.u4Month = 6; break;
              case ConfigurationSettingsCx.DstMonthType.August: liberoCxConfig.sDSTstart.u4Month = 7; break;
              case ConfigurationSettingsCx.DstMonthType.September: liberoCxConfig.sDSTstart.u4Month = 8; break;
              case ConfigurationSettingsCx.DstMonthType.October: liberoCxConfig.sDSTstart.u4Month = 9; break;
              case ConfigurationSettingsCx.DstMonthType.November: liberoCxConfig.sDSTstart.u4Month = 10; break;
              case ConfigurationSettingsCx.DstMonthType.December: liberoCxConfig.sDSTstart.u4Month = 11; break;
              default: liberoCxConfig.sDSTstart.u4Month = 0; break;
            }
            // Hour and minute are cast without range checks. The scheduled-start branch adds them
            // to the computed day with AddHours and AddMinutes, so an hour of 25 would move into
            // the next day there.
            liberoCxConfig.sDSTstart.u8Hour = (UInt32)Configuration.SettingsCx.DstOnHour;
            liberoCxConfig.sDSTstart.u8Minute = (UInt32)Configuration.SettingsCx.DstOnMinute;

            // The end rule uses the same encoding as the start rule. For example, the last Sunday
            // of October at 03:00 becomes occur 4, wday 0, month 9, hour 3, minute 0.
            switch (Configuration.SettingsCx.DstOffOccur)
            {
              case ConfigurationSettingsCx.DstOccureType.First: liberoCxConfig.sDSTend.u8Occur = 0; break;
              case ConfigurationSettingsCx.DstOccureType.Second: liberoCxConfig.sDSTend.u8Occur = 1; break;
              case ConfigurationSettingsCx.DstOccureType.Third: liberoCxConfig.sDSTend.u8Occur = 2; break;
              case ConfigurationSettingsCx.DstOccureType.Fourth: liberoCxConfig.sDSTend.u8Occur = 3; break;
              case ConfigurationSettingsCx.DstOccureType.Last: liberoCxConfig.sDSTend.u8Occur = 4; break;
              default: liberoCxConfig.sDSTend.u8Occur = 0; break;
            }
            // The end weekday uses the same Sunday-as-0 index as the start weekday.
            switch (Configuration.SettingsCx.DstOffDay)
            {
              case ConfigurationSettingsCx.DstDayType.Sunday: liberoCxConfig.sDSTend.u4Wday = 0; break;
              case ConfigurationSettingsCx.DstDayType.Monday: liberoCxConfig.sDSTend.u4Wday = 1; break;
              case ConfigurationSettingsCx.DstDayType.Tuesday: liberoCxConfig.sDSTend.u4Wday = 2; break;
              case ConfigurationSettingsCx.DstDayType.Wednesday: liberoCxConfig.sDSTend.u4Wday = 3; break;
              case ConfigurationSettingsCx.DstDayType.Thursday: liberoCxConfig.sDSTend.u4Wday = 4; break;
              case ConfigurationSettingsCx.DstDayType.Friday: liberoCxConfig.sDSTend.u4Wday = 5; break;
              case ConfigurationSettingsCx.DstDayType.Saturday: liberoCxConfig.sDSTend.u4Wday = 6; break;
              default: liberoCxConfig.sDSTend.u4Wday = 0; break;
            }
            // The end month uses the same zero-based index, so October is stored as 9.
            switch (Configuration.SettingsCx.DstOffMonth)
            {
              case ConfigurationSettingsCx.DstMonthType.January: liberoCxConfig.sDSTend.u4Month = 0; break;
              case ConfigurationSettingsCx.DstMonthType.February: liberoCxConfig.sDSTend.u4Month = 1; break;
              case ConfigurationSettingsCx.DstMonthType.March: liberoCxConfig.sDSTend.u4Month = 2; break;
              case ConfigurationSettingsCx.DstMonthType.April: liberoCxConfig.sDSTend.u4Month = 3; break;
              case ConfigurationSettingsCx.DstMonthType.May: liberoCxConfig.sDSTend.u4Month = 4; break;
              case ConfigurationSettingsCx.DstMonthType.June: liberoCxConfig.sDSTend.u4Month = 5; break;
              case ConfigurationSettingsCx.DstMonthType.July: liberoCxConfig.sDSTend.u4Month = 6; break;
              case ConfigurationSettingsCx.DstMonthType.August: liberoCxConfig.sDSTend.u4Month = 7; break;
              case ConfigurationSettingsCx.DstMonthType.September: liberoCxConfig.sDSTend.u4Month = 8; break;
              case ConfigurationSettingsCx.DstMonthType.October: liberoCxConfig.sDSTend.u4Month = 9; break;
              case ConfigurationSettingsCx.DstMonthType.November: liberoCxConfig.sDSTend.u4Month = 10; break;
              case ConfigurationSettingsCx.DstMonthType.December: liberoCxConfig.sDSTend.u4Month = 11; break;
              default: liberoCxConfig.sDSTend.u4Month = 0; break;
            }
            // The end hour and minute are cast the same way as the start values.
            liberoCxConfig.sDSTend.u8Hour = (UInt32)Configuration.SettingsCx.DstOffHour;
            liberoCxConfig.sDSTend.u8Minute = (UInt32)Configuration.SettingsCx.DstOffMinute;
          }
          // The PDF date format maps one to one onto the device enum. An unrecognized value falls
          // back to the DDMMMYYYY point format, not to the plain point format.
          switch (Configuration.PDF.DateFormat)
          {
            case ConfigurationPDF.DateFormatType.DDMMYYYYpoint:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT;
              break;
            case ConfigurationPDF.DateFormatType.DDMMYYYYslash:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_DAY_FIRST;
              break;
            case ConfigurationPDF.DateFormatType.MMDDYYYYslash:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MONTH_FIRST;
              break;
            case ConfigurationPDF.DateFormatType.YYYYMMDDdash:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_HYPHEN;
              break;
            case ConfigurationPDF.DateFormatType.DDMMMYYYYpoint:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT_DDMMMYYYY;
              break;
            case ConfigurationPDF.DateFormatType.MMMDDYYYYslash:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_SLASH_MMMDDYYYY;
              break;
            default:
              liberoCxConfig.eDateFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DATE_FORMAT_t.eDATE_FORMAT_POINT_DDMMMYYYY;
              break;
          }
          // The time format is 24 hours for every value other than H12.
          switch (Configuration.PDF.TimeFormat)
          {
            case ConfigurationPDF.TimeFormatType.H12:
              liberoCxConfig.eTimeFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_12_H;
              break;
            case ConfigurationPDF.TimeFormatType.H24:
              liberoCxConfig.eTimeFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_24_H;
              break;
            default:
              liberoCxConfig.eTimeFormat = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TIME_FORMAT_t.eTIME_FORMAT_24_H;
              break;
          }
          
          // --- Zoom mode settings ---
          liberoCxConfig.eZoomMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZOOM_MODE_t.eZOOM_MODE_AUTOMATIC;
          liberoCxConfig.u32MeasZoomPreselectionDown = 0;
          FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          liberoCxConfig.u32MeasZoomPreselectionUp = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(0);
          // Automatic zoom is the default. Only the Preset zoom mode replaces it with preselected
          // bounds, which are converted from Fahrenheit first when the PDF unit is Fahrenheit, the
          // same way as the zone limits.
          if (Configuration.PDF.ZoomMode == ConfigurationPDF.ZoomModeType.Preset)
          {
            liberoCxConfig.eZoomMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_ZOOM_MODE_t.eZOOM_MODE_PRESELECTED;
            if (Configuration.PDF.TemperatureUnit == ConfigurationPDF.TemperatureUnitType.Fahrenheit)
            {
              // ZoomPresetBottom feeds the Down bound and ZoomPresetTop feeds the Up bound.
              liberoCxConfig.u32MeasZoomPreselectionDown = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.PDF.ZoomPresetBottom));
              liberoCxConfig.u32MeasZoomPreselectionUp = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(LiberoConvert.FahrenheitToCelsius(Configuration.PDF.ZoomPresetTop));
            }
            else
            {
              liberoCxConfig.u32MeasZoomPreselectionDown = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.PDF.ZoomPresetBottom);
              liberoCxConfig.u32MeasZoomPreselectionUp = FENRETOR.LiberoCx.DataStruct.Global.DegCtoLiberoK(Configuration.PDF.ZoomPresetTop);
            }
          }

          // --- PDF customizing ---
          liberoCxConfig.u32PdfCustomizing += 0x0100;
          // Each hidden PDF section adds its own bit: alarm conditions 0x0001, alarm status
          // 0x0002, logging results 0x0004, alarm indicator 0x0008, chart 0x0010 and event report
          // 0x0020. These add to the unconditional 0x0100 and the optional 0x0200 from the start.
          // Hiding conditions and results gives 0x0100 + 0x0001 + 0x0004 = 0x0105, plus 0x0200 if
          // the filename prefix is on.
          if (Configuration.SettingsCx.HidePdfAlarmConditions) { liberoCxConfig.u32PdfCustomizing += 0x0001; };
          if (Configuration.SettingsCx.HidePdfAlarmStatus) { liberoCxConfig.u32PdfCustomizing += 0x0002; };
          if (Configuration.SettingsCx.HidePdfLoggingResults) { liberoCxConfig.u32PdfCustomizing += 0x0004; };
          if (Configuration.SettingsCx.HidePdfAlarmIndicator) { liberoCxConfig.u32PdfCustomizing += 0x0008; };
          // Indicator devices force HidePdfChart to true in Configuration itself before the chart
          // bit is tested. Their PDF therefore always has the chart bit set, and the caller's
          // configuration keeps HidePdfChart true afterwards.
          if (IsSupported(Functionality.IndicatorDevice)) { Configuration.SettingsCx.HidePdfChart = true; }
          if (Configuration.SettingsCx.HidePdfChart) { liberoCxConfig.u32PdfCustomizing += 0x0010; };
          // The event-report bit needs both the setting and device support, so the setting has no
          // effect on devices without event reports.
          if (Configuration.SettingsCxBT2.HideEventReport && IsSupported(Functionality.EventReport)) { liberoCxConfig.u32PdfCustomizing += 0x0020; };

          // The two Chinese script tags are shortened to zhs and zht. Every other culture name is
          // passed to the device unchanged, so the device code is exactly the configured language
          // string.
          switch (Configuration.PDF.Language)
          {
            case "zh-Hans":
              liberoCxConfig.szLanguage = "zhs";
              break;
            case "zh-Hant":
              liberoCxConfig.szLanguage = "zht";
              break;
            default:
              liberoCxConfig.szLanguage = Configuration.PDF.Language;
              break;
          }
          // Global.CodePage is a static member, so the code page chosen for this language stays
          // set on the Global class after this call. Both the code page and szPDFencoding are
          // derived from the shortened device code, not from the full culture name.
          FENRETOR.LiberoCx.DataStruct.Global.CodePage = FENRETOR.LiberoCx.DataStruct.Global.GetCodePage(liberoCxConfig.szLanguage);
          liberoCxConfig.szPDFencoding = FENRETOR.LiberoCx.DataStruct.Global.GetPDFencoding(liberoCxConfig.szLanguage);

          // The device unit enum follows the same PDF setting that decided the Fahrenheit
          // conversions above. Unknown values fall back to Celsius, which matches the branches
          // that skip conversion.
          switch (Configuration.PDF.TemperatureUnit)
          {
            case ConfigurationPDF.TemperatureUnitType.Celsius:
              liberoCxConfig.eTemperatureUnit = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_CELSIUS;
              break;
            case ConfigurationPDF.TemperatureUnitType.Fahrenheit:
              liberoCxConfig.eTemperatureUnit = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT;
              break;
            default:
              liberoCxConfig.eTemperatureUnit = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_TEMPERATURE_UINT_t.eTEMPERATURE_UNIT_DEGREE_CELSIUS;
              break;
          }
          // The decimal separator is a point for every value other than Comma.
          switch (Configuration.PDF.DecimalCharacter)
          {
            case ConfigurationPDF.DecimalCharacterType.Point:
              liberoCxConfig.eDecimalSeparator = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_POINT;
              break;
            case ConfigurationPDF.DecimalCharacterType.Comma:
              liberoCxConfig.eDecimalSeparator = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_COMA;
              break;
            default:
              liberoCxConfig.eDecimalSeparator = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DECIMAL_SEPARATOR_t.eDECIMAL_SEPARATOR_POINT;
              break;
          }
          // The minimum logging duration is read as seconds.
          liberoCxConfig.timeTransitMin.TimeSpan = new TimeSpan(0, 0, Configuration.SettingsCx.MinimumLoggingDuration);

          // --- Libero settings (Two Buttons, Singe Button, No Buttons) ---
          liberoCxConfig.eKeyMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_FULL;
          liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_USB;
          if (IsSupported(Functionality.SingleUseDevice))
          {
            // StartOnly gives eKEY_MODE_NONE. Any other button mode keeps the full key mode.
            if (Configuration.Handling.ButtonMode == ConfigurationHandling.ButtonModeType.StartOnly)
            {
              liberoCxConfig.eKeyMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_NONE;
            }
            else
            {
              liberoCxConfig.eKeyMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_KEY_MODE_t.eKEY_MODE_FULL;
            }
          }
          else
          {
            switch (Configuration.SettingsCxBT.StopMode)
            {
              case ConfigurationSettingsCxBT.StopModeType.PdfOnly: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_USB; break;
              case ConfigurationSettingsCxBT.StopModeType.ButtonOnly: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_KEY; break;
              case ConfigurationSettingsCxBT.StopModeType.PdfOrButton: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_KEY_OR_USB; break;
              case ConfigurationSettingsCxBT.StopModeType.BothButtons: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_2KEYS_AND_USB; break;
              case ConfigurationSettingsCxBT.StopModeType.StopDisabled: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_NONE; break;
              default: liberoCxConfig.eStopMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STOP_MODE_t.eSTOP_MODE_USB; break;
            }
          }

          // --- LCD settings ---
          liberoCxConfig.u32DisplayMeasMode = 0;
          // u32DisplayMeasMode is built like the other bit sets: 0x01 for the DontShowValue
          // display mode and 0x02 for a hidden LCD alarm indicator, so both together give 0x03.
          if (Configuration.Handling.DisplayMode == ConfigurationHandling.DisplayModeType.DontShowValue) { liberoCxConfig.u32DisplayMeasMode += 0x01; }
          if (Configuration.SettingsCx.HideLcdAlarmIndicator) { liberoCxConfig.u32DisplayMeasMode += 0x02; }
          // The profile ID text is always copied. Whether it replaces the start prompt and whether
          // it appears on the LCD are set by the two separate flags below.
          liberoCxStrings.szProfilIDValue = Configuration.Advanced.ProfileID;
          if (Configuration.SettingsCx.ShowProfileIDInsteadStrt)
          {
            // The display start mode chosen here can still be replaced by CONFIG in the shelf-life
            // step further down.
            liberoCxConfig.eDisplayStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_PROFILE;
          }
          else
          {
            liberoCxConfig.eDisplayStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_START;
          }
          // Showing the profile ID on the LCD is an on/off flag that is independent of the start
          // mode above.
          if (Configuration.Advanced.ShowProfileIDOnLCD)
          {
            liberoCxConfig.eDisplayProfileMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_PROFILE_MODE_t.eDISPLAY_PROFILE_MODE_ENABLED;
          }
          else
          {
            liberoCxConfig.eDisplayProfileMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_PROFILE_MODE_t.eDISPLAY_PROFILE_MODE_DISABLED;
          }

          // CD-ROM storage is written only for single-use devices with CdRomEmulation set. Every
          // other case uses MSD.
          if (Configuration.SettingsCx.CdRomEmulation && IsSupported(Functionality.SingleUseDevice))
          {
            liberoCxConfig.eStorageMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STORAGE_MODE_t.eSTORAGE_MODE_CDROM;
          }
          else
          {
            liberoCxConfig.eStorageMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_STORAGE_MODE_t.eSTORAGE_MODE_MSD;
          }
          // An autorun text that is empty after trimming disables autorun. Otherwise the trimmed
          // text is stored with each LF replaced by CR LF, so a\nb becomes a\r\nb. A null
          // CdRomAutorun throws on Trim and ends in the catch with a false return.
          if (Configuration.SettingsCx.CdRomAutorun.Trim() != String.Empty)
          {
            liberoCxConfig.eAutorunMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_AUTORUN_MODE_t.eAUTORUN_MODE_ENABLED;
            liberoCxConfig.szAutorunInf = Configuration.SettingsCx.CdRomAutorun.Trim().Replace("\n", "\r\n");
          }
          else
          {
            liberoCxConfig.eAutorunMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_AUTORUN_MODE_t.eAUTORUN_MODE_DISABLED;
            liberoCxConfig.szAutorunInf = String.Empty;
          }

          // --- Package monitoring ---
          liberoCxConfig.bIsCustomerTau90Used = false;
          // Package monitoring defaults to off, with zero time, a zero coefficient and sensor type
          // 0. These four fields get other values only when thermal damping is both supported and
          // enabled.
          liberoCxConfig.timeTau90.TimeSpan = new TimeSpan(0, 0, 0);
          liberoCxConfig.dTau90 = 0;
          liberoCxConfig.u32SensorTypeTau90 = 0;
          if (IsSupported(Functionality.ThermalDamping) && Configuration.SettingsWx.ThermalDampingEnabled)
          {
            // Without an external probe, the probe type is forced in Configuration itself to the
            // internal sensor that matches the device: InternalTH for humidity devices, InternalT
            // otherwise. On such devices a previously chosen external probe type never reaches
            // GetT90.
            if (!IsSupported(Functionality.ExternalProbe))
            {
              if (IsSupported(Functionality.HumidityDevice))
              {
                Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.InternalTH;
              }
              else
              {
                Configuration.SettingsCxBT.Probe = ConfigurationSettingsCxBT.ProbeType.InternalT;
              }
            }
            // Probe types map to sensor numbers Standard 0, DryIce 1, Cryo 2, InternalT 3 and
            // InternalTH 4. Unknown values are treated as 0.
            switch (Configuration.SettingsCxBT.Probe)
            {
              case ConfigurationSettingsCxBT.ProbeType.Standard: liberoCxConfig.u32SensorTypeTau90 = 0; break;
              case ConfigurationSettingsCxBT.ProbeType.DryIce: liberoCxConfig.u32SensorTypeTau90 = 1; break;
              case ConfigurationSettingsCxBT.ProbeType.Cryo: liberoCxConfig.u32SensorTypeTau90 = 2; break;
              case ConfigurationSettingsCxBT.ProbeType.InternalT: liberoCxConfig.u32SensorTypeTau90 = 3; break;
              case ConfigurationSettingsCxBT.ProbeType.InternalTH: liberoCxConfig.u32SensorTypeTau90 = 4; break;
              default: liberoCxConfig.u32SensorTypeTau90 = 0; break;
            }
            // bIsCustomerTau90Used becomes true only inside this block. Outside it the flag stays
            // false, with zero time and coefficient.
            liberoCxConfig.bIsCustomerTau90Used = true;
            // ThermalDampingT90 is used as minutes here because it is the middle TimeSpan
            // argument, so 15 gives 15 minutes. GetT90 receives the same raw number together with
            // the probe type to produce dTau90.
            liberoCxConfig.timeTau90.TimeSpan = new TimeSpan(0, Configuration.SettingsWx.ThermalDampingT90, 0);
            liberoCxConfig.dTau90 = ThermalDamping.GetT90(Configuration.SettingsCxBT.Probe, Configuration.SettingsWx.ThermalDampingT90);
          }

          // Calibration mode enabled
          if (Status.CalibrationState == LiberoStatus.CalibrationStateType.Executed)
          {
            // Calibration mode is enabled only when Status reports a calibration state of
            // Executed. Every other state disables it.
            liberoCxConfig.eCalibrationMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_CALIBRATION_MODE_t.eCALIBRATION_MODE_ENABLED;
          }
          else
          {
            liberoCxConfig.eCalibrationMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_CALIBRATION_MODE_t.eCALIBRATION_MODE_DISABLED;
          }

          // The start mode comes from StartMode, DelayMode and StartLogMode together. WithKey
          // selects KEY variants and Immediately selects AUTO variants. Within each,
          // AdditionalPress adds _KEY, ByTemperature adds _H1_BELOW, StartDelay uses the plain
          // form with a delay, and Arrived inserts PRELOGGING. For example, Immediately with
          // ByTemperature and Arrived gives eSTART_MODE_AUTO_PRELOGGING_H1_BELOW with no delay.
          if (Configuration.Logger.StartMode == ConfigurationLogger.StartModeType.WithKey)
          {
            if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.AdditionalPress)
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              // The Arrived start-log mode selects the PRELOGGING variant. Any other start-log
              // mode selects the plain one.
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING_KEY;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_KEY;
              }
            }
            else if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.ByTemperature)
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING_H1_BELOW;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_H1_BELOW;
              }
            }
            else if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.StartDelay)
            {
              // Only the StartDelay branch uses DelayTime, read as seconds, so 300 delays the
              // start by five minutes. Every other branch zeroes timeStartDelay.
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, Configuration.Handling.DelayTime);
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY_PRELOGGING;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY;
              }
            }
            else
            {
              // Any other delay mode under WithKey ignores StartLogMode and writes the plain KEY
              // mode without a delay.
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_KEY;
            }
          }
          else if (Configuration.Logger.StartMode == ConfigurationLogger.StartModeType.Immediately)
          {
            if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.AdditionalPress)
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING_KEY;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_KEY;
              }
            }
            else if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.ByTemperature)
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING_H1_BELOW;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_H1_BELOW;
              }
            }
            else if (Configuration.Handling.DelayMode == ConfigurationHandling.DelayModeType.StartDelay)
            {
              // The delay is in seconds, just as under WithKey.
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, Configuration.Handling.DelayTime);
              if (Configuration.Logger.StartLogMode == ConfigurationLogger.StartLogModeType.Arrived)
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO_PRELOGGING;
              }
              else
              {
                liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO;
              }
            }
            else
            {
              // Any other delay mode under Immediately ignores StartLogMode and writes the plain
              // AUTO mode without a delay.
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
              liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO;
            }
          }
          else
          {
            // Any start mode other than WithKey or Immediately is handled as a start at a fixed
            // clock time. That time is turned into a delay in seconds from now.
            string sTime;
            DateTime dtStartAt;
            DateTime dtDstStart;
            DateTime dtDstEnd;
            DateTime dtOffsetTime;
            TimeSpan tsTime;

            // timeStartAt is replaced by a fresh TimeLiberoC instance. The target time itself
            // reaches the device only as timeStartDelay.
            liberoCxConfig.timeStartAt = new FENRETOR.LiberoCx.DataStruct.Global.TimeLiberoC();
            // DelayTime doubles here as a packed time stamp. Its decimal digits are read as
            // YYMMDDhhmm after a 20 prefix, giving year at positions 0–3, month 4–5, day 6–7, hour
            // 8–9 and minute 10–11. Fewer than ten digits make Substring throw, and an impossible
            // month, day, hour or minute makes the DateTime constructor throw. Both end in the
            // catch with a false return.
            sTime = "20" + Configuration.Handling.DelayTime.ToString();
            // The parsed value is marked DateTimeKind.Utc but holds local clock time. The
            // time-zone and DST offsets below shift it to real UTC.
            dtStartAt = new DateTime(Convert.ToInt32(sTime.Substring(0, 4)), Convert.ToInt32(sTime.Substring(4, 2)), Convert.ToInt32(sTime.Substring(6, 2)), Convert.ToInt32(sTime.Substring(8, 2)), Convert.ToInt32(sTime.Substring(10, 2)), 0, DateTimeKind.Utc);
            // The DST start and end for the target year are rebuilt from the encoded rule fields
            // set earlier. OccurToDate gives the day, and the encoded hour and minute are then
            // added. With DST off these fields are all zero, and the DaylightSaving check below
            // keeps the result from being used.
            dtDstStart = LiberoConvert.OccurToDate((Int32)liberoCxConfig.sDSTstart.u8Occur, (Int32)liberoCxConfig.sDSTstart.u4Wday, (Int32)liberoCxConfig.sDSTstart.u4Month, dtStartAt.Year);
            dtDstStart = dtDstStart.AddHours((Int32)liberoCxConfig.sDSTstart.u8Hour);
            dtDstStart = dtDstStart.AddMinutes((Int32)liberoCxConfig.sDSTstart.u8Minute);
            dtDstEnd = LiberoConvert.OccurToDate((Int32)liberoCxConfig.sDSTend.u8Occur, (Int32)liberoCxConfig.sDSTend.u4Wday, (Int32)liberoCxConfig.sDSTend.u4Month, dtStartAt.Year);
            dtDstEnd = dtDstEnd.AddHours((Int32)liberoCxConfig.sDSTend.u8Hour);
            dtDstEnd = dtDstEnd.AddMinutes((Int32)liberoCxConfig.sDSTend.u8Minute);
            // Subtracting the zone offset turns the local target into UTC. With an offset of 60, a
            // local 14:00 becomes 13:00 UTC.
            dtOffsetTime = dtStartAt.AddMinutes(-Configuration.PDF.TimeZoneOffset);
            // The DST test handles both rule orders. If the start comes before the end within the
            // year, the target is in DST when it lies strictly between them. If the start comes
            // after the end, as for rules that span the turn of the year, it is in DST when it is
            // after the start or before the end. The bounds are exclusive, so a target exactly at
            // a switch instant counts as standard time. A summer 14:00 at UTC+1 with a 60-minute
            // DST offset ends at 12:00 UTC.
            if (Configuration.PDF.DaylightSaving && ((dtDstStart <= dtDstEnd) ? (dtStartAt > dtDstStart && dtStartAt < dtDstEnd) : (dtStartAt > dtDstStart || dtStartAt < dtDstEnd)))
            {
              dtOffsetTime = dtOffsetTime.AddMinutes(-Configuration.SettingsCx.DstOffset);
            }
            // DateTime subtraction ignores Kind, so the UTC target minus the current UTC time
            // gives the remaining span.
            tsTime = dtOffsetTime - (DateTime.Now.ToUniversalTime());
            // A target that is now or already past gives no delay. Otherwise the truncated seconds
            // are raised by one, so 90.4 remaining seconds become a 91-second delay, and the delay
            // is never shorter than the remaining span.
            if (tsTime.TotalSeconds <= 0)
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, 0);
            }
            else
            {
              liberoCxConfig.timeStartDelay.TimeSpan = new TimeSpan(0, 0, (int)tsTime.TotalSeconds + 1);
            }
            // A fixed-time start is always written as plain AUTO with the computed delay.
            // DelayMode and StartLogMode are not consulted on this branch.
            liberoCxConfig.eStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_START_MODE_t.eSTART_MODE_AUTO;
          }

          // --- Bluetooth settings ---
          if (IsSupported(Functionality.Bluetooth))
          {
            // Only Bluetooth devices get eBleMode set, and unknown modes fall back to OFF. On
            // other devices eBleMode keeps its previous value.
            switch (Configuration.SettingsCxBT.BluetoothMode)
            {
              case ConfigurationSettingsCxBT.BluetoothModeType.Off: liberoCxConfig.eBleMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_OFF; break;
              case ConfigurationSettingsCxBT.BluetoothModeType.AlwaysOn: liberoCxConfig.eBleMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_ON; break;
              case ConfigurationSettingsCxBT.BluetoothModeType.ByButton: liberoCxConfig.eBleMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_KEY; break;
              case ConfigurationSettingsCxBT.BluetoothModeType.FactoryDisabled: liberoCxConfig.eBleMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_DISABLED; break;
              default: liberoCxConfig.eBleMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_BLE_MODE_t.eBLE_MODE_OFF; break;
            }
          }

          // A pending shelf-life request replaces the display start mode chosen in the LCD section
          // with CONFIG. It also clears Status.SetShelfLife at once, before any data is written,
          // so the flag stays cleared even if a later step returns false.
          if (Status.SetShelfLife)
          {
            liberoCxConfig.eDisplayStartMode = FENRETOR.LiberoCx.DataStruct.ConfigData.eCFG_DISPLAY_START_MODE_t.eDISPLAY_START_MODE_CONFIG;
            Status.SetShelfLife = false;
          }
          // The expiry month count is copied on every call through a direct cast, whether or not a
          // shelf-life request was pending.
          liberoCxConfig.u32NewExpiryDateMonth = (UInt32)Configuration.SettingsCxBT2.ExpiryInMonth;

          // --- Strings ---
          CultureInfo ciPdfLanguage;

          // The CultureInfo is built from the full configured language name, not the shortened
          // device code, so zh-Hans resources are looked up under zh-Hans. An unknown culture name
          // makes the constructor throw, which ends in the catch with a false return.
          // ResourceManager falls back to the neutral resources when the culture lacks a key, and
          // returns null when no resource has that key at all.
          ciPdfLanguage = new CultureInfo(Configuration.PDF.Language);
          // These labels are filled for every device type. Each field is read under a resource key
          // identical to its own name, and the keys are listed roughly alphabetically.
          liberoCxStrings.szAbbrMonthApril = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthApril", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthAugust = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthAugust", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthDecember = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthDecember", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthFebruary = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthFebruary", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthJanuary = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthJanuary", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthJuly = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthJuly", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthJune = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthJune", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthMarch = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthMarch", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthMay = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthMay", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthNovember = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthNovember", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthOctober = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthOctober", ciPdfLanguage);
          liberoCxStrings.szAbbrMonthSeptember = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrMonthSeptember", ciPdfLanguage);
          liberoCxStrings.szAbbrNotAvailable = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrNotAvailable", ciPdfLanguage);
          liberoCxStrings.szAbbrUnlimitedViolations = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrUnlimitedViolations", ciPdfLanguage);
          liberoCxStrings.szAlarmAt = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmAt", ciPdfLanguage);
          liberoCxStrings.szAlarmIndicatorAlarm = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmIndicatorAlarm", ciPdfLanguage);
          liberoCxStrings.szAlarmIndicatorOk = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmIndicatorOk", ciPdfLanguage);
          liberoCxStrings.szAlarmOFF = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmOFF", ciPdfLanguage);
          liberoCxStrings.szAllowedDuration = Strings.PDFstringsCx.ResourceManager.GetString("szAllowedDuration", ciPdfLanguage);
          liberoCxStrings.szArrivedAt = Strings.PDFstringsCx.ResourceManager.GetString("szArrivedAt", ciPdfLanguage);
          liberoCxStrings.szAverageTemperature = Strings.PDFstringsCx.ResourceManager.GetString("szAverageTemperature", ciPdfLanguage);
          liberoCxStrings.szBelow = Strings.PDFstringsCx.ResourceManager.GetString("szBelow", ciPdfLanguage);
          liberoCxStrings.szChecksum = Strings.PDFstringsCx.ResourceManager.GetString("szChecksum", ciPdfLanguage);
          liberoCxStrings.szConfiguredBy = Strings.PDFstringsCx.ResourceManager.GetString("szConfiguredBy", ciPdfLanguage);
          liberoCxStrings.szCumulativeEvent = Strings.PDFstringsCx.ResourceManager.GetString("szCumulativeEvent", ciPdfLanguage);
          liberoCxStrings.szCurrentState = Strings.PDFstringsCx.ResourceManager.GetString("szCurrentState", ciPdfLanguage);
          liberoCxStrings.szDeviceError = Strings.PDFstringsCx.ResourceManager.GetString("szDeviceError", ciPdfLanguage);
          liberoCxStrings.szDeviceNotStarted = Strings.PDFstringsCx.ResourceManager.GetString("szDeviceNotStarted", ciPdfLanguage);
          liberoCxStrings.szDeviceStart = Strings.PDFstringsCx.ResourceManager.GetString("szDeviceStart", ciPdfLanguage);
          liberoCxStrings.szDuration = Strings.PDFstringsCx.ResourceManager.GetString("szDuration", ciPdfLanguage);
          liberoCxStrings.szFileCreated = Strings.PDFstringsCx.ResourceManager.GetString("szFileCreated", ciPdfLanguage);
          liberoCxStrings.szHeadlineAddInfo = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineAddInfo", ciPdfLanguage);
          liberoCxStrings.szHeadlineAlarmConditions = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineAlarmConditions", ciPdfLanguage);
          liberoCxStrings.szHeadlineAlarmZone = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineAlarmZone", ciPdfLanguage);
          liberoCxStrings.szHeadlineAllowedTime = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineAllowedTime", ciPdfLanguage);
          liberoCxStrings.szHeadlineConfig = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineConfig", ciPdfLanguage);
          liberoCxStrings.szHeadlineLoggingResults = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineLoggingResults", ciPdfLanguage);
          liberoCxStrings.szHeadlineLongestExcursion = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineLongestExcursion", ciPdfLanguage);
          liberoCxStrings.szHeadlineMKT = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineMKT", ciPdfLanguage);
          liberoCxStrings.szHeadlineNoExcursion = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineNoExcursion", ciPdfLanguage);
          liberoCxStrings.szHeadlineStatus = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineStatus", ciPdfLanguage);
          liberoCxStrings.szHeadlineTotalTime = Strings.PDFstringsCx.ResourceManager.GetString("szHeadlineTotalTime", ciPdfLanguage);
          liberoCxStrings.szHiddenAlarm = Strings.PDFstringsCx.ResourceManager.GetString("szHiddenAlarm", ciPdfLanguage);
          liberoCxStrings.szHiddenAlarmConditions = Strings.PDFstringsCx.ResourceManager.GetString("szHiddenAlarmConditions", ciPdfLanguage);
          liberoCxStrings.szHiddenResults = Strings.PDFstringsCx.ResourceManager.GetString("szHiddenResults", ciPdfLanguage);
          liberoCxStrings.szHighestTemperature = Strings.PDFstringsCx.ResourceManager.GetString("szHighestTemperature", ciPdfLanguage);
          liberoCxStrings.szLoggerID = Strings.PDFstringsCx.ResourceManager.GetString("szLoggerID", ciPdfLanguage);
          liberoCxStrings.szLoggingStart = Strings.PDFstringsCx.ResourceManager.GetString("szLoggingStart", ciPdfLanguage);
          liberoCxStrings.szLogInterval = Strings.PDFstringsCx.ResourceManager.GetString("szLogInterval", ciPdfLanguage);
          liberoCxStrings.szLowestTemperature = Strings.PDFstringsCx.ResourceManager.GetString("szLowestTemperature", ciPdfLanguage);
          liberoCxStrings.szMKT = Strings.PDFstringsCx.ResourceManager.GetString("szMKT", ciPdfLanguage);
          liberoCxStrings.szMKTLower = Strings.PDFstringsCx.ResourceManager.GetString("szMKTLower", ciPdfLanguage);
          liberoCxStrings.szMKTUpper = Strings.PDFstringsCx.ResourceManager.GetString("szMKTUpper", ciPdfLanguage);
          liberoCxStrings.szNoAlarm = Strings.PDFstringsCx.ResourceManager.GetString("szNoAlarm", ciPdfLanguage);
          liberoCxStrings.szOver = Strings.PDFstringsCx.ResourceManager.GetString("szOver", ciPdfLanguage);
          liberoCxStrings.szPageOf = Strings.PDFstringsCx.ResourceManager.GetString("szPageOf", ciPdfLanguage);
          liberoCxStrings.szPDFfooter = Strings.PDFstringsCx.ResourceManager.GetString("szPDFfooter", ciPdfLanguage);
          liberoCxStrings.szPDFheader = Strings.PDFstringsCx.ResourceManager.GetString("szPDFheader", ciPdfLanguage);
          liberoCxStrings.szSingleEvent = Strings.PDFstringsCx.ResourceManager.GetString("szSingleEvent", ciPdfLanguage);
          liberoCxStrings.szStartDelay = Strings.PDFstringsCx.ResourceManager.GetString("szStartDelay", ciPdfLanguage);
          liberoCxStrings.szStatusAlarm = Strings.PDFstringsCx.ResourceManager.GetString("szStatusAlarm", ciPdfLanguage);
          liberoCxStrings.szStatusOk = Strings.PDFstringsCx.ResourceManager.GetString("szStatusOk", ciPdfLanguage);
          liberoCxStrings.szStop = Strings.PDFstringsCx.ResourceManager.GetString("szStop", ciPdfLanguage);
          liberoCxStrings.szStopCalibration = Strings.PDFstringsCx.ResourceManager.GetString("szStopCalibration", ciPdfLanguage);
          liberoCxStrings.szTimeBase = Strings.PDFstringsCx.ResourceManager.GetString("szTimeBase", ciPdfLanguage);
          liberoCxStrings.szTimeUnitDays = Strings.PDFstringsCx.ResourceManager.GetString("szTimeUnitDays", ciPdfLanguage);
          liberoCxStrings.szTimeUnitHours = Strings.PDFstringsCx.ResourceManager.GetString("szTimeUnitHours", ciPdfLanguage);
          liberoCxStrings.szTimeUnitMinutes = Strings.PDFstringsCx.ResourceManager.GetString("szTimeUnitMinutes", ciPdfLanguage);
          liberoCxStrings.szTimeUnitSeconds = Strings.PDFstringsCx.ResourceManager.GetString("szTimeUnitSeconds", ciPdfLanguage);
          liberoCxStrings.szTimeUnitYears = Strings.PDFstringsCx.ResourceManager.GetString("szTimeUnitYears", ciPdfLanguage);
          liberoCxStrings.szTo = Strings.PDFstringsCx.ResourceManager.GetString("szTo", ciPdfLanguage);
          liberoCxStrings.szType = Strings.PDFstringsCx.ResourceManager.GetString("szType", ciPdfLanguage);
          liberoCxStrings.szUTC = Strings.PDFstringsCx.ResourceManager.GetString("szUTC", ciPdfLanguage);
          liberoCxStrings.szWarning = Strings.PDFstringsCx.ResourceManager.GetString("szWarning", ciPdfLanguage);
          liberoCxStrings.szWWW = Strings.PDFstringsCx.ResourceManager.GetString("szWWW", ciPdfLanguage);
          liberoCxStrings.szZoneCoupled = Strings.PDFstringsCx.ResourceManager.GetString("szZoneCoupled", ciPdfLanguage);
          liberoCxStrings.szZoneGood = Strings.PDFstringsCx.ResourceManager.GetString("szZoneGood", ciPdfLanguage);
          liberoCxStrings.szZoneLower = Strings.PDFstringsCx.ResourceManager.GetString("szZoneLower", ciPdfLanguage);
          liberoCxStrings.szZoneUpper = Strings.PDFstringsCx.ResourceManager.GetString("szZoneUpper", ciPdfLanguage);
          // Multi-use devices also receive the log-mode, inspection-range, event-report and
          // humidity labels. On other devices these string fields are not assigned here and keep
          // whatever they already held.
          if (IsSupported(Functionality.MultiUseDevice))
          {
            liberoCxStrings.szLogMode = Strings.PDFstringsCx.ResourceManager.GetString("szLogMode", ciPdfLanguage);
            liberoCxStrings.szStartStop = Strings.PDFstringsCx.ResourceManager.GetString("szStartStop", ciPdfLanguage);
            liberoCxStrings.szLoop = Strings.PDFstringsCx.ResourceManager.GetString("szLoop", ciPdfLanguage);
            liberoCxStrings.szRemainingBattery = Strings.PDFstringsCx.ResourceManager.GetString("szRemainingBattery", ciPdfLanguage);
            liberoCxStrings.szInspectionRange = Strings.PDFstringsCx.ResourceManager.GetString("szInspectionRange", ciPdfLanguage);
            liberoCxStrings.szDuringAlarmingOn = Strings.PDFstringsCx.ResourceManager.GetString("szDuringAlarmingOn", ciPdfLanguage);
            liberoCxStrings.szSinceLastAlarmingOn = Strings.PDFstringsCx.ResourceManager.GetString("szSinceLastAlarmingOn", ciPdfLanguage);
            liberoCxStrings.szDataInGraph = Strings.PDFstringsCx.ResourceManager.GetString("szDataInGraph", ciPdfLanguage);
            liberoCxStrings.szAllData = Strings.PDFstringsCx.ResourceManager.GetString("szAllData", ciPdfLanguage);
            liberoCxStrings.szRunning = Strings.PDFstringsCx.ResourceManager.GetString("szRunning", ciPdfLanguage);
            liberoCxStrings.szAlarmingOn = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmingOn", ciPdfLanguage);
            liberoCxStrings.szUnderlinedInGraph = Strings.PDFstringsCx.ResourceManager.GetString("szUnderlinedInGraph", ciPdfLanguage);
            liberoCxStrings.szNone = Strings.PDFstringsCx.ResourceManager.GetString("szNone", ciPdfLanguage);
            liberoCxStrings.szAlarmingOnAt = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmingOnAt", ciPdfLanguage);
            liberoCxStrings.szAlarmingOffAt = Strings.PDFstringsCx.ResourceManager.GetString("szAlarmingOffAt", ciPdfLanguage);
            liberoCxStrings.szMaxLast = Strings.PDFstringsCx.ResourceManager.GetString("szMaxLast", ciPdfLanguage);
            liberoCxStrings.szMore = Strings.PDFstringsCx.ResourceManager.GetString("szMore", ciPdfLanguage);
            liberoCxStrings.szEventNumber = Strings.PDFstringsCx.ResourceManager.GetString("szEventNumber", ciPdfLanguage);
            liberoCxStrings.szEventType = Strings.PDFstringsCx.ResourceManager.GetString("szEventType", ciPdfLanguage);
            liberoCxStrings.szEventReason = Strings.PDFstringsCx.ResourceManager.GetString("szEventReason", ciPdfLanguage);
            liberoCxStrings.szEventDate = Strings.PDFstringsCx.ResourceManager.GetString("szEventDate", ciPdfLanguage);
            liberoCxStrings.szEventMsg1 = Strings.PDFstringsCx.ResourceManager.GetString("szEventMsg1", ciPdfLanguage);
            liberoCxStrings.szEventMsg2 = Strings.PDFstringsCx.ResourceManager.GetString("szEventMsg2", ciPdfLanguage);
            liberoCxStrings.szEventTypeAlarm = Strings.PDFstringsCx.ResourceManager.GetString("szEventTypeAlarm", ciPdfLanguage);
            liberoCxStrings.szEventTypeWarning = Strings.PDFstringsCx.ResourceManager.GetString("szEventTypeWarning", ciPdfLanguage);
            liberoCxStrings.szEventTypeInfo = Strings.PDFstringsCx.ResourceManager.GetString("szEventTypeInfo", ciPdfLanguage);
            liberoCxStrings.szEventReasonAlarm001 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAlarm001", ciPdfLanguage);
            liberoCxStrings.szEventReasonAlarm002 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAlarm002", ciPdfLanguage);
            liberoCxStrings.szEventReasonWarning101 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonWarning101", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo201 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo201", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo202 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo202", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo203 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo203", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo204 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo204", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo205 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo205", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo206 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo206", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo207 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo207", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo208 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo208", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo209 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo209", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo210 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo210", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo211 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo211", ciPdfLanguage);
            liberoCxStrings.szEventReasonInfo212 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonInfo212", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo301 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo301", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo302 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo302", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo303 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo303", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo304 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo304", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo305 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo305", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo306 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo306", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo307 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo307", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo308 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo308", ciPdfLanguage);
            liberoCxStrings.szEventReasonAppInfo309 = Strings.PDFstringsCx.ResourceManager.GetString("szEventReasonAppInfo309", ciPdfLanguage);

            // The humidity labels go to every multi-use device, whether or not it reports humidity
            // support.
            liberoCxStrings.szZoneUpperHumidity = Strings.PDFstringsCx.ResourceManager.GetString("szZoneUpperHumidity", ciPdfLanguage);
            liberoCxStrings.szZoneLowerHumidity = Strings.PDFstringsCx.ResourceManager.GetString("szZoneLowerHumidity", ciPdfLanguage);
            liberoCxStrings.szHighestHumidity = Strings.PDFstringsCx.ResourceManager.GetString("szHighestHumidity", ciPdfLanguage);
            liberoCxStrings.szLowestHumidity = Strings.PDFstringsCx.ResourceManager.GetString("szLowestHumidity", ciPdfLanguage);
            liberoCxStrings.szAverageHumidity = Strings.PDFstringsCx.ResourceManager.GetString("szAverageHumidity", ciPdfLanguage);
            liberoCxStrings.szAbbrHumidityUnit = Strings.PDFstringsCx.ResourceManager.GetString("szAbbrHumidityUnit", ciPdfLanguage);
          }

          // --- Checksum ---
          liberoCxConfig.u32LoggerType = liberoCxInform.u32LoggerType;
          // Logger type and configuration version are taken from liberoCxInform and set in the
          // config block before its CRC is computed, so the CRC covers them. The same two values
          // are copied into the strings block further down, before that block's CRC.
          liberoCxConfig.u32ConfigVersion = liberoCxInform.u32ConfigVersion;
          // The configuration CRC is computed only after every config field above has its final
          // value, so changing a field after this point would leave u32Crc out of date. The same
          // value is kept in Status.ProfileChecksum.
          liberoCxConfig.u32Crc = FENRETOR.LiberoCx.DataStruct.ConfigData.CalcCRC(liberoCxConfig);
          Status.ProfileChecksum = liberoCxConfig.u32Crc;

          if (IsSupported(Functionality.ChecksumCalculation))
          {
            liberoCxStrings.szChecksumValue = liberoCxConfig.u32Crc.ToString("#'.'000'.'000'.'000").Trim(new char[] { '.' });
          }
          else
          {
            liberoCxStrings.szChecksumValue = Configuration.GetChecksum().ToString("#'.'000'.'000'.'000").Trim(new char[] { '.' });
          }
          // The strings CRC is computed last, after szChecksumValue and the header fields are set.
          // Any later change to liberoCxStrings would leave it out of date.
          liberoCxStrings.u32LoggerType = liberoCxInform.u32LoggerType;
          liberoCxStrings.u32ConfigVersion = liberoCxInform.u32ConfigVersion;
          liberoCxStrings.u32Crc = FENRETOR.LiberoCx.DataStruct.StringsData.CalcCRC(liberoCxStrings);

          // ------------- Apply -------------
          liberoCxDevIO.Connect(DriveLetter);
          // The device is connected through DriveLetter first. Its clock is set to the current UTC
          // time, and then the config block and the strings block are written, in that order.
          liberoCxEdx.SetTimeUTC(DateTime.UtcNow);
          liberoCxEdx.WriteConfigData(liberoCxConfig);
          liberoCxEdx.WriteStringsData(liberoCxStrings);

          // ------------- Check -------------
          liberoCxInformCheck = liberoCxEdx.ReadInfoData();

          // The readback of the info block is the success check. If the configuration time it
          // reports is more than 10 seconds older than now, the method returns false: a timestamp
          // 12 seconds old fails and one 8 seconds old passes. A timestamp ahead of now gives a
          // negative difference and passes.
          if ((DateTime.UtcNow - liberoCxInformCheck.timeConfiguration.DateTime).TotalSeconds > 10)
          {
            // reprogramming time failed (more then 10 seconds) -> something has failed
            return false;
          }
          // ReprogramDate is updated only on this success path, and it takes the device's own
          // timestamp rather than the local clock.
          Status.ReprogramDate = liberoCxInformCheck.timeConfiguration.DateTime;
          return true;
        }
        catch (Exception)
        {
          // The exception is discarded, so callers only see false. Earlier changes to
          // Configuration and Status stay in place, such as the forced probe, inspection range and
          // chart settings or the cleared shelf-life flag. The device may already hold part of the
          // new data if the failure came after a write.
          return false;
        }
      }      
    }
}
