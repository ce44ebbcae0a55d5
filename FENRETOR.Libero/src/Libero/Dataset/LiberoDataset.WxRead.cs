/*
 * Reads the configuration, info, status and strings blocks from a logger and copies them into the
 * dataset's Identification, Status and Configuration objects. Along the way it turns the device's
 * raw integers, enums, bit masks and time structures into the dataset's own types and units.
 * LiberoWxRead first calls Connect on liberoWxDevIO with DriveLetter, then fills the four liberoWx
 * fields through liberoWxEdx, and only then maps them, so every later step reads those fields
 * rather than the device. Several settings get defaults first and are overwritten only when the
 * device data says so, which keeps the result complete when a feature is off. Any exception stops
 * the mapping early and the method returns false.
 */
using FENRETOR.LiberoCx;
using FENRETOR.LiberoW;
using FENRETOR.LiberoW.DataStruct;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace FENRETOR.Libero.Dataset
{
	public partial class LiberoDataset
	{
		/// <summary>
		/// Read DataW and read data from Libero W
		/// </summary>
		/// <returns>true if the data was read, otherwise false</returns>
		public bool LiberoWxRead()
		{
			// This is set in exactly one of two places: true as the last step of the try block, or
			// false in the catch. True therefore means every statement before it ran without
			// throwing.
			bool returnValue;
			try
			{
				//connect to Libero and read important hardware configuration data
				liberoWxDevIO.Connect(this.DriveLetter);

				// The four blocks are stored in fields of the class rather than in locals, so they
				// are still available after this method returns. All the mapping below reads these
				// copies, so the four reads must finish before any of it runs.
				liberoWxConfig = liberoWxEdx.ReadConfigData();
				liberoWxInform = liberoWxEdx.ReadInfoData();
				liberoWxStatus = liberoWxEdx.ReadStatusData();
				liberoWxStrings = liberoWxEdx.ReadStringsData();

				// Both passwords are copied unchanged from the configuration block. Nothing here
				// checks or transforms them.
				Identification.ConfigurationPassword = liberoWxConfig.pwdReprogramming;
				Identification.DataPassword = liberoWxConfig.pwdPdfOriginalData;
				// Parsing with the en-US culture makes the firmware date string read the same way
				// whatever the machine's culture is. A string that culture cannot parse throws,
				// which lands in the catch and makes the whole read return false.
				Identification.FirmwareCompilation = DateTime.Parse(liberoWxInform.szFirmwareDate, new CultureInfo("en-US"));
				// The firmware and hardware versions arrive as strings and go through
				// ExtractVersionNumber. The sensor versions further down arrive as scaled integers
				// and are converted differently.
				Identification.FirmwareVersion = LiberoConvert.ExtractVersionNumber(liberoWxInform.szFirmwareVersion);
				Identification.HardwareVersion = LiberoConvert.ExtractVersionNumber(liberoWxInform.szHardwareVersion);
				// Unsigned 32-bit device fields are cast to int here and below. Unless the project
				// enables checked arithmetic, a value above int.MaxValue wraps to a negative
				// number instead of throwing.
				Identification.LoggerFamily = (int)liberoWxInform.u32DeviceFamily;
				Identification.LoggerFamilyText = liberoWxInform.szDeviceFamily;
				// LoggerID takes the raw u32DeviceId without a cast, unlike the family and type
				// codes around it.
				Identification.LoggerID = liberoWxInform.u32DeviceId;
				Identification.LoggerType = (int)liberoWxInform.u32INF_DeviceType;
				Identification.LoggerTypeText = liberoWxInform.szDeviceType;
				Identification.NumberOfMeasurements = (int)liberoWxInform.u32MeasurementsCountMax;
				// The .DateTime members of the device time structures supply the initial
				// programming and last configuration moments. ReprogramBy comes from the
				// configuration block's user name, not from the info block.
				Status.InitDate = liberoWxInform.timeInitialProgramming.DateTime;
				Status.ReprogramBy = liberoWxConfig.szUserName;
				Status.ReprogramDate = liberoWxInform.timeConfiguration.DateTime;
				Status.ReprogramCounter = (int)liberoWxInform.u32ConfigProgrammingCounter;
				Identification.SensorFamily = (int)liberoWxStatus.u32SensorFamily;
				Identification.SensorID = liberoWxStatus.u32SensorId;
				Identification.SensorType = (int)liberoWxStatus.u32SensorType;
				//using Windows-1252 (ANSI) as LCD config tools sadly create invalid data fields
				Identification.SensorTypeText = System.Text.Encoding.GetEncoding(1252).GetString(liberoWxStatus.szSensorType).Replace("\0", "");
				// The sensor versions are integers scaled by 100. Putting the value into a double
				// before dividing keeps the fraction: 123 becomes 1.23, where integer division
				// would give 1.
				double Number = 0;
				Number = liberoWxStatus.u32SensorFirmwareVersion;
				Number = Number / 100;
				// ToString uses the current culture, so 1.23 may be written as "1,23" on a machine
				// with a comma decimal separator. A value of 200 is written as "2", not "2.00".
				Identification.SensorFirmwareVersion = Number.ToString();
				Number = liberoWxStatus.u32SensorHardwareVersion;
				Number = Number / 100;
				Identification.SensorHardwareVersion = Number.ToString();

				// Only the exact OK state counts as Ok, for both the logger's own battery and the
				// remote sensor battery. Every other state value, including any the code does not
				// name, maps to Low.
				if (liberoWxStatus.eOwnBatteryState == StatusDataW.eSTA_BATTERY_STATE_tW.eBATTERY_STATE_OK)
				{
					Status.BaseBatteryState = LiberoStatus.BatteryStateType.Ok;
				}
				else
				{
					Status.BaseBatteryState = LiberoStatus.BatteryStateType.Low;
				}
				if (liberoWxStatus.eRemoteBatteryStateSensor == StatusDataW.eSTA_BATTERY_STATE_tW.eBATTERY_STATE_OK)
				{
					Status.SensorBatteryState = LiberoStatus.BatteryStateType.Ok;
				}
				else
				{
					Status.SensorBatteryState = LiberoStatus.BatteryStateType.Low;
				}

				// MinimalT90 takes the raw TimeStamp of the time structure cast to int. Every
				// other duration in this method goes through its TimeSpan instead.
				Identification.MinimalT90 = (int)liberoWxInform.timeMinimalTau90.TimeStamp;

				Status.CalibrationDate = liberoWxStatus.timeSensorCalibrationDate.DateTime;
				Identification.BluetoothHardwareVersion = liberoWxInform.szBLE_ModuleHardwareVersion;
				Identification.BluetoothFirmwareVersion = liberoWxInform.szBLE_ModuleFirmwareVersion;
				// ToString on the 64-bit address produces plain decimal digits, with no separators
				// and no hexadecimal formatting.
				Identification.BluetoothMacAddress = liberoWxInform.u64OwnBluetoothDeviceAddress.ToString();
				Identification.UniqueMcuID = liberoWxInform.szUniqueDeviceId;
				// The all-data title is written twice, to the description's ReportTitle and to the
				// Wx settings, so both hold the same text after a read.
				Configuration.Description.ReportTitle.Text = liberoWxStrings.szTitleAllData;
				Configuration.SettingsWx.AlldataReportTitle = liberoWxStrings.szTitleAllData;
				Configuration.SettingsWx.DailyReportTitle = liberoWxStrings.szTitleDaily;
				Configuration.SettingsWx.StatusReportTitle = liberoWxStrings.szTitleStatus;
				Configuration.SettingsWx.EventReportTitle = liberoWxStrings.szTitleEvent;
				Configuration.SettingsCx.HiddenLine1.Text = liberoWxStrings.szAddHiddenLine1;
				Configuration.SettingsCx.HiddenLine2.Text = liberoWxStrings.szAddHiddenLine2;
				Configuration.Description.AdditionalInformation3.Text = liberoWxStrings.szAddInfoLine3;
				Configuration.Description.AdditionalInformation4.Text = liberoWxStrings.szAddInfoLine4;
				Configuration.Description.AdditionalInformation5.Text = liberoWxStrings.szAddInfoLine5;
				Configuration.Description.AdditionalInformation6.Text = liberoWxStrings.szAddInfoLine6;
				Configuration.Description.AdditionalInformation7.Text = liberoWxStrings.szAddInfoLine7;
				Configuration.Description.AdditionalInformation8.Text = liberoWxStrings.szAddInfoLine8;
				Configuration.SettingsCx.InformationField1.Text = liberoWxStrings.szAddInfoLine1Field1;
				Configuration.SettingsCx.InformationField2.Text = liberoWxStrings.szAddInfoLine1Field2;
				Configuration.SettingsCx.InformationField3.Text = liberoWxStrings.szAddInfoLine1Field3;
				Configuration.SettingsCx.InformationField4.Text = liberoWxStrings.szAddInfoLine1Field4;
				Configuration.SettingsCx.InformationField5.Text = liberoWxStrings.szAddInfoLine2Field5;
				Configuration.SettingsCx.InformationField6.Text = liberoWxStrings.szAddInfoLine2Field6;
				Configuration.SettingsCx.InformationField7.Text = liberoWxStrings.szAddInfoLine2Field7;
				Configuration.SettingsCx.InformationField8.Text = liberoWxStrings.szAddInfoLine2Field8;
				Configuration.Description.Filename.Text = liberoWxStrings.szFileName;
				// The logging interval is stored in whole seconds; the int cast truncates
				// TotalSeconds, so 90.7 seconds becomes 90. The same interval is used as a divisor
				// for the no-connection delay further down.
				Configuration.Logger.Interval = (int)liberoWxConfig.timeInterval.TimeSpan.TotalSeconds;
				// Any log mode other than start-stop, including values the code does not name, is
				// treated as Loop.
				if (liberoWxConfig.eLogMode == ConfigDataW.eCFG_LOG_MODE_tW.eLOG_MODE_START_STOP)
				{
					Configuration.Logger.RunMode = ConfigurationLogger.RunModeType.StartStop;
				}
				else
				{
					Configuration.Logger.RunMode = ConfigurationLogger.RunModeType.Loop;
				}
				// Only the auto start mode becomes Immediately; every other value becomes WithKey.
				if (liberoWxConfig.eStartMode == ConfigDataW.eCFG_START_MODE_tW.eSTART_MODE_AUTO)
				{
					Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.Immediately;
				}
				else
				{
					Configuration.Logger.StartMode = ConfigurationLogger.StartModeType.WithKey;
				}
				// DelayMode is derived from the delay instead of being read from the device. A
				// delay of 300 seconds gives StartDelay, and a delay of 0 gives None.
				Configuration.Handling.DelayTime = (int)liberoWxConfig.timeStartDelay.TimeSpan.TotalSeconds;
				if (Configuration.Handling.DelayTime > 0)
				{
					Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.StartDelay;
				}
				else
				{
					Configuration.Handling.DelayMode = ConfigurationHandling.DelayModeType.None;
				}

				// All seven zones are reset first, so any zone the device leaves disabled ends up
				// with fixed values rather than values from an earlier read. When alarms are off,
				// all seven keep these values. Violations defaults to 999999 and EventMode to
				// Single.
				Configuration.Alarm.Zone[0].Enabled = false;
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
				Configuration.Alarm.Zone[0].Violations = 999999;
				Configuration.Alarm.Zone[1].Violations = 999999;
				Configuration.Alarm.Zone[2].Violations = 999999;
				Configuration.Alarm.Zone[3].Violations = 999999;
				Configuration.Alarm.Zone[4].Violations = 999999;
				Configuration.Alarm.Zone[5].Violations = 999999;
				Configuration.Alarm.Zone[6].Violations = 999999;
				// ZoneCoupled can become true only inside the alarm branch below, so it stays
				// false whenever temperature alarms are off.
				Configuration.Alarm.ZoneCoupled = false;
				// AlarmModeTemperatureEnabledCx tests the Wx alarm mask. If it returns false, only
				// AlarmMode is set to Off and every zone keeps the reset values from above.
				if (!AlarmModeTemperatureEnabledCx(liberoWxConfig.u32AlarmMode))
				{
					Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Off;
				}
				else
				{
					// The mode is Thresholds only when the device zones at index 2 and index 5 are
					// both disabled. If index 2 is enabled and index 5 is disabled, the result is
					// still Zones.
					if (liberoWxConfig.sParameterAlarmZone[2].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED && liberoWxConfig.sParameterAlarmZone[5].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_DISABLED)
					{
						Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Thresholds;
					}
					else
					{
						Configuration.Alarm.AlarmMode = ConfigurationAlarm.AlarmModeType.Zones;
					}
					//####
					//# logger Zone 1
					if (liberoWxConfig.sParameterAlarmZone[0].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED)
					{
						// Zones 0, 1, 2, 5 and 6 are filled only when their own status is enabled,
						// and each goes through the same steps. Those steps are the temperature
						// limit, the Fahrenheit step when the device unit is °F, the allowed time
						// in whole seconds, the event mode and the violation count.
						Configuration.Alarm.Zone[0].Enabled = true;
						// Convert.ToUInt16 throws OverflowException when the 32-bit limit exceeds
						// 65535, which ends the whole read with false. The result of LiberoKtoDegC
						// is passed on to CelsiusToFahrenheit only when the device unit is °F.
						Configuration.Alarm.Zone[0].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[0].u32MeasZoneTempLimit));

						if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
						{
							Configuration.Alarm.Zone[0].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[0].Temperature);
						}
						Configuration.Alarm.Zone[0].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[0].timeAllowed.TimeSpan.TotalSeconds;
						// Any zone mode other than cumulative is recorded as Single.
						if (liberoWxConfig.sParameterAlarmZone[0].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
						{
							Configuration.Alarm.Zone[0].EventMode = ZoneData.EventModeType.Cumulative;
						}
						else
						{
							Configuration.Alarm.Zone[0].EventMode = ZoneData.EventModeType.Single;
						}
						// The device count is copied only when it is below 999999. A count of 5 is
						// stored as 5, while 999999 or more keeps the default set by the reset
						// above.
						if (liberoWxConfig.sParameterAlarmZone[0].u32AllowedViolations < 999999)
						{
							Configuration.Alarm.Zone[0].Violations = (int)liberoWxConfig.sParameterAlarmZone[0].u32AllowedViolations;
						}
					}
					//####
					//# logger Zone 2
					if (liberoWxConfig.sParameterAlarmZone[1].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED)
					{
						Configuration.Alarm.Zone[1].Enabled = true;
						Configuration.Alarm.Zone[1].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[1].u32MeasZoneTempLimit));

						if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
						{
							Configuration.Alarm.Zone[1].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[1].Temperature);
						}
						Configuration.Alarm.Zone[1].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[1].timeAllowed.TimeSpan.TotalSeconds;
						if (liberoWxConfig.sParameterAlarmZone[1].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
						{
							Configuration.Alarm.Zone[1].EventMode = ZoneData.EventModeType.Cumulative;
						}
						else
						{
							Configuration.Alarm.Zone[1].EventMode = ZoneData.EventModeType.Single;
						}
						if (liberoWxConfig.sParameterAlarmZone[1].u32AllowedViolations < 999999)
						{
							Configuration.Alarm.Zone[1].Violations = (int)liberoWxConfig.sParameterAlarmZone[1].u32AllowedViolations;
						}
					}
					//####
					//# logger Zone 3
					if (liberoWxConfig.sParameterAlarmZone[2].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED)
					{
						Configuration.Alarm.Zone[2].Enabled = true;
						Configuration.Alarm.Zone[2].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[2].u32MeasZoneTempLimit));

						if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
						{
							Configuration.Alarm.Zone[2].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[2].Temperature);
						}
						Configuration.Alarm.Zone[2].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[2].timeAllowed.TimeSpan.TotalSeconds;
						if (liberoWxConfig.sParameterAlarmZone[2].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
						{
							Configuration.Alarm.Zone[2].EventMode = ZoneData.EventModeType.Cumulative;
						}
						else
						{
							Configuration.Alarm.Zone[2].EventMode = ZoneData.EventModeType.Single;
						}
						if (liberoWxConfig.sParameterAlarmZone[2].u32AllowedViolations < 999999)
						{
							Configuration.Alarm.Zone[2].Violations = (int)liberoWxConfig.sParameterAlarmZone[2].u32AllowedViolations;
						}
					}
					//####
					//# logger Zone 4 off
					if (liberoWxConfig.sParameterAlarmZone[5].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED)
					{
						// Index 5 is handled with the same enabled check and steps as indices 0 to
						// 2, and index 6 follows it the same way.
						Configuration.Alarm.Zone[5].Enabled = true;
						Configuration.Alarm.Zone[5].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[5].u32MeasZoneTempLimit));

						if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
						{
							Configuration.Alarm.Zone[5].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[5].Temperature);
						}
						Configuration.Alarm.Zone[5].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[5].timeAllowed.TimeSpan.TotalSeconds;
						if (liberoWxConfig.sParameterAlarmZone[5].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
						{
							Configuration.Alarm.Zone[5].EventMode = ZoneData.EventModeType.Cumulative;
						}
						else
						{
							Configuration.Alarm.Zone[5].EventMode = ZoneData.EventModeType.Single;
						}
						if (liberoWxConfig.sParameterAlarmZone[5].u32AllowedViolations < 999999)
						{
							Configuration.Alarm.Zone[5].Violations = (int)liberoWxConfig.sParameterAlarmZone[5].u32AllowedViolations;
						}
					}
					//####
					//# logger Zone 5off
					if (liberoWxConfig.sParameterAlarmZone[6].eZoneStatus == ConfigDataW.eCFG_ZONE_STATUS_tW.eZONE_STATUS_ENABLED)
					{
						Configuration.Alarm.Zone[6].Enabled = true;
						Configuration.Alarm.Zone[6].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[6].u32MeasZoneTempLimit));

						if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
						{
							Configuration.Alarm.Zone[6].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[6].Temperature);
						}
						Configuration.Alarm.Zone[6].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[6].timeAllowed.TimeSpan.TotalSeconds;
						if (liberoWxConfig.sParameterAlarmZone[6].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
						{
							Configuration.Alarm.Zone[6].EventMode = ZoneData.EventModeType.Cumulative;
						}
						else
						{
							Configuration.Alarm.Zone[6].EventMode = ZoneData.EventModeType.Single;
						}
						if (liberoWxConfig.sParameterAlarmZone[6].u32AllowedViolations < 999999)
						{
							Configuration.Alarm.Zone[6].Violations = (int)liberoWxConfig.sParameterAlarmZone[6].u32AllowedViolations;
						}
					}
					//#### logger Zone 4 up
					Configuration.Alarm.Zone[3].Enabled = true;
					// Indices 3 and 4 are enabled and filled whenever temperature alarms are on,
					// without checking their eZoneStatus. In that case they always carry the
					// device's limit, time, event mode and violation values.
					Configuration.Alarm.Zone[3].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[3].u32MeasZoneTempLimit));
					// Here AlarmTime is set before the Fahrenheit step, while the other zones set
					// it after. The order does not change the result, because the two assignments
					// touch different properties.
					Configuration.Alarm.Zone[3].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[3].timeAllowed.TimeSpan.TotalSeconds;

					if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
					{
						Configuration.Alarm.Zone[3].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[3].Temperature);
					}
					if (liberoWxConfig.sParameterAlarmZone[3].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
					{
						Configuration.Alarm.Zone[3].EventMode = ZoneData.EventModeType.Cumulative;
					}
					else
					{
						Configuration.Alarm.Zone[3].EventMode = ZoneData.EventModeType.Single;
					}
					if (liberoWxConfig.sParameterAlarmZone[3].u32AllowedViolations < 999999)
					{
						Configuration.Alarm.Zone[3].Violations = (int)liberoWxConfig.sParameterAlarmZone[3].u32AllowedViolations;
					}
					//####
					//# logger Zone 5 up
					Configuration.Alarm.Zone[4].Enabled = true;
					Configuration.Alarm.Zone[4].Temperature = GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.sParameterAlarmZone[4].u32MeasZoneTempLimit));
					if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
					{
						Configuration.Alarm.Zone[4].Temperature = LiberoConvert.CelsiusToFahrenheit(Configuration.Alarm.Zone[4].Temperature);
					}
					Configuration.Alarm.Zone[4].AlarmTime = (int)liberoWxConfig.sParameterAlarmZone[4].timeAllowed.TimeSpan.TotalSeconds;
					if (liberoWxConfig.sParameterAlarmZone[4].eZoneMode == ConfigDataW.eCFG_ZONE_MODE_tW.eZONE_MODE_CUMULATIV)
					{
						Configuration.Alarm.Zone[4].EventMode = ZoneData.EventModeType.Cumulative;
					}
					else
					{
						Configuration.Alarm.Zone[4].EventMode = ZoneData.EventModeType.Single;
					}
					if (liberoWxConfig.sParameterAlarmZone[4].u32AllowedViolations < 999999)
					{
						Configuration.Alarm.Zone[4].Violations = (int)liberoWxConfig.sParameterAlarmZone[4].u32AllowedViolations;
					}
					// Coupling becomes true only for the explicit YES value. Any other value
					// leaves the false set before the alarm branch.
					if (liberoWxConfig.eZoneCoupled == ConfigDataW.eCFG_ZONE_COUPLED_tW.eZONE_COUPLED_YES)
					{
						Configuration.Alarm.ZoneCoupled = true;
					}

				}
				// Warnings are read from the separate Wx warning mask. When they are enabled, only
				// the allowed times of the warning zones at index 3 and index 4 are copied, as H1
				// and L1 in whole seconds; no warning temperature limits are read here.
				if (WarningModeWarnzonesWx(liberoWxConfig.u32WarningMode))
				{
					Configuration.SettingsWx.TemperatureWarningEnabled = true;
					Configuration.SettingsWx.TemperatureWarningH1 = (int)liberoWxConfig.sParameterWarningZone[3].timeAllowed.TimeSpan.TotalSeconds;
					Configuration.SettingsWx.TemperatureWarningL1 = (int)liberoWxConfig.sParameterWarningZone[4].timeAllowed.TimeSpan.TotalSeconds;
				}
				else
				{
					// When warnings are disabled, both times are zeroed so that values from an
					// earlier read do not remain.
					Configuration.SettingsWx.TemperatureWarningEnabled = false;
					Configuration.SettingsWx.TemperatureWarningH1 = 0;
					Configuration.SettingsWx.TemperatureWarningL1 = 0;
				}
				// The activation energy and the UTC offset are copied unchanged, apart from the
				// int cast on the energy.
				Configuration.Advanced.MKTActivationEnergy = (int)liberoWxConfig.u32MeanKineticEnergy;
				Configuration.PDF.TimeZoneOffset = liberoWxConfig.i32TimezoneUTC;
				// The DST fields get fixed defaults first: on at 2:00 on the last Sunday of March,
				// off at 3:00 on the last Sunday of October, with an offset of 60. They stay like
				// this unless the device marks DST active, so a logger without DST still yields a
				// complete DST set.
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

				// Only an explicit YES replaces the defaults with the device's start rule, end
				// rule and offset.
				if (liberoWxConfig.eDSTactive == ConfigDataW.eCFG_DST_ACTIVE_tW.eDST_ACTIVE_YES)
				{
					Configuration.PDF.DaylightSaving = true;
					Configuration.SettingsCx.DstOffset = liberoWxConfig.i32TimeOffsetDST;

					// The device encodes occurrence, weekday and month as zero-based numbers.
					// Occurrences 0 to 4 run from First to Last, weekdays 0 to 6 from Sunday to
					// Saturday, and months 0 to 11 from January to December. For example, occur 4,
					// weekday 0 and month 2 reads as the last Sunday of March. Values outside
					// these ranges fall back to First, Sunday and January.
					switch (liberoWxConfig.sDSTstart.u8Occur)
					{
						case 0: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.First; break;
						case 1: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Second; break;
						case 2: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Third; break;
						case 3: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Fourth; break;
						case 4: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.Last; break;
						default: Configuration.SettingsCx.DstOnOccur = ConfigurationSettingsCx.DstOccureType.First; break;
					}
					switch (liberoWxConfig.sDSTstart.u4Wday)
					{
						case 0: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Sunday; break;
						case 1: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Monday; break;
						case 2: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Tuesday; break;
						case 3: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Wednesday; break;
						case 4: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Thursday; break;
						case 5: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Friday; break;
						case 6: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Saturday; break;
						default: Configuration.SettingsCx.DstOnDay = ConfigurationSettingsCx.DstDayType.Sunday; break;
					}
					switch (liberoWxConfig.sDSTstart.u4Month)
					{
						case 0: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.January; break;
						case 1: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.February; break;
						case 2: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.March; break;
						case 3: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.April; break;
						case 4: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.May; break;
						case 5: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.June; break;
						case 6: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.July; break;
						case 7: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.August; break;
						case 8: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.September; break;
						case 9: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.October; break;
						case 10: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.November; break;
						case 11: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.December; break;
						default: Configuration.SettingsCx.DstOnMonth = ConfigurationSettingsCx.DstMonthType.January; break;
					}
					// The start hour and minute are copied without any range check.
					Configuration.SettingsCx.DstOnHour = (int)liberoWxConfig.sDSTstart.u8Hour;
					Configuration.SettingsCx.DstOnMinute = (int)liberoWxConfig.sDSTstart.u8Minute;

					// The end rule is decoded with the same tables and the same fallbacks as the
					// start rule.
					switch (liberoWxConfig.sDSTend.u8Occur)
					{
						case 0: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.First; break;
						case 1: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Second; break;
						case 2: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Third; break;
						case 3: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Fourth; break;
						case 4: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.Last; break;
						default: Configuration.SettingsCx.DstOffOccur = ConfigurationSettingsCx.DstOccureType.First; break;
					}
					switch (liberoWxConfig.sDSTend.u4Wday)
					{
						case 0: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Sunday; break;
						case 1: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Monday; break;
						case 2: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Tuesday; break;
						case 3: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Wednesday; break;
						case 4: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Thursday; break;
						case 5: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Friday; break;
						case 6: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Saturday; break;
						default: Configuration.SettingsCx.DstOffDay = ConfigurationSettingsCx.DstDayType.Sunday; break;
					}
					switch (liberoWxConfig.sDSTend.u4Month)
					{
						case 0: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.January; break;
						case 1: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.February; break;
						case 2: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.March; break;
						case 3: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.April; break;
						case 4: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.May; break;
						case 5: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.June; break;
						case 6: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.July; break;
						case 7: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.August; break;
						case 8: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.September; break;
						case 9: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.October; break;
						case 10: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.November; break;
						case 11: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.December; break;
						default: Configuration.SettingsCx.DstOffMonth = ConfigurationSettingsCx.DstMonthType.January; break;
					}
					Configuration.SettingsCx.DstOffHour = (int)liberoWxConfig.sDSTend.u8Hour;
					Configuration.SettingsCx.DstOffMinute = (int)liberoWxConfig.sDSTend.u8Minute;
				}
				// An unknown date format falls back to DDMMMYYYYpoint, the same result as the
				// explicit DDMMMYYYY point case.
				switch (liberoWxConfig.eDateFormat)
				{
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_POINT: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMYYYYpoint; break;
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_DAY_FIRST: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMYYYYslash; break;
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_HYPHEN: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.YYYYMMDDdash; break;
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_MONTH_FIRST: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.MMDDYYYYslash; break;
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_SLASH_MMMDDYYYY: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.MMMDDYYYYslash; break;
					case ConfigDataW.eCFG_DATE_FORMAT_tW.eDATE_FORMAT_POINT_DDMMMYYYY: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMMYYYYpoint; break;
					default: Configuration.PDF.DateFormat = ConfigurationPDF.DateFormatType.DDMMMYYYYpoint; break;
				}
				// Any time format other than the two named ones is treated as 24-hour.
				switch (liberoWxConfig.eTimeFormat)
				{
					case ConfigDataW.eCFG_TIME_FORMAT_tW.eTIME_FORMAT_24_H: Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H24; break;
					case ConfigDataW.eCFG_TIME_FORMAT_tW.eTIME_FORMAT_12_H: Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H12; break;
					default: Configuration.PDF.TimeFormat = ConfigurationPDF.TimeFormatType.H24; break;
				}
				if (liberoWxConfig.eZoomModeY == ConfigDataW.eCFG_ZOOM_MODE_tW.eZOOM_MODE_PRESELECTED)
				{
					Configuration.PDF.ZoomMode = ConfigurationPDF.ZoomModeType.Preset;
					// The preset zoom limits go through the same conversion as the zone
					// temperatures but are cast to int at once. The fraction is therefore dropped
					// before the Fahrenheit step and dropped again after it.
					Configuration.PDF.ZoomPresetBottom = (int)GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.u32MeasZoomPreselectionDownY));
					Configuration.PDF.ZoomPresetTop = (int)GlobalW.LiberoKtoDegC(Convert.ToUInt16(liberoWxConfig.u32MeasZoomPreselectionUpY));
					if (liberoWxConfig.eTemperatureUnit == ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT) //°F
					{
						Configuration.PDF.ZoomPresetBottom = (int)LiberoConvert.CelsiusToFahrenheit(Configuration.PDF.ZoomPresetBottom);
						Configuration.PDF.ZoomPresetTop = (int)LiberoConvert.CelsiusToFahrenheit(Configuration.PDF.ZoomPresetTop);
					}
				}
				else
				{
					// In automatic zoom both preset limits are zeroed, so values from an earlier
					// read do not remain.
					Configuration.PDF.ZoomMode = ConfigurationPDF.ZoomModeType.Automatic;
					Configuration.PDF.ZoomPresetBottom = 0;
					Configuration.PDF.ZoomPresetTop = 0;
				}
				// Each report and PDF option is a separate test on the same u32PdfCustomizing
				// mask. The Hide settings take the DontShow helpers directly, so true means the
				// element is hidden.
				Configuration.SettingsWx.DailyReportEnabled = PDFCustomizingDailyReportWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsWx.StatusReportEnabled = PDFCustomizingStatusReportWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsWx.AlldataReportEnabled = PDFCustomizingAllDataReportWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsWx.EventReportEnabled = PDFCustomizingEventReportWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsCx.HidePdfAlarmConditions = PDFCustomizingDontShowAlarmConditionsWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsCx.HidePdfAlarmStatus = PDFCustomizingDontShowAlarmStatusWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsCx.HidePdfLoggingResults = PDFCustomizingDontShowReportInformationWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsCx.HidePdfAlarmIndicator = PDFCustomizingDontShowAlarmIndicatorWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.SettingsCx.HidePdfChart = PDFCustomizingDontShowGraphWx(liberoWxConfig.u32PdfCustomizing);
				Configuration.Advanced.AddFilenamePrefixToFilename = PDFCustomizingAlarmprefixWx(liberoWxConfig.u32PdfCustomizing);
				// The contents of the event report come from a different mask, u32EventMode, and
				// its three flags are tested independently.
				Configuration.SettingsWx.EventReportIncludesAlarms = EventModeAlarmsWx(liberoWxConfig.u32EventMode);
				Configuration.SettingsWx.EventReportIncludesWarnings = EventModeWarningsWx(liberoWxConfig.u32EventMode);
				Configuration.SettingsWx.EventReportIncludesInformation = EventModeInformationsWx(liberoWxConfig.u32EventMode);

				//Set correct language for PDF export
				switch (liberoWxConfig.szLanguage)
				{
					// The device codes "zhs" and "zht" become the culture names "zh-Hans" and
					// "zh-Hant". Any other code, for example "de", is passed through unchanged.
					case "zhs": Configuration.PDF.Language = "zh-Hans"; break;
					case "zht": Configuration.PDF.Language = "zh-Hant"; break;
					default: Configuration.PDF.Language = liberoWxConfig.szLanguage; break;
				}

				// An unknown unit defaults to Celsius. This matches the zone and zoom conversions
				// above, which apply the Fahrenheit step only for the explicit Fahrenheit value.
				switch (liberoWxConfig.eTemperatureUnit)
				{
					case ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_CELSIUS: Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Celsius; break;
					case ConfigDataW.eCFG_TEMPERATURE_UINT_tW.eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT: Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Fahrenheit; break;
					default: Configuration.PDF.TemperatureUnit = ConfigurationPDF.TemperatureUnitType.Celsius; break;
				}
				switch (liberoWxConfig.eDecimalSeparator)
				{
					// An unknown separator defaults to Point.
					case ConfigDataW.eCFG_DECIMAL_SEPARATOR_tW.eDECIMAL_SEPARATOR_POINT: Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Point; break;
					case ConfigDataW.eCFG_DECIMAL_SEPARATOR_tW.eDECIMAL_SEPARATOR_COMA: Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Comma; break;
					default: Configuration.PDF.DecimalCharacter = ConfigurationPDF.DecimalCharacterType.Point; break;
				}
				// The three acknowledgement tests are not exclusive, and the later ones win. If
				// the mask has both the PDF and Button bits, Button is kept, and PartialZone
				// overrides both. If no bit is set, AcknowledgementMode keeps whatever value it
				// held before this call.
				if (AlarmModeAcknowledgementPDFWx(liberoWxConfig.u32AlarmMode))
				{
					Configuration.SettingsWx.AcknowledgementMode = ConfigurationSettingsWx.AcknowledgementModeType.PDF;
				}
				if (AlarmModeAcknowledgementButtonWx(liberoWxConfig.u32AlarmMode))
				{
					Configuration.SettingsWx.AcknowledgementMode = ConfigurationSettingsWx.AcknowledgementModeType.Button;
				}
				if (AlarmModeAcknowledgementZoneWx(liberoWxConfig.u32AlarmMode))
				{
					Configuration.SettingsWx.AcknowledgementMode = ConfigurationSettingsWx.AcknowledgementModeType.PartialZone;
				}
				// The three notification flags come from the warning mask. Their times are copied
				// in whole seconds whether or not the matching flag is on.
				Configuration.SettingsWx.CalibrationNotificationEnabled = WarningModeCalibrationWx(liberoWxConfig.u32WarningMode);
				Configuration.SettingsWx.MakePDFNotificationEnabled = WarningModeMakePDFWx(liberoWxConfig.u32WarningMode);
				Configuration.SettingsWx.NoConnectionWarningEnabled = WarningModeNoConnectionWx(liberoWxConfig.u32WarningMode);
				Configuration.SettingsWx.CalibrationNotificationTime = (int)liberoWxConfig.timeCalibrationInterval.TimeSpan.TotalSeconds;
				Configuration.SettingsWx.MakePDFNotificationTime = (int)liberoWxConfig.timeMakePDF_Interval.TimeSpan.TotalSeconds;
				// The no-connection delay is stored as a count of logging intervals, not as
				// seconds. For example, 3600 seconds allowed with a 600-second interval gives 6,
				// and 1000 seconds with 600 seconds gives 1 after truncation.
				Configuration.SettingsWx.NoConnectionWarningDelay = (int)(liberoWxConfig.timeN_C_Allowed.TimeSpan.TotalSeconds / liberoWxConfig.timeInterval.TimeSpan.TotalSeconds);

				// The mute settings are reset first and set only when MuteButtonWx finds the bit
				// in the alarm buzzer mask. The mute time is then stored in whole seconds.
				Configuration.SettingsWx.MuteButtonEnabled = false;
				Configuration.SettingsWx.MuteButtonTime = 0;
				if (MuteButtonWx(liberoWxConfig.u32BuzzerAlarmMode))
				{
					Configuration.SettingsWx.MuteButtonEnabled = true;
					Configuration.SettingsWx.MuteButtonTime = (int)liberoWxConfig.timeBuzzerAlarmMuteTime.TimeSpan.TotalSeconds;
				}

				// Both buzzers start Off, become Low when BuzzerOnWx is set for their mask, and
				// become High when BuzzerHighVolumeWx is set. Because the high-volume tests run
				// last, a high-volume bit gives High even when the on bit is clear.
				Configuration.SettingsWx.AlarmBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.Off;
				Configuration.SettingsWx.WarningBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.Off;
				if (BuzzerOnWx(liberoWxConfig.u32BuzzerAlarmMode))
				{
					Configuration.SettingsWx.AlarmBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.Low;
				}
				if (BuzzerOnWx(liberoWxConfig.u32BuzzerWarningMode))
				{
					Configuration.SettingsWx.WarningBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.Low;
				}
				if (BuzzerHighVolumeWx(liberoWxConfig.u32BuzzerAlarmMode))
				{
					Configuration.SettingsWx.AlarmBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.High;
				}
				if (BuzzerHighVolumeWx(liberoWxConfig.u32BuzzerWarningMode))
				{
					Configuration.SettingsWx.WarningBuzzerMode = ConfigurationSettingsWx.BuzzerModeType.High;
				}
				// Any display mask without the "value not displayed" bit gives FullFunctionality.
				if (DisplayModeValueNotDisplayedWx(liberoWxConfig.u32DisplayMeasMode))
				{
					Configuration.Handling.DisplayMode = ConfigurationHandling.DisplayModeType.DontShowValue;
				}
				else
				{
					Configuration.Handling.DisplayMode = ConfigurationHandling.DisplayModeType.FullFunctionality;
				}
				// The LCD alarm and warning indicator flags are tested on the same display mask,
				// independently of the display mode above; true means the indicator is hidden.
				Configuration.SettingsCx.HideLcdAlarmIndicator = DisplayModeAlarmIndicatorNotDisplayedWx(liberoWxConfig.u32DisplayMeasMode);
				Configuration.SettingsWx.HideLcdWarningIndicator = DisplayModeWarnIndicatorNotDisplayedWx(liberoWxConfig.u32DisplayMeasMode);
				Configuration.Advanced.ProfileID = liberoWxStrings.szProfilID;
				// Only the profile start mode sets ShowProfileIDInsteadStrt. ShowProfileIDOnLCD
				// below is decided separately from its own enum.
				if (liberoWxConfig.eDisplayStartMode == ConfigDataW.eCFG_DISPLAY_START_MODE_tW.eDISPLAY_START_MODE_PROFILE)
				{
					Configuration.SettingsCx.ShowProfileIDInsteadStrt = true;
				}
				else
				{
					Configuration.SettingsCx.ShowProfileIDInsteadStrt = false;
				}
				if (liberoWxConfig.eDisplayProfileMode == ConfigDataW.eCFG_DISPLAY_PROFILE_MODE_tW.eDISPLAY_PROFILE_MODE_ENABLED)
				{
					Configuration.Advanced.ShowProfileIDOnLCD = true;
				}
				else
				{
					Configuration.Advanced.ShowProfileIDOnLCD = false;
				}
				if (liberoWxConfig.bIsCustomerTau90Used)
				{
					Configuration.SettingsWx.ThermalDampingEnabled = true;
					// Thermal damping is stored in whole minutes, unlike the other durations here,
					// so 150 seconds becomes 2.
					Configuration.SettingsWx.ThermalDampingT90 = (int)liberoWxConfig.timeTau90.TimeSpan.TotalMinutes;
				}
				else
				{
					Configuration.SettingsWx.ThermalDampingEnabled = false;
					Configuration.SettingsWx.ThermalDampingT90 = 0;
				}

				// The autorun text is only kept when CD-ROM storage and autorun are both enabled.
				// Otherwise it is set to an empty string.
				if (liberoWxConfig.eStorageMode == ConfigDataW.eCFG_STORAGE_MODE_tW.eSTORAGE_MODE_CDROM)
				{
					Configuration.SettingsCx.CdRomEmulation = true;
					if (liberoWxConfig.eAutorunMode == ConfigDataW.eCFG_AUTORUN_MODE_tW.eAUTORUN_MODE_ENABLED)
					{
						Configuration.SettingsCx.CdRomAutorun = liberoWxConfig.szAutorunInf;
					}
					else
					{
						Configuration.SettingsCx.CdRomAutorun = String.Empty;
					}
				}
				else
				{
					Configuration.SettingsCx.CdRomEmulation = false;
					Configuration.SettingsCx.CdRomAutorun = String.Empty;
				}


				// This line is reached only after every mapping step above has completed.
				returnValue = true;
			}
			catch
			{
				// Any exception, whether from the connect, the reads, parsing or a conversion, is
				// swallowed without being logged. Properties assigned before the failure keep
				// their new values, so a false result can leave Identification, Status and
				// Configuration partly updated.
				returnValue = false;
			}

			return returnValue;
		}
	}
}
