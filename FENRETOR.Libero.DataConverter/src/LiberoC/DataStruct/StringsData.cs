/*
 * Converts a fixed 2560-byte block of report and label strings, with a few trailing integers,
 * between raw bytes and a managed structure, and checks the block's CRC32. StringsStruct lays out
 * fixed-width, null-terminated text fields in declaration order, followed by reserved bytes, a
 * config version, a logger type and the CRC. The CFG_STRLEN constants set the width of each text
 * field. FromArray and ToArray move the bytes through unmanaged memory with the interop
 * marshaller, and both throw if the marshalled size differs from SIZE. CheckCRC and CalcCRC
 * serialize with ToArray before hashing, and ReadFromFile loads a file, decodes it with FromArray
 * and returns the result of CheckCRC.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using FENRETOR.LiberoC.STM32_CRC;
using FENRETOR.LiberoC.DataStruct;

namespace FENRETOR.LiberoC.DataStruct
{
    /// <summary>
    /// Holds only constants and static methods, with no fields, so no state carries over between
    /// calls; each method works only on the buffer or structure passed to it.
    /// </summary>
    public static class StringsData
    {
        /// <summary>
        /// Number of bytes the structure requires in EEPROM.
        /// </summary>
        public const int SIZE = 2560;

        /// <summary>
        /// Pads the layout so that the text fields plus these bytes end at offset 2548, a multiple
        /// of four, which leaves exactly 12 bytes for the three UInt32 fields. Growing or shrinking
        /// any text field must be balanced here, or FromArray and ToArray throw.
        /// </summary>
        public const int STR_RESREVED_SIZE = 92; // byte

        /// <summary>
        /// Each CFG_STRLEN value is the most characters its field may hold. The matching struct
        /// field reserves one byte more for the terminating null, so this 80 becomes an 81-byte
        /// slot.
        /// </summary>
        public const int CFG_STRLEN_PDF_HEADER = 80; // bytes
        public const int CFG_STRLEN_PDF_FILE_NAME = 40; // bytes
        public const int CFG_STRLEN_PDF_REPORT_TITLE = 65; // bytes
        public const int CFG_STRLEN_PDF_FOOTER = 80; // bytes
        public const int CFG_STRLEN_PDF_WWW = 20; // bytes
        public const int CFG_STRLEN_INDICATOR_OK = 10; // bytes
        public const int CFG_STRLEN_INDICATOR_ALARM = 10; // bytes
        public const int CFG_STRLEN_HEADLINE_INFO = 40; // bytes
        /// <summary>
        /// Used for four of the eight additional-info fields, which alternate with the INFO_VALUE
        /// size in StringsStruct.
        /// </summary>
        public const int CFG_STRLEN_INFO_KEY = 15; // bytes
        public const int CFG_STRLEN_INFO_VALUE = 25; // bytes
        public const int CFG_STRLEN_INFO_LINE = 80; // bytes
        public const int CFG_STRLEN_HEADLINE_CFG = 40; // bytes
        public const int CFG_STRLEN_CFG_TYPE = 10; // bytes
        public const int CFG_STRLEN_CFG_LOGGER_ID = 20; // bytes
        public const int CFG_STRLEN_CFG_LOG_INTERVAL_DURATION = 25; // bytes
        public const int CFG_STRLEN_CFG_TIME_BASE = 20; // bytes
        public const int CFG_STRLEN_CFG_UTC = 5; // bytes
        public const int CFG_STRLEN_CFG_CONFIGURED_BY = 20; // bytes
        public const int CFG_STRLEN_CFG_CURRENT_STATE = 20; // bytes
        public const int CFG_STRLEN_CFG_DEVICE_NOT_STARTED = 25; // bytes
        /// <summary>
        /// Sizes both szStop and szStopCalibration, so changing it by one shifts every field after
        /// szStopCalibration by two bytes.
        /// </summary>
        public const int CFG_STRLEN_CFG_STOP = 20; // bytes
        public const int CFG_STRLEN_CFG_DEVICE_START = 20; // bytes
        public const int CFG_STRLEN_CFG_LOGGING_START = 25; // bytes
        /// <summary>
        /// Listed among the configuration strings, but its field szStartDelay sits near the end of
        /// StringsStruct together with szWWW. The byte layout follows field order in the struct,
        /// not the order of these constants.
        /// </summary>
        public const int CFG_STRLEN_CFG_START_DELAY = 20; // bytes
        public const int CFG_STRLEN_CFG_CHECKSUM = 25; // bytes
        public const int CFG_STRLEN_CFG_PROFIL_ID_VALUE = 5; // bytes
        public const int CFG_STRLEN_CFG_CHECKSUM_VALUE = 15; // bytes
        public const int CFG_STRLEN_HEADLINE_ZONE = 20; // bytes
        public const int CFG_STRLEN_ZONE_HIDDEN = 15; // bytes
        public const int CFG_STRLEN_ZONE_OFF = 10; // bytes
        public const int CFG_STRLEN_ZONE_NO_ALARM = 15; // bytes
        public const int CFG_STRLEN_ZONE_OVER = 10; // bytes
        public const int CFG_STRLEN_ZONE_TO = 10; // bytes
        public const int CFG_STRLEN_ZONE_BELOW = 10; // bytes
        public const int CFG_STRLEN_ZONE_UPPER = 5; // bytes
        public const int CFG_STRLEN_ZONE_LOWER = 5; // bytes
        public const int CFG_STRLEN_ZONE_GOOD = 5; // bytes
        public const int CFG_STRLEN_ZONE_COUPLED = 20; // bytes
        public const int CFG_STRLEN_HEADLINE_ATIME = 20; // bytes
        public const int CFG_STRLEN_ATIME_SINGLE_EVENT = 10; // bytes
        public const int CFG_STRLEN_ATIME_CUMULATIVE_EVENT = 10; // bytes
        public const int CFG_STRLEN_HEADLINE_TTIME = 20; // bytes
        public const int CFG_STRLEN_HEADLINE_NEXC = 20; // bytes
        public const int CFG_STRLEN_HEADLINE_LEXC = 20; // bytes
        public const int CFG_STRLEN_HEADLINE_STA = 20; // bytes
        public const int CFG_STRLEN_STA_OK = 10; // bytes
        public const int CFG_STRLEN_STA_ALARM = 10; // bytes
        public const int CFG_STRLEN_HEADLINE_MKT = 40; // bytes
        public const int CFG_STRLEN_MKT_DURATION = 25; // bytes
        public const int CFG_STRLEN_MKT = 25; // bytes
        public const int CFG_STRLEN_HEADLINE_COND = 25; // bytes
        public const int CFG_STRLEN_COND_HIDDEN = 15; // bytes
        public const int CFG_STRLEN_COND_ALLOWED_DURATION = 25; // bytes
        public const int CFG_STRLEN_COND_MKT_UPPER = 25; // bytes
        public const int CFG_STRLEN_COND_MKT_LOWER = 25; // bytes
        public const int CFG_STRLEN_HEADLINE_LOG = 40; // bytes
        public const int CFG_STRLEN_LOG_HIDDEN = 15; // bytes
        public const int CFG_STRLEN_LOG_HIGHEST_TEMPERATURE = 25; // bytes
        public const int CFG_STRLEN_LOG_LOWEST_TEMPERATURE = 25; // bytes
        public const int CFG_STRLEN_LOG_AVERAGE_TEMPERATURE = 25; // bytes
        public const int CFG_STRLEN_LOG_ARRIVED_AT = 20; // bytes
        public const int CFG_STRLEN_LOG_ALARM_AT = 20; // bytes
        public const int CFG_STRLEN_LOG_FILE_CREATED = 20; // bytes
        public const int CFG_STRLEN_WARNING = 15; // bytes
        public const int CFG_STRLEN_DEVICE_ERROR = 25; // bytes
        public const int CFG_STRLEN_DATA_ERROR = 51; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_JANUARY = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_FEBRUARY = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_MARCH = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_APRIL = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_MAY = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_JUNE = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_JULY = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_AUGUST = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_SEPTEMBER = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_OCTOBER = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_NOVEMBER = 5; // bytes
        public const int CFG_STRLEN_ABBR_MONTH_DECEMBER = 5; // bytes
        public const int CFG_STRLEN_ABBR_UNLIMITED_VIOLATIONS = 10; // bytes
        public const int CFG_STRLEN_ABBR_TEMPERATURE_UNIT = 10; // bytes
        public const int CFG_STRLEN_ABBR_NOT_AVAILABLE = 20; // bytes
        public const int CFG_STRLEN_TIME_UNIT_SECONDS = 5; // bytes
        public const int CFG_STRLEN_TIME_UNIT_MINUTES = 5; // bytes
        public const int CFG_STRLEN_TIME_UNIT_HOURS = 5; // bytes
        public const int CFG_STRLEN_TIME_UNIT_DAYS = 5; // bytes
        public const int CFG_STRLEN_TIME_UNIT_YEARS = 5; // bytes

        /// <summary>
        /// Field order is the byte layout. A C# struct is laid out sequentially by default, and
        /// with the default ANSI character set each ByValTStr takes one byte per character. The
        /// text fields and the reserved array add up to 2548 bytes, so the first UInt32 starts
        /// aligned with no padding, and the three UInt32 values bring the total to 2560, matching
        /// SIZE. Reordering, adding or resizing a field shifts everything after it and changes how
        /// existing blocks decode.
        /// </summary>
        public struct StringsStruct
        {
            /// <summary>
            /// ByValTStr marshals the string as an inline character array of SizeConst bytes ending
            /// in a null. A longer managed string is cut to 80 characters by ToArray, and FromArray
            /// reads each field up to its first null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_PDF_HEADER + 1)]
            public string szPDFheader;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_PDF_FILE_NAME + 1)]
            public string szPDFfileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_PDF_REPORT_TITLE + 1)]
            public string szPDFreportTitle;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_PDF_FOOTER + 1)]
            public string szPDFfooter;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INDICATOR_OK + 1)]
            public string szAlarmIndicatorOk;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INDICATOR_ALARM + 1)]
            public string szAlarmIndicatorAlarm;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_INFO + 1)]
            public string szHeadlineAddInfo;
            /// <summary>
            /// The eight Line1 and Line2 fields alternate a 16-byte key size and a 26-byte value
            /// size. Fields 1, 3, 5 and 7 use INFO_KEY, and fields 2, 4, 6 and 8 use INFO_VALUE, so
            /// each line of four fields takes 84 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_KEY + 1)]
            public string szAddInfoLine1Field1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_VALUE + 1)]
            public string szAddInfoLine1Field2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_KEY + 1)]
            public string szAddInfoLine1Field3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_VALUE + 1)]
            public string szAddInfoLine1Field4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_KEY + 1)]
            public string szAddInfoLine2Field5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_VALUE + 1)]
            public string szAddInfoLine2Field6;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_KEY + 1)]
            public string szAddInfoLine2Field7;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_VALUE + 1)]
            public string szAddInfoLine2Field8;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddHiddenLine1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddHiddenLine2;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine3;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine4;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine5;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine6;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine7;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_INFO_LINE + 1)]
            public string szAddInfoLine8;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_CFG + 1)]
            public string szHeadlineConfig;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_TYPE + 1)]
            public string szType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_LOGGER_ID + 1)]
            public string szLoggerID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_LOG_INTERVAL_DURATION + 1)]
            public string szLogInterval;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_TIME_BASE + 1)]
            public string szTimeBase;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_UTC + 1)]
            public string szUTC;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_CONFIGURED_BY + 1)]
            public string szConfiguredBy;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_CURRENT_STATE + 1)]
            public string szCurrentState;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_DEVICE_NOT_STARTED + 1)]
            public string szDeviceNotStarted;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_STOP + 1)]
            public string szStop;
            /// <summary>
            /// Shares the CFG_STOP length with szStop rather than having its own constant, so both
            /// fields are always the same 21-byte size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_STOP + 1)]
            public string szStopCalibration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_DEVICE_START + 1)]
            public string szDeviceStart;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_LOGGING_START + 1)]
            public string szLoggingStart;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_CHECKSUM + 1)]
            public string szChecksum;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_PROFIL_ID_VALUE + 1)]
            public string szProfilIDValue;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_CHECKSUM_VALUE + 1)]
            public string szChecksumValue;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_ZONE + 1)]
            public string szHeadlineAlarmZone;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_HIDDEN + 1)]
            public string szHiddenAlarm;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_OFF + 1)]
            public string szAlarmOFF;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_NO_ALARM + 1)]
            public string szNoAlarm;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_OVER + 1)]
            public string szOver;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_TO + 1)]
            public string szTo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_BELOW + 1)]
            public string szBelow;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_UPPER + 1)]
            public string szZoneUpper;
            /// <summary>
            /// szZoneGood comes before szZoneLower here, unlike the order of the constants. All
            /// three zone fields are 6 bytes, so offsets match either way, but swapping the two
            /// declarations would change which bytes each name reads.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_GOOD + 1)]
            public string szZoneGood;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_LOWER + 1)]
            public string szZoneLower;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ZONE_COUPLED + 1)]
            public string szZoneCoupled;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_ATIME + 1)]
            public string szHeadlineAllowedTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ATIME_SINGLE_EVENT + 1)]
            public string szSingleEvent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ATIME_CUMULATIVE_EVENT + 1)]
            public string szCumulativeEvent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_TTIME + 1)]
            public string szHeadlineTotalTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_NEXC + 1)]
            public string szHeadlineNoExcursion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_LEXC + 1)]
            public string szHeadlineLongestExcursion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_STA + 1)]
            public string szHeadlineStatus;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_STA_OK + 1)]
            public string szStatusOk;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_STA_ALARM + 1)]
            public string szStatusAlarm;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_MKT + 1)]
            public string szHeadlineMKT;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_MKT_DURATION + 1)]
            public string szDuration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_MKT + 1)]
            public string szMKT;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_COND + 1)]
            public string szHeadlineAlarmConditions;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_COND_HIDDEN + 1)]
            public string szHiddenAlarmConditions;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_COND_ALLOWED_DURATION + 1)]
            public string szAllowedDuration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_COND_MKT_UPPER + 1)]
            public string szMKTUpper;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_COND_MKT_LOWER + 1)]
            public string szMKTLower;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_HEADLINE_LOG + 1)]
            public string szHeadlineLoggingResults;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_HIDDEN + 1)]
            public string szHiddenResults;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_HIGHEST_TEMPERATURE + 1)]
            public string szHighestTemperature;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_LOWEST_TEMPERATURE + 1)]
            public string szLowestTemperature;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_AVERAGE_TEMPERATURE + 1)]
            public string szAverageTemperature;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_ARRIVED_AT + 1)]
            public string szArrivedAt;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_ALARM_AT + 1)]
            public string szAlarmAt;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LOG_FILE_CREATED + 1)]
            public string szFileCreated;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_WARNING + 1)]
            public string szWarning;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_DEVICE_ERROR + 1)]
            public string szDeviceError;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_DATA_ERROR + 1)]
            public string szDataError;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_JANUARY + 1)]
            public string szAbbrMonthJanuary;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_FEBRUARY + 1)]
            public string szAbbrMonthFebruary;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_MARCH + 1)]
            public string szAbbrMonthMarch;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_APRIL + 1)]
            public string szAbbrMonthApril;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_MAY + 1)]
            public string szAbbrMonthMay;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_JUNE + 1)]
            public string szAbbrMonthJune;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_JULY + 1)]
            public string szAbbrMonthJuly;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_AUGUST + 1)]
            public string szAbbrMonthAugust;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_SEPTEMBER + 1)]
            public string szAbbrMonthSeptember;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_OCTOBER + 1)]
            public string szAbbrMonthOctober;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_NOVEMBER + 1)]
            public string szAbbrMonthNovember;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_MONTH_DECEMBER + 1)]
            public string szAbbrMonthDecember;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_UNLIMITED_VIOLATIONS + 1)]
            public string szAbbrUnlimitedViolations;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_TEMPERATURE_UNIT + 1)]
            public string szAbbrTemperatureUnit;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_ABBR_NOT_AVAILABLE + 1)]
            public string szAbbrNotAvailable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_TIME_UNIT_SECONDS + 1)]
            public string szTimeUnitSeconds;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_TIME_UNIT_MINUTES + 1)]
            public string szTimeUnitMinutes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_TIME_UNIT_HOURS + 1)]
            public string szTimeUnitHours;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_TIME_UNIT_DAYS + 1)]
            public string szTimeUnitDays;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_TIME_UNIT_YEARS + 1)]
            public string szTimeUnitYears;
            /// <summary>
            /// These two fields follow the time units instead of sitting with the configuration and
            /// PDF strings. szStartDelay occupies bytes 2414 to 2434 and szWWW bytes 2435 to 2455,
            /// directly before the reserved block.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_CFG_START_DELAY + 1)]
            public string szStartDelay;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_PDF_WWW + 1)]
            public string szWWW;
            /// <summary>
            /// Occupies bytes 2456 to 2547 and keeps the trailing integers at offset 2548.
            /// FromArray and NewStruct always return it with all 92 entries.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STR_RESREVED_SIZE * sizeof(byte))]
            public byte[] au8Reserved;
            /// <summary>
            /// Starts at byte 2548 and, like the next two integers, is copied by the marshaller in
            /// the machine's native byte order.
            /// </summary>
            public UInt32 u32ConfigVersion;
            public UInt32 u32LoggerType;
            /// <summary>
            /// Occupies the last four bytes, 2556 to 2559. CalcCRC leaves this range out of its
            /// hash, and CheckCRC includes it.
            /// </summary>
            public UInt32 u32Crc;
        };

        /// <summary>
        /// Builds a structure from an all-zero buffer, so every string comes back empty, the
        /// reserved array has its full 92 entries, and the version, type and CRC are zero. Going
        /// through FromArray also runs the size check, so a broken layout shows up here too.
        /// </summary>
        public static StringsStruct NewStruct()
        {
            var data = new byte[SIZE];
            Array.Clear(data, 0, data.Length);
            return FromArray(data, 0);
        }

        /// <summary>
        /// Decodes SIZE bytes starting at offset. data must hold at least offset + 2560 bytes,
        /// otherwise Marshal.Copy throws. The bytes are first copied into unmanaged memory because
        /// PtrToStructure reads only from a pointer.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static StringsStruct FromArray(byte[] data, int offset)
        {
            StringsStruct s = new StringsStruct();
            // Gives the marshalled size of the type, which the attributes fix; the contents of the
            // freshly created s do not affect it.
            var size = Marshal.SizeOf(s);
            // Throws before any memory is allocated if the layout no longer adds up to SIZE, for
            // example after a CFG_STRLEN constant or the reserved size changes.
            if (SIZE != size)
                throw new DataMisalignedException(s.GetType().Name + " with misaligned size");
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(data, offset, p, size);
            // Builds a new structure from the unmanaged copy. Each fixed text field becomes a
            // managed string up to its first null, and the reserved bytes go into a new array.
            s = (StringsStruct)Marshal.PtrToStructure(p, s.GetType());
            // Releases the unmanaged block right after decoding; the returned structure holds only
            // managed strings and arrays.
            Marshal.FreeHGlobal(p);
            return s;
        } 

        /// <summary>
        /// Serializes s into a new 2560-byte array in the same layout that FromArray reads, after
        /// the same size check.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(StringsStruct s)
        {
            int size = Marshal.SizeOf(s);
            if (SIZE != size)
                throw new DataMisalignedException(s.GetType().Name + " with misaligned size");
            byte[] buffer = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            // Writes every field into the unmanaged block, turning each string into a
            // null-terminated fixed-width slot and each UInt32 into four native-order bytes.
            Marshal.StructureToPtr(s, p, true);
            // Copies the block back into managed memory so the caller gets an ordinary byte array.
            Marshal.Copy(p, buffer, 0, size);
            Marshal.FreeHGlobal(p);
            return buffer;
        }

        /// <summary>
        /// Serializes s and runs CRC32 over all 2560 bytes, the stored u32Crc included, returning
        /// true only when the result is zero. Because the strings are hashed in their marshalled
        /// form, a managed string longer than its field's limit is checked as its truncated
        /// version.
        /// </summary>
        public static Boolean CheckCRC(StringsStruct s)
        {
            CRC32 crc = new CRC32();
            byte[] buffer = ToArray(s);
            uint crcResult;

            crcResult = crc.CalcCRC(buffer, buffer.Length);

            return (crcResult == 0) ? true : false;
        }

        /// <summary>
        /// Computes the CRC over the first 2556 bytes. This leaves out u32Crc, the final field, so
        /// the result does not depend on the CRC currently stored and can be written into u32Crc. s
        /// is passed by reference but is not changed here.
        /// </summary>
        public static uint CalcCRC(ref StringsStruct s)
        {
            CRC32 crc = new CRC32();
            byte[] buffer = ToArray(s);

            // buffer.Length - 4 is 2556, the offset where u32Crc begins, so exactly the CRC field
            // is excluded.
            return crc.CalcCRC(buffer, buffer.Length - 4);
        }

        /// <summary>
        /// Loads a file into s and reports whether its CRC holds. Global.ReadFile is asked for SIZE
        /// bytes; if it returns fewer, the method returns false and leaves s as it was.
        /// </summary>
        public static bool ReadFromFile(string file, ref StringsStruct s)
        {
            byte[] fileData = Global.ReadFile(file, StringsData.SIZE);

            if (fileData.Length < StringsData.SIZE)
                return false;

            // s is overwritten before the CRC is checked, so when CheckCRC returns false the
            // caller still receives the decoded but unverified data.
            s = StringsData.FromArray(fileData, 0);
            return StringsData.CheckCRC(s);
        }

    }
}
