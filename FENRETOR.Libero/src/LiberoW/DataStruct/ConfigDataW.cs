using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using FENRETOR.LiberoW.STM32_CRC;

namespace FENRETOR.LiberoW.DataStruct
{
	/// <summary>
	/// ConfigData
	/// </summary>
	//
	//	where STM32	- Cortex-M Programming Manual, chapter 4 LE
	//				- CMSIS->Documentation->DataStructure.chm -> Structed Fields
	//	         Intel 80x86/80x87	-  native format LE, double word (32 bit) aligned
	//
	//  Struct and union fields are always allocated at an integral multiple of their alignment.
	//  " #pragma pack(4) makes the maximum field alignment 4. This is the default. "
	//  See Cortex-M Programming Manual, chapter 4 LE
	//
	//  => use standard .NET marshalling (use [StructLayout(LayoutKind.Sequential, Pack=4)] )
	//
	public static class ConfigDataW
	{
		/// <summary>
		/// Gets the const C struct ConfigStruct.
		/// </summary>
		public const int SIZE = 1536;

		//...............................................................................................
		/// <summary>
		/// Defines structure for storage of alarm zone information.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct sCFG_PARAMETER_ALARM_ZONE_tW
		{
			/// <summary>
			/// Defines temperature limit.
			/// </summary>
			public uint u32MeasZoneTempLimit;

			/// <summary>
			/// Defines allowed measure zone time threshold in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeAllowed;

			/// <summary>
			/// Defines number of allowed violations.
			/// </summary>
			public uint u32AllowedViolations;

			/// <summary>
			/// Defines if measure zone alarm is single or cumulative.
			/// </summary>
			public eCFG_ZONE_MODE_tW eZoneMode;

			/// <summary>
			/// Defines measure zone status.
			/// </summary>
			public eCFG_ZONE_STATUS_tW eZoneStatus;
		}

		/// <summary>
		/// Defines structure for storage of warning zone information.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct sCFG_PARAMETER_WARNING_ZONE_tW
		{
			/// <summary>
			/// Defines allowed measure zone time threshold in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeAllowed;

			/// <summary>
			/// Defines measure zone status.
			/// </summary>
			public eCFG_ZONE_STATUS_tW eZoneStatus;
		}

		//...............................................................................................
		/// <summary>
		/// Number of Alarm zones.
		/// </summary>
		public const int CFG_NUMBER_OF_ALARM_ZONES = 7;

		/// <summary>
		/// Number of Alarm Zones for daily MinMax report.
		/// </summary>
		public const int CFG_NUMBER_OF_ALARM_ZONES_DAILY = 2;

		/// <summary>
		/// ConfigDataW: CFG_RESERVED_SIZE
		/// </summary>
		public const int CFG_RESERVED_SIZE = 130;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_PDF_ENCODING
		/// </summary>
		public const int CFG_STRLEN_PDF_ENCODING = 3;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_LANGUAGE
		/// </summary>
		public const int CFG_STRLEN_LANGUAGE = 7;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_AUTORUN_INF
		/// </summary>
		public const int CFG_STRLEN_AUTORUN_INF = 255;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_USER_NAME
		/// </summary>
		public const int CFG_STRLEN_USER_NAME = 39;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_SCAN_RESPONSE_DEVICE_NAME
		/// </summary>
		public const int CFG_STRLEN_SCAN_RESPONSE_DEVICE_NAME = 19;

		/// <summary>
		/// ConfigDataW: CFG_STRLEN_GATT_CHARACTERISTICS_DEVICE_NAME
		/// </summary>
		public const int CFG_STRLEN_GATT_CHARACTERISTICS_DEVICE_NAME = 23;

		//...............................................................................................

		/// <summary>
		/// ConfigDataW: CFG_MEASURE_CHANNEL_TYPE_NONE
		/// </summary>
		public const uint CFG_MEASURE_CHANNEL_TYPE_NONE = 0;

		/// <summary>
		/// ConfigDataW: CFG_MEASURE_CHANNEL_TYPE_TEMPERATURE
		/// </summary>
		public const uint CFG_MEASURE_CHANNEL_TYPE_TEMPERATURE = 1;

		/// <summary>
		/// ConfigDataW: CFG_MEASURE_CHANNEL_TYPE_HUMIDITY
		/// </summary>
		public const uint CFG_MEASURE_CHANNEL_TYPE_HUMIDITY = 2;

		//...............................................................................................

		/// <summary>
		/// ConfigDataW: Defines log mode
		/// </summary>
		public enum eCFG_LOG_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_LOG_MODE_LOOP
			/// </summary>
			eLOG_MODE_LOOP = 0,

			/// <summary>
			/// ConfigDataW: CFG_LOG_MODE_START_STOP
			/// </summary>
			eLOG_MODE_START_STOP = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines degree Celsius or Fahrenheit
		/// </summary>
		public enum eCFG_TEMPERATURE_UINT_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_TEMPERATURE_UNIT_DEGREE_CELSIUS
			/// </summary>
			eTEMPERATURE_UNIT_DEGREE_CELSIUS = 0,

			/// <summary>
			/// ConfigDataW: CFG_TEMPERATURE_UNIT_DEGREE_FAHRENHEIT
			/// </summary>
			eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines decimal separator
		/// </summary>
		public enum eCFG_DECIMAL_SEPARATOR_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_DECIMAL_SEPARATOR_POINT
			/// </summary>
			eDECIMAL_SEPARATOR_POINT = 0,

			/// <summary>
			/// ConfigDataW: CFG_DECIMAL_SEPARATOR_COMA
			/// </summary>
			eDECIMAL_SEPARATOR_COMA = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines if daylight saving time is active or not.
		/// </summary>
		public enum eCFG_DST_ACTIVE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_DST_ACTIVE_NO
			/// </summary>
			eDST_ACTIVE_NO = 0,

			/// <summary>
			/// ConfigDataW: CFG_DST_ACTIVE_YES
			/// </summary>
			eDST_ACTIVE_YES = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines structure for Daylight Saving Time (DST) handling
		/// </summary>
		// Bit mapping of the 32 bit value:
		//   Bit:  0.. 7  occurrence of the weekday
		//   Bit:  8..11  WeekDay  Monday = 0 Sunday = 6
		//   Bit: 12..15  Month    January = 0 December = 11
		//   Bit: 16..23  Hour     0..23
		//   Bit: 24..31  Minute   0..59
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct sCFG_DST_tW
		{
			/// <summary>
			/// The five DST fields are packed into this one 32-bit word, so the marshalled struct
			/// keeps the firmware's 4-byte size. Only the properties below should read or change
			/// it.
			/// </summary>
			internal uint InternalData;
			public uint u8Occur        // 14th, 15th , 16th occurrence of the weekday
			{
				get
				{
					return (InternalData >> 0) & 0xFF;
				}
				set
				{
					// Each setter clears only its own bit range and masks the new value to the
					// field width, so an oversized value cannot spill into a neighbour. For
					// example, an hour of 300 is stored as 300 & 0xFF = 44.
					InternalData = (InternalData & 0xFFFFFF00) | (((uint)value & 0x000000FF) << 0);
				}
			}
			public uint u4Wday         // WeekDay  Monday = 0, Sunday =6
			{
				get
				{
					return (InternalData >> 8) & 0xF;
				}
				set
				{
					// The weekday has four bits (8..11), so values 0..15 survive the mask.
					InternalData = (InternalData & 0xFFFFF0FF) | (((uint)value & 0x0000000F) << 8);
				}
			}
			public uint u4Month        // Month  January = 0, December =11
			{
				get
				{
					return (InternalData >> 12) & 0xF;
				}
				set
				{
					// The month also has four bits (12..15). Example: occurrence 1, weekday 6,
					// month 2, hour 2 and minute 0 pack to 0x00022601.
					InternalData = (InternalData & 0xFFFF0FFF) | (((uint)value & 0x0000000F) << 12);
				}
			}
			public uint u8Hour         // Hour  0..24  Used to define on which hour the change must be done
			{
				get
				{
					return (InternalData >> 16) & 0xFF;
				}
				set
				{
					InternalData = (InternalData & 0xFF00FFFF) | (((uint)value & 0x000000FF) << 16);
				}
			}
			public uint u8Minute       // Minute  0 .. 59
			{
				get
				{
					return (InternalData >> 24) & 0xFF;
				}
				set
				{
					// The minute sits in the top byte, so the mask keeps bits 0..23 intact.
					InternalData = (InternalData & 0x00FFFFFF) | (((uint)value & 0x000000FF) << 24);
				}
			}
		}

		/// <summary>
		/// ConfigDataW: Defines possible storage mode of internal Mass Storage Device.
		/// </summary>
		public enum eCFG_STORAGE_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_STORAGE_MODE_CDROM
			/// </summary>
			eSTORAGE_MODE_CDROM = 0,

			/// <summary>
			/// ConfigDataW: CFG_STORAGE_MODE_MSD
			/// </summary>
			eSTORAGE_MODE_MSD = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines on/off state for CD ROM Auto run.
		/// </summary>
		public enum eCFG_AUTORUN_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_AUTORUN_MODE_DISABLED
			/// </summary>
			eAUTORUN_MODE_DISABLED = 0,

			/// <summary>
			/// ConfigDataW: CFG_AUTORUN_MODE_ENABLED
			/// </summary>
			eAUTORUN_MODE_ENABLED = 1,
		};

		/// <summary>
		/// ConfigDataW: CFG_NUMBER_OF_BYTE_PASSWORD
		/// </summary>
		public const int CFG_NUMBER_OF_BYTE_PASSWORD = 20;

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines measurment start mode.
		/// </summary>
		public enum eCFG_START_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_START_MODE_KEY
			/// </summary>
			eSTART_MODE_KEY = 0,

			/// <summary>
			/// ConfigDataW: CFG_START_MODE_AUTO
			/// </summary>
			eSTART_MODE_AUTO = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines device display profile mode.
		/// </summary>
		public enum eCFG_DISPLAY_PROFILE_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_DISPLAY_PROFILE_MODE_DISABLED
			/// </summary>
			eDISPLAY_PROFILE_MODE_DISABLED = 0,

			/// <summary>
			/// ConfigDataW: CFG_DISPLAY_PROFILE_MODE_ENABLED
			/// </summary>
			eDISPLAY_PROFILE_MODE_ENABLED = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines screen display start mode.
		/// </summary>
		public enum eCFG_DISPLAY_START_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_DISPLAY_START_MODE_START
			/// </summary>
			eDISPLAY_START_MODE_START = 0,

			/// <summary>
			/// ConfigDataW: CFG_DISPLAY_START_MODE_PROFILE
			/// </summary>
			eDISPLAY_START_MODE_PROFILE = 1,

			/// <summary>
			/// ConfigDataW: CFG_DISPLAY_START_MODE_CONFIG
			/// </summary>
			eDISPLAY_START_MODE_CONFIG = 2,
		};

		/// <summary>
		/// ConfigDataW: Defines layout mode for LCD.
		/// </summary>
		public enum eCFG_LCD_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_LCD_MODE_LOW_DRIVE
			/// </summary>
			eLCD_MODE_LOW_DRIVE = 0,

			/// <summary>
			/// ConfigDataW: CFG_LCD_MODE_HIGH_DRIVE
			/// </summary>
			eLCD_MODE_HIGH_DRIVE = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines contrast level of LCD.
		/// </summary>
		public enum eCFG_LCD_CONTRAST_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_0
			/// </summary>
			eCONTRAST_LEVEL_0 = 0,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_1
			/// </summary>
			eCONTRAST_LEVEL_1 = 1024,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_2
			/// </summary>
			eCONTRAST_LEVEL_2 = 2048,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_3
			/// </summary>
			eCONTRAST_LEVEL_3 = 3072,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_4
			/// </summary>
			eCONTRAST_LEVEL_4 = 4096,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_5
			/// </summary>
			eCONTRAST_LEVEL_5 = 5120,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_6
			/// </summary>
			eCONTRAST_LEVEL_6 = 6144,

			/// <summary>
			/// ConfigDataW: CFG_CONTRAST_LEVEL_7
			/// </summary>
			eCONTRAST_LEVEL_7 = 7168,
		};

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: CFG_MEAS_SHOW_ALL
		/// </summary>
		public const uint CFG_MEAS_SHOW_ALL = 0;

		/// <summary>
		/// ConfigDataW: CFG_MEAS_HIDE_MEASUREMENT
		/// </summary>
		public const uint CFG_MEAS_HIDE_MEASUREMENT = 1;

		/// <summary>
		/// ConfigDataW: CFG_MEAS_HIDE_ALARM_INDICATOR
		/// </summary>
		public const uint CFG_MEAS_HIDE_ALARM_INDICATOR = 2;

		/// <summary>
		/// ConfigDataW: CFG_MEAS_HIDE_WARN_INDICATOR
		/// </summary>
		public const uint CFG_MEAS_HIDE_WARN_INDICATOR = 4;
		//...............................................................................................
		/// <summary>
		/// ConfigDataW: CFG_ALARM_MODE_OFF
		/// </summary>
		public const uint CFG_ALARM_MODE_OFF = 0;

		/// <summary>
		/// ConfigDataW: CFG_ALARM_MODE_ZONES
		/// </summary>
		public const uint CFG_ALARM_MODE_ZONES = 1;

		/// <summary>
		/// ConfigDataW: CFG_ALARM_MODE_ACKNOWLEDGE_BY_PDF
		/// </summary>
		public const uint CFG_ALARM_MODE_ACKNOWLEDGE_BY_PDF = 2;

		/// <summary>
		/// ConfigDataW: CFG_ALARM_MODE_ACKNOWLEDGE_BY_MARK_BUTTON
		/// </summary>
		public const uint CFG_ALARM_MODE_ACKNOWLEDGE_BY_MARK_BUTTON = 4;

		/// <summary>
		/// ConfigDataW: CFG_ALARM_MODE_ACKNOWLEDGE_DIFF_CUM
		/// </summary>
		public const uint CFG_ALARM_MODE_ACKNOWLEDGE_DIFF_CUM = 8;

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_OFF
		/// </summary>
		public const uint CFG_WARNING_MODE_OFF = 0;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_ZONES
		/// </summary>
		public const uint CFG_WARNING_MODE_ZONES = 1;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_CALIBRATION
		/// </summary>
		public const uint CFG_WARNING_MODE_CALIBRATION = 2;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_MAKE_PDF
		/// </summary>
		public const uint CFG_WARNING_MODE_MAKE_PDF = 4;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_START_WITHOUT_CONNECTION
		/// </summary>
		public const uint CFG_WARNING_MODE_START_WITHOUT_CONNECTION = 8;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_N_C
		/// </summary>
		public const uint CFG_WARNING_MODE_N_C = 0x00000010;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_BATTERY_BASE
		/// </summary>
		public const uint CFG_WARNING_MODE_BATTERY_BASE = 0x00000020;

		/// <summary>
		/// ConfigDataW: CFG_WARNING_MODE_BATTERY_SENSOR
		/// </summary>
		public const uint CFG_WARNING_MODE_BATTERY_SENSOR = 0x00000040;

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_OFF
		/// </summary>
		public const uint CFG_BUZZER_MODE_OFF = 0;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_VOLUME_HIGH
		/// </summary>
		public const uint CFG_BUZZER_MODE_VOLUME_HIGH = 1;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_SINGLE
		/// </summary>
		public const uint CFG_BUZZER_MODE_SINGLE = 2;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_CONTINOUS
		/// </summary>
		public const uint CFG_BUZZER_MODE_CONTINOUS = 4;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_SEQUENCE_SAME
		/// </summary>
		public const uint CFG_BUZZER_MODE_SEQUENCE_SAME = 8;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_SEQUENCE_UP
		/// </summary>
		public const uint CFG_BUZZER_MODE_SEQUENCE_UP = 16;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_SEQUENCE_DOWN
		/// </summary>
		public const uint CFG_BUZZER_MODE_SEQUENCE_DOWN = 32;

		/// <summary>
		/// ConfigDataW: CFG_BUZZER_MODE_MUTE
		/// </summary>
		public const uint CFG_BUZZER_MODE_MUTE = 64;
		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines radio output power level.
		/// </summary>
		public enum eCFG_TX_POWER_LEVEL_DBM_tW : int
		{
			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_18_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_18_DBM = 0,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_15_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_15_DBM = 1,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_14_7_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_14_7_DBM = 2,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_11_7_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_11_7_DBM = 3,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_11_4_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_11_4_DBM = 4,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_8_4_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_8_4_DBM = 5,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_8_1_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_8_1_DBM = 6,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_5_1_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_5_1_DBM = 7,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_4_9_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_4_9_DBM = 8,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_2_1_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_2_1_DBM = 9,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_MINUS_1_6_DBM
			/// </summary>
			eTX_POWER_LEVEL_MINUS_1_6_DBM = 10,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_PLUS_1_4_DBM
			/// </summary>
			eTX_POWER_LEVEL_PLUS_1_4_DBM = 11,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_PLUS_1_7_DBM
			/// </summary>
			eTX_POWER_LEVEL_PLUS_1_7_DBM = 12,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_PLUS_4_7_DBM
			/// </summary>
			eTX_POWER_LEVEL_PLUS_4_7_DBM = 13,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_PLUS_5_DBM
			/// </summary>
			eTX_POWER_LEVEL_PLUS_5_DBM = 14,

			/// <summary>
			/// ConfigDataW: TX_POWER_LEVEL_PLUS_8_DBM
			/// </summary>
			eTX_POWER_LEVEL_PLUS_8_DBM = 15,
		};

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines PDF bit mask to customize data in PDF reports.
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_REPORT_DAILY_MIN_MAX = (1 << 0);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_REPORT_STATUS
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_REPORT_STATUS = (1 << 1);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_REPORT_ALL_DATA
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_REPORT_ALL_DATA = (1 << 2);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_REPORT_EVENT
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_REPORT_EVENT = (1 << 4);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_REPORT_ALL_MASK
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_REPORT_ALL_MASK = (CFG_PDF_CUSTOMIZING_REPORT_DAILY_MIN_MAX | CFG_PDF_CUSTOMIZING_REPORT_STATUS | CFG_PDF_CUSTOMIZING_REPORT_ALL_DATA | CFG_PDF_CUSTOMIZING_REPORT_EVENT);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS = (1 << 8);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS = (1 << 9);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_NO_LOGGING_RESULTS
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_NO_LOGGING_RESULTS = (1 << 10);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_HIDE_ALARM_INDICATOR
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_HIDE_ALARM_INDICATOR = (1 << 11);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_HIDE_CHART
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_HIDE_CHART = (1 << 12);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_SHOW_SHORT_TEXT
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_SHOW_SHORT_TEXT = (1 << 16);

		/// <summary>
		/// ConfigDataW: CFG_PDF_CUSTOMIZING_ALARM_STATUS_IN_FILENAME
		/// </summary>
		public const uint CFG_PDF_CUSTOMIZING_ALARM_STATUS_IN_FILENAME = (1 << 17);
		//...............................................................................................

		/// <summary>
		/// ConfigDataW: Defines report type
		/// </summary>
		public enum eCFG_REPORT_TYPE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_REPORT_TYPE_ALL_DATA
			/// </summary>
			eREPORT_TYPE_ALL_DATA = 0,

			/// <summary>
			/// ConfigDataW: CFG_REPORT_TYPE_STATUS
			/// </summary>
			eREPORT_TYPE_STATUS = 1,

			/// <summary>
			/// ConfigDataW: CFG_REPORT_TYPE_DAILY
			/// </summary>
			eREPORT_TYPE_DAILY = 2,

			/// <summary>
			/// ConfigDataW: CFG_REPORT_TYPE_NO_OF_REPORTS
			/// </summary>
			eREPORT_TYPE_NO_OF_REPORTS = 3,
		};

		/// <summary>
		/// ConfigDataW: Defines PDF zoom mode
		/// </summary>
		public enum eCFG_ZOOM_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_ZOOM_MODE_AUTOMATIC
			/// </summary>
			eZOOM_MODE_AUTOMATIC = 0,

			/// <summary>
			/// ConfigDataW: CFG_ZOOM_MODE_PRESELECTED
			/// </summary>
			eZOOM_MODE_PRESELECTED = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines if measure zone alarm is single or cumulative.
		/// </summary>
		public enum eCFG_ZONE_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_ZONE_MODE_SINGLE
			/// </summary>
			eZONE_MODE_SINGLE = 0,

			/// <summary>
			/// ConfigDataW: CFG_ZONE_MODE_CUMULATIV
			/// </summary>
			eZONE_MODE_CUMULATIV = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines measure zone status.
		/// </summary>
		public enum eCFG_ZONE_STATUS_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_ZONE_STATUS_DISABLED
			/// </summary>
			eZONE_STATUS_DISABLED = 0,

			/// <summary>
			/// ConfigDataW: CFG_ZONE_STATUS_ENABLED
			/// </summary>
			eZONE_STATUS_ENABLED = 1,
		};

		/// <summary>
		/// ConfigDataW: Defines if zones are coupled or not.
		/// </summary>
		public enum eCFG_ZONE_COUPLED_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_ZONE_COUPLED_NO
			/// </summary>
			eZONE_COUPLED_NO = 0,

			/// <summary>
			/// ConfigDataW: CFG_ZONE_COUPLED_YES
			/// </summary>
			eZONE_COUPLED_YES = 1,
		};

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: CFG_EVENT_MODE_OFF
		/// </summary>
		public const uint CFG_EVENT_MODE_OFF = 0;

		/// <summary>
		/// ConfigDataW: CFG_EVENT_MODE_ALARM
		/// </summary>
		public const uint CFG_EVENT_MODE_ALARM = 1;

		/// <summary>
		/// ConfigDataW: CFG_EVENT_MODE_WARNING
		/// </summary>
		public const uint CFG_EVENT_MODE_WARNING = 2;

		/// <summary>
		/// ConfigDataW: CFG_EVENT_MODE_INFORMATION
		/// </summary>
		public const uint CFG_EVENT_MODE_INFORMATION = 4;

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines application mode
		/// </summary>
		/// note: enum MUST be consistent with LIBERO_Application.h of the FW!!!
		public enum eCFG_APPLICATION_MODE_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_INIT
			/// </summary>
			eAPPLICATION_MODE_INIT = 0,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_OPERATION
			/// </summary>
			eAPPLICATION_MODE_OPERATION = 1,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_CALIBRATION
			/// </summary>
			eAPPLICATION_MODE_CALIBRATION = 2,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_VIRTUAL_COM_PORT
			/// </summary>
			eAPPLICATION_MODE_VIRTUAL_COM_PORT = 3,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_FIRMWARE_UPDATE_BLUENRG
			/// </summary>
			eAPPLICATION_MODE_FIRMWARE_UPDATE_BLUENRG = 4,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_PRODUCTION_TEST
			/// </summary>
			eAPPLICATION_MODE_PRODUCTION_TEST = 5,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_OTA_FIRMWARE_UPDATE
			/// </summary>
			eAPPLICATION_MODE_OTA_FIRMWARE_UPDATE = 6,
			/// <summary>
			/// ConfigDataW: CFG_APPLICATION_MODE_MODUL_TEST
			/// </summary>
			eAPPLICATION_MODE_MODUL_TEST = 7,
		};

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines X date format of DOCX report 
		/// </summary>
		public enum eCFG_DATE_FORMAT_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_POINT
			/// </summary>
			eDATE_FORMAT_POINT = 0,

			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_SLASH_DAY_FIRST
			/// </summary>
			eDATE_FORMAT_SLASH_DAY_FIRST = 1,

			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_HYPHEN
			/// </summary>
			eDATE_FORMAT_HYPHEN = 2,

			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_SLASH_MONTH_FIRST
			/// </summary>
			eDATE_FORMAT_SLASH_MONTH_FIRST = 3,

			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_SLASH_MMMDDYYYY
			/// </summary>
			eDATE_FORMAT_SLASH_MMMDDYYYY = 4,

			/// <summary>
			/// ConfigDataW: CFG_DATE_FORMAT_POINT_DDMMMYYYY
			/// </summary>
			eDATE_FORMAT_POINT_DDMMMYYYY = 5,
		};

		/// <summary>
		/// ConfigDataW: Defines X time format of DOCX report 
		/// </summary>
		public enum eCFG_TIME_FORMAT_tW : int
		{
			/// <summary>
			/// ConfigDataW: CFG_TIME_FORMAT_24_H
			/// </summary>
			eTIME_FORMAT_24_H = 0,

			/// <summary>
			/// ConfigDataW: CFG_TIME_FORMAT_12_H
			/// </summary>
			eTIME_FORMAT_12_H = 1,
		};

		//...............................................................................................
		/// <summary>
		/// ConfigDataW: Defines structure for data exchange to PC.
		/// </summary>
		public struct ConfigStructW
		{
			// configVersion must be the first element!
			/// <summary>
			/// Defines the current LIBERO configuration version.
			/// </summary>
			public uint u32CFG_ConfigVersion;

			// current device type
			/// <summary>
			/// Defines the current LIBERO device type. 
			/// </summary>
			public uint u32CFG_DeviceType;

			// current device measure channel type
			/// <summary>
			/// Defines device measure channel type of the application.
			/// </summary>
			public uint u32MeasureChannelType;

			/// <summary>
			/// Defines measurement interval in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeInterval;

			/// <summary>
			/// Defines time interval in microseconds us to read measurement data from the sensor.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeReadSensorMeasurementInterval;

			/// <summary>
			/// Defines calibration date.
			/// </summary>
			public GlobalW.TimeLiberoW timeCalibrationDate;

			/// <summary>
			/// Defines if logging process should stop if buffer is full or overwrite buffer from beginning.
			/// </summary>
			public eCFG_LOG_MODE_tW eLogMode;

			/// <summary>
			/// This is backing storage only. Assign through szLanguage so the PDF encoding and the
			/// global code page stay in step with it.
			/// </summary>
			private string language;

			/// <summary>
			/// Defines the language of the application for LCD 
			/// </summary>
			public string szLanguage
			{
				get
				{
					return language;
				}
				set
				{
					language = value;
					// Order matters here: the encoding and code page are derived from the new
					// language, so they are never set on their own. szPDFencoding has no setter
					// for that reason.
					pdfEncoding = GetPDFencoding(value);
					// This changes a process-wide value, so every language assignment, including
					// the one made while reading a block, switches the code page for everyone who
					// uses GlobalW.CodePage.
					GlobalW.CodePage = GetCodePage(value);
				}
			}

			private string pdfEncoding;

			/// <summary>
			/// Defines selected PDF encoding.
			/// </summary>
			public string szPDFencoding
			{
				get
				{
					return pdfEncoding;
				}
			}

			/// <summary>
			/// Defines temperature unit in degree Celsius or degree Fahrenheit.
			/// </summary>
			public eCFG_TEMPERATURE_UINT_tW eTemperatureUnit;

			/// <summary>
			/// Defines decimal separator for output.
			/// </summary>
			public eCFG_DECIMAL_SEPARATOR_tW eDecimalSeparator;

			/// <summary>
			/// Defines if daylight saving time is active or not.
			/// </summary>
			public eCFG_DST_ACTIVE_tW eDSTactive;

			/// <summary>
			/// Defines start date of daylight saving time
			/// </summary>
			public sCFG_DST_tW sDSTstart;

			/// <summary>
			/// Defines end date of daylight saving time
			/// </summary>
			public sCFG_DST_tW sDSTend;

			/// <summary>
			/// Defines mean kinetic energy.
			/// </summary>
			public uint u32MeanKineticEnergy;

			/// <summary>
			/// Defines time offset between daylight saving time (DST) and normal time.
			/// </summary>
			public int i32TimeOffsetDST;

			// These values are used to calibrate the data!
			// And therefore are stored in flash!
			/// <summary>
			/// Defines the low value of the temperature range, which was used for calibration.    
			/// </summary>
			public uint u32MeasurementValueDisplayRangeLow;

			/// <summary>
			/// Defines the high value of the temperature range, which was used for calibration.
			/// </summary>
			public uint u32MeasurementValueDisplayRangeHigh;

			/// <summary>
			/// Defines possible storage mode of internal Mass Storage Device. 
			/// </summary>
			public eCFG_STORAGE_MODE_tW eStorageMode;

			/// <summary>
			/// Defines on/off state for CD ROM Auto run.
			/// </summary>
			public eCFG_AUTORUN_MODE_tW eAutorunMode;

			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines autorun cd rom inf file.
			/// </summary>
			public string szAutorunInf;

			/// <summary>
			/// Defines user name.
			/// </summary>
			public string szUserName;

			/// <summary>
			/// Defines password of the application.
			/// </summary>
			public byte[] pwdReprogramming;

			/// <summary>
			/// Defines start delay time before logging starts.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeStartDelay;

			/// <summary>
			/// Defines logging start mode.
			/// </summary>
			public eCFG_START_MODE_tW eStartMode;

			/// <summary>
			/// Time in microseconds us of the delay for push button key 1.
			/// </summary>
			public uint u32PushButton1DelayTime;

			/// <summary>
			/// Time in microseconds us of the delay for push button key 2.
			/// </summary>
			public uint u32PushButton2DelayTime;

			/// <summary>
			/// Time in microseconds us of the delay for push button key 3.
			/// </summary>
			public uint u32PushButton3DelayTime;

			/// <summary>
			/// Time in microseconds us of the delay for push button key 4.
			/// </summary>
			public uint u32PushButton4DelayTime;

			/// <summary>
			/// Time in microseconds us of the delay for push button key 1-2.
			/// </summary>
			public uint u32PushButton1_2DelayTime;

			/// <summary>
			/// Defines temperature LCD indicator mode to show, hide measurement/alarm/warning indicator.
			/// </summary>
			public uint u32DisplayMeasMode;

			/// <summary>
			/// Defines device display profiling mode.                                                          
			/// </summary>
			public eCFG_DISPLAY_PROFILE_MODE_tW eDisplayProfileMode;

			/// <summary>
			/// Defines screen mode shown on LCD display at device start.
			/// </summary>
			public eCFG_DISPLAY_START_MODE_tW eDisplayStartMode;

			/// <summary>
			/// Defines time between last key press and automatic switch off of the configuration mode.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeConfigModeTimeout;

			/// <summary>
			/// Defines time between last key press and automatic switch off of the mark/acknowledge menu.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeMarkAcknowledgeMenuTimeout;

			/// <summary>
			/// Defines time in seconds to show the acknowledge page on LCD display.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeDisplayAcknowledge;

			/// <summary>
			/// Defines time in seconds to show the device ID on LCD display.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeDisplaySensorDeviceID;

			/// <summary>
			/// Defines layout mode for LCD.
			/// </summary>
			public eCFG_LCD_MODE_tW eLCD_Mode;

			/// <summary>
			/// Defines contrast value of LCD.
			/// </summary>
			public eCFG_LCD_CONTRAST_tW eLCD_Contrast;

			/// <summary>
			/// Defines update time in microseconds us for lcd symbol segment.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLCD_SymbolSegmentUpdateInterval;

			/// <summary>
			/// Defines good value for radio event states in dBm.
			/// </summary>
			public int i32LCD_RSSI_LimitValueGood;

			/// <summary>
			/// Defines medium value for radio event states in dBm.
			/// </summary>
			public int i32LCD_RSSI_LimitValueMedium;

			/// <summary>
			/// Defines poor value for radio event states in dBm.
			/// </summary>
			public int i32LCD_RSSI_LimitValuePoor;

			/// <summary>
			/// Defines high limit value for temperature and humidity indication mark.
			/// </summary>
			public uint u32LCD_TemperatureIndicatorLimitValueHigh;

			/// <summary>
			/// Defines low limit value for temperature and humidity indication mark.
			/// </summary>
			public uint u32LCD_TemperatureIndicatorLimitValueLow;

			/// <summary>
			/// Defines device delay time in microseconds us for device start and stop sequence.
			/// </summary>
			public uint u32DeviceInitDelayTime;

			/// <summary>
			/// Defines threshold voltage.
			/// </summary>
			public uint u32LowBatteryThresholdVoltage;

			/// <summary>
			/// Defines turn on time of red LED in microseconds us.
			/// </summary>
			public uint u32LED_RedOnTime;

			/// <summary>
			/// Defines the time between two blinks of the red LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_RedBlinkInterval;

			/// <summary>
			/// Defines turn on time of green LED in microseconds us.
			/// </summary>
			public uint u32LED_GreenOnTime;

			/// <summary>
			/// Defines the time between two blinks of the green LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_GreenBlinkInterval;

			/// <summary>
			/// Defines turn on time of yellow LED in microseconds us.
			/// </summary>
			public uint u32LED_YellowOnTime;

			/// <summary>
			/// Defines the time between two blinks of the yellow LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_YellowBlinkInterval;

			/// <summary>
			/// Defines sensor de-pairing delay time in microseconds us.
			/// </summary>
			public uint u32SensorDePairingDelayTime;

			/// <summary>
			/// Defines alarm buzzer mode.
			/// </summary>
			public uint u32BuzzerAlarmMode;

			/// <summary>
			/// Defines the start tone of the first buzzer alarm sequence.
			/// </summary>
			public uint u32BuzzerAlarmStartTone;

			/// <summary>
			/// Defines the alarm buzzer tone count.
			/// </summary>
			public uint u32BuzzerAlarmToneCount;

			/// <summary>
			/// Defines the alarm buzzer tone duration in microseconds us.
			/// </summary>
			public uint u32BuzzerAlarmToneDuration;

			/// <summary>
			/// Defines the alarm buzzer tone pause in microseconds us.
			/// </summary>
			public uint u32BuzzerAlarmTonePause;

			/// <summary>
			/// Defines time between two buzzer alarm tone sequences and between repeated sequences.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAlarmToneSequenceInterval;

			/// <summary>
			/// Defines the mute time of the alarm buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAlarmMuteTime;
			/// <summary>
			/// Defines warning buzzer mode.
			/// </summary>
			public uint u32BuzzerWarningMode;

			/// <summary>
			/// Defines the start tone of the first buzzer warning sequence.
			/// </summary>
			public uint u32BuzzerWarningStartTone;

			/// <summary>
			/// Defines the warning buzzer tone count.
			/// </summary>
			public uint u32BuzzerWarningToneCount;

			/// <summary>
			/// Defines the warning buzzer tone duration in microseconds us.
			/// </summary>
			public uint u32BuzzerWarningToneDuration;

			/// <summary>
			/// Defines the warning buzzer tone pause in microseconds us.
			/// </summary>
			public uint u32BuzzerWarningTonePause;

			/// <summary>
			/// Defines time between two buzzer warning tone sequences and between repeated sequences in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerWarningToneSequenceInterval;

			/// <summary>
			/// Defines the mute time of the warning buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerWarningMuteTime;
			/// <summary>
			/// Defines acknowledge buzzer mode.
			/// </summary>
			public uint u32BuzzerAcknowledgeMode;

			/// <summary>
			/// Defines the start tone of the first buzzer acknowledge sequence.
			/// </summary>
			public uint u32BuzzerAcknowledgeStartTone;

			/// <summary>
			/// Defines the acknowledge buzzer tone count.
			/// </summary>
			public uint u32BuzzerAcknowledgeToneCount;

			/// <summary>
			/// Defines the acknowledge buzzer tone duration in microseconds us.
			/// </summary>
			public uint u32BuzzerAcknowledgeToneDuration;

			/// <summary>
			/// Defines the acknowledge buzzer tone pause in microseconds us.
			/// </summary>
			public uint u32BuzzerAcknowledgeTonePause;

			/// <summary>
			/// Defines time between two buzzer acknowledge tone sequences and between repeated sequences in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAcknowledgeToneSequenceInterval;
			/// <summary>
			/// Defines the mute time of the acknowledge buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAcknowledgeMuteTime;

			/// <summary>
			/// Defines radio output power level in +4,7 dBm.
			/// </summary>
			public eCFG_TX_POWER_LEVEL_DBM_tW eTX_PowerLevel;

			/// <summary>
			/// Defines time interval in microseconds us between two advertising telegrams for establishing a radio connection. 
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeAutomaticLinkEstablishmentInterval;

			/// <summary>
			/// Defines maximum time in microseconds us to establish a radio connection for pairing.
			/// </summary>
			public uint u32PairingTimeMaximum;

			//*******************************************************
			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines scan response device name.
			/// </summary>
			public string szScanResponseDeviceName;

			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines gatt characteristics device name.
			/// </summary>
			public string szGATT_CharacteristicsDeviceName;

			/// <summary>
			/// Defines current LIBERO W BLE protocol version.
			/// </summary>
			public uint u32LIBERO_W_BLE_ProtocolVersion;

			// connection parameters
			/// <summary>
			/// Defines the Bluetooth low energy connection scan interval in microseconds us.
			/// </summary>
			public uint u32ConnectionScanInterval;

			/// <summary>
			/// Defines the Bluetooth low energy connection scan window in microseconds us.
			/// </summary>
			public uint u32ConnectionScanWindow;

			/// <summary>
			///  Defines the Bluetooth low energy connection interval minimum in microseconds us.
			/// </summary>
			public uint u32ConnectionIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy connection interval maximum in microseconds us.
			/// </summary>
			public uint u32ConnectionIntervalMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy connection slave latency.
			/// </summary>
			public uint u32SlaveLatency;

			/// <summary>
			/// Defines the Bluetooth low energy connection supervision timeout in microseconds us.
			/// </summary>
			public uint u32ConnectionSupervisionTimeout;

			/// <summary>
			/// Defines the Bluetooth low energy connection length minimum in microseconds us.
			/// </summary>
			public uint u32ConnectionLengthMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy connection length maximum in microseconds us.
			/// </summary>
			public uint u32ConnectionLengthMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy connecting time maximum in microseconds us.
			/// </summary>
			public uint u32ConnectingTimeMaximum;

			// paring parameters
			/// <summary>
			/// Defines the Bluetooth low energy unpaired advertising interval minimum in ms.
			/// </summary>
			public uint u32UnpairedAdvertisingIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy unpaired advertising interval maximum in ms.
			/// </summary>
			public uint u32UnpairedAdvertisingIntervalMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy paired advertising interval minimum in ms.
			/// </summary>
			public uint u32PairedAdvertisingIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy paired advertising interval maximum in ms.
			/// </summary>
			public uint u32PairedAdvertisingIntervalMaximum;

			/// <summary>
			/// Defines PDF bit mask to customize data in PDF reports.
			/// </summary>
			public uint u32PdfCustomizing;

			/// <summary>
			/// Defines PDF Y-Zoom mode.
			/// </summary>
			public eCFG_ZOOM_MODE_tW eZoomModeY;

			/// <summary>
			/// Defines the up limit value of the preselected Y axis in microseconds us.
			/// </summary>
			public uint u32MeasZoomPreselectionUpY;

			/// <summary>
			/// Defines the down limit value of the preselected Y axis in microseconds us.
			/// </summary>
			public uint u32MeasZoomPreselectionDownY;

			/// <summary>
			/// Defines password of the application.
			/// </summary>
			public byte[] pwdPdfOriginalData;

			/// <summary>
			/// Defines Timezone offset in microseconds us.
			/// </summary>
			public int i32TimezoneUTC;

			/// <summary>
			/// Defines X date format of DOCX report.
			/// </summary>
			public eCFG_DATE_FORMAT_tW eDateFormat;

			/// <summary>
			/// Defines X time format of DOCX report.
			/// </summary>
			public eCFG_TIME_FORMAT_tW eTimeFormat;

			/// <summary>
			/// Defines alarm mode.
			/// </summary>
			public uint u32AlarmMode;

			/// <summary>
			/// Defines if zones are coupled or not.
			/// </summary>
			public eCFG_ZONE_COUPLED_tW eZoneCoupled;

			//not used at the device but saved into the XML
			/// <summary>
			/// Defines structure for storage of alarm zone information.
			/// </summary>
			public sCFG_PARAMETER_ALARM_ZONE_tW[] sParameterAlarmZone;	// [LIBERO_W_CFG_NUMBER_OF_ALARM_ZONES]

			/// <summary>
			/// Defines warning mode.
			/// </summary>
			public uint u32WarningMode;

			/// <summary>
			/// Defines calibration interval in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeCalibrationInterval;

			/// <summary>
			/// Defines if PDF report should be created in specified PDF make interval or not.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeMakePDF_Interval;

			/// <summary>
			/// Defines allowed measuring time in microseconds us,buzzer warning and red LED blink interval after pressing the start/stop key after button is released. 
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeS_W_O_C_Allowed;

			/// <summary>
			/// Defines maximum temperature alarm time in microseconds us after pressing the start/stop key without PC connection.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeN_C_Allowed;

			//not used at the device but saved into the XML
			/// <summary>
			/// Defines structure for storage of warning zone information.
			/// </summary>
			public sCFG_PARAMETER_WARNING_ZONE_tW[] sParameterWarningZone; // [LIBERO_W_CFG_NUMBER_OF_ALARM_ZONES]

			/// <summary>
			/// Defines event mode.
			/// </summary>
			public uint u32EventMode;

			/// <summary>
			/// Defines if a customer calibration is used.
			/// </summary>
			public bool bIsCustomerTau90Used;

			/// <summary>
			/// Defines calibration time tau 90.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeTau90;

			/// <summary>
			/// Defines application mode.
			/// </summary>
			public eCFG_APPLICATION_MODE_tW eApplicationMode;

			/// <summary>
			/// Defines reserved data place holder.
			/// </summary>
			public uint[] au32Reserved;		// [CFG_RESERVED_SIZE]

			/// <summary>
			/// Defines debug and show status functions.
			/// </summary>
			public uint u32DebugOptions;

			/// <summary>
			/// Defines CRC checksum of LIBERO_ConfigW_t configuration structure to avoid data corruption. 
			/// Note: u32CRC requires four byte and must be the last element of the structure. 
			/// </summary>
			public uint u32Crc;



		}

		/// <summary>
		/// ConfigDataW: CFG_DEBUG_OPTIONS_OFF
		/// </summary>
		public const uint CFG_DEBUG_OPTIONS_OFF = 0;

		/// <summary>
		/// ConfigDataW: CFG_DEBUG_OPTIONS_SHOW_STATUS_ON_LCD
		/// </summary>
		public const uint CFG_DEBUG_OPTIONS_SHOW_STATUS_ON_LCD = 1;

		/// <summary>
		/// ConfigDataW: CFG_DEBUG_OPTIONS_SHOW_ERROR_LOG_IN_PDF
		/// </summary>
		public const uint CFG_DEBUG_OPTIONS_SHOW_ERROR_LOG_IN_PDF = 2;

		/// <summary>
		/// ConfigDataW: CFG_DEBUG_OPTIONS_SHOW_EVENT_LOG_IN_PDF
		/// </summary>
		public const uint CFG_DEBUG_OPTIONS_SHOW_EVENT_LOG_IN_PDF = 4;

		/// <summary>
		/// This is the byte-exact image of the device block. Field order, types and the ByValArray
		/// sizes fix every offset, and Marshal.SizeOf of this struct must come to SIZE (1536).
		/// Adding or widening a field means taking the same number of bytes out of au32Reserved.
		/// Otherwise FromArray, ToArray and the CRC helpers throw DataMisalignedException.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		private struct ByteArrayStructW
		{
			///
			/// Version Number of NVDataStruct
			///
			public UInt32 u32CFG_ConfigVersion;

			/// <summary>
			/// Defines the current LIBERO device type. 
			/// </summary>
			public UInt32 u32CFG_DeviceType;

			/// <summary>
			/// Defines device measure channel type of the application.
			/// </summary>
			public UInt32 u32MeasureChannelType;

			/// <summary>
			/// Defines measurement interval in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeInterval;

			/// <summary>
			/// Defines time interval in microseconds us to read measurement data from the sensor.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeReadSensorMeasurementInterval;

			/// <summary>
			/// Defines calibration date.
			/// </summary>
			public GlobalW.TimeLiberoW timeCalibrationDate;

			/// <summary>
			/// Defines if logging process should stop if buffer is full or overwrite buffer from beginning.
			/// </summary>
			public eCFG_LOG_MODE_tW eLogMode;

			/// <summary>
			/// Defines the language of the application for LCD 
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] szLanguage_ANSI;

			/// <summary>
			/// Defines selected PDF encoding.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] szPDFencoding_ANSI;

			/// <summary>
			/// Defines temperature unit in degree Celsius or degree Fahrenheit.
			/// </summary>
			public eCFG_TEMPERATURE_UINT_tW eTemperatureUnit;

			/// <summary>
			/// Defines decimal separator for output.
			/// </summary>
			public eCFG_DECIMAL_SEPARATOR_tW eDecimalSeparator;

			/// <summary>
			/// Defines if daylight saving time is active or not.
			/// </summary>
			public eCFG_DST_ACTIVE_tW eDSTactive;

			/// <summary>
			/// Defines start date of daylight saving time
			/// </summary>
			public sCFG_DST_tW sDSTstart;

			/// <summary>
			/// Defines end date of daylight saving time
			/// </summary>
			public sCFG_DST_tW sDSTend;

			/// <summary>
			/// Defines time offset between daylight saving time (DST) and normal time.
			/// </summary>
			public Int32 i32TimeOffsetDST;

			/// <summary>
			/// Defines mean kinetic energy.
			/// </summary>
			public UInt32 u32MeanKineticEnergy;

			// These values are used to calibrate the data!
			// And therefore are stored in flash!
			/// <summary>
			/// Defines the low value of the temperature range, which was used for calibration.    
			/// </summary>
			public UInt32 u32MeasurementValueDisplayRangeLow;

			/// <summary>
			/// Defines the high value of the temperature range, which was used for calibration.
			/// </summary>
			public UInt32 u32MeasurementValueDisplayRangeHigh;

			/// <summary>
			/// Defines possible storage mode of internal Mass Storage Device. 
			/// </summary>
			public eCFG_STORAGE_MODE_tW eStorageMode;

			/// <summary>
			/// Defines on/off state for CD ROM Auto run.
			/// </summary>
			public eCFG_AUTORUN_MODE_tW eAutorunMode;

			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines autorun cd rom inf file.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
			public byte[] szAutorunInf;

			/// <summary>
			/// Defines user name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] szUserName;

			/// <summary>
			/// Defines password of the application.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public byte[] pwdReprogramming;

			/// <summary>
			/// Defines start delay time before logging starts.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeStartDelay;

			/// <summary>
			/// Defines logging start mode.
			/// </summary>
			public eCFG_START_MODE_tW eStartMode;

			/// <summary>
			/// Time in microseconds of the delay for push button key 1.
			/// </summary>
			public UInt32 u32PushButton1DelayTime;

			/// <summary>
			/// Time in microseconds of the delay for push button key 2.
			/// </summary>
			public UInt32 u32PushButton2DelayTime;

			/// <summary>
			/// Time in microseconds of the delay for push button key 3.
			/// </summary>
			public UInt32 u32PushButton3DelayTime;

			/// <summary>
			/// Time in microseconds of the delay for push button key 4.
			/// </summary>
			public UInt32 u32PushButton4DelayTime;

			/// <summary>
			/// Time in microseconds of the delay for push button key 1-2.
			/// </summary>
			public UInt32 u32PushButton1_2DelayTime;

			/// <summary>
			/// Defines temperature LCD indicator mode to show, hide measurement/alarm/warning indicator.
			/// </summary>
			public UInt32 u32DisplayMeasMode;

			/// <summary>
			/// Defines device display profiling mode.                                                          
			/// </summary>
			public eCFG_DISPLAY_PROFILE_MODE_tW eDisplayProfileMode;

			/// <summary>
			/// Defines screen mode shown on LCD display at device start.
			/// </summary>
			public eCFG_DISPLAY_START_MODE_tW eDisplayStartMode;

			/// <summary>
			/// Defines time between last key press and automatic switch off of the configuration mode.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeConfigModeTimeout;

			/// <summary>
			/// Defines time between last key press and automatic switch off of the mark/acknowledge menu.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeMarkAcknowledgeMenuTimeout;

			/// <summary>
			/// Defines time in seconds to show the acknowledge page on LCD display.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeDisplayAcknowledge;

			/// <summary>
			/// Defines time in seconds to show the device ID on LCD display.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeDisplaySensorDeviceID;

			/// <summary>
			/// Defines layout mode for LCD.
			/// </summary>
			public eCFG_LCD_MODE_tW eLCD_Mode;

			/// <summary>
			/// Defines contrast value of LCD.
			/// </summary>
			public eCFG_LCD_CONTRAST_tW eLCD_Contrast;

			/// <summary>
			/// Defines update time in microseconds us for lcd symbol segment.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLCD_SymbolSegmentUpdateInterval;

			/// <summary>
			/// Defines good value for radio event states in dBm.
			/// </summary>
			public Int32 i32LCD_RSSI_LimitValueGood;

			/// <summary>
			/// Defines medium value for radio event states in dBm.
			/// </summary>
			public Int32 i32LCD_RSSI_LimitValueMedium;

			/// <summary>
			/// Defines poor value for radio event states in dBm.
			/// </summary>
			public Int32 i32LCD_RSSI_LimitValuePoor;

			/// <summary>
			/// Defines high limit value for temperature and humidity indication mark.
			/// </summary>
			public UInt32 u32LCD_TemperatureIndicatorLimitValueHigh;

			/// <summary>
			/// Defines low limit value for temperature and humidity indication mark.
			/// </summary>
			public UInt32 u32LCD_TemperatureIndicatorLimitValueLow;

			/// <summary>
			/// Defines device delay time in microseconds us for device start and stop sequence.
			/// </summary>
			public UInt32 u32DeviceInitDelayTime;

			/// <summary>
			/// Defines threshold voltage.
			/// </summary>
			public UInt32 u32LowBatteryThresholdVoltage;

			/// <summary>
			/// Defines turn on time of red LED in microseconds us.
			/// </summary>
			public UInt32 u32LED_RedOnTime;

			/// <summary>
			/// Defines the time between two blinks of the red LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_RedBlinkInterval;

			/// <summary>
			/// Defines turn on time of green LED in microseconds us.
			/// </summary>
			public UInt32 u32LED_GreenOnTime;

			/// <summary>
			/// Defines the time between two blinks of the green LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_GreenBlinkInterval;

			/// <summary>
			/// Defines turn on time of yellow LED in microseconds us.
			/// </summary>
			public UInt32 u32LED_YellowOnTime;

			/// <summary>
			/// Defines the time between two blinks of the yellow LED.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeLED_YellowBlinkInterval;

			/// <summary>
			/// Defines sensor de-pairing delay time in microseconds us.
			/// </summary>
			public UInt32 u32SensorDePairingDelayTime;

			/// <summary>
			/// Defines alarm buzzer mode.
			/// </summary>
			public UInt32 u32BuzzerAlarmMode;

			/// <summary>
			/// Defines the start tone of the first buzzer alarm sequence.
			/// </summary>
			public UInt32 u32BuzzerAlarmStartTone;

			/// <summary>
			/// Defines the alarm buzzer tone count.
			/// </summary>
			public UInt32 u32BuzzerAlarmToneCount;

			/// <summary>
			/// Defines the alarm buzzer tone duration in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerAlarmToneDuration;

			/// <summary>
			/// Defines the alarm buzzer tone pause in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerAlarmTonePause;

			/// <summary>
			/// Defines time between two buzzer alarm tone sequences and between repeated sequences.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAlarmToneSequenceInterval;

			/// <summary>
			/// Defines the mute time of the alarm buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAlarmMuteTime;
			/// <summary>
			/// Defines warning buzzer mode.
			/// </summary>
			public UInt32 u32BuzzerWarningMode;

			/// <summary>
			/// Defines the start tone of the first buzzer warning sequence.
			/// </summary>
			public UInt32 u32BuzzerWarningStartTone;

			/// <summary>
			/// Defines the warning buzzer tone count.
			/// </summary>
			public UInt32 u32BuzzerWarningToneCount;

			/// <summary>
			/// Defines the warning buzzer tone duration in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerWarningToneDuration;

			/// <summary>
			/// Defines the warning buzzer tone pause in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerWarningTonePause;

			/// <summary>
			/// Defines time between two buzzer warning tone sequences and between repeated sequences in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerWarningToneSequenceInterval;

			/// <summary>
			/// Defines the mute time of the warning buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerWarningMuteTime;
			/// <summary>
			/// Defines acknowledge buzzer mode.
			/// </summary>
			public UInt32 u32BuzzerAcknowledgeMode;

			/// <summary>
			/// Defines the start tone of the first buzzer acknowledge sequence.
			/// </summary>
			public UInt32 u32BuzzerAcknowledgeStartTone;

			/// <summary>
			/// Defines the acknowledge buzzer tone count.
			/// </summary>
			public UInt32 u32BuzzerAcknowledgeToneCount;

			/// <summary>
			/// Defines the acknowledge buzzer tone duration in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerAcknowledgeToneDuration;

			/// <summary>
			/// Defines the acknowledge buzzer tone pause in microseconds us.
			/// </summary>
			public UInt32 u32BuzzerAcknowledgeTonePause;

			/// <summary>
			/// Defines time between two buzzer acknowledge tone sequences and between repeated sequences in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAcknowledgeToneSequenceInterval;
			/// <summary>
			/// Defines the mute time of the acknowledge buzzer in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeBuzzerAcknowledgeMuteTime;

			/// <summary>
			/// Defines radio output power level in +4,7 dBm.
			/// </summary>
			public eCFG_TX_POWER_LEVEL_DBM_tW eTX_PowerLevel;

			/// <summary>
			/// Defines time interval in microseconds us between two advertising telegrams for establishing a radio connection. 
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeAutomaticLinkEstablishmentInterval;

			/// <summary>
			/// Defines maximum time in microseconds us to establish a radio connection for pairing.
			/// </summary>
			public UInt32 u32PairingTimeMaximum;

			//*******************************************************
			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines scan response device name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public byte[] szScanResponseDeviceName;

			// I would use a string here
			// 1. CDROM is UTF-8 dependent
			// 2. Otherwise we need unicode encoding
			/// <summary>
			/// Defines gatt characteristics device name.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
			public byte[] szGATT_CharacteristicsDeviceName;

			/// <summary>
			/// Defines current LIBERO W BLE protocol version.
			/// </summary>
			public UInt32 u32LIBERO_W_BLE_ProtocolVersion;

			// connection parameters
			/// <summary>
			/// Defines the Bluetooth low energy connection scan interval in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionScanInterval;

			/// <summary>
			/// Defines the Bluetooth low energy connection scan window in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionScanWindow;

			/// <summary>
			///  Defines the Bluetooth low energy connection interval minimum in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy connection interval maximum in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionIntervalMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy connection slave latency.
			/// </summary>
			public UInt32 u32SlaveLatency;

			/// <summary>
			/// Defines the Bluetooth low energy connection supervision timeout in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionSupervisionTimeout;

			/// <summary>
			/// Defines the Bluetooth low energy connection length minimum in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionLengthMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy connection length maximum in microseconds us.
			/// </summary>
			public UInt32 u32ConnectionLengthMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy connecting time maximum in microseconds us.
			/// </summary>
			public UInt32 u32ConnectingTimeMaximum;

			// paring parameters
			/// <summary>
			/// Defines the Bluetooth low energy unpaired advertising interval minimum in ms.
			/// </summary>
			public UInt32 u32UnpairedAdvertisingIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy unpaired advertising interval maximum in ms.
			/// </summary>
			public UInt32 u32UnpairedAdvertisingIntervalMaximum;

			/// <summary>
			/// Defines the Bluetooth low energy paired advertising interval minimum in ms.
			/// </summary>
			public UInt32 u32PairedAdvertisingIntervalMinimum;

			/// <summary>
			/// Defines the Bluetooth low energy paired advertising interval maximum in ms.
			/// </summary>
			public UInt32 u32PairedAdvertisingIntervalMaximum;

			/// <summary>
			/// Defines PDF bit mask to customize data in PDF reports.
			/// </summary>
			public UInt32 u32PdfCustomizing;

			/// <summary>
			/// Defines PDF Y-Zoom mode.
			/// </summary>
			public eCFG_ZOOM_MODE_tW eZoomModeY;

			/// <summary>
			/// Defines the up limit value of the preselected Y axis in microseconds us.
			/// </summary>
			public UInt32 u32MeasZoomPreselectionUpY;

			/// <summary>
			/// Defines the down limit value of the preselected Y axis in microseconds us.
			/// </summary>
			public UInt32 u32MeasZoomPreselectionDownY;

			/// <summary>
			/// Defines password of the application.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
			public byte[] pwdPdfOriginalData;

			/// <summary>
			/// Defines Timezone offset in microseconds us.
			/// </summary>
			public Int32 i32TimezoneUTC;

			/// <summary>
			/// Defines X date format of DOCX report.
			/// </summary>
			public eCFG_DATE_FORMAT_tW eDateFormat;

			/// <summary>
			/// Defines X time format of DOCX report.
			/// </summary>
			public eCFG_TIME_FORMAT_tW eTimeFormat;

			/// <summary>
			/// Defines alarm mode.
			/// </summary>
			public UInt32 u32AlarmMode;

			/// <summary>
			/// Defines if zones are coupled or not.
			/// </summary>
			public eCFG_ZONE_COUPLED_tW eZoneCoupled;

			//not used at the device but saved into the XML
			/// <summary>
			/// Defines structure for storage of alarm zone information.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_ALARM_ZONES)]
			public sCFG_PARAMETER_ALARM_ZONE_tW[] sParameterAlarmZone;

			/// <summary>
			/// Defines warning mode.
			/// </summary>
			public UInt32 u32WarningMode;

			/// <summary>
			/// Defines calibration interval in microseconds us.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeCalibrationInterval;

			/// <summary>
			/// Defines if PDF report should be created in specified PDF make interval or not.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeMakePDF_Interval;

			/// <summary>
			/// Defines allowed measuring time in microseconds us,buzzer warning and red LED blink interval after pressing the start/stop key after button is released. 
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeS_W_O_C_Allowed;

			/// <summary>
			/// Defines maximum temperature alarm time in microseconds us after pressing the start/stop key without PC connection.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeN_C_Allowed;

			//not used at the device but saved into the XML
			/// <summary>
			/// Defines structure for storage of warning zone information.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_ALARM_ZONES)]
			public sCFG_PARAMETER_WARNING_ZONE_tW[] sParameterWarningZone;

			/// <summary>
			/// Defines event mode.
			/// </summary>
			public UInt32 u32EventMode;

			/// <summary>
			/// Defines if a customer calibration is used.
			/// </summary>
			public bool bIsCustomerTau90Used;

			/// <summary>
			/// Defines calibration time tau 90.
			/// </summary>
			public GlobalW.TimeSpanLiberoW timeTau90;

			/// <summary>
			/// Defines application mode.
			/// </summary>
			public eCFG_APPLICATION_MODE_tW eApplicationMode;

			/// <summary>
			/// Defines reserved data place holder.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_RESERVED_SIZE)]
			public UInt32[] au32Reserved;

			/// <summary>
			/// Defines debug and show status functions.
			/// </summary>
			public UInt32 u32DebugOptions;

			/// <summary>
			/// Defines CRC checksum of LIBERO_ConfigW_t configuration structure to avoid data corruption. 
			/// Note: u32CRC requires four byte and must be the last element of the structure. 
			/// </summary>
			public UInt32 u32Crc;
		}

		/// <summary>
		/// This is one shared buffer for both directions. FromArray overwrites it completely, and
		/// ToArray fills it from the caller's struct before marshalling. Its fixed-size arrays come
		/// from PtrToStructure in FromArray.
		/// </summary>
		static ByteArrayStructW internalData = new ByteArrayStructW();

		/// <summary>Returns a new initialized structure.
		/// </summary>
		public static ConfigStructW NewStruct()
		{
			// An all-zero block goes through the normal parse path. Because the language field
			// comes back empty, the language is then derived from the (also empty) PDF encoding.
			byte[] tmp = new byte[SIZE];
			Array.Clear(tmp, 0, tmp.Length);
			return FromArray(tmp, 0);
		}

		/// <summary>
		/// Creates a ConfigStructW from a byte array.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		public static ConfigStructW FromArray(byte[] data, int offset)
		{
			ConfigStructW ConfigurationData = new ConfigStructW();

			ConfigurationData.pwdReprogramming = new byte[CFG_NUMBER_OF_BYTE_PASSWORD];
			ConfigurationData.pwdPdfOriginalData = new byte[CFG_NUMBER_OF_BYTE_PASSWORD];

			ConfigurationData.sParameterAlarmZone = new sCFG_PARAMETER_ALARM_ZONE_tW[CFG_NUMBER_OF_ALARM_ZONES];

			ConfigurationData.sParameterWarningZone = new sCFG_PARAMETER_WARNING_ZONE_tW[CFG_NUMBER_OF_ALARM_ZONES];

			ConfigurationData.au32Reserved = new UInt32[CFG_RESERVED_SIZE];

			// The size is checked before copying, so a layout change fails loudly rather than
			// reading past the 1536-byte block.
			int bytesSize = Marshal.SizeOf(internalData);
			if (bytesSize != SIZE)
			{
				throw new DataMisalignedException(ConfigurationData.GetType().Name + " has wrong size");
			}
			// Marshal.Copy reads SIZE bytes starting at offset, so data must hold at least offset
			// + 1536 bytes.
			IntPtr pIntData = Marshal.AllocHGlobal(bytesSize);
			Marshal.Copy(data, offset, pIntData, bytesSize);
			// This replaces the whole shared buffer, including its arrays, with the parsed block.
			// After that, CopyInternalToConfiguration copies the values into the fresh struct
			// whose arrays were allocated above.
			internalData = (ByteArrayStructW)Marshal.PtrToStructure(pIntData, internalData.GetType());
			Marshal.FreeHGlobal(pIntData);
			CopyInternalToConfiguration(ref ConfigurationData);
			return ConfigurationData;
		}

		/// <summary>
		/// Converts the structure to a byte array.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		public static byte[] ToArray(ConfigStructW s)
		{
			// The shared buffer is filled first, so its size is checked with the caller's values
			// already in place.
			CopyConfigurationToInternal(s);
			int bytesSize = Marshal.SizeOf(internalData);
			if (bytesSize != SIZE)
			{
				throw new DataMisalignedException(s.GetType().Name + " has wrong size");
			}
			byte[] outData = new byte[bytesSize];
			IntPtr pIntData = Marshal.AllocHGlobal(bytesSize);
			Marshal.StructureToPtr(internalData, pIntData, true);
			Marshal.Copy(pIntData, outData, 0, bytesSize);
			Marshal.FreeHGlobal(pIntData);
			return outData;
		}
		/// <summary>
		/// Calculates the CRC sum of the configuration struct.
		/// </summary>
		/// <returns>true CRC check passed</returns>
		public static bool CheckCRC(ConfigStructW s)
		{
			CRC32W crc = new CRC32W();
			// marshall it into an byte array
			byte[] content = ToArray(s);
			// The CRC runs over the whole block, including the stored u32Crc. The check passes
			// only when that result is zero, so a block whose stored CRC matches its content
			// yields 0.
			uint actualCRC = crc.CalcCRC(content, content.Length);
			return actualCRC == 0;
		}
		/// <summary>
		/// Calculate the CRC for the configuration struct.
		/// </summary>
		public static uint CalcCRC(ConfigStructW s)
		{
			// CalcCRC below leaves out the last 4 bytes (the u32Crc field). That way the value it
			// returns can be stored into u32Crc without affecting itself.
			CRC32W crc = new CRC32W();
			// marshall it into an byte array
			byte[] content = ToArray(s);
			// calculate only the content without the CRC field
			return crc.CalcCRC(content, content.Length-4);
		}
		/// <summary>
		/// Load the configuration from a file
		/// </summary>
		/// <param name="file">The file name</param>
		/// <param name="s">The eventual loaded configuration</param>
		/// <returns>true: CRC check passed, else false</returns>
		public static bool ReadFromFile(string file, ref ConfigStructW s)
		{
			// At most SIZE bytes are requested. A short or missing file gives fewer bytes and ends
			// in a false return, with s left as it was.
			byte[] tmp = GlobalW.ReadFile(file, ConfigDataW.SIZE);
			// s is replaced only when a full block was read. A full block with a bad CRC is still
			// handed back in s, but the method returns false.
			if (tmp.Length >= ConfigDataW.SIZE)
			{
				s = FromArray(tmp, 0);
				return CheckCRC(s);
			}
			return false;
		}
		/// <summary>
		/// This computes the CRC of the shared buffer as it currently stands, excluding its
		/// trailing 4-byte CRC field, the same way CalcCRC does.
		/// </summary>
		private static uint CalcCRCInternalData()
		{
			int bytesSize = Marshal.SizeOf(internalData);
			if (bytesSize != SIZE)
			{
				throw new DataMisalignedException("Internal data has wrong size");
			}
			byte[] outData = new byte[bytesSize];
			IntPtr pIntData = Marshal.AllocHGlobal(bytesSize);
			Marshal.StructureToPtr(internalData, pIntData, true);
			Marshal.Copy(pIntData, outData, 0, bytesSize);
			Marshal.FreeHGlobal(pIntData);
			CRC32W crc = new CRC32W();
			return crc.CalcCRC(outData, outData.Length - 4);
		}

		/// <summary>
		/// Any language not listed, including null and empty, falls back to "WIN". Example: "zht"
		/// gives "CHT".
		/// </summary>
		private static string GetPDFencoding(string language)
		{
			string Pdfencoding = "WIN";
			if (language == "ko")
			{
				Pdfencoding = "KOR";
			}
			else if (language == "ja")
			{
				Pdfencoding = "JPN";
			}
			else if (language == "zht")
			{
				Pdfencoding = "CHT";
			}
			else if (language == "zhs")
			{
				Pdfencoding = "CHS";
			}
			else
			{
				Pdfencoding = "WIN";
			}
			return Pdfencoding;
		}

		/// <summary>
		/// Gets the code page for a language.
		/// </summary>
		private static int GetCodePage(string language)
		{
			// This is the default for every language not listed below, including null and empty.
			// Example: "ko" gives 949, and "en" gives 1252.
			int codePage = 1252;		// CP_WESTERN_EUROPE, Latin 1 (ISO 8859-1) multilingual
			if (language == "ko")
			{
				codePage = 949; // KSC_CP_949;		// Unified Hangul Code (UHC) extension to EUC-KR
			}
			else if (language == "ja")
			{
				codePage = 932; // C_CP_932;		// Japan Multibyte Character Set (cp932) for Japanese
			}
			else if (language == "zht")
			{
				codePage = 950; // TAIWAN_CP_950;      // Traditional Chinese, Taiwan Big5
			}
			else if (language == "zhs")
			{
				codePage = 936; // SIMP_CHINESE_CP_936; // Simplified Chinese GBK; PRC GBK
			}
			else
			{
				// default
				codePage = 1252; //WESTERN_EUROPE_CP_1252; // Latin 1 (ISO 8859-1); Multilingual; CP1252; Similar to ANSI Codepage
			}
			return codePage;
		}

		/// <summary>
		/// This is the inverse of GetPDFencoding, used for blocks without a language string. Any
		/// other encoding, "WIN" included, maps to "en". Example: "JPN" gives "ja".
		/// </summary>
		private static string GetLanguage(string pdfEncoding)
		{
			string language = "en";
			if (pdfEncoding == "KOR")
			{
				language = "ko";
			}
			else if (pdfEncoding == "JPN")
			{
				language = "ja";
			}
			else if (pdfEncoding == "CHT")
			{
				language = "zht";
			}
			else if (pdfEncoding == "CHS")
			{
				language = "zhs";
			}
			else
			{
				language = "en";
			}
			return language;

		}


		/// <summary>
		/// This copies the shared buffer into s. s must already own its arrays (passwords, zones,
		/// reserved) because Array.Copy and the zone loops write into them rather than replacing
		/// them.
		/// </summary>
		private static void CopyInternalToConfiguration(ref ConfigStructW s)
		{

			s.timeInterval = internalData.timeInterval;
			s.timeReadSensorMeasurementInterval = internalData.timeReadSensorMeasurementInterval;
			s.timeCalibrationDate = internalData.timeCalibrationDate;
			s.eLogMode = internalData.eLogMode;
			// if the language is not set, derive it from the old PDF encoding
			string language = GlobalW.GetString_ANSI(internalData.szLanguage_ANSI);
			// An empty language field in the block means the language is taken from the stored PDF
			// encoding instead. Assigning szLanguage then recomputes the encoding and code page
			// either way.
			if (String.IsNullOrEmpty(language))
			{
				// Example: an empty language with encoding "CHS" becomes "zhs", which in turn sets
				// the encoding back to "CHS" and the code page to 936.
				s.szLanguage = GetLanguage(GlobalW.GetString_ANSI(internalData.szPDFencoding_ANSI));
			}
			else
			{
				s.szLanguage = language;
			}
			
			s.eTemperatureUnit = internalData.eTemperatureUnit;
			s.eDecimalSeparator = internalData.eDecimalSeparator;
			s.eDSTactive = internalData.eDSTactive;
			s.sDSTstart = internalData.sDSTstart;
			s.sDSTend = internalData.sDSTend;
			s.u32MeanKineticEnergy = internalData.u32MeanKineticEnergy;
			s.u32MeasurementValueDisplayRangeLow = internalData.u32MeasurementValueDisplayRangeLow;
			s.u32MeasurementValueDisplayRangeHigh = internalData.u32MeasurementValueDisplayRangeHigh;
			s.eStorageMode = internalData.eStorageMode;
			s.eAutorunMode = internalData.eAutorunMode;
			s.szAutorunInf = GlobalW.GetString(internalData.szAutorunInf);
			s.szUserName = GlobalW.GetString(internalData.szUserName);
			// This copies exactly 20 bytes, the ByValArray size, into the 20-byte array FromArray
			// allocated.
			Array.Copy(internalData.pwdReprogramming, s.pwdReprogramming, internalData.pwdReprogramming.Length);
			s.i32TimeOffsetDST = internalData.i32TimeOffsetDST;
			s.u32CFG_ConfigVersion = internalData.u32CFG_ConfigVersion;
			s.u32CFG_DeviceType = internalData.u32CFG_DeviceType;
			s.u32MeasureChannelType = internalData.u32MeasureChannelType;
			s.timeStartDelay = internalData.timeStartDelay;
			s.eStartMode = internalData.eStartMode;

			s.u32PushButton1DelayTime = internalData.u32PushButton1DelayTime;
			s.u32PushButton2DelayTime = internalData.u32PushButton2DelayTime;
			s.u32PushButton3DelayTime = internalData.u32PushButton3DelayTime;
			s.u32PushButton4DelayTime = internalData.u32PushButton4DelayTime;
			s.u32PushButton1_2DelayTime = internalData.u32PushButton1_2DelayTime;

			s.u32DisplayMeasMode = internalData.u32DisplayMeasMode;
			s.eDisplayProfileMode = internalData.eDisplayProfileMode;
			s.eDisplayStartMode = internalData.eDisplayStartMode;
			s.timeConfigModeTimeout = internalData.timeConfigModeTimeout;
			s.timeMarkAcknowledgeMenuTimeout = internalData.timeMarkAcknowledgeMenuTimeout;
			s.timeDisplayAcknowledge = internalData.timeDisplayAcknowledge;
			s.timeDisplaySensorDeviceID = internalData.timeDisplaySensorDeviceID;
			s.eLCD_Mode = internalData.eLCD_Mode;
			s.eLCD_Contrast = internalData.eLCD_Contrast;
			s.timeLCD_SymbolSegmentUpdateInterval = internalData.timeLCD_SymbolSegmentUpdateInterval;
			s.i32LCD_RSSI_LimitValueGood = internalData.i32LCD_RSSI_LimitValueGood;
			s.i32LCD_RSSI_LimitValueMedium = internalData.i32LCD_RSSI_LimitValueMedium;
			s.i32LCD_RSSI_LimitValuePoor = internalData.i32LCD_RSSI_LimitValuePoor;
			s.u32LCD_TemperatureIndicatorLimitValueHigh = internalData.u32LCD_TemperatureIndicatorLimitValueHigh;
			s.u32LCD_TemperatureIndicatorLimitValueLow = internalData.u32LCD_TemperatureIndicatorLimitValueLow;

			s.u32DeviceInitDelayTime = internalData.u32DeviceInitDelayTime;
			s.u32LowBatteryThresholdVoltage = internalData.u32LowBatteryThresholdVoltage;

			s.u32LED_RedOnTime = internalData.u32LED_RedOnTime;
			s.timeLED_RedBlinkInterval = internalData.timeLED_RedBlinkInterval;
			s.u32LED_GreenOnTime = internalData.u32LED_GreenOnTime;
			s.timeLED_GreenBlinkInterval = internalData.timeLED_GreenBlinkInterval;
			s.u32LED_YellowOnTime = internalData.u32LED_YellowOnTime;
			s.timeLED_YellowBlinkInterval = internalData.timeLED_YellowBlinkInterval;

			s.u32SensorDePairingDelayTime = internalData.u32SensorDePairingDelayTime;

			s.u32BuzzerAlarmMode = internalData.u32BuzzerAlarmMode;
			s.u32BuzzerAlarmStartTone = internalData.u32BuzzerAlarmStartTone;
			s.u32BuzzerAlarmToneCount = internalData.u32BuzzerAlarmToneCount;
			s.u32BuzzerAlarmToneDuration = internalData.u32BuzzerAlarmToneDuration;
			s.u32BuzzerAlarmTonePause = internalData.u32BuzzerAlarmTonePause;
			s.timeBuzzerAlarmToneSequenceInterval = internalData.timeBuzzerAlarmToneSequenceInterval;
			s.timeBuzzerAlarmMuteTime = internalData.timeBuzzerAlarmMuteTime;

			s.u32BuzzerWarningMode = internalData.u32BuzzerWarningMode;
			s.u32BuzzerWarningStartTone = internalData.u32BuzzerWarningStartTone;
			s.u32BuzzerWarningToneCount = internalData.u32BuzzerWarningToneCount;
			s.u32BuzzerWarningToneDuration = internalData.u32BuzzerWarningToneDuration;
			s.u32BuzzerWarningTonePause = internalData.u32BuzzerWarningTonePause;
			s.timeBuzzerWarningToneSequenceInterval = internalData.timeBuzzerWarningToneSequenceInterval;
			s.timeBuzzerWarningMuteTime = internalData.timeBuzzerWarningMuteTime;

			s.u32BuzzerAcknowledgeMode = internalData.u32BuzzerAcknowledgeMode;
			s.u32BuzzerAcknowledgeStartTone = internalData.u32BuzzerAcknowledgeStartTone;
			s.u32BuzzerAcknowledgeToneCount = internalData.u32BuzzerAcknowledgeToneCount;
			s.u32BuzzerAcknowledgeToneDuration = internalData.u32BuzzerAcknowledgeToneDuration;
			s.u32BuzzerAcknowledgeTonePause = internalData.u32BuzzerAcknowledgeTonePause;
			s.timeBuzzerAcknowledgeToneSequenceInterval = internalData.timeBuzzerAcknowledgeToneSequenceInterval;
			s.timeBuzzerAcknowledgeMuteTime = internalData.timeBuzzerAcknowledgeMuteTime;

			s.eTX_PowerLevel = internalData.eTX_PowerLevel;

			s.timeAutomaticLinkEstablishmentInterval = internalData.timeAutomaticLinkEstablishmentInterval;
			s.u32PairingTimeMaximum = internalData.u32PairingTimeMaximum;

			s.szScanResponseDeviceName = GlobalW.GetString(internalData.szScanResponseDeviceName);
			s.szGATT_CharacteristicsDeviceName = GlobalW.GetString(internalData.szGATT_CharacteristicsDeviceName);

			s.u32LIBERO_W_BLE_ProtocolVersion = internalData.u32LIBERO_W_BLE_ProtocolVersion;

			s.u32ConnectionScanInterval = internalData.u32ConnectionScanInterval;
			s.u32ConnectionScanWindow = internalData.u32ConnectionScanWindow;
			s.u32ConnectionIntervalMinimum = internalData.u32ConnectionIntervalMinimum;
			s.u32ConnectionIntervalMaximum = internalData.u32ConnectionIntervalMaximum;
			s.u32SlaveLatency = internalData.u32SlaveLatency;
			s.u32ConnectionSupervisionTimeout = internalData.u32ConnectionSupervisionTimeout;
			s.u32ConnectionLengthMinimum = internalData.u32ConnectionLengthMinimum;
			s.u32ConnectionLengthMaximum = internalData.u32ConnectionLengthMaximum;
			s.u32ConnectingTimeMaximum = internalData.u32ConnectingTimeMaximum;
			s.u32UnpairedAdvertisingIntervalMinimum = internalData.u32UnpairedAdvertisingIntervalMinimum;
			s.u32UnpairedAdvertisingIntervalMaximum = internalData.u32UnpairedAdvertisingIntervalMaximum;
			s.u32PairedAdvertisingIntervalMinimum = internalData.u32PairedAdvertisingIntervalMinimum;
			s.u32PairedAdvertisingIntervalMaximum = internalData.u32PairedAdvertisingIntervalMaximum;

			s.u32PdfCustomizing = internalData.u32PdfCustomizing;
			s.eZoomModeY = internalData.eZoomModeY;
			s.u32MeasZoomPreselectionUpY = internalData.u32MeasZoomPreselectionUpY;
			s.u32MeasZoomPreselectionDownY = internalData.u32MeasZoomPreselectionDownY;
			Array.Copy(internalData.pwdPdfOriginalData, s.pwdPdfOriginalData, internalData.pwdPdfOriginalData.Length);
			s.i32TimezoneUTC = internalData.i32TimezoneUTC;
			s.eDateFormat = internalData.eDateFormat;
			s.eTimeFormat = internalData.eTimeFormat;

			s.u32EventMode = internalData.u32EventMode;
			s.u32AlarmMode = internalData.u32AlarmMode;
			s.eZoneCoupled = internalData.eZoneCoupled;
			// Both zone tables use CFG_NUMBER_OF_ALARM_ZONES (7) entries on each side. Changing
			// the constant changes the marshalled size, and with it the SIZE check.
			for (int i=0;i<CFG_NUMBER_OF_ALARM_ZONES;i++)
			{
				s.sParameterAlarmZone[i] = internalData.sParameterAlarmZone[i];
			}

			s.u32WarningMode = internalData.u32WarningMode;
			s.timeCalibrationInterval = internalData.timeCalibrationInterval;
			s.timeMakePDF_Interval = internalData.timeMakePDF_Interval;
			s.timeS_W_O_C_Allowed = internalData.timeS_W_O_C_Allowed;
			s.timeN_C_Allowed = internalData.timeN_C_Allowed;
			for (int i = 0; i < CFG_NUMBER_OF_ALARM_ZONES; i++)
			{
				s.sParameterWarningZone[i] = internalData.sParameterWarningZone[i];
			}

			s.bIsCustomerTau90Used = internalData.bIsCustomerTau90Used;
			s.timeTau90 = internalData.timeTau90;
			s.eApplicationMode = internalData.eApplicationMode;
			Array.Copy(internalData.au32Reserved, s.au32Reserved, internalData.au32Reserved.Length);

			s.u32DebugOptions = internalData.u32DebugOptions;
			s.u32Crc = internalData.u32Crc;

		}
		/// <summary>
		/// This overwrites the shared buffer field by field. The s arrays must be non-null and no
		/// longer than the fixed device fields: 20 password bytes, 7 zones and 130 reserved words.
		/// </summary>
		private static void CopyConfigurationToInternal(ConfigStructW s)
		{
			bool recalCRC = false;

			internalData.timeInterval = s.timeInterval;
			internalData.timeReadSensorMeasurementInterval = s.timeReadSensorMeasurementInterval;
			internalData.timeCalibrationDate = s.timeCalibrationDate;
			internalData.eLogMode = s.eLogMode;
			// The language and the encoding are written separately. The encoding is whatever
			// szLanguage last derived, so both stay consistent in the block.
			GlobalW.SetString_ANSI(ref internalData.szLanguage_ANSI, s.szLanguage);
			// The encoding is written even though reading prefers the language. Blocks with an
			// empty language are then decoded from this field.
			GlobalW.SetString_ANSI(ref internalData.szPDFencoding_ANSI, s.szPDFencoding);
			internalData.eTemperatureUnit = s.eTemperatureUnit;
			internalData.eDecimalSeparator = s.eDecimalSeparator;
			internalData.eDSTactive = s.eDSTactive;
			internalData.sDSTstart = s.sDSTstart;
			internalData.sDSTend = s.sDSTend;
			internalData.u32MeanKineticEnergy = s.u32MeanKineticEnergy;
			internalData.u32MeasurementValueDisplayRangeLow = s.u32MeasurementValueDisplayRangeLow;
			internalData.u32MeasurementValueDisplayRangeHigh = s.u32MeasurementValueDisplayRangeHigh;
			internalData.eStorageMode = s.eStorageMode;
			internalData.eAutorunMode = s.eAutorunMode;
			GlobalW.SetString(ref internalData.szAutorunInf, s.szAutorunInf);
			GlobalW.SetString(ref internalData.szUserName, s.szUserName);
			Array.Copy(s.pwdReprogramming, internalData.pwdReprogramming, s.pwdReprogramming.Length);
			internalData.i32TimeOffsetDST = s.i32TimeOffsetDST;
			internalData.u32CFG_ConfigVersion = s.u32CFG_ConfigVersion;
			internalData.u32CFG_DeviceType= s.u32CFG_DeviceType;
			internalData.u32MeasureChannelType = s.u32MeasureChannelType;
			internalData.timeStartDelay = s.timeStartDelay;
			internalData.eStartMode = s.eStartMode;

			internalData.u32PushButton1DelayTime = s.u32PushButton1DelayTime;
			internalData.u32PushButton2DelayTime = s.u32PushButton2DelayTime;
			internalData.u32PushButton3DelayTime = s.u32PushButton3DelayTime;
			internalData.u32PushButton4DelayTime = s.u32PushButton4DelayTime;
			internalData.u32PushButton1_2DelayTime = s.u32PushButton1_2DelayTime;

			internalData.u32DisplayMeasMode = s.u32DisplayMeasMode;
			internalData.eDisplayProfileMode = s.eDisplayProfileMode;
			internalData.eDisplayStartMode = s.eDisplayStartMode;
			internalData.timeConfigModeTimeout = s.timeConfigModeTimeout;
			internalData.timeMarkAcknowledgeMenuTimeout = s.timeMarkAcknowledgeMenuTimeout;
			internalData.timeDisplayAcknowledge = s.timeDisplayAcknowledge;
			internalData.timeDisplaySensorDeviceID = s.timeDisplaySensorDeviceID;
			internalData.eLCD_Mode = s.eLCD_Mode;
			internalData.eLCD_Contrast = s.eLCD_Contrast;
			internalData.timeLCD_SymbolSegmentUpdateInterval = s.timeLCD_SymbolSegmentUpdateInterval;
			internalData.i32LCD_RSSI_LimitValueGood = s.i32LCD_RSSI_LimitValueGood;
			internalData.i32LCD_RSSI_LimitValueMedium = s.i32LCD_RSSI_LimitValueMedium;
			internalData.i32LCD_RSSI_LimitValuePoor = s.i32LCD_RSSI_LimitValuePoor;
			internalData.u32LCD_TemperatureIndicatorLimitValueHigh = s.u32LCD_TemperatureIndicatorLimitValueHigh;
			internalData.u32LCD_TemperatureIndicatorLimitValueLow = s.u32LCD_TemperatureIndicatorLimitValueLow;

			internalData.u32DeviceInitDelayTime = s.u32DeviceInitDelayTime;
			internalData.u32LowBatteryThresholdVoltage = s.u32LowBatteryThresholdVoltage;

			internalData.u32LED_RedOnTime = s.u32LED_RedOnTime;
			internalData.timeLED_RedBlinkInterval = s.timeLED_RedBlinkInterval;
			internalData.u32LED_GreenOnTime = s.u32LED_GreenOnTime;
			internalData.timeLED_GreenBlinkInterval = s.timeLED_GreenBlinkInterval;
			internalData.u32LED_YellowOnTime = s.u32LED_YellowOnTime;
			internalData.timeLED_YellowBlinkInterval = s.timeLED_YellowBlinkInterval;

			internalData.u32SensorDePairingDelayTime = s.u32SensorDePairingDelayTime;

			internalData.u32BuzzerAlarmMode = s.u32BuzzerAlarmMode;
			internalData.u32BuzzerAlarmStartTone = s.u32BuzzerAlarmStartTone;
			internalData.u32BuzzerAlarmToneCount = s.u32BuzzerAlarmToneCount;
			internalData.u32BuzzerAlarmToneDuration = s.u32BuzzerAlarmToneDuration;
			internalData.u32BuzzerAlarmTonePause = s.u32BuzzerAlarmTonePause;
			internalData.timeBuzzerAlarmToneSequenceInterval = s.timeBuzzerAlarmToneSequenceInterval;
			internalData.timeBuzzerAlarmMuteTime = s.timeBuzzerAlarmMuteTime;

			internalData.u32BuzzerWarningMode = s.u32BuzzerWarningMode;
			internalData.u32BuzzerWarningStartTone = s.u32BuzzerWarningStartTone;
			internalData.u32BuzzerWarningToneCount = s.u32BuzzerWarningToneCount;
			internalData.u32BuzzerWarningToneDuration = s.u32BuzzerWarningToneDuration;
			internalData.u32BuzzerWarningTonePause = s.u32BuzzerWarningTonePause;
			internalData.timeBuzzerWarningToneSequenceInterval = s.timeBuzzerWarningToneSequenceInterval;
			internalData.timeBuzzerWarningMuteTime = s.timeBuzzerWarningMuteTime;

			internalData.u32BuzzerAcknowledgeMode = s.u32BuzzerAcknowledgeMode;
			internalData.u32BuzzerAcknowledgeStartTone = s.u32BuzzerAcknowledgeStartTone;
			internalData.u32BuzzerAcknowledgeToneCount = s.u32BuzzerAcknowledgeToneCount;
			internalData.u32BuzzerAcknowledgeToneDuration = s.u32BuzzerAcknowledgeToneDuration;
			internalData.u32BuzzerAcknowledgeTonePause = s.u32BuzzerAcknowledgeTonePause;
			internalData.timeBuzzerAcknowledgeToneSequenceInterval = s.timeBuzzerAcknowledgeToneSequenceInterval;
			internalData.timeBuzzerAcknowledgeMuteTime = s.timeBuzzerAcknowledgeMuteTime;

			internalData.eTX_PowerLevel = s.eTX_PowerLevel;

			internalData.timeAutomaticLinkEstablishmentInterval = s.timeAutomaticLinkEstablishmentInterval;
			internalData.u32PairingTimeMaximum = s.u32PairingTimeMaximum;

			GlobalW.SetString(ref internalData.szScanResponseDeviceName, s.szScanResponseDeviceName);
			GlobalW.SetString(ref internalData.szGATT_CharacteristicsDeviceName, s.szGATT_CharacteristicsDeviceName);

			internalData.u32LIBERO_W_BLE_ProtocolVersion = s.u32LIBERO_W_BLE_ProtocolVersion;

			internalData.u32ConnectionScanInterval = s.u32ConnectionScanInterval;
			internalData.u32ConnectionScanWindow = s.u32ConnectionScanWindow;
			internalData.u32ConnectionIntervalMinimum = s.u32ConnectionIntervalMinimum;
			internalData.u32ConnectionIntervalMaximum = s.u32ConnectionIntervalMaximum;
			internalData.u32SlaveLatency = s.u32SlaveLatency;
			internalData.u32ConnectionSupervisionTimeout = s.u32ConnectionSupervisionTimeout;
			internalData.u32ConnectionLengthMinimum = s.u32ConnectionLengthMinimum;
			internalData.u32ConnectionLengthMaximum = s.u32ConnectionLengthMaximum;
			internalData.u32ConnectingTimeMaximum = s.u32ConnectingTimeMaximum;
			internalData.u32UnpairedAdvertisingIntervalMinimum = s.u32UnpairedAdvertisingIntervalMinimum;
			internalData.u32UnpairedAdvertisingIntervalMaximum = s.u32UnpairedAdvertisingIntervalMaximum;
			internalData.u32PairedAdvertisingIntervalMinimum = s.u32PairedAdvertisingIntervalMinimum;
			internalData.u32PairedAdvertisingIntervalMaximum = s.u32PairedAdvertisingIntervalMaximum;

			internalData.u32PdfCustomizing = s.u32PdfCustomizing;
			internalData.eZoomModeY = s.eZoomModeY;
			internalData.u32MeasZoomPreselectionUpY = s.u32MeasZoomPreselectionUpY;
			internalData.u32MeasZoomPreselectionDownY = s.u32MeasZoomPreselectionDownY;
			Array.Copy(s.pwdPdfOriginalData, internalData.pwdPdfOriginalData, s.pwdPdfOriginalData.Length);
			internalData.i32TimezoneUTC = s.i32TimezoneUTC;
			internalData.eDateFormat = s.eDateFormat;
			internalData.eTimeFormat = s.eTimeFormat;

			internalData.u32EventMode = s.u32EventMode;
			internalData.u32AlarmMode = s.u32AlarmMode;
			internalData.eZoneCoupled = s.eZoneCoupled;
			for (int i = 0; i < CFG_NUMBER_OF_ALARM_ZONES; i++)
			{
				internalData.sParameterAlarmZone[i] = s.sParameterAlarmZone[i];
			}

			internalData.u32WarningMode = s.u32WarningMode;
			internalData.timeCalibrationInterval = s.timeCalibrationInterval;
			internalData.timeMakePDF_Interval = s.timeMakePDF_Interval;
			internalData.timeS_W_O_C_Allowed = s.timeS_W_O_C_Allowed;
			internalData.timeN_C_Allowed = s.timeN_C_Allowed;
			for (int i = 0; i < CFG_NUMBER_OF_ALARM_ZONES; i++)
			{
				internalData.sParameterWarningZone[i] = s.sParameterWarningZone[i];
			}

			internalData.bIsCustomerTau90Used = s.bIsCustomerTau90Used;
			internalData.timeTau90 = s.timeTau90;
			internalData.eApplicationMode = s.eApplicationMode;
			Array.Copy(s.au32Reserved, internalData.au32Reserved, s.au32Reserved.Length);

			internalData.u32DebugOptions = s.u32DebugOptions;

			// When this is false, the caller's u32Crc is stored unchanged. CheckCRC therefore only
			// passes if the caller has kept u32Crc matching the current content, for example by
			// setting it from CalcCRC.
			if (recalCRC)
			{
				internalData.u32Crc = CalcCRCInternalData();
			}
			else
			{
				internalData.u32Crc = s.u32Crc;
			}

		}
	}
}
