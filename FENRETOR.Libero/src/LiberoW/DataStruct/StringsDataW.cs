using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
namespace FENRETOR.LiberoW.DataStruct
{
    using FENRETOR.LiberoW.STM32_CRC;

    // ReSharper disable once IdentifierTypo
    public static class StringsDataW
    {
        /// <summary>
        /// Size of the strings data structur in bytes
        /// </summary>
        public const int SIZE = 7 * 1024; //7168

        /// <summary>
        /// Size of the reserved data in the strings struct
        /// </summary>
        public const int STR_RESERVED_SIZE = 1487;

        /// <summary>
        /// String size for the first header line
        /// </summary>
        public const int CFG_STRLEN_HEADER = 35;

        /// <summary>
        /// String size for filename
        /// </summary>
        public const int CFG_STRLEN_FILENAME = 43;

        /// <summary>
        /// UTF-16LE size of the filename string
        /// </summary>
        public const int CFG_STRLEN_FILENAME_UTF16LE = 2 * CFG_STRLEN_FILENAME;

        /// <summary>
        /// String size for title
        /// </summary>
        public const int CFG_STRLEN_TITLE = 63;

        /// <summary>
        /// String size for footer
        /// </summary>
        public const int CFG_STRLEN_FOOTER = 63;

        /// <summary>
        /// String size for the WWW string
        /// </summary>
        public const int CFG_STRLEN_WWW = 23;

        /// <summary>
        /// String size for page number
        /// </summary>
        public const int CFG_STRLEN_PAGE = 11;

        /// <summary>
        /// String size for OK in the report
        /// </summary>
        public const int CFG_STRLEN_INDICATOR_OK = 11;

        /// <summary>
        /// UTF-16LE size of the OK indicator string
        /// </summary>
        public const int CFG_STRLEN_INDICATOR_OK_UTF16LE = 2 * CFG_STRLEN_INDICATOR_OK;

        /// <summary>
        /// String size for HINT in the report
        /// </summary>
        public const int CFG_STRLEN_INDICATOR_ALARM = 11;

        /// <summary>
        /// UTF-16LE size of the alarm indicator string
        /// </summary>
        public const int CFG_STRLEN_INDICATOR_ALARM_UTF16LE = 2 * CFG_STRLEN_INDICATOR_ALARM;

        /// <summary>
        /// String size for the headline additional info on PDF
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_INFO = 39;

        /// <summary>
        /// String size for the additional info key
        /// </summary>
        public const int CFG_STRLEN_INFO_KEY = 15;

        /// <summary>
        /// String size for the additional info value
        /// </summary>
        public const int CFG_STRLEN_INFO_VALUE = 25;

        /// <summary>
        /// String size for the additional info line
        /// </summary>
        public const int CFG_STRLEN_INFO_LINE = 83;

        /// <summary>
        /// String size for the device configuration headline
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_DEV = 31;

        /// <summary>
        /// String size for the base type string (BaseType)
        /// </summary>
        public const int CFG_STRLEN_DEV_BASE_TYPE = 19;

        /// <summary>
        /// String size for the base id string (BaseID)
        /// </summary>
        public const int CFG_STRLEN_DEV_BASE_ID = 19;

        /// <summary>
        /// String size for the sensor type string (SensorType)
        /// </summary>
        public const int CFG_STRLEN_DEV_SENSOR_TYPE = 23;

        /// <summary>
        /// String size for the sensor id string (SensorID)
        /// </summary>
        public const int CFG_STRLEN_DEV_SENSOR_ID = 19;

        /// <summary>
        /// String size for the log interval string (LogInterval)
        /// </summary>
        public const int CFG_STRLEN_DEV_LOG_INTERVAL = 23;

        /// <summary>
        /// String size for the time base string (TimeBase)
        /// </summary>
        public const int CFG_STRLEN_DEV_TIME_BASE = 31;

        /// <summary>
        /// String size for the UTC string (UTC)
        /// </summary>
        public const int CFG_STRLEN_DEV_UTC = 11;

        /// <summary>
        /// String size for the configured by string (Configured By)
        /// </summary>
        public const int CFG_STRLEN_DEV_CONFIGURED_BY = 27;

        /// <summary>
        /// String size for the device status headline
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS = 15;

        /// <summary>
        /// String size for the status not started
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS_NOT_STARTED = 23;

        /// <summary>
        /// String size for the status start string
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS_START = 15;

        /// <summary>
        /// String size for the status logging string
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS_LOGGING = 15;

        /// <summary>
        /// String size for the status delayed string
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS_DELAYED = 15;

        /// <summary>
        /// String size for the status stopped string
        /// </summary>
        public const int CFG_STRLEN_DEV_STATUS_STOPPED = 15;

        /// <summary>
        /// String size for the base bat state string (Base Bat)
        /// </summary>
        public const int CFG_STRLEN_DEV_BASE_BAT_STATE = 35;

        /// <summary>
        /// String size for the sensor bat state string (Sensor Bat)
        /// </summary>
        public const int CFG_STRLEN_DEV_SENSOR_BAT_STATE = 35;

        /// <summary>
        /// String size for the battery state GOOD
        /// </summary>
        public const int CFG_STRLEN_DEV_BAT_STATE_GOOD = 11;

        /// <summary>
        /// String size for the battery state LOW
        /// </summary>
        public const int CFG_STRLEN_DEV_BAT_STATE_LOW = 11;

        /// <summary>
        /// String size for the battery type alkaline
        /// </summary>
        public const int CFG_STRLEN_BAT_TYPE_ALKALINE = 11;

        /// <summary>
        /// String size for the battery type lithium iron (NiMH)
        /// </summary>
        public const int CFG_STRLEN_BAT_TYPE_LITHIUM_IRON = 11;

        /// <summary>
        /// String size for the start at string
        /// </summary>
        public const int CFG_STRLEN_DEV_START_AT = 19;

        /// <summary>
        /// String size for the calibration date string
        /// </summary>
        public const int CFG_STRLEN_CALIBRATION_DATE = 43;

        /// <summary>
        /// String size for the checksum string
        /// </summary>
        public const int CFG_STRLEN_DEV_CHECKSUM = 39;

        /// <summary>
        /// String size for the profile id string
        /// </summary>
        public const int CFG_STRLEN_DEV_PROFIL_ID = 19;

        /// <summary>
        /// String size for the checksum value string
        /// </summary>
        public const int CFG_STRLEN_DEV_CHECKSUM_VALUE = 15;

        /// <summary>
        /// String size for the Tau90 value string
        /// </summary>
        public const int CFG_STRLEN_DEV_TAU90 = 23;

        /// <summary>
        /// String size for the alarm zone headline (alarm configuration)
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_ZONE = 31;

        /// <summary>
        /// String size for the alarm text hidden
        /// </summary>
        public const int CFG_STRLEN_ZONE_HIDDEN = 15;

        /// <summary>
        /// String size for the alarm text OFF
        /// </summary>
        public const int CFG_STRLEN_ZONE_OFF = 11;

        /// <summary>
        /// String size for the alarm text no alarms configured
        /// </summary>
        public const int CFG_STRLEN_ZONE_NO_ALARM = 19;

        /// <summary>
        /// String size for the alarm text over (e.g. over 30.0°C)
        /// </summary>
        public const int CFG_STRLEN_ZONE_OVER = 11;

        /// <summary>
        /// String size for the alarm text to (e.g. over 30.0°C to 37.6°C)
        /// </summary>
        public const int CFG_STRLEN_ZONE_TO = 11;

        /// <summary>
        /// String size for the alarm text below (e.g. below 30.0°C)
        /// </summary>
        public const int CFG_STRLEN_ZONE_BELOW = 11;

        /// <summary>
        /// String size for the alarm text upper e.g. 'upper (luftraum) 25.0 to 30.0'
        /// </summary>
        public const int CFG_STRLEN_ZONE_UPPER = 11;

        /// <summary>
        /// String size for the alarm text lower e.g. 'lower 3.0 to 7.0'
        /// </summary>
        public const int CFG_STRLEN_ZONE_LOWER = 11;

        /// <summary>
        /// String size for the alarm text good e.g. 'good 7.5 to 25.0'
        /// </summary>
        public const int CFG_STRLEN_ZONE_GOOD = 11;

        /// <summary>
        /// String size for the alarm text coupled (e.g. below 30.0°C or over 37.4°C)
        /// </summary>
        public const int CFG_STRLEN_ZONE_COUPLED = 31;

        /// <summary>
        /// String size for the alarm text ack
        /// </summary>
        public const int CFG_STRLEN_ZONE_ALARM_ACK = 39;

        /// <summary>
        /// String size for the headline time to warning
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_TIME_TO_WARN = 27;

        /// <summary>
        /// String size for the headline time to alarm
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_TIME_TO_ALARM = 23;

        /// <summary>
        /// String size for the alarm text single event
        /// </summary>
        public const int CFG_STRLEN_ALARM_SINGLE_EVENT = 11;

        /// <summary>
        /// String size for the alarm text cumulative event
        /// </summary>
        public const int CFG_STRLEN_ALARM_CUMULATIVE_EVENT = 11;

        /// <summary>
        /// String size for the headline alarm text total time
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_TOTAL_TIME = 19;

        /// <summary>
        /// String size for the headline alarm text no of excursion
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_NO_OF_EXC = 23;

        /// <summary>
        /// String size for the report status headline (report info)
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_STA = 15;

        /// <summary>
        /// String size for the alarm text: status 'OK'
        /// </summary>
        public const int CFG_STRLEN_STA_OK = 11;

        /// <summary>
        /// String size for the alarm text: status 'ALARM'
        /// </summary>
        public const int CFG_STRLEN_STA_ALARM = 11;

        /// <summary>
        /// String size for the report headline (report info)
        /// </summary>
        public const int CFG_STRLEN_HEADLINE_RPT = 31;

        /// <summary>
        /// String size for the report headline alarm text hidden results
        /// </summary>
        public const int CFG_STRLEN_RPT_HIDDEN = 15;

        /// <summary>
        /// String size for the report headline alarm text Firt Meas.
        /// </summary>
        public const int CFG_STRLEN_RPT_FIRST_MEAS = 11;

        /// <summary>
        /// String size for the report headline alarm text Start Logging at (start delay)
        /// </summary>
        public const int CFG_STRLEN_RPT_START_DELAY = 23;

        /// <summary>
        /// String size for the report headline alarm text Firt Warning
        /// </summary>
        public const int CFG_STRLEN_RPT_FIRST_WARNING = 31;

        /// <summary>
        /// String size for the report headline alarm text Firt Alarm
        /// </summary>
        public const int CFG_STRLEN_RPT_FIRTS_ALARM = 27;

        /// <summary>
        /// String size for the report headline alarm text Last Meas.
        /// </summary>
        public const int CFG_STRLEN_RPT_LAST_MEAS = 11;

        /// <summary>
        /// String size for the report headline alarm text Highest Temp.
        /// </summary>
        public const int CFG_STRLEN_RPT_HIGHEST_TEMP = 35;

        /// <summary>
        /// String size for the report headline alarm text Lowest Temp.
        /// </summary>
        public const int CFG_STRLEN_RPT_LOWEST_TEMP = 35;

        /// <summary>
        /// String size for the report headline alarm text Average Temp.
        /// </summary>
        public const int CFG_STRLEN_RPT_AVERAGE_TEMP = 35;

        /// <summary>
        /// String size for the report headline alarm text MKT
        /// </summary>
        public const int CFG_STRLEN_RPT_MKT = 11;

        /// <summary>
        /// String size for the report headline alarm text Day in report
        /// </summary>
        public const int CFG_STRLEN_RPT_DAYS_IN_REPORT = 27;

        /// <summary>
        /// String size for the report headline alarm text Warning
        /// </summary>
        public const int CFG_STRLEN_WARNING = 19;

        /// <summary>
        /// String size for the report headline alarm text Device Error
        /// </summary>
        public const int CFG_STRLEN_DEVICE_ERROR = 23;

        /// <summary>
        /// String size for the report headline alarm text Last 2 years (2016 - 2017)
        /// </summary>
        public const int CFG_STRLEN_LAST_2_YEARS = 51;

        /// <summary>
        /// String size for month January, February, ... (e.g. in report date exception)
        /// </summary>
        public const int CFG_STRLEN_ABBR_MONTH = 11;

        /// <summary>
        /// String size for the unlimited abbreviation
        /// </summary>
        public const int CFG_STRLEN_ABBR_UNLIMITED = 19;

        /// <summary>
        /// String size for the temperature unit abbreviation
        /// </summary>
        public const int CFG_STRLEN_ABBR_TEMPERATURE_UNIT = 11;

        /// <summary>
        /// String size for the not available abbreviation
        /// </summary>
        public const int CFG_STRLEN_ABBR_NOT_AVAILABLE = 23;

        /// <summary>
        /// String size for the time unit seconds
        /// </summary>
        public const int CFG_STRLEN_TIME_UNIT_SECONDS = 11;

        /// <summary>
        /// String size for the time unit minutes
        /// </summary>
        public const int CFG_STRLEN_TIME_UNIT_MINUTES = 11;

        /// <summary>
        /// String size for the time unit hours
        /// </summary>
        public const int CFG_STRLEN_TIME_UNIT_HOURS = 11;

        /// <summary>
        /// String size for the time unit days
        /// </summary>
        public const int CFG_STRLEN_TIME_UNIT_DAYS = 11;

        /// <summary>
        /// String size for the time unit years
        /// </summary>
        public const int CFG_STRLEN_TIME_UNIT_YEARS = 11;

        /// <summary>
        /// String size for the event number
        /// </summary>
        public const int CFG_STRLEN_EVENT_NUMBER = 19;

        /// <summary>
        /// String size for the event type
        /// </summary>
        public const int CFG_STRLEN_EVENT_TYPE = 11;

        /// <summary>
        /// String size for the event reason
        /// </summary>
        public const int CFG_STRLEN_EVENT_REASON = 35;

        /// <summary>
        /// String size for the event date
        /// </summary>
        public const int CFG_STRLEN_EVENT_DATE = 23;

        /// <summary>
        /// String size for the event type alarm
        /// </summary>
        public const int CFG_STRLEN_EVENT_TYPE_ALARM = 11;

        /// <summary>
        /// String size for the event type warning
        /// </summary>
        public const int CFG_STRLEN_EVENT_TYPE_WARNING = 15;

        /// <summary>
        /// String size for the event type info
        /// </summary>
        public const int CFG_STRLEN_EVENT_TYPE_INFO = 23;

        /// <summary>
        /// String size for the event debug flag type
        /// </summary>
        public const int CFG_STRLEN_EVENT_TYPE_DEBUG = 23;

        /// <summary>
        /// String size for the event detection text ack
        /// </summary>
        public const int CFG_STRLEN_EVENT_TXT_ACK = 23;

        /// <summary>
        /// String size for the event usr msg
        /// </summary>
        public const int CFG_STRLEN_EVENT_MSG = 83;

        /// <summary>
        /// String size of a single reason
        /// </summary>
        public const int CFG_STRLEN_EVENT_REASON_TEXT = 59;

        /// <summary>
        /// Number of all possible reasons
        /// </summary>
        public const int CFG_NUMBER_OF_REASONS = 32;

        /// <summary>
        /// String size for the min/max date
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_DATE = 11;

        /// <summary>
        /// String size for the min/max status
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_STATUS = 15;

        /// <summary>
        /// String size for the min/max min
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_MIN = 11;

        /// <summary>
        /// String size for the min/max graph
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_GRAPH = 11;

        /// <summary>
        /// String size for the min/max max
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_MAX = 11;

        /// <summary>
        /// String size for the min/mix avg
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_AVG = 11;

        /// <summary>
        /// String size for the min/max out of limits
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_OUT_OF_LIMITS = 23;

        /// <summary>
        /// String size for the min/max warning
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_WARNING = 15;

        /// <summary>
        /// String size for the min/max alarm
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_ALARM = 11;

        /// <summary>
        /// String size for the min/max mark
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_MARK = 11;

        /// <summary>
        /// String size for the min/max comments
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_COMMENTS = 19;

        /// <summary>
        /// String size for the min/max signed by
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_SIGN_NAME = 11;

        /// <summary>
        /// String size for the min/max signdate
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_SIGN_DATE = 11;

        /// <summary>
        /// String size for the min/max signature
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_SIGNATURE = 19;

        /// <summary>
        /// String size for the min/max not available (N/A)
        /// </summary>
        public const int CFG_STRLEN_MIN_MAX_NA = 4;

        #region Internal data handling

        /// <summary>
        /// Declares internal data as 'ByteArrayStruct'
        /// </summary>
        private static ByteArrayStructW internalData = new ByteArrayStructW();

        /// <summary>
        /// Byte array structure that holds all strings in binary form
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct ByteArrayStructW
        {
            /// <summary>
            /// This is the first 4 bytes of the block. With Pack = 4, the two UInt32 header fields
            /// occupy offsets 0 to 7 and the text fields start at offset 8.
            /// </summary>
            public UInt32 u32STR_ConfigVersion;

            /// <summary>
            /// The device type follows the config version at offset 4.
            /// </summary>
            public UInt32 u32STR_DeviceType;

            /// <summary>
            /// u8STR_HeaderLine1: Header line of the report
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADER + 1))]
            public byte[] szHeader;

            /// <summary>
            /// u8STR_FileName[43]: Filename ist the filename of the report when written or send
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FILENAME + 1))]
            public byte[] szFileName;

            /// <summary>
            /// UTF-16LE encoded string u8STR_FileName
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FILENAME_UTF16LE + 2))]
            public byte[] szVFATfileName_UTF16LE;

            /// <summary>
            /// u8STR_TitleStatus[63]: Title status
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TITLE + 1))]
            public byte[] szTitleStatus;

            /// <summary>
            /// u8STR_TitleAllData[63]: Title All data
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TITLE + 1))]
            public byte[] szTitleAllData;

            /// <summary>
            /// u8STR_TitleDaily[63];
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TITLE + 1))]
            public byte[] szTitleDaily;

            /// <summary>
            /// u8STR_TitleEvent[63];
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TITLE + 1))]
            public byte[] szTitleEvent;

            /// <summary>
            /// u8STR_FooterStatus[63]: Footer status
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FOOTER + 1))]
            public byte[] szFooterStatus;

            /// <summary>
            /// u8STR_FooterAllData[63]: Footer All data
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FOOTER + 1))]
            public byte[] szFooterAllData;

            /// <summary>
            /// u8STR_FooterDaily[63]: Footer Daily
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FOOTER + 1))]
            public byte[] szFooterDaily;

            /// <summary>
            /// u8STR_FooterEvent[63]: Footer Event
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_FOOTER + 1))]
            public byte[] szFooterEvent;

            /// <summary>
            /// u8STR_WWW[23]: WWW string
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_WWW + 1))]
            public byte[] szWWW;

            /// <summary>
            /// u8STR_PageString[11]: Page string
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_PAGE + 1))]
            public byte[] szPage;

            /// <summary>
            /// u8STR_AlarmIndicatorOK[11] = 'OK'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INDICATOR_OK + 1))]
            public byte[] szAlarmIndicatorOK;

            /// <summary>
            /// UTF-16LE encoded string u8STR_AlarmIndicatorOK
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INDICATOR_OK_UTF16LE + 2))]
            public byte[] szVFATalarmIndicatorOK_UTF16LE;

            /// <summary>
            /// u8STR_AlarmIndicatorAlarm[11] = 'ALARM!'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INDICATOR_ALARM + 1))]
            public byte[] szAlarmIndicatorAlarm;

            /// <summary>
            /// UTF-16LE encoded string u8STR_AlarmIndicatorAlarm
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INDICATOR_ALARM_UTF16LE + 2))]
            public byte[] szVFATalarmIndicatorAlarm_UTF16LE;

            /// <summary>
            /// u8STR_HeadlineAddInfo[39] = 'ADDITIONAL INFORMATION'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_INFO + 1))]
            public byte[] szHeadlineAddInfo;

            /// <summary>
            /// u8STR_AddInfoLine1Field1[15] = 'SERIAL NO.:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_KEY + 1))]
            public byte[] szAddInfoLine1Field1;

            /// <summary>
            /// u8STR_AddInfoLine1Field2[25]: serial number value
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_VALUE + 1))]
            public byte[] szAddInfoLine1Field2;

            /// <summary>
            /// u8STR_AddInfoLine1Field3[15] = 'PRODUCTION:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_KEY + 1))]
            public byte[] szAddInfoLine1Field3;

            /// <summary>
            /// u8STR_AddInfoLine1Field4[25]: production date value
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_VALUE + 1))]
            public byte[] szAddInfoLine1Field4;

            /// <summary>
            /// u8STR_AddInfoLine2Field5[15] = 'MANUFACTURING:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_KEY + 1))]
            public byte[] szAddInfoLine2Field5;

            /// <summary>
            /// u8STR_AddInfoLine2Field6[25]: manufacturing location value
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_VALUE + 1))]
            public byte[] szAddInfoLine2Field6;

            /// <summary>
            /// u8STR_AddInfoLine2Field7[15] = 'HARDWARE:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_KEY + 1))]
            public byte[] szAddInfoLine2Field7;

            /// <summary>
            /// u8STR_AddInfoLine2Field8[25] = '1.1'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_VALUE + 1))]
            public byte[] szAddInfoLine2Field8;

            /// <summary>
            /// u8STR_AddHiddenLine1[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddHiddenLine1;

            /// <summary>
            /// u8STR_AddHiddenLine2[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddHiddenLine2;

            /// <summary>
            /// u8STR_AddInfoLine3[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine3;

            /// <summary>
            /// u8STR_AddInfoLine4[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine4;

            /// <summary>
            /// u8STR_AddInfoLine5[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine5;

            /// <summary>
            /// u8STR_AddInfoLine6[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine6;

            /// <summary>
            /// u8STR_AddInfoLine7[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine7;

            /// <summary>
            /// u8STR_AddInfoLine8[83] = ''
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_INFO_LINE + 1))]
            public byte[] szAddInfoLine8;

            /// <summary>
            /// u8STR_HeadlineConfig[31] = 'DEVICE CONFIGURATION'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_DEV + 1))]
            public byte[] szHeadlineConfig;

            /// <summary>
            /// u8STR_BaseType[19] = 'Base Type:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_BASE_TYPE + 1))]
            public byte[] szBaseType;

            /// <summary>
            /// u8STR_BaseID[19] = 'Base ID:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_BASE_ID + 1))]
            public byte[] szBaseID;

            /// <summary>
            /// u8STR_SensorType[23] = 'Sensor Type:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_SENSOR_TYPE + 1))]
            public byte[] szSensorType;

            /// <summary>
            /// u8STR_SensorID[19] = 'Sensor ID:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_SENSOR_ID + 1))]
            public byte[] szSensorID;

            /// <summary>
            /// u8STR_LogInterval[23] = 'Logging Interval:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_LOG_INTERVAL + 1))]
            public byte[] szLogInterval;

            /// <summary>
            /// u8STR_TimeBase[31] = 'Time Base:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_TIME_BASE + 1))]
            public byte[] szTimeBase;

            /// <summary>
            /// u8STR_UTC[11] = 'UTC: +02:00'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_UTC + 1))]
            public byte[] szUTC;

            /// <summary>
            /// u8STR_ConfiguredBy[27] = 'Configured by:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_CONFIGURED_BY + 1))]
            public byte[] szConfiguredBy;

            /// <summary>
            /// u8STR_DeviceStatus[15] = 'Device Status'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_STATUS + 1))]
            public byte[] szDeviceStatus;

            /// <summary>
            /// u8STR_StatusStart[15] = 'Start'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_STATUS_START + 1))]
            public byte[] szStatusStart;

            /// <summary>
            /// u8STR_StatusDelayed[15] = 'Delayed'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_STATUS_DELAYED + 1))]
            public byte[] szStatusDelayed;

            /// <summary>
            /// u8STR_StatusLogging[15] = 'Logging'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_STATUS_LOGGING + 1))]
            public byte[] szStatusLogging;

            /// <summary>
            /// u8STR_StatusStopped[15] = 'Stopped'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_STATUS_STOPPED + 1))]
            public byte[] szStatusStopped;

            /// <summary>
            /// u8STR_BaseBatState[35] = 'Base Battery State:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_BASE_BAT_STATE + 1))]
            public byte[] szBaseBatState;

            /// <summary>
            /// u8STR_SensorBatState[35] = 'Sensor Battery State:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_SENSOR_BAT_STATE + 1))]
            public byte[] szSensorBatState;

            /// <summary>
            /// u8STR_BatStateGood[11] = 'GOOD'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_BAT_STATE_GOOD + 1))]
            public byte[] szBatStateGood;

            /// <summary>
            /// u8STR_BatStateLow[11] = 'LOW'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_BAT_STATE_LOW + 1))]
            public byte[] szBatStateLow;

            /// <summary>
            /// u8STR_StartAt[19] = Recording start:
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_START_AT + 1))]
            public byte[] szStartAt;

            /// <summary>
            /// u8STR_CalibrationDate[43] = calibrated on
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_CALIBRATION_DATE + 1))]
            public byte[] szCalibrationDate;

            /// <summary>
            /// u8STR_Checksum[39] = Configuration checksum:
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_CHECKSUM + 1))]
            public byte[] szChecksum;

            /// <summary>
            /// u8STR_ProfilID[19] = 'Profile ID:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_PROFIL_ID + 1))]
            public byte[] szProfilID;

            /// <summary>
            /// u8STR_ChecksumValue[16] = checksum value
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_CHECKSUM_VALUE + 1))]
            public byte[] szChecksumValue;

            /// <summary>
            /// u8STR_Tau90[24] = Tau90: value
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEV_TAU90 + 1))]
            public byte[] szTau90;

            /// <summary>
            /// u8STR_HeadlineAlarmZone[32] = 'ALARM CONFIGURATION'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_ZONE + 1))]
            public byte[] szHeadlineAlarmZone;

            /// <summary>
            /// u8STR_HiddenAlarm[16] = 'hidden alarm'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_HIDDEN + 1))]
            public byte[] szHiddenAlarm;

            /// <summary>
            /// u8STR_AlarmOFF[12] = 'OFF'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_OFF + 1))]
            public byte[] szAlarmOFF;

            /// <summary>
            /// u8STR_NoAlarm[20] = 'NO ALARMS CONFIGURED!'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_NO_ALARM + 1))]
            public byte[] szNoAlarm;

            /// <summary>
            /// u8STR_Over[12] = 'over'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_OVER + 1))]
            public byte[] szOver;

            /// <summary>
            /// u8STR_To[12] = 'to'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_TO + 1))]
            public byte[] szTo;

            /// <summary>
            /// u8STR_Below[12] = 'below'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_BELOW + 1))]
            public byte[] szBelow;

            /// <summary>
            /// u8STR_ZoneUpper[12] = 'upper'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_UPPER + 1))]
            public byte[] szZoneUpper;

            /// <summary>
            /// u8STR_ZoneGood[12] = 'good'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_GOOD + 1))]
            public byte[] szZoneGood;

            /// <summary>
            /// u8STR_ZoneLower[12] = 'lower'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_LOWER + 1))]
            public byte[] szZoneLower;

            /// <summary>
            /// u8STR_Coupled[32] = '...between 37,400 °C and 30,000 °C.' and '...below 80.0°C or above 120.0°C.'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_COUPLED + 1))]
            public byte[] szZoneCoupled;

            /// <summary>
            /// u8STR_ZoneAlarmACK[40] = 'The report must be reviewed since...'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ZONE_ALARM_ACK + 1))]
            public byte[] szAlarmACK;

            /// <summary>
            /// u8STR_HeadlineTimeToWarning[28] = Total Time to Warning
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_TIME_TO_WARN + 1))]
            public byte[] szHeadlineTimeToWarning;

            /// <summary>
            /// u8STR_HeadlineTimeToAlarm[24] = Total Time to Alarm
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_TIME_TO_ALARM + 1))]
            public byte[] szHeadlineTimeToAlarm;

            /// <summary>
            /// u8STR_SingleEvent[12] = 'single event'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ALARM_SINGLE_EVENT + 1))]
            public byte[] szSingleEvent;

            /// <summary>
            /// u8STR_CumulativeEvent[12] = 'cumulative event'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ALARM_CUMULATIVE_EVENT + 1))]
            public byte[] szCumulativeEvent;

            /// <summary>
            /// u8STR_StaTotalTime[20] = Total Time
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_TOTAL_TIME + 1))]
            public byte[] szHeadlineTotalTime;

            /// <summary>
            /// u8STR_StaExcursion[24] = No. of Excursions
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_NO_OF_EXC + 1))]
            public byte[] szHeadlineNoOfExcursion;

            /// <summary>
            /// u8STR_HeadlineStatus[16] = 'STATUS' (start page)
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_STA + 1))]
            public byte[] szHeadlineStatus;

            /// <summary>
            /// u8STR_StaOK[12] = 'OK'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_STA_OK + 1))]
            public byte[] szStatusOK;

            /// <summary>
            /// u8STR_StaAlarm[12] = 'ALARM!'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_STA_ALARM + 1))]
            public byte[] szStatusAlarm;

            /// <summary>
            /// u8STR_HeadlineReportInfo[32] = 'REPORT'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_HEADLINE_RPT + 1))]
            public byte[] szHeadlineReportInfo;

            /// <summary>
            /// u8STR_RptHidden[16] = 'hidden results'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_HIDDEN + 1))]
            public byte[] szHiddenResults;

            /// <summary>
            /// u8STR_RptFirstMeas[12] = 'First Meas.'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_FIRST_MEAS + 1))]
            public byte[] szFirstMeas;

            /// <summary>
            /// u8STR_RptStartDelay[24] = 'Start Logging at'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_START_DELAY + 1))]
            public byte[] szStartDelay;

            /// <summary>
            /// u8STR_RptFirstWarning[32] = 'First Warning'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_FIRST_WARNING + 1))]
            public byte[] szFirstWarning;

            /// <summary>
            /// u8STR_RptFirstAlarm[28] = 'First Alarm'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_FIRTS_ALARM + 1))]
            public byte[] szFirstAlarm;

            /// <summary>
            /// u8STR_RptLastMeas[12] = 'Last Meas.'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_LAST_MEAS + 1))]
            public byte[] szLastMeas;

            /// <summary>
            /// u8STR_RptHighestTemp[36] = 'Highest Temp.:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_HIGHEST_TEMP + 1))]
            public byte[] szHighestTemp;

            /// <summary>
            /// u8STR_RptLowestTemp[36] = 'Lowest Temp.:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_LOWEST_TEMP + 1))]
            public byte[] szLowestTemp;

            /// <summary>
            /// u8STR_RptAverageTemp[36] = 'Average Temp.'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_AVERAGE_TEMP + 1))]
            public byte[] szAverageTemp;

            /// <summary>
            /// u8STR_RptMKT[12] = 'MKT'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_MKT + 1))]
            public byte[] szMKT;

            /// <summary>
            /// u8STR_RptDaysInReport[28] = 'Days in report'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_RPT_DAYS_IN_REPORT + 1))]
            public byte[] szDaysInReport;

            /// <summary>
            /// u8STR_Warning[20] = 'Warning'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_WARNING + 1))]
            public byte[] szWarning;

            /// <summary>
            /// u8STR_DeviceError[24] = 'Device Error'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_DEVICE_ERROR + 1))]
            public byte[] szDeviceError;

            /// <summary>
            /// u8STR_Last2Years[52] = 'Last 2 years (2016 - 2017)'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_LAST_2_YEARS + 1))]
            public byte[] szLast2Years;

            /// <summary>
            /// u8STR_AbbrMonthJan[12] = 'Jan'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthJan;

            /// <summary>
            /// u8STR_AbbrMonthFeb[12] = 'Feb'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthFeb;

            /// <summary>
            /// u8STR_AbbrMonthMar[12] = 'Mar'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthMar;

            /// <summary>
            /// u8STR_AbbrMonthApr[12] = 'Apr'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthApr;

            /// <summary>
            /// u8STR_AbbrMonthMay[12] = 'May'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthMay;

            /// <summary>
            /// u8STR_AbbrMonthJun[12] = 'Jun'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthJun;

            /// <summary>
            /// u8STR_AbbrMonthJul[12] = 'Jul'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthJul;

            /// <summary>
            /// u8STR_AbbrMonthAug[12] = 'Aug'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthAug;

            /// <summary>
            /// u8STR_AbbrMonthSep[12] = 'Sep'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthSep;

            /// <summary>
            /// u8STR_AbbrMonthOct[12] = 'Oct'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthOct;

            /// <summary>
            /// u8STR_AbbrMonthNov[12] = 'Nov'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthNov;

            /// <summary>
            /// u8STR_AbbrMonthDec[12] = 'Dec'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_MONTH + 1))]
            public byte[] szAbbrMonthDec;

            /// <summary>
            /// u8STR_AbbrUnlimited[20] = 'Unlimited'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_UNLIMITED + 1))]
            public byte[] szAbbrUnlimited;

            /// <summary>
            /// u8STR_AbbrTemperatureUnit[12] = '°C'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_TEMPERATURE_UNIT + 1))]
            public byte[] szAbbrTemperatureUnit;

            /// <summary>
            /// u8STR_AbbrNotAvailable[24] = 'N/A' or 'n/a'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_ABBR_NOT_AVAILABLE + 1))]
            public byte[] szAbbrNotAvailable;

            /// <summary>
            /// u8STR_SecondsAbbr[12] = 'sec'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TIME_UNIT_SECONDS + 1))]
            public byte[] szTimeUnitSeconds;

            /// <summary>
            /// u8STR_MinutesAbbr[12] = 'min'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TIME_UNIT_MINUTES + 1))]
            public byte[] szTimeUnitMinutes;

            /// <summary>
            /// u8STR_HoursAbbr[12] = 'h'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TIME_UNIT_HOURS + 1))]
            public byte[] szTimeUnitHours;

            /// <summary>
            /// u8STR_DaysAbbr[12] = 'd'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TIME_UNIT_DAYS + 1))]
            public byte[] szTimeUnitDays;

            /// <summary>
            /// u8STR_YearsAbbr[12] = 'y'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_TIME_UNIT_YEARS + 1))]
            public byte[] szTimeUnitYears;

            /// <summary>
            /// u8STR_EventNumber[19] = 'EVENT NUMBER'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_NUMBER + 1))]
            public byte[] szEventNumber;

            /// <summary>
            /// u8STR_EventType[11] = 'TYPE'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_TYPE + 1))]
            public byte[] szEventType;

            /// <summary>
            /// u8STR_EventReason[35] = 'EVENT (CAUSE OF EVENT)'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_REASON + 1))]
            public byte[] szEventReason;

            /// <summary>
            /// u8STR_EventDate[23] = 'EVENT DATE'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_DATE + 1))]
            public byte[] szEventDate;

            /// <summary>
            /// u8STR_EventTypeAlarm[11] = 'ALARM'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_TYPE_ALARM + 1))]
            public byte[] szEventTypeAlarm;

            /// <summary>
            /// u8STR_EventTypeWarning[15] = 'WARNING'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_TYPE_WARNING + 1))]
            public byte[] szEventTypeWarning;

            /// <summary>
            /// u8STR_EventTypeInfo[23] = 'INFO'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_TYPE_INFO + 1))]
            public byte[] szEventTypeInfo;

            /// <summary>
            /// u8STR_EventTxtACK[23] = 'ACK'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_TXT_ACK + 1))]
            public byte[] szEventTxtACK;

            /// <summary>
            /// u8STR_EventMsg[83] = 'User Comment'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_EVENT_MSG + 1))]
            public byte[] szEventMsg;

            /// <summary>
            /// u8STR_EventReasonText[32][59]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_NUMBER_OF_REASONS * 60))]
            public byte[] aszEventReasonText;

            /// <summary>
            /// u8STR_MinMaxDate[11] = 'Date/Time'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_DATE + 1))]
            public byte[] szMinMaxDate;

            /// <summary>
            /// u8STR_MinMaxStatus[15] = 'Status'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_STATUS + 1))]
            public byte[] szMinMaxStatus;

            /// <summary>
            /// u8STR_MinMaxMin[11] = 'min (sec)'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_MIN + 1))]
            public byte[] szMinMaxMin;

            /// <summary>
            /// u8STR_MinMaxGraph[11] = 'Graph'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_GRAPH + 1))]
            public byte[] szMinMaxGraph;

            /// <summary>
            /// u8STR_MinMaxMax[11] = 'max (sec)'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_MAX + 1))]
            public byte[] szMinMaxMax;

            /// <summary>
            /// u8STR_MinMaxAvg[11]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_AVG + 1))]
            public byte[] szMinMaxAvg;

            /// <summary>
            /// u8STR_MinMaxOutOfLimits[23]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_OUT_OF_LIMITS + 1))]
            public byte[] szMinMaxOutOfLimits;

            /// <summary>
            /// u8STR_MinMaxWarning[15]
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_WARNING + 1))]
            public byte[] szMinMaxWarning;

            /// <summary>
            /// u8STR_MinMaxAlarm[11] = 'Alarm'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_ALARM + 1))]
            public byte[] szMinMaxAlarm;

            /// <summary>
            /// u8STR_MinMaxMark[11] = 'Mark'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_MARK + 1))]
            public byte[] szMinMaxMark;

            /// <summary>
            /// u8STR_MinMaxComments[19] = 'Comments'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_COMMENTS + 1))]
            public byte[] szMinMaxComments;

            /// <summary>
            /// u8STR_MinMSignName[11] = 'Signed by:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_SIGN_NAME + 1))]
            public byte[] szMinMaxSignName;

            /// <summary>
            /// u8STR_MinMSignDate[11] = 'Sign Date:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_SIGN_DATE + 1))]
            public byte[] szMinMaxSignDate;

            /// <summary>
            /// u8STR_MinMaxSignature[19] = 'Signature:'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_SIGNATURE + 1))]
            public byte[] szMinMaxSignature;

            /// <summary>
            /// u8STR_MinMaxNA[5] = 'N/A'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_MIN_MAX_NA + 1))]
            public byte[] szMinMaxNA;

            /// <summary>
            /// u8STR_BatTypeAlkaline[12] = 'Alkaline'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_BAT_TYPE_ALKALINE + 1))]
            public byte[] szBatteryTypeAlkaline;

            /// <summary>
            /// u8STR_BatTypeLithiumFe[12] = 'Lithium-Fe'
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (CFG_STRLEN_BAT_TYPE_LITHIUM_IRON + 1))]
            public byte[] szBatteryTypeLithiumIron;

            /// <summary>
            /// This padding keeps the marshalled size at exactly SIZE. It must shrink or grow by
            /// the same number of bytes that any field above gains or loses.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (STR_RESERVED_SIZE + 0))]
            public byte[] au8Reserved;

            /// <summary>
            /// u32Crc: CRC over whole structure (excluding the CRC - uint)
            /// </summary>
            public UInt32 u32Crc;
        }

        #endregion

        #region Interface

        /// <summary>
        /// Stuct that holds all strings in readable form
        /// </summary>
        public struct StringsStructW
        {
            /// <summary>
            /// Each string here maps to the byte field of the same name in ByteArrayStructW. Its
            /// length on write is limited to that field's SizeConst minus the terminator.
            /// </summary>
            public string szHeader;

            public string szFileName;

            /// <summary>
            /// This is derived from szFileName on each ToArray, so a value set directly here is not
            /// written to the block.
            /// </summary>
            public string szVFATfileName_UTF16LE;

            public string szTitleStatus;

            public string szTitleAllData;

            public string szTitleDaily;

            public string szTitleEvent;

            public string szFooterStatus;

            public string szFooterAllData;

            public string szFooterDaily;

            public string szFooterEvent;

            public string szWWW;

            public string szPage;

            public string szAlarmIndicatorOK;

            /// <summary>
            /// This is derived from szAlarmIndicatorOK on write.
            /// </summary>
            public string szVFATalarmIndicatorOK_UTF16LE;

            public string szAlarmIndicatorAlarm;

            /// <summary>
            /// This is derived from szAlarmIndicatorAlarm on write.
            /// </summary>
            public string szVFATalarmIndicatorAlarm_UTF16LE;

            public string szHeadlineAddInfo;

            public string szAddInfoLine1Field1;

            public string szAddInfoLine1Field2;

            public string szAddInfoLine1Field3;

            public string szAddInfoLine1Field4;

            public string szAddInfoLine2Field5;

            public string szAddInfoLine2Field6;

            public string szAddInfoLine2Field7;

            public string szAddInfoLine2Field8;

            public string szAddHiddenLine1;

            public string szAddHiddenLine2;

            public string szAddInfoLine3;

            public string szAddInfoLine4;

            public string szAddInfoLine5;

            public string szAddInfoLine6;

            public string szAddInfoLine7;

            public string szAddInfoLine8;

            public string szHeadlineConfig;

            public string szBaseType;

            public string szBaseID;

            public string szSensorType;

            public string szSensorID;

            public string szLogInterval;

            public string szTimeBase;

            public string szUTC;

            public string szConfiguredBy;

            public string szDeviceStatus;

            public string szStatusStart;

            public string szStatusDelayed;

            public string szStatusLogging;

            public string szStatusStopped;

            public string szBaseBatState;

            public string szSensorBatState;

            public string szBatStateGood;

            public string szBatStateLow;

            public string szStartAt;

            public string szCalibrationDate;

            public string szChecksum;

            // ReSharper disable once InconsistentNaming
            public string szProfilID;

            public string szChecksumValue;

            public string szTau90;

            public string szHeadlineAlarmZone;

            public string szHiddenAlarm;

            public string szAlarmOFF;

            public string szNoAlarm;

            public string szOver;

            public string szTo;

            public string szBelow;

            public string szZoneUpper;

            public string szZoneGood;

            public string szZoneLower;

            public string szZoneCoupled;

            public string szAlarmACK;

            public string szHeadlineTimeToWarning;

            public string szHeadlineTimeToAlarm;

            public string szSingleEvent;

            public string szCumulativeEvent;

            public string szHeadlineTotalTime;

            public string szHeadlineNoOfExcursion;

            public string szHeadlineStatus;

            public string szStatusOK;

            public string szStatusAlarm;

            public string szHeadlineReportInfo;

            public string szHiddenResults;

            public string szFirstMeas;

            public string szStartDelay;

            public string szFirstWarning;

            public string szFirstAlarm;

            public string szLastMeas;

            public string szHighestTemp;

            public string szLowestTemp;

            public string szAverageTemp;

            public string szMKT;

            public string szDaysInReport;

            public string szWarning;

            // ReSharper disable once IdentifierTypo
            public string szDeviceError;

            public string szLast2Years;

            public string szAbbrMonthJan;

            public string szAbbrMonthFeb;

            public string szAbbrMonthMar;

            public string szAbbrMonthApr;

            public string szAbbrMonthMay;

            public string szAbbrMonthJun;

            public string szAbbrMonthJul;

            public string szAbbrMonthAug;

            public string szAbbrMonthSep;

            public string szAbbrMonthOct;

            public string szAbbrMonthNov;

            public string szAbbrMonthDec;

            public string szAbbrUnlimited;

            public string szAbbrTemperatureUnit;

            public string szAbbrNotAvailable;

            public string szTimeUnitSeconds;

            public string szTimeUnitMinutes;

            public string szTimeUnitHours;

            public string szTimeUnitDays;

            public string szTimeUnitYears;

            public string szEventNumber;

            public string szEventType;

            public string szEventReason;

            public string szEventDate;

            public string szEventTypeAlarm;

            public string szEventTypeWarning;

            public string szEventTypeInfo;

            public string szEventTxtACK;

            public string szEventMsg;

            /// <summary>
            /// This holds CFG_NUMBER_OF_REASONS entries, 32 in all. FromArray allocates it. A
            /// struct made with new StringsStructW() or default leaves it null, and ToArray then
            /// fails in the reason loop.
            /// </summary>
            public string[] aszEventReasonText;

            public string szMinMaxDate;

            public string szMinMaxStatus;

            public string szMinMaxMin;

            public string szMinMaxGraph;

            public string szMinMaxMax;

            public string szMinMaxAvg;

            public string szMinMaxOutOfLimits;

            public string szMinMaxWarning;

            public string szMinMaxAlarm;

            public string szMinMaxMark;

            public string szMinMaxComments;

            public string szMinMaxSignName;

            public string szMinMaxSignDate;

            public string szMinMaxSignature;

            public string szMinMaxNA;

            public string szBatteryTypeAlkaline;

            public string szBatteryTypeLithiumIron;

            /// <summary>
            /// This must hold at least STR_RESERVED_SIZE bytes (1487) when passed to ToArray. Line
            /// 2276 copies s.au8Reserved.Length bytes into the 1487-byte field, so a longer array
            /// throws and a shorter one leaves the tail unchanged from the previous call.
            /// </summary>
            public byte[] au8Reserved;

            /// <summary>
            /// This is stored first in the binary block but listed last here, since field order in
            /// this struct does not affect the layout.
            /// </summary>
            public UInt32 u32STR_ConfigVersion;

            public UInt32 u32STR_DeviceType;

            /// <summary>
            /// This reflects the value read from the block. ToArray ignores it and recomputes the
            /// CRC.
            /// </summary>
            public UInt32 u32Crc;
        }

        /// <summary>
        /// Generates a new string struct from an all-zero data block
        /// </summary>
        /// <returns>StringsStructW struct with all strings empty</returns>
        public static StringsStructW NewStruct()
        {
            // Create empty byte array
            byte[] data = new byte[SIZE];
            // new byte[] is already zero-filled. The block starts all zero, so FromArray decodes
            // every text field from zero bytes and both header numbers as 0.
            Array.Clear(data, 0, data.Length);

            // This goes through FromArray so the returned struct gets its 32-entry reason array
            // and 1487-byte reserved buffer, which a plain new StringsStructW() would lack.
            return FromArray(data, 0);
        }

        /// <summary>
        /// Converts a byte array to the strings struct
        /// </summary>
        /// <param name="data">byte array</param>
        /// <param name="offset">offset of the strings data in the input array</param>
        /// <returns>StringsStructW struct with all strings from input array</returns>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static StringsStructW FromArray(byte[] data, int offset)
        {
            // The string array and reserved buffer are created here, before the copy, because
            // CopyInternalToStrings writes into them by index and Array.Copy needs a target.
            StringsStructW result = new StringsStructW();

            // Initialize string array
            result.aszEventReasonText = new string[CFG_NUMBER_OF_REASONS];

            // Initialize byte array
            result.au8Reserved = new byte[STR_RESERVED_SIZE];

            // Marshal.SizeOf measures the marshalled layout: sequential order, Pack = 4, and every
            // ByValArray counted at its SizeConst. Changing any CFG_STRLEN constant or adding a
            // field changes this. STR_RESERVED_SIZE has to change by the opposite amount so the
            // total stays at 7 × 1024 = 7168.
            int size = Marshal.SizeOf(internalData);
            // SIZE is 7 × 1024 = 7168 bytes.
            if (size != SIZE)
            {
                // The size check runs before any copy, so a layout mismatch fails here instead of
                // reading past the input or shifting every later field.
                throw new DataMisalignedException(result.GetType().Name + " has wrong size");
            }

            // The unmanaged buffer is exactly SIZE bytes, matching the checked struct size. It is
            // released on line 1809 once the struct has been marshalled out.
            IntPtr h = Marshal.AllocHGlobal(size);
            // This reads exactly SIZE bytes starting at offset. If the array holds fewer than
            // offset + 7168 bytes, Marshal.Copy throws an ArgumentException.
            Marshal.Copy(data, offset, h, size);
            // The result goes into the shared static internalData. Every conversion in this class
            // reads or writes that one buffer, so calls from several threads at once can mix their
            // data.
            internalData = (ByteArrayStructW)Marshal.PtrToStructure(h, internalData.GetType());
            // The copy is already held in managed fields, so freeing the buffer here loses
            // nothing.
            Marshal.FreeHGlobal(h);

            // This runs only after the marshalled copy has replaced internalData, so every string
            // comes from this input.
            CopyInternalToStrings(ref result);

            return result;
        }

        /// <summary>
        /// Converts a strings struct to a byte array
        /// </summary>
        /// <param name="s">StringsStructW struct containing the strings</param>
        /// <returns>Byte array containing the strings in binary form</returns>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(StringsStructW s)
        {
            // Copy strings to internal binary data
            CopyStringsToInternal(s);

            // Copy data to byte array
            int size = Marshal.SizeOf(internalData);
            // This is the same guard as on line 1801. It comes after CopyStringsToInternal, so
            // internalData has already been overwritten when it throws.
            if (size != SIZE)
            {
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // The result always has length SIZE, 7168 bytes, with the CRC in the last 4.
            byte[] result = new byte[size];
            IntPtr h = Marshal.AllocHGlobal(size);
            // StructureToPtr needs every ByValArray field to be non-null.
            Marshal.StructureToPtr(internalData, h, true);
            Marshal.Copy(h, result, 0, size);
            // The managed array already holds all 7168 bytes before the buffer is freed.
            Marshal.FreeHGlobal(h);

            return result;
        }

        /// <summary>
        /// Checks the CRC32 of the struct
        /// </summary>
        /// <param name="s">StringsStructW struct</param>
        /// <returns>true if checksum is OK</returns>
        public static bool CheckCRC(StringsStructW s)
        {
            // A new CRC32W is created on each call, so no running state carries over between
            // checks.
            var crc32 = new CRC32W();
            byte[] b = ToArray(s);
            // This leaves out the last 4 bytes, the same as CalcCRC and CalcCRCInternalData.
            UInt32 crc = crc32.CalcCRC(b, b.Length - 4);

            // The CRC of the block as re-encoded from the strings is compared with the CRC that
            // was stored in the block when it was read. The bytes run through GetString and
            // SetString again, so any text that does not survive that round trip changes the CRC
            // that is checked.
            return crc == s.u32Crc;
        }

        /// <summary>
        /// Calculates the CRC32 of the struct
        /// </summary>
        /// <param name="s">StringsStructW struct</param>
        /// <returns>CRC32 of the strings</returns>
        public static UInt32 CalcCRC(StringsStructW s)
        {
            // This serializes through ToArray, so it also updates the shared internalData and
            // recomputes its stored CRC.
            var crc32 = new CRC32W();
            byte[] b = ToArray(s);

            // The last 4 bytes hold u32Crc itself and are left out. For a 7168-byte block the CRC
            // runs over bytes 0 to 7163.
            return crc32.CalcCRC(b, b.Length - 4);
        }

        /// <summary>
        /// Convert a .77STR file into a StringsStruct
        /// </summary>
        /// <param name="file">Path to the .77STR file</param>
        /// <param name="s">Output reference to StringsStruct containing the parsed data</param>
        /// <returns>true on success, false on error</returns>
        public static bool ReadFromFile(string file, ref StringsStructW s)
        {
            // Load file
            byte[] data = GlobalW.ReadFile(file, SIZE);
            // Check data
            if (data.Length >= SIZE)
            {
                // The loaded struct is returned through s even when the CRC check below fails.
                // Callers must use the return value to decide whether to trust it.
                s = FromArray(data, 0);

                // Check CRC of strings
                return (CheckCRC(s));
            }

            // Wrong data length
            return false;
        }

        #endregion

        #region "Internal" methods

        /// <summary>
        /// Calculates CRC32 for internal byte structure
        /// </summary>
        /// <returns>CRC32 for internal byte structure</returns>
        private static UInt32 CalcCRCInternalData()
        {
            int size = Marshal.SizeOf(internalData);
            if (size != SIZE)
            {
                // This is the same layout guard as in FromArray and ToArray. All three must agree
                // on 7168.
                throw new DataMisalignedException("Internal data has wrong size");
            }

            // This is the same serialization as in ToArray, without overwriting the strings. It
            // only converts the current internalData to bytes so the CRC can be taken.
            byte[] data = new byte[size];
            IntPtr h = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(internalData, h, true);
            Marshal.Copy(h, data, 0, size);
            // The bytes are already copied into data, so freeing the buffer here loses nothing.
            Marshal.FreeHGlobal(h);

            var crc32 = new CRC32W();

            // This excludes the 4 bytes of u32Crc at the end of the block. The old CRC value
            // therefore does not affect the new one.
            return crc32.CalcCRC(data, data.Length - 4);
        }

        /// <summary>
        /// Internal method to clear illegal characters from filename
        /// Needed for VFAT filename generation so that the internal filename equals
        /// to the VFAT filename without the extension
        /// </summary>
        /// <param name="output">String where the cleared filename will be written to</param>
        /// <param name="input">Orignal input filename string</param>
        /// <returns>If string is diffrent from original one, return value is true, otherwise false</returns>
        private static bool RemoveInvalidCharsFromFilename(ref string output, string input)
        {
            // output starts as a copy of the input, so a filename with no invalid characters comes
            // back unchanged and the method returns false.
            output = input;

            // Get array of all illegal filename characters
            char[] illegalChars = Path.GetInvalidFileNameChars();
            // Each character that Path.GetInvalidFileNameChars reports is replaced one at a time
            // by an underscore, keeping the length. For example, "A:B/C" becomes "A_B_C". An empty
            // input stays empty.
            foreach (char c in illegalChars)
            {
                // Replace illegal chars with "_"
                output = output.Replace(c.ToString(), "_");
            }

            // The return value only says whether anything was replaced. The caller on line 2118
            // ignores it.
            return (input != output);
        }

        /// <summary>
        /// Copies internal binary data to strings struct
        /// </summary>
        /// <param name="s">Struct with strings as string member elements</param>
        private static void CopyInternalToStrings(ref StringsStructW s)
        {
            // The field order here does not have to match the struct layout. Each string is
            // decoded from its own fixed-size byte field.
            s.szHeader = GlobalW.GetString(internalData.szHeader);
            s.szFileName = GlobalW.GetString(internalData.szFileName);
            // The UTF-16LE fields are decoded with a separate helper. They are stored two bytes
            // per code unit, not as 8-bit text.
            s.szVFATfileName_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATfileName_UTF16LE);
            s.szTitleStatus = GlobalW.GetString(internalData.szTitleStatus);
            s.szTitleAllData = GlobalW.GetString(internalData.szTitleAllData);
            s.szTitleDaily = GlobalW.GetString(internalData.szTitleDaily);
            s.szTitleEvent = GlobalW.GetString(internalData.szTitleEvent);
            s.szFooterStatus = GlobalW.GetString(internalData.szFooterStatus);
            s.szFooterAllData = GlobalW.GetString(internalData.szFooterAllData);
            s.szFooterDaily = GlobalW.GetString(internalData.szFooterDaily);
            s.szFooterEvent = GlobalW.GetString(internalData.szFooterEvent);
            s.szWWW = GlobalW.GetString(internalData.szWWW);
            s.szPage = GlobalW.GetString(internalData.szPage);
            s.szAlarmIndicatorOK = GlobalW.GetString(internalData.szAlarmIndicatorOK);
            // This is decoded from the block as stored. After a ToArray, it is re-derived from
            // szAlarmIndicatorOK, so a separate edit to this string is never written.
            s.szVFATalarmIndicatorOK_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATalarmIndicatorOK_UTF16LE);
            s.szAlarmIndicatorAlarm = GlobalW.GetString(internalData.szAlarmIndicatorAlarm);
            s.szVFATalarmIndicatorAlarm_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATalarmIndicatorAlarm_UTF16LE);
            s.szHeadlineAddInfo = GlobalW.GetString(internalData.szHeadlineAddInfo);
            s.szAddInfoLine1Field1 = GlobalW.GetString(internalData.szAddInfoLine1Field1);
            s.szAddInfoLine1Field2 = GlobalW.GetString(internalData.szAddInfoLine1Field2);
            s.szAddInfoLine1Field3 = GlobalW.GetString(internalData.szAddInfoLine1Field3);
            s.szAddInfoLine1Field4 = GlobalW.GetString(internalData.szAddInfoLine1Field4);
            s.szAddInfoLine2Field5 = GlobalW.GetString(internalData.szAddInfoLine2Field5);
            s.szAddInfoLine2Field6 = GlobalW.GetString(internalData.szAddInfoLine2Field6);
            s.szAddInfoLine2Field7 = GlobalW.GetString(internalData.szAddInfoLine2Field7);
            s.szAddInfoLine2Field8 = GlobalW.GetString(internalData.szAddInfoLine2Field8);
            s.szAddHiddenLine1 = GlobalW.GetString(internalData.szAddHiddenLine1);
            s.szAddHiddenLine2 = GlobalW.GetString(internalData.szAddHiddenLine2);
            s.szAddInfoLine3 = GlobalW.GetString(internalData.szAddInfoLine3);
            s.szAddInfoLine4 = GlobalW.GetString(internalData.szAddInfoLine4);
            s.szAddInfoLine5 = GlobalW.GetString(internalData.szAddInfoLine5);
            s.szAddInfoLine6 = GlobalW.GetString(internalData.szAddInfoLine6);
            s.szAddInfoLine7 = GlobalW.GetString(internalData.szAddInfoLine7);
            s.szAddInfoLine8 = GlobalW.GetString(internalData.szAddInfoLine8);
            s.szHeadlineConfig = GlobalW.GetString(internalData.szHeadlineConfig);
            s.szBaseType = GlobalW.GetString(internalData.szBaseType);
            s.szBaseID = GlobalW.GetString(internalData.szBaseID);
            s.szSensorType = GlobalW.GetString(internalData.szSensorType);
            s.szSensorID = GlobalW.GetString(internalData.szSensorID);
            s.szLogInterval = GlobalW.GetString(internalData.szLogInterval);
            s.szTimeBase = GlobalW.GetString(internalData.szTimeBase);
            s.szUTC = GlobalW.GetString(internalData.szUTC);
            s.szConfiguredBy = GlobalW.GetString(internalData.szConfiguredBy);
            s.szDeviceStatus = GlobalW.GetString(internalData.szDeviceStatus);
            s.szStatusStart = GlobalW.GetString(internalData.szStatusStart);
            s.szStatusDelayed = GlobalW.GetString(internalData.szStatusDelayed);
            s.szStatusLogging = GlobalW.GetString(internalData.szStatusLogging);
            s.szStatusStopped = GlobalW.GetString(internalData.szStatusStopped);
            s.szBaseBatState = GlobalW.GetString(internalData.szBaseBatState);
            s.szSensorBatState = GlobalW.GetString(internalData.szSensorBatState);
            s.szBatStateGood = GlobalW.GetString(internalData.szBatStateGood);
            s.szBatStateLow = GlobalW.GetString(internalData.szBatStateLow);
            s.szStartAt = GlobalW.GetString(internalData.szStartAt);
            s.szCalibrationDate = GlobalW.GetString(internalData.szCalibrationDate);
            s.szChecksum = GlobalW.GetString(internalData.szChecksum);
            s.szProfilID = GlobalW.GetString(internalData.szProfilID);
            s.szChecksumValue = GlobalW.GetString(internalData.szChecksumValue);
            s.szTau90 = GlobalW.GetString(internalData.szTau90);
            s.szHeadlineAlarmZone = GlobalW.GetString(internalData.szHeadlineAlarmZone);
            s.szHiddenAlarm = GlobalW.GetString(internalData.szHiddenAlarm);
            s.szAlarmOFF = GlobalW.GetString(internalData.szAlarmOFF);
            s.szNoAlarm = GlobalW.GetString(internalData.szNoAlarm);
            s.szOver = GlobalW.GetString(internalData.szOver);
            s.szTo = GlobalW.GetString(internalData.szTo);
            s.szBelow = GlobalW.GetString(internalData.szBelow);
            s.szZoneUpper = GlobalW.GetString(internalData.szZoneUpper);
            s.szZoneGood = GlobalW.GetString(internalData.szZoneGood);
            s.szZoneLower = GlobalW.GetString(internalData.szZoneLower);
            s.szZoneCoupled = GlobalW.GetString(internalData.szZoneCoupled);
            s.szAlarmACK = GlobalW.GetString(internalData.szAlarmACK);
            s.szHeadlineTimeToWarning = GlobalW.GetString(internalData.szHeadlineTimeToWarning);
            s.szHeadlineTimeToAlarm = GlobalW.GetString(internalData.szHeadlineTimeToAlarm);
            s.szSingleEvent = GlobalW.GetString(internalData.szSingleEvent);
            s.szCumulativeEvent = GlobalW.GetString(internalData.szCumulativeEvent);
            s.szHeadlineTotalTime = GlobalW.GetString(internalData.szHeadlineTotalTime);
            s.szHeadlineNoOfExcursion = GlobalW.GetString(internalData.szHeadlineNoOfExcursion);
            s.szHeadlineStatus = GlobalW.GetString(internalData.szHeadlineStatus);
            s.szStatusOK = GlobalW.GetString(internalData.szStatusOK);
            s.szStatusAlarm = GlobalW.GetString(internalData.szStatusAlarm);
            s.szHeadlineReportInfo = GlobalW.GetString(internalData.szHeadlineReportInfo);
            s.szHiddenResults = GlobalW.GetString(internalData.szHiddenResults);
            s.szFirstMeas = GlobalW.GetString(internalData.szFirstMeas);
            s.szStartDelay = GlobalW.GetString(internalData.szStartDelay);
            s.szFirstWarning = GlobalW.GetString(internalData.szFirstWarning);
            s.szFirstAlarm = GlobalW.GetString(internalData.szFirstAlarm);
            s.szLastMeas = GlobalW.GetString(internalData.szLastMeas);
            s.szHighestTemp = GlobalW.GetString(internalData.szHighestTemp);
            s.szLowestTemp = GlobalW.GetString(internalData.szLowestTemp);
            s.szFirstWarning = GlobalW.GetString(internalData.szFirstWarning);
            s.szAverageTemp = GlobalW.GetString(internalData.szAverageTemp);
            s.szMKT = GlobalW.GetString(internalData.szMKT);
            s.szDaysInReport = GlobalW.GetString(internalData.szDaysInReport);
            s.szWarning = GlobalW.GetString(internalData.szWarning);
            s.szDeviceError = GlobalW.GetString(internalData.szDeviceError);
            s.szLast2Years = GlobalW.GetString(internalData.szLast2Years);
            s.szAbbrMonthJan = GlobalW.GetString(internalData.szAbbrMonthJan);
            s.szAbbrMonthFeb = GlobalW.GetString(internalData.szAbbrMonthFeb);
            s.szAbbrMonthMar = GlobalW.GetString(internalData.szAbbrMonthMar);
            s.szAbbrMonthApr = GlobalW.GetString(internalData.szAbbrMonthApr);
            s.szAbbrMonthMay = GlobalW.GetString(internalData.szAbbrMonthMay);
            s.szAbbrMonthJun = GlobalW.GetString(internalData.szAbbrMonthJun);
            s.szAbbrMonthJul = GlobalW.GetString(internalData.szAbbrMonthJul);
            s.szAbbrMonthAug = GlobalW.GetString(internalData.szAbbrMonthAug);
            s.szAbbrMonthSep = GlobalW.GetString(internalData.szAbbrMonthSep);
            s.szAbbrMonthOct = GlobalW.GetString(internalData.szAbbrMonthOct);
            s.szAbbrMonthNov = GlobalW.GetString(internalData.szAbbrMonthNov);
            s.szAbbrMonthDec = GlobalW.GetString(internalData.szAbbrMonthDec);
            s.szAbbrUnlimited = GlobalW.GetString(internalData.szAbbrUnlimited);
            s.szAbbrTemperatureUnit = GlobalW.GetString(internalData.szAbbrTemperatureUnit);
            s.szAbbrNotAvailable = GlobalW.GetString(internalData.szAbbrNotAvailable);
            s.szTimeUnitSeconds = GlobalW.GetString(internalData.szTimeUnitSeconds);
            s.szTimeUnitMinutes = GlobalW.GetString(internalData.szTimeUnitMinutes);
            s.szTimeUnitHours = GlobalW.GetString(internalData.szTimeUnitHours);
            s.szTimeUnitDays = GlobalW.GetString(internalData.szTimeUnitDays);
            s.szTimeUnitYears = GlobalW.GetString(internalData.szTimeUnitYears);

            s.szEventNumber = GlobalW.GetString(internalData.szEventNumber);
            s.szEventType = GlobalW.GetString(internalData.szEventType);
            s.szEventReason = GlobalW.GetString(internalData.szEventReason);
            s.szEventDate = GlobalW.GetString(internalData.szEventDate);
            s.szEventTypeAlarm = GlobalW.GetString(internalData.szEventTypeAlarm);
            s.szEventTypeWarning = GlobalW.GetString(internalData.szEventTypeWarning);
            s.szEventTypeInfo = GlobalW.GetString(internalData.szEventTypeInfo);
            s.szEventTxtACK = GlobalW.GetString(internalData.szEventTxtACK);
            s.szEventMsg = GlobalW.GetString(internalData.szEventMsg);

            // This mirrors the write loop at line 2249 and uses the same 60-byte slot stride.
            for (int i = 0; i < CFG_NUMBER_OF_REASONS; i++)
            {
                // A separate 60-byte buffer lets GetString stop at the slot boundary even when a
                // slot has no terminator.
                byte[] ud = new byte[CFG_STRLEN_EVENT_REASON_TEXT + 1];
                // For example, reason 31 is copied from bytes 1860 to 1919, the last slot of the
                // 1920-byte array.
                Array.Copy(internalData.aszEventReasonText, (CFG_STRLEN_EVENT_REASON_TEXT + 1) * i, ud, 0, (CFG_STRLEN_EVENT_REASON_TEXT + 1));
                s.aszEventReasonText[i] = GlobalW.GetString(ud);
            }

            s.szMinMaxDate = GlobalW.GetString(internalData.szMinMaxDate);
            s.szMinMaxStatus = GlobalW.GetString(internalData.szMinMaxStatus);
            s.szMinMaxMin = GlobalW.GetString(internalData.szMinMaxMin);
            s.szMinMaxGraph = GlobalW.GetString(internalData.szMinMaxGraph);
            s.szMinMaxMax = GlobalW.GetString(internalData.szMinMaxMax);
            s.szMinMaxAvg = GlobalW.GetString(internalData.szMinMaxAvg);
            s.szMinMaxOutOfLimits = GlobalW.GetString(internalData.szMinMaxOutOfLimits);
            s.szMinMaxWarning = GlobalW.GetString(internalData.szMinMaxWarning);
            s.szMinMaxAlarm = GlobalW.GetString(internalData.szMinMaxAlarm);
            s.szMinMaxMark = GlobalW.GetString(internalData.szMinMaxMark);
            s.szMinMaxComments = GlobalW.GetString(internalData.szMinMaxComments);
            s.szMinMaxSignName = GlobalW.GetString(internalData.szMinMaxSignName);
            s.szMinMaxSignDate = GlobalW.GetString(internalData.szMinMaxSignDate);
            s.szMinMaxSignature = GlobalW.GetString(internalData.szMinMaxSignature);
            s.szMinMaxNA = GlobalW.GetString(internalData.szMinMaxNA);
            s.szBatteryTypeAlkaline = GlobalW.GetString(internalData.szBatteryTypeAlkaline);
            s.szBatteryTypeLithiumIron = GlobalW.GetString(internalData.szBatteryTypeLithiumIron);

            // The reserved bytes are copied unchanged so they survive a read and write cycle.
            Array.Copy(internalData.au8Reserved, s.au8Reserved, internalData.au8Reserved.Length);

            // The header numbers are copied as raw values with no check of their range or meaning.
            s.u32STR_ConfigVersion = internalData.u32STR_ConfigVersion;
            s.u32STR_DeviceType = internalData.u32STR_DeviceType;
            // This value is the stored CRC. CheckCRC compares against it.
            s.u32Crc = internalData.u32Crc;

        }

        /// <summary>
        /// Copies strings struct to internal binary data
        /// </summary>
        /// <param name="s">Struct containing strings to copy</param>
        private static void CopyStringsToInternal(StringsStructW s)
        {
            // Every field of the shared buffer is rewritten from s on each call, so no text is
            // left over from an earlier conversion except where a caller's array is shorter than
            // its field.
            GlobalW.SetString(ref internalData.szHeader, s.szHeader);
            GlobalW.SetString(ref internalData.szFileName, s.szFileName);

            // This starts empty and is filled by RemoveInvalidCharsFromFilename.
            string outputFilename = String.Empty;
            // The filename is read back from the binary field rather than taken from s.szFileName.
            // That way the UTF-16LE copy is built from the text after SetString has cut it to fit,
            // and it matches the stored filename character for character. Moving this above line
            // 2115 would pair it with the previous call's filename.
            RemoveInvalidCharsFromFilename(ref outputFilename, GlobalW.GetString(internalData.szFileName));

            // The target holds 2 × 43 + 2 = 88 bytes, so at most 43 UTF-16 code units plus a
            // two-byte terminator.
            GlobalW.SetString_UTF16LE(ref internalData.szVFATfileName_UTF16LE, outputFilename);
            // The derived UTF-16LE text is written back into the local copy only. s is passed by
            // value, so the caller's struct never sees this value.
            s.szVFATfileName_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATfileName_UTF16LE);
            GlobalW.SetString(ref internalData.szTitleStatus, s.szTitleStatus);
            GlobalW.SetString(ref internalData.szTitleAllData, s.szTitleAllData);
            GlobalW.SetString(ref internalData.szTitleDaily, s.szTitleDaily);
            GlobalW.SetString(ref internalData.szTitleEvent, s.szTitleEvent);
            GlobalW.SetString(ref internalData.szFooterStatus, s.szFooterStatus);
            GlobalW.SetString(ref internalData.szFooterAllData, s.szFooterAllData);
            GlobalW.SetString(ref internalData.szFooterDaily, s.szFooterDaily);
            GlobalW.SetString(ref internalData.szFooterEvent, s.szFooterEvent);
            GlobalW.SetString(ref internalData.szWWW, s.szWWW);
            GlobalW.SetString(ref internalData.szPage, s.szPage);
            GlobalW.SetString(ref internalData.szAlarmIndicatorOK, s.szAlarmIndicatorOK);

            // The UTF-16LE indicator is derived from s.szAlarmIndicatorOK as given, not read back
            // from the 12-byte field. For text longer than the 11-byte field, the two copies can
            // differ, since the UTF-16LE field holds 2 × 11 + 2 = 24 bytes.
            GlobalW.SetString_UTF16LE(ref internalData.szVFATalarmIndicatorOK_UTF16LE, s.szAlarmIndicatorOK);
            // This only updates the by-value copy, the same as the filename on line 2121.
            s.szVFATalarmIndicatorOK_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATalarmIndicatorOK_UTF16LE);
            GlobalW.SetString(ref internalData.szAlarmIndicatorAlarm, s.szAlarmIndicatorAlarm);

            // This follows the same rule as the OK indicator: it is derived from the caller's
            // string and sized 24 bytes.
            GlobalW.SetString_UTF16LE(ref internalData.szVFATalarmIndicatorAlarm_UTF16LE, s.szAlarmIndicatorAlarm);
            s.szVFATalarmIndicatorAlarm_UTF16LE = GlobalW.GetString_UTF16LE(internalData.szVFATalarmIndicatorAlarm_UTF16LE);

            GlobalW.SetString(ref internalData.szHeadlineAddInfo, s.szHeadlineAddInfo);
            GlobalW.SetString(ref internalData.szAddInfoLine1Field1, s.szAddInfoLine1Field1);
            GlobalW.SetString(ref internalData.szAddInfoLine1Field2, s.szAddInfoLine1Field2);
            GlobalW.SetString(ref internalData.szAddInfoLine1Field3, s.szAddInfoLine1Field3);
            GlobalW.SetString(ref internalData.szAddInfoLine1Field4, s.szAddInfoLine1Field4);
            GlobalW.SetString(ref internalData.szAddInfoLine2Field5, s.szAddInfoLine2Field5);
            GlobalW.SetString(ref internalData.szAddInfoLine2Field6, s.szAddInfoLine2Field6);
            GlobalW.SetString(ref internalData.szAddInfoLine2Field7, s.szAddInfoLine2Field7);
            GlobalW.SetString(ref internalData.szAddInfoLine2Field8, s.szAddInfoLine2Field8);
            GlobalW.SetString(ref internalData.szAddHiddenLine1, s.szAddHiddenLine1);
            GlobalW.SetString(ref internalData.szAddHiddenLine2, s.szAddHiddenLine2);
            GlobalW.SetString(ref internalData.szAddInfoLine3, s.szAddInfoLine3);
            GlobalW.SetString(ref internalData.szAddInfoLine4, s.szAddInfoLine4);
            GlobalW.SetString(ref internalData.szAddInfoLine5, s.szAddInfoLine5);
            GlobalW.SetString(ref internalData.szAddInfoLine6, s.szAddInfoLine6);
            GlobalW.SetString(ref internalData.szAddInfoLine7, s.szAddInfoLine7);
            GlobalW.SetString(ref internalData.szAddInfoLine8, s.szAddInfoLine8);
            GlobalW.SetString(ref internalData.szHeadlineConfig, s.szHeadlineConfig);
            GlobalW.SetString(ref internalData.szBaseType, s.szBaseType);
            GlobalW.SetString(ref internalData.szBaseID, s.szBaseID);
            GlobalW.SetString(ref internalData.szSensorType, s.szSensorType);
            GlobalW.SetString(ref internalData.szSensorID, s.szSensorID);
            GlobalW.SetString(ref internalData.szLogInterval, s.szLogInterval);
            GlobalW.SetString(ref internalData.szTimeBase, s.szTimeBase);
            GlobalW.SetString(ref internalData.szUTC, s.szUTC);
            GlobalW.SetString(ref internalData.szConfiguredBy, s.szConfiguredBy);
            GlobalW.SetString(ref internalData.szDeviceStatus, s.szDeviceStatus);
            GlobalW.SetString(ref internalData.szStatusStart, s.szStatusStart);
            GlobalW.SetString(ref internalData.szStatusDelayed, s.szStatusDelayed);
            GlobalW.SetString(ref internalData.szStatusLogging, s.szStatusLogging);
            GlobalW.SetString(ref internalData.szStatusStopped, s.szStatusStopped);
            GlobalW.SetString(ref internalData.szBaseBatState, s.szBaseBatState);
            GlobalW.SetString(ref internalData.szSensorBatState, s.szSensorBatState);
            GlobalW.SetString(ref internalData.szBatStateGood, s.szBatStateGood);
            GlobalW.SetString(ref internalData.szBatStateLow, s.szBatStateLow);
            GlobalW.SetString(ref internalData.szStartAt, s.szStartAt);
            GlobalW.SetString(ref internalData.szCalibrationDate, s.szCalibrationDate);
            GlobalW.SetString(ref internalData.szChecksum, s.szChecksum);
            GlobalW.SetString(ref internalData.szProfilID, s.szProfilID);
            GlobalW.SetString(ref internalData.szChecksumValue, s.szChecksumValue);
            GlobalW.SetString(ref internalData.szTau90, s.szTau90);
            GlobalW.SetString(ref internalData.szHeadlineAlarmZone, s.szHeadlineAlarmZone);
            GlobalW.SetString(ref internalData.szHiddenAlarm, s.szHiddenAlarm);
            GlobalW.SetString(ref internalData.szAlarmOFF, s.szAlarmOFF);
            GlobalW.SetString(ref internalData.szNoAlarm, s.szNoAlarm);
            GlobalW.SetString(ref internalData.szOver, s.szOver);
            GlobalW.SetString(ref internalData.szTo, s.szTo);
            GlobalW.SetString(ref internalData.szBelow, s.szBelow);
            GlobalW.SetString(ref internalData.szZoneUpper, s.szZoneUpper);
            GlobalW.SetString(ref internalData.szZoneGood, s.szZoneGood);
            GlobalW.SetString(ref internalData.szZoneLower, s.szZoneLower);
            GlobalW.SetString(ref internalData.szZoneCoupled, s.szZoneCoupled);
            GlobalW.SetString(ref internalData.szAlarmACK, s.szAlarmACK);
            GlobalW.SetString(ref internalData.szHeadlineTimeToWarning, s.szHeadlineTimeToWarning);
            GlobalW.SetString(ref internalData.szHeadlineTimeToAlarm, s.szHeadlineTimeToAlarm);
            GlobalW.SetString(ref internalData.szSingleEvent, s.szSingleEvent);
            GlobalW.SetString(ref internalData.szCumulativeEvent, s.szCumulativeEvent);
            GlobalW.SetString(ref internalData.szHeadlineTotalTime, s.szHeadlineTotalTime);
            GlobalW.SetString(ref internalData.szHeadlineNoOfExcursion, s.szHeadlineNoOfExcursion);
            GlobalW.SetString(ref internalData.szHeadlineStatus, s.szHeadlineStatus);
            GlobalW.SetString(ref internalData.szStatusOK, s.szStatusOK);
            GlobalW.SetString(ref internalData.szStatusAlarm, s.szStatusAlarm);
            GlobalW.SetString(ref internalData.szHeadlineReportInfo, s.szHeadlineReportInfo);
            GlobalW.SetString(ref internalData.szHiddenResults, s.szHiddenResults);
            GlobalW.SetString(ref internalData.szFirstMeas, s.szFirstMeas);
            GlobalW.SetString(ref internalData.szStartDelay, s.szStartDelay);
            GlobalW.SetString(ref internalData.szFirstWarning, s.szFirstWarning);
            GlobalW.SetString(ref internalData.szFirstAlarm, s.szFirstAlarm);
            GlobalW.SetString(ref internalData.szLastMeas, s.szLastMeas);
            GlobalW.SetString(ref internalData.szHighestTemp, s.szHighestTemp);
            GlobalW.SetString(ref internalData.szLowestTemp, s.szLowestTemp);
            GlobalW.SetString(ref internalData.szAverageTemp, s.szAverageTemp);
            GlobalW.SetString(ref internalData.szMKT, s.szMKT);
            GlobalW.SetString(ref internalData.szDaysInReport, s.szDaysInReport);
            GlobalW.SetString(ref internalData.szWarning, s.szWarning);
            GlobalW.SetString(ref internalData.szDeviceError, s.szDeviceError);
            GlobalW.SetString(ref internalData.szLast2Years, s.szLast2Years);
            GlobalW.SetString(ref internalData.szAbbrMonthJan, s.szAbbrMonthJan);
            GlobalW.SetString(ref internalData.szAbbrMonthFeb, s.szAbbrMonthFeb);
            GlobalW.SetString(ref internalData.szAbbrMonthMar, s.szAbbrMonthMar);
            GlobalW.SetString(ref internalData.szAbbrMonthApr, s.szAbbrMonthApr);
            GlobalW.SetString(ref internalData.szAbbrMonthMay, s.szAbbrMonthMay);
            GlobalW.SetString(ref internalData.szAbbrMonthJun, s.szAbbrMonthJun);
            GlobalW.SetString(ref internalData.szAbbrMonthJul, s.szAbbrMonthJul);
            GlobalW.SetString(ref internalData.szAbbrMonthAug, s.szAbbrMonthAug);
            GlobalW.SetString(ref internalData.szAbbrMonthSep, s.szAbbrMonthSep);
            GlobalW.SetString(ref internalData.szAbbrMonthOct, s.szAbbrMonthOct);
            GlobalW.SetString(ref internalData.szAbbrMonthNov, s.szAbbrMonthNov);
            GlobalW.SetString(ref internalData.szAbbrMonthDec, s.szAbbrMonthDec);
            GlobalW.SetString(ref internalData.szAbbrUnlimited, s.szAbbrUnlimited);
            GlobalW.SetString(ref internalData.szAbbrTemperatureUnit, s.szAbbrTemperatureUnit);
            GlobalW.SetString(ref internalData.szAbbrNotAvailable, s.szAbbrNotAvailable);
            GlobalW.SetString(ref internalData.szTimeUnitSeconds, s.szTimeUnitSeconds);
            GlobalW.SetString(ref internalData.szTimeUnitMinutes, s.szTimeUnitMinutes);
            GlobalW.SetString(ref internalData.szTimeUnitHours, s.szTimeUnitHours);
            GlobalW.SetString(ref internalData.szTimeUnitDays, s.szTimeUnitDays);
            GlobalW.SetString(ref internalData.szTimeUnitYears, s.szTimeUnitYears);

            GlobalW.SetString(ref internalData.szEventNumber, s.szEventNumber);
            GlobalW.SetString(ref internalData.szEventType, s.szEventType);
            GlobalW.SetString(ref internalData.szEventReason, s.szEventReason);
            GlobalW.SetString(ref internalData.szEventDate, s.szEventDate);
            GlobalW.SetString(ref internalData.szEventTypeAlarm, s.szEventTypeAlarm);
            GlobalW.SetString(ref internalData.szEventTypeWarning, s.szEventTypeWarning);
            GlobalW.SetString(ref internalData.szEventTypeInfo, s.szEventTypeInfo);
            GlobalW.SetString(ref internalData.szEventTxtACK, s.szEventTxtACK);
            GlobalW.SetString(ref internalData.szEventMsg, s.szEventMsg);

            // The 32 reasons sit in one flat array of 32 × 60 = 1920 bytes. Each slot is 59 text
            // bytes plus a terminator.
            for (int i = 0; i < CFG_NUMBER_OF_REASONS; i++)
            {
                byte[] ud = new byte[CFG_STRLEN_EVENT_REASON_TEXT + 1];
                // The slot start is 60 × i, for example reason 3 starts at byte 180 and ends at
                // byte 239.
                int startIndex = (CFG_STRLEN_EVENT_REASON_TEXT + 1) * i;
                // Each reason is first encoded into a fresh 60-byte buffer, so SetString cuts or
                // pads it to the slot size. A long text cannot run into the next reason.
                GlobalW.SetString(ref ud, s.aszEventReasonText[i]);
                Array.Copy(ud, 0, internalData.aszEventReasonText, startIndex,
                    (CFG_STRLEN_EVENT_REASON_TEXT + 1));
            }

            GlobalW.SetString(ref internalData.szMinMaxDate, s.szMinMaxDate);
            GlobalW.SetString(ref internalData.szMinMaxStatus, s.szMinMaxStatus);
            GlobalW.SetString(ref internalData.szMinMaxMin, s.szMinMaxMin);
            GlobalW.SetString(ref internalData.szMinMaxGraph, s.szMinMaxGraph);
            GlobalW.SetString(ref internalData.szMinMaxMax, s.szMinMaxMax);
            GlobalW.SetString(ref internalData.szMinMaxAvg, s.szMinMaxAvg);
            GlobalW.SetString(ref internalData.szMinMaxOutOfLimits, s.szMinMaxOutOfLimits);
            GlobalW.SetString(ref internalData.szMinMaxWarning, s.szMinMaxWarning);
            GlobalW.SetString(ref internalData.szMinMaxAlarm, s.szMinMaxAlarm);
            GlobalW.SetString(ref internalData.szMinMaxMark, s.szMinMaxMark);
            GlobalW.SetString(ref internalData.szMinMaxComments, s.szMinMaxComments);
            GlobalW.SetString(ref internalData.szMinMaxSignName, s.szMinMaxSignName);
            GlobalW.SetString(ref internalData.szMinMaxSignDate, s.szMinMaxSignDate);
            GlobalW.SetString(ref internalData.szMinMaxSignature, s.szMinMaxSignature);
            GlobalW.SetString(ref internalData.szMinMaxNA, s.szMinMaxNA);
            GlobalW.SetString(ref internalData.szBatteryTypeAlkaline, s.szBatteryTypeAlkaline);
            GlobalW.SetString(ref internalData.szBatteryTypeLithiumIron, s.szBatteryTypeLithiumIron);

            // The length comes from the caller's array, not from the fixed field size. See the
            // rule on au8Reserved.
            Array.Copy(s.au8Reserved, internalData.au8Reserved, s.au8Reserved.Length);

            // The header numbers are written as given, unchanged, into the first 8 bytes.
            internalData.u32STR_ConfigVersion = s.u32STR_ConfigVersion;
            internalData.u32STR_DeviceType = s.u32STR_DeviceType;
            // The CRC is computed last, after every other field has been written, because it
            // covers all bytes of the block except its own four trailing bytes. Any field assigned
            // after this line would not be covered by the stored CRC. Whatever u32Crc the caller
            // put in s is never used.
            internalData.u32Crc = CalcCRCInternalData();
        }
        #endregion
    }
}
