/* StringsData.cs
 * 
 * Data structure of strings for CFG and CSV / PDF report files,
 * used by all FENRETOR Tracey loggers
 */
using System;
using System.IO;
using System.Text;
using FENRETOR.LiberoCx.STM32_CRC;


namespace FENRETOR.LiberoCx.DataStruct
{
    /// <summary>
    /// Converts between a fixed-size byte image of report and configuration strings and the
    /// StringsStruct of .NET strings, in both directions, and checks the image's CRC. FromArray and
    /// ToArray walk the same field sequence with a running index. Each field takes a fixed-width
    /// slot sized by a CFG_STRLEN constant plus terminator bytes, so the two methods must list the
    /// fields in the same order with the same widths. The shared settings Global.ConfigVersion and
    /// Global.CodePage decide the total SIZE, which field groups exist, the reserved padding,
    /// whether a u32ID word is stored, and whether the UTF-16LE VFAT slots are encoded or left
    /// zero; they must hold the same values when an image is written and when it is read. CalcCRC
    /// and CheckCRC serialize a copy of the struct with ToArray and run CRC32 over it, and
    /// ReadFromFile chains Global.ReadFile, FromArray and CheckCRC.
    /// </summary>
    public static class StringsData
    {
        #region Length of fields within a struct

        /// <summary>
        /// Widths in bytes of each string slot, not counting the terminator. GetString and
        /// SetString give every such field width+1 bytes, so CFG_STRLEN_PDF_HEADER = 80 fills
        /// relative bytes 0 to 80 and the filename slot starts at 81. Changing any value shifts
        /// every later offset and the end of the buffer.
        /// </summary>
        public const int CFG_STRLEN_PDF_HEADER = 80;
        public const int CFG_STRLEN_PDF_FILENAME = 40;
        public const int CFG_STRLEN_PDF_REPORT_TITLE = 65;
        public const int CFG_STRLEN_PDF_FOOTER = 80;
        public const int CFG_STRLEN_PDF_WWW = 20;
        public const int CFG_STRLEN_PDF_PAGE_OF = 15;

        /// <summary>
        /// Widths of szAlarmIndicatorOk and szAlarmIndicatorAlarm. ToArray also re-encodes these
        /// texts into the UTF-16LE VFAT indicator slots, which are 20 bytes, room for 10 UTF-16
        /// code units.
        /// </summary>
        public const int CFG_STRLEN_INDICATOR_OK = 10;
        public const int CFG_STRLEN_INDICATOR_ALARM = 10;

        public const int CFG_STRLEN_HEADLINE_INFO = 40;
        public const int CFG_STRLEN_INFO_KEY = 15;
        public const int CFG_STRLEN_INFO_VALUE = 25;
        public const int CFG_STRLEN_INFO_LINE = 80;

        public const int CFG_STRLEN_HEADLINE_CFG = 40;
        public const int CFG_STRLEN_CFG_TYPE = 10;
        public const int CFG_STRLEN_CFG_LOGGER_ID = 20;
        public const int CFG_STRLEN_CFG_LOG_INTERVAL_DURATION = 25;
        public const int CFG_STRLEN_CFG_LOG_MODE = 20;
        public const int CFG_STRLEN_CFG_START_STOP = 15;
        public const int CFG_STRLEN_CFG_LOOP = 15;
        public const int CFG_STRLEN_CFG_TIME_BASE = 20;
        public const int CFG_STRLEN_CFG_UTC = 5;
        public const int CFG_STRLEN_CFG_REMAINING_BATTERY = 25;
        public const int CFG_STRLEN_CFG_CONFIGURED_BY = 20;
        public const int CFG_STRLEN_CFG_INSPECTION_RANGE = 25;
        public const int CFG_STRLEN_CFG_NONE = 10;
        public const int CFG_STRLEN_CFG_DURING_ALARMING_ON = 30;
        public const int CFG_STRLEN_CFG_SINCE_LAST_ALARMING_ON = 30;
        public const int CFG_STRLEN_CFG_DATA_IN_GRAPH = 20;
        public const int CFG_STRLEN_CFG_ALL_DATA = 10;
        public const int CFG_STRLEN_CFG_CURRENT_STATE = 20;
        public const int CFG_STRLEN_CFG_DEVICE_NOT_STARTED = 25;
        public const int CFG_STRLEN_CFG_STOP = 20;
        public const int CFG_STRLEN_CFG_RUNNING = 20;
        public const int CFG_STRLEN_CFG_DEVICE_START = 20;
        public const int CFG_STRLEN_CFG_LOGGING_START = 25;
        public const int CFG_STRLEN_CFG_START_DELAY = 20;
        public const int CFG_STRLEN_CFG_CHECKSUM = 25;
        /// <summary>
        /// These two widths are used with the _ANSI helpers rather than GetString and SetString.
        /// </summary>
        public const int CFG_STRLEN_CFG_PROFIL_ID_VALUE = 5;
        public const int CFG_STRLEN_CFG_CHECKSUM_VALUE = 15;
        public const int CFG_STRLEN_CFG_ALARMING_ON = 25;
        public const int CFG_STRLEN_CFG_ALARMING_OFF = 25;
        public const int CFG_STRLEN_CFG_UNDERLINED_IN_GRAPH = 25;

        public const int CFG_STRLEN_HEADLINE_ZONE = 20;
        public const int CFG_STRLEN_ZONE_HIDDEN = 15;
        public const int CFG_STRLEN_ZONE_OFF = 10;
        public const int CFG_STRLEN_ZONE_NO_ALARM = 15;

        public const int CFG_STRLEN_ZONE_OVER = 10;
        public const int CFG_STRLEN_ZONE_TO = 10;
        public const int CFG_STRLEN_ZONE_BELOW = 10;
        /// <summary>
        /// CFG_STRLEN_ZONE_UPPER is also the width passed for szZoneGood and szZoneLower in both
        /// FromArray and ToArray, so it governs all three slots. CFG_STRLEN_ZONE_GOOD and
        /// CFG_STRLEN_ZONE_LOWER also have the value 5.
        /// </summary>
        public const int CFG_STRLEN_ZONE_UPPER = 5;
        public const int CFG_STRLEN_ZONE_LOWER = 5;
        public const int CFG_STRLEN_ZONE_GOOD = 5;
        public const int CFG_STRLEN_ZONE_COUPLED = 20;

        public const int CFG_STRLEN_HEADLINE_ATIME = 20;
        public const int CFG_STRLEN_ATIME_SINGLE_EVENT = 10;
        public const int CFG_STRLEN_ATIME_CUMULATIVE_EVENT = 10;

        public const int CFG_STRLEN_HEADLINE_TTIME = 20;

        public const int CFG_STRLEN_HEADLINE_NEXC = 20;

        public const int CFG_STRLEN_HEADLINE_LEXC = 20;

        public const int CFG_STRLEN_HEADLINE_STA = 20;
        public const int CFG_STRLEN_STA_OK = 10;
        public const int CFG_STRLEN_STA_ALARM = 10;

        public const int CFG_STRLEN_HEADLINE_MKT = 40;
        public const int CFG_STRLEN_MKT_DURATION = 25;
        public const int CFG_STRLEN_MKT = 25;

        public const int CFG_STRLEN_HEADLINE_COND = 25;
        public const int CFG_STRLEN_COND_HIDDEN = 15;
        public const int CFG_STRLEN_COND_ALLOWED_DURATION = 25;
        public const int CFG_STRLEN_COND_MKT_UPPER = 25;
        public const int CFG_STRLEN_COND_MKT_LOWER = 25;

        public const int CFG_STRLEN_HEADLINE_LOG = 40;
        public const int CFG_STRLEN_LOG_HIDDEN = 15;
        public const int CFG_STRLEN_LOG_HIGHEST_TEMPERATURE = 25;
        public const int CFG_STRLEN_LOG_LOWEST_TEMPERATURE = 25;
        public const int CFG_STRLEN_LOG_AVERAGE_TEMPERATURE = 25;
        public const int CFG_STRLEN_LOG_ARRIVED_AT = 20;
        public const int CFG_STRLEN_LOG_ALARM_AT = 20;
        public const int CFG_STRLEN_LOG_FILE_CREATED = 20;
        public const int CFG_STRLEN_WARNING = 15;
        public const int CFG_STRLEN_DEVICE_ERROR = 25;
        public const int CFG_STRLEN_CFG_ALARMING_ON_AT = 20;
        public const int CFG_STRLEN_CFG_ALARMING_OFF_AT = 20;
        public const int CFG_STRLEN_CFG_MAX_LAST = 15;
        public const int CFG_STRLEN_CFG_MORE = 10;
        public const int CFG_STRLEN_ABBR_MONTH = 5;
        public const int CFG_STRLEN_ABBR_MONTH_JANUARY = 5;
        public const int CFG_STRLEN_ABBR_MONTH_FEBRUARY = 5;
        public const int CFG_STRLEN_ABBR_MONTH_MARCH = 5;
        public const int CFG_STRLEN_ABBR_MONTH_APRIL = 5;
        public const int CFG_STRLEN_ABBR_MONTH_MAY = 5;
        public const int CFG_STRLEN_ABBR_MONTH_JUNE = 5;
        public const int CFG_STRLEN_ABBR_MONTH_JULY = 5;
        public const int CFG_STRLEN_ABBR_MONTH_AUGUST = 5;
        public const int CFG_STRLEN_ABBR_MONTH_SEPTEMBER = 5;
        public const int CFG_STRLEN_ABBR_MONTH_OCTOBER = 5;
        public const int CFG_STRLEN_ABBR_MONTH_NOVEMBER = 5;
        public const int CFG_STRLEN_ABBR_MONTH_DECEMBER = 5;
        public const int CFG_STRLEN_ABBR_UNLIMITED_VIOLATIONS = 10;
        public const int CFG_STRLEN_ABBR_TEMPERATURE_UNIT = 10;
        public const int CFG_STRLEN_ABBR_NOT_AVAILABLE = 20;
        public const int CFG_STRLEN_TIME_UNIT_SECONDS = 5;
        public const int CFG_STRLEN_TIME_UNIT_MINUTES = 5;
        public const int CFG_STRLEN_TIME_UNIT_HOURS = 5;
        public const int CFG_STRLEN_TIME_UNIT_DAYS = 5;
        public const int CFG_STRLEN_TIME_UNIT_YEARS = 5;
        /// <summary>
        /// The humidity widths, like the log-mode group that starts the version-gated part of the
        /// byte order, are used only when Global.ConfigVersion is at least 4.
        /// </summary>
        public const int CFG_STRLEN_ZONE_UPPER_HUMIDITY = 10;
        public const int CFG_STRLEN_ZONE_LOWER_HUMIDITY = 10;
        public const int CFG_STRLEN_LOG_HIGHEST_HUMIDITY = 25;
        public const int CFG_STRLEN_LOG_LOWEST_HUMIDITY = 25;
        public const int CFG_STRLEN_LOG_AVERAGE_HUMIDITY = 25;
        public const int CFG_STRLEN_ABBR_HUMIDITY_UNIT = 10;

        /// <summary>
        /// Byte widths of the UTF-16LE VFAT slots. 52 bytes hold 26 UTF-16 code units and 28 bytes
        /// hold 14, which matches the 26 plus 14 character split in ToArray. 20 bytes hold 10
        /// units. The UTF16LE helpers add 2 bytes per slot; the VFAT1 helpers add none.
        /// </summary>
        public const int CFG_STRLEN_VFAT_FILENAME_1 = 52;
        public const int CFG_STRLEN_VFAT_FILENAME_2 = 28;
        public const int CFG_STRLEN_VFAT_INDICATOR_OK = 20;
        public const int CFG_STRLEN_VFAT_INDICATOR_ALARM = 20;

        /// <summary>
        /// Event field widths, used only when Global.ConfigVersion is greater than 4, the case
        /// where SIZE grows to 3072 + 1024.
        /// </summary>
        public const int CFG_STRLEN_EVENT_NUMBER = 20;
        public const int CFG_STRLEN_EVENT_TYPE = 10;
        public const int CFG_STRLEN_EVENT_REASON = 35;
        public const int CFG_STRLEN_EVENT_DATE = 25;
        public const int CFG_STRLEN_EVENT_MSG1 = 80;
        public const int CFG_STRLEN_EVENT_MSG2 = 80;
        public const int CFG_STRLEN_EVENT_TYPE_ALARM = 10;
        public const int CFG_STRLEN_EVENT_TYPE_WARNING = 15;
        public const int CFG_STRLEN_EVENT_TYPE_INFO = 25;
        public const int CFG_STRLEN_EVENT_REASON_ALARM_001 = 30;
        public const int CFG_STRLEN_EVENT_REASON_ALARM_002 = 20;
        public const int CFG_STRLEN_EVENT_REASON_WARNING_101 = 25;
        public const int CFG_STRLEN_EVENT_REASON_INFO_201 = 15;
        public const int CFG_STRLEN_EVENT_REASON_INFO_202 = 15;
        public const int CFG_STRLEN_EVENT_REASON_INFO_203 = 30;
        public const int CFG_STRLEN_EVENT_REASON_INFO_204 = 30;
        public const int CFG_STRLEN_EVENT_REASON_INFO_205 = 30;
        public const int CFG_STRLEN_EVENT_REASON_INFO_206 = 35;
        public const int CFG_STRLEN_EVENT_REASON_INFO_207 = 20;
        public const int CFG_STRLEN_EVENT_REASON_INFO_208 = 20;
        public const int CFG_STRLEN_EVENT_REASON_INFO_209 = 25;
        public const int CFG_STRLEN_EVENT_REASON_INFO_210 = 25;
        public const int CFG_STRLEN_EVENT_REASON_INFO_211 = 30;
        public const int CFG_STRLEN_EVENT_REASON_INFO_212 = 25;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO = 20;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_301 = 45;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_302 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_303 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_304 = 30;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_305 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_306 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_307 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_308 = 35;
        public const int CFG_STRLEN_EVENT_REASON_APP_INFO_309 = 25;

        #endregion


        #region Struct for CFG and report strings

        /// <summary>
        /// Decoded form of the strings image. Declaration order is not the byte order: the layout
        /// is whatever sequence FromArray and ToArray walk. For example, szVFATfileName1_UTF16LE
        /// sits between szDeviceError and the month abbreviations in the buffer. Being a struct, it
        /// is copied on assignment and when passed by value, so ToArray, CalcCRC and CheckCRC only
        /// ever alter their own copies.
        /// </summary>
        public struct StringsStruct
        {
            public UInt32 u32ID;              // Strings ID, used if more than one file are combined
            public UInt32 u32ConfigVersion;   // for built in max. alarms, start stop, hysteresis, handling alarms since, new report sorting
            public UInt32 u32LoggerType;      // For Tracey CX, -MT, -Vac 2013, -Vac 2016, -Vac 2020
            public UInt32 u32Crc;             // CRC changed in new firmware version
            public string szPDFheader;
            public string szPDFfileName;
            public string szPDFreportTitle;
            public string szPDFfooter;
            public string szAlarmIndicatorOk;
            public string szAlarmIndicatorAlarm;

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
            public string szType;
            public string szLoggerID;
            public string szLogInterval;
            public string szTimeBase;
            public string szUTC;
            public string szConfiguredBy;
            public string szCurrentState;
            public string szDeviceNotStarted;
            public string szStop;
            /// <summary>
            /// Serialized with the CFG_STRLEN_CFG_STOP width, the same as szStop, and placed
            /// directly after it.
            /// </summary>
            public string szStopCalibration;
            public string szDeviceStart;
            public string szLoggingStart;
            public string szChecksum;
            /// <summary>
            /// szProfilIDValue and szChecksumValue go through the ANSI helpers. For ConfigVersion
            /// above 5, szChecksumValue is blanked before CRC calculation, so its text does not
            /// affect the checksum.
            /// </summary>
            public string szProfilIDValue;
            public string szChecksumValue;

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

            public string szHeadlineAllowedTime;
            public string szSingleEvent;
            public string szCumulativeEvent;

            public string szHeadlineTotalTime;

            public string szHeadlineNoExcursion;

            public string szHeadlineLongestExcursion;

            public string szHeadlineStatus;
            public string szStatusOk;
            public string szStatusAlarm;

            public string szHeadlineMKT;
            public string szDuration;
            public string szMKT;

            public string szHeadlineAlarmConditions;
            public string szHiddenAlarmConditions;
            public string szAllowedDuration;
            public string szMKTUpper;
            public string szMKTLower;

            public string szHeadlineLoggingResults;
            public string szHiddenResults;
            public string szHighestTemperature;
            public string szLowestTemperature;
            public string szAverageTemperature;
            public string szArrivedAt;
            public string szAlarmAt;
            public string szFileCreated;
            public string szWarning;
            public string szDeviceError;

            public string szAbbrMonthJanuary;
            public string szAbbrMonthFebruary;
            public string szAbbrMonthMarch;
            public string szAbbrMonthApril;
            public string szAbbrMonthMay;
            public string szAbbrMonthJune;
            public string szAbbrMonthJuly;
            public string szAbbrMonthAugust;
            public string szAbbrMonthSeptember;
            public string szAbbrMonthOctober;
            public string szAbbrMonthNovember;
            public string szAbbrMonthDecember;
            public string szAbbrUnlimitedViolations;
            public string szAbbrTemperatureUnit;
            public string szAbbrNotAvailable;
            public string szTimeUnitSeconds;
            public string szTimeUnitMinutes;
            public string szTimeUnitHours;
            public string szTimeUnitDays;
            public string szTimeUnitYears;
            public string szStartDelay;
            public string szWWW;
            public string szPageOf;

            /// <summary>
            /// Derived fields. When the code page is not Windows-1252, ToArray recomputes all four
            /// from szPDFfileName and the alarm indicators. Under Windows-1252, FromArray leaves
            /// the last three empty but still decodes the first from its slot.
            /// </summary>
            public string szVFATfileName1_UTF16LE;
            public string szVFATfileName2_UTF16LE;
            public string szVFATalarmIndicatorOk_UTF16LE;
            public string szVFATalarmIndicatorAlarm_UTF16LE;

            /// <summary>
            /// Fields from here on exist in the image only when Global.ConfigVersion is at least 4,
            /// and the event fields from szEventNumber only above 4. For lower versions FromArray
            /// leaves them at their default of null.
            /// </summary>
            public string szLogMode;
            public string szStartStop;
            public string szLoop;
            public string szRemainingBattery;
            public string szInspectionRange;
            public string szDuringAlarmingOn;
            public string szSinceLastAlarmingOn;
            public string szDataInGraph;
            public string szAllData;
            public string szRunning;
            public string szAlarmingOn;
            public string szUnderlinedInGraph;
            public string szNone;
            public string szAlarmingOnAt;
            public string szAlarmingOffAt;
            public string szMaxLast;
            public string szMore;

            public string szZoneUpperHumidity;
            public string szZoneLowerHumidity;
            public string szHighestHumidity;
            public string szLowestHumidity;
            public string szAverageHumidity;
            public string szAbbrHumidityUnit;

            public string szEventNumber;
            public string szEventType;
            public string szEventReason;
            public string szEventDate;
            public string szEventMsg1;
            public string szEventMsg2;
            public string szEventTypeAlarm;
            public string szEventTypeWarning;
            public string szEventTypeInfo;
            public string szEventReasonAlarm001;
            public string szEventReasonAlarm002;
            public string szEventReasonWarning101;
            public string szEventReasonInfo201;
            public string szEventReasonInfo202;
            public string szEventReasonInfo203;
            public string szEventReasonInfo204;
            public string szEventReasonInfo205;
            public string szEventReasonInfo206;
            public string szEventReasonInfo207;
            public string szEventReasonInfo208;
            public string szEventReasonInfo209;
            public string szEventReasonInfo210;
            public string szEventReasonInfo211;
            public string szEventReasonInfo212;
            public string szEventReasonAppInfo;
            public string szEventReasonAppInfo301;
            public string szEventReasonAppInfo302;
            public string szEventReasonAppInfo303;
            public string szEventReasonAppInfo304;
            public string szEventReasonAppInfo305;
            public string szEventReasonAppInfo306;
            public string szEventReasonAppInfo307;
            public string szEventReasonAppInfo308;
            public string szEventReasonAppInfo309;
        }

        /// <summary>
        /// Total image length for the current Global.ConfigVersion: 4096 above 4, 3072 at 4, 2560
        /// below. ToArray allocates exactly this, and ReadFromFile requires at least this many
        /// bytes. CalcCRC leaves out the final 4 bytes of this length, so u32Crc, written right
        /// after u32LoggerType, has to land on those bytes; the string slots, STR_RESREVED_SIZE and
        /// the trailing words have to sum to SIZE.
        /// </summary>
        public static int SIZE
        {
            get
            {
                // Includes addition of "STR_RESREVED_SIZE" to check end of buffer
                if (Global.ConfigVersion > 4)
                { return 3072 + 1024; }
                else if (Global.ConfigVersion == 4)
                { return 3072; }
                else
                { return 2048 + 512; }
            }
        }

        /// <summary>
        /// Value for u32ID under the current version. FromArray reads and ToArray writes u32ID only
        /// for ConfigVersion 4 and above, the same condition that gives a nonzero value here. Below
        /// version 4 the property is 0 and the image has no slot for it.
        /// </summary>
        public static UInt32 ID
        {
            get
            {
                if (Global.ConfigVersion >= 4)
                { return 1263225600; }  // same as a datestamp  :-)
                else
                { return 0; }
            }
        }

        /// <summary>
        /// Number of bytes skipped after the last string slot and before the trailing UInt32 words:
        /// 32 above version 4, 47 at 4, 2 below. FromArray and ToArray both step over these bytes
        /// without touching them, so in ToArray they stay zero. If a field width changes, this
        /// value or SIZE must change too, so that the CRC word still ends the buffer.
        /// </summary>
        public static int STR_RESREVED_SIZE
        {
            get
            {
                if (Global.ConfigVersion > 4)
                { return 32; }
                else if (Global.ConfigVersion == 4)
                { return 47; }  // 32 + 15
                else
                { return 2; }
            }
        }

        #endregion


        #region Functions

        public static StringsStruct NewStruct()
        {
            // SIZE and the decoded layout both read Global.ConfigVersion at call time. Decoding a
            // zero-filled buffer gives 0 for the numeric words, and the string fields take
            // whatever the Global decoders return for zero bytes; u32Crc is still computed by
            // CalcCRC.
            return (FromArray(new byte[SIZE], 0));
        }

        /// <summary>
        /// Decodes the image that starts at offset. i is the position relative to offset and
        /// advances by each helper's slot width, so the order of calls is the byte layout and must
        /// match ToArray call for call. data needs the full layout's length past offset; otherwise
        /// Array.Copy or BitConverter throws.
        /// </summary>
        public static StringsStruct FromArray(byte[] data, int offset)
        {
            // A new struct has null strings, so fields skipped for the active ConfigVersion stay
            // null.
            StringsStruct str = new StringsStruct();
            Int32 i = 0;

            // The first slot is at relative 0. The 80-byte header takes 81 bytes, so szPDFfileName
            // starts at 81, the position ToArray records as szPDFfileName_index.
            GetString(data, offset, ref i, ref str.szPDFheader, CFG_STRLEN_PDF_HEADER);
            GetString(data, offset, ref i, ref str.szPDFfileName, CFG_STRLEN_PDF_FILENAME);
            GetString(data, offset, ref i, ref str.szPDFreportTitle, CFG_STRLEN_PDF_REPORT_TITLE);
            GetString(data, offset, ref i, ref str.szPDFfooter, CFG_STRLEN_PDF_FOOTER);
            GetString(data, offset, ref i, ref str.szAlarmIndicatorOk, CFG_STRLEN_INDICATOR_OK);
            GetString(data, offset, ref i, ref str.szAlarmIndicatorAlarm, CFG_STRLEN_INDICATOR_ALARM);

            GetString(data, offset, ref i, ref str.szHeadlineAddInfo, CFG_STRLEN_HEADLINE_INFO);
            // Key and value fields alternate widths 15 and 25, each plus one terminator byte, so
            // each key/value pair occupies 16 + 26 = 42 bytes.
            GetString(data, offset, ref i, ref str.szAddInfoLine1Field1, CFG_STRLEN_INFO_KEY);
            GetString(data, offset, ref i, ref str.szAddInfoLine1Field2, CFG_STRLEN_INFO_VALUE);
            GetString(data, offset, ref i, ref str.szAddInfoLine1Field3, CFG_STRLEN_INFO_KEY);
            GetString(data, offset, ref i, ref str.szAddInfoLine1Field4, CFG_STRLEN_INFO_VALUE);
            GetString(data, offset, ref i, ref str.szAddInfoLine2Field5, CFG_STRLEN_INFO_KEY);
            GetString(data, offset, ref i, ref str.szAddInfoLine2Field6, CFG_STRLEN_INFO_VALUE);
            GetString(data, offset, ref i, ref str.szAddInfoLine2Field7, CFG_STRLEN_INFO_KEY);
            GetString(data, offset, ref i, ref str.szAddInfoLine2Field8, CFG_STRLEN_INFO_VALUE);
            // Eight full-line slots follow, each 80 bytes plus terminator, with the two hidden
            // lines first.
            GetString(data, offset, ref i, ref str.szAddHiddenLine1, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddHiddenLine2, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine3, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine4, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine5, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine6, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine7, CFG_STRLEN_INFO_LINE);
            GetString(data, offset, ref i, ref str.szAddInfoLine8, CFG_STRLEN_INFO_LINE);

            GetString(data, offset, ref i, ref str.szHeadlineConfig, CFG_STRLEN_HEADLINE_CFG);
            GetString(data, offset, ref i, ref str.szType, CFG_STRLEN_CFG_TYPE);
            GetString(data, offset, ref i, ref str.szLoggerID, CFG_STRLEN_CFG_LOGGER_ID);
            GetString(data, offset, ref i, ref str.szLogInterval, CFG_STRLEN_CFG_LOG_INTERVAL_DURATION);
            GetString(data, offset, ref i, ref str.szTimeBase, CFG_STRLEN_CFG_TIME_BASE);
            GetString(data, offset, ref i, ref str.szUTC, CFG_STRLEN_CFG_UTC);
            GetString(data, offset, ref i, ref str.szConfiguredBy, CFG_STRLEN_CFG_CONFIGURED_BY);
            GetString(data, offset, ref i, ref str.szCurrentState, CFG_STRLEN_CFG_CURRENT_STATE);
            GetString(data, offset, ref i, ref str.szDeviceNotStarted, CFG_STRLEN_CFG_DEVICE_NOT_STARTED);
            GetString(data, offset, ref i, ref str.szStop, CFG_STRLEN_CFG_STOP);
            GetString(data, offset, ref i, ref str.szStopCalibration, CFG_STRLEN_CFG_STOP);
            GetString(data, offset, ref i, ref str.szDeviceStart, CFG_STRLEN_CFG_DEVICE_START);
            GetString(data, offset, ref i, ref str.szLoggingStart, CFG_STRLEN_CFG_LOGGING_START);
            GetString(data, offset, ref i, ref str.szChecksum, CFG_STRLEN_CFG_CHECKSUM);
            // These two slots use the ANSI decoder instead of Global.GetString, and ToArray writes
            // them with SetString_ANSI. Both sides must keep this pairing so they interpret the
            // bytes the same way.
            GetString_ANSI(data, offset, ref i, ref str.szProfilIDValue, CFG_STRLEN_CFG_PROFIL_ID_VALUE);
            GetString_ANSI(data, offset, ref i, ref str.szChecksumValue, CFG_STRLEN_CFG_CHECKSUM_VALUE);

            GetString(data, offset, ref i, ref str.szHeadlineAlarmZone, CFG_STRLEN_HEADLINE_ZONE);
            GetString(data, offset, ref i, ref str.szHiddenAlarm, CFG_STRLEN_ZONE_HIDDEN);
            GetString(data, offset, ref i, ref str.szAlarmOFF, CFG_STRLEN_ZONE_OFF);
            GetString(data, offset, ref i, ref str.szNoAlarm, CFG_STRLEN_ZONE_NO_ALARM);

            GetString(data, offset, ref i, ref str.szOver, CFG_STRLEN_ZONE_OVER);
            GetString(data, offset, ref i, ref str.szTo, CFG_STRLEN_ZONE_TO);
            GetString(data, offset, ref i, ref str.szBelow, CFG_STRLEN_ZONE_BELOW);
            GetString(data, offset, ref i, ref str.szZoneUpper, CFG_STRLEN_ZONE_UPPER);
            // szZoneGood and szZoneLower are read with the CFG_STRLEN_ZONE_UPPER width (5 + 1
            // bytes), and ToArray uses the same constant for them.
            GetString(data, offset, ref i, ref str.szZoneGood, CFG_STRLEN_ZONE_UPPER);
            GetString(data, offset, ref i, ref str.szZoneLower, CFG_STRLEN_ZONE_UPPER);
            GetString(data, offset, ref i, ref str.szZoneCoupled, CFG_STRLEN_ZONE_COUPLED);

            GetString(data, offset, ref i, ref str.szHeadlineAllowedTime, CFG_STRLEN_HEADLINE_ATIME);
            GetString(data, offset, ref i, ref str.szSingleEvent, CFG_STRLEN_ATIME_SINGLE_EVENT);
            GetString(data, offset, ref i, ref str.szCumulativeEvent, CFG_STRLEN_ATIME_CUMULATIVE_EVENT);

            GetString(data, offset, ref i, ref str.szHeadlineTotalTime, CFG_STRLEN_HEADLINE_TTIME);

            GetString(data, offset, ref i, ref str.szHeadlineNoExcursion, CFG_STRLEN_HEADLINE_NEXC);

            GetString(data, offset, ref i, ref str.szHeadlineLongestExcursion, CFG_STRLEN_HEADLINE_LEXC);

            GetString(data, offset, ref i, ref str.szHeadlineStatus, CFG_STRLEN_HEADLINE_STA);
            GetString(data, offset, ref i, ref str.szStatusOk, CFG_STRLEN_STA_OK);
            GetString(data, offset, ref i, ref str.szStatusAlarm, CFG_STRLEN_STA_ALARM);

            GetString(data, offset, ref i, ref str.szHeadlineMKT, CFG_STRLEN_HEADLINE_MKT);
            GetString(data, offset, ref i, ref str.szDuration, CFG_STRLEN_MKT_DURATION);
            GetString(data, offset, ref i, ref str.szMKT, CFG_STRLEN_MKT);

            GetString(data, offset, ref i, ref str.szHeadlineAlarmConditions, CFG_STRLEN_HEADLINE_COND);
            GetString(data, offset, ref i, ref str.szHiddenAlarmConditions, CFG_STRLEN_COND_HIDDEN);
            GetString(data, offset, ref i, ref str.szAllowedDuration, CFG_STRLEN_COND_ALLOWED_DURATION);
            GetString(data, offset, ref i, ref str.szMKTUpper, CFG_STRLEN_COND_MKT_UPPER);
            GetString(data, offset, ref i, ref str.szMKTLower, CFG_STRLEN_COND_MKT_LOWER);

            GetString(data, offset, ref i, ref str.szHeadlineLoggingResults, CFG_STRLEN_HEADLINE_LOG);
            GetString(data, offset, ref i, ref str.szHiddenResults, CFG_STRLEN_LOG_HIDDEN);
            GetString(data, offset, ref i, ref str.szHighestTemperature, CFG_STRLEN_LOG_HIGHEST_TEMPERATURE);
            GetString(data, offset, ref i, ref str.szLowestTemperature, CFG_STRLEN_LOG_LOWEST_TEMPERATURE);
            GetString(data, offset, ref i, ref str.szAverageTemperature, CFG_STRLEN_LOG_AVERAGE_TEMPERATURE);
            GetString(data, offset, ref i, ref str.szArrivedAt, CFG_STRLEN_LOG_ARRIVED_AT);
            GetString(data, offset, ref i, ref str.szAlarmAt, CFG_STRLEN_LOG_ALARM_AT);
            GetString(data, offset, ref i, ref str.szFileCreated, CFG_STRLEN_LOG_FILE_CREATED);
            GetString(data, offset, ref i, ref str.szWarning, CFG_STRLEN_WARNING);
            GetString(data, offset, ref i, ref str.szDeviceError, CFG_STRLEN_DEVICE_ERROR);

            // The first VFAT name slot is exactly 52 bytes with no terminator byte added. It is
            // always decoded as UTF-16LE, even under Windows-1252, where ToArray leaves it zero.
            GetStringVFAT1_UTF16LE(data, offset, ref i, ref str.szVFATfileName1_UTF16LE, CFG_STRLEN_VFAT_FILENAME_1);

            GetString(data, offset, ref i, ref str.szAbbrMonthJanuary, CFG_STRLEN_ABBR_MONTH_JANUARY);
            GetString(data, offset, ref i, ref str.szAbbrMonthFebruary, CFG_STRLEN_ABBR_MONTH_FEBRUARY);
            GetString(data, offset, ref i, ref str.szAbbrMonthMarch, CFG_STRLEN_ABBR_MONTH_MARCH);
            GetString(data, offset, ref i, ref str.szAbbrMonthApril, CFG_STRLEN_ABBR_MONTH_APRIL);
            GetString(data, offset, ref i, ref str.szAbbrMonthMay, CFG_STRLEN_ABBR_MONTH_MAY);
            GetString(data, offset, ref i, ref str.szAbbrMonthJune, CFG_STRLEN_ABBR_MONTH_JUNE);
            GetString(data, offset, ref i, ref str.szAbbrMonthJuly, CFG_STRLEN_ABBR_MONTH_JULY);
            GetString(data, offset, ref i, ref str.szAbbrMonthAugust, CFG_STRLEN_ABBR_MONTH_AUGUST);
            GetString(data, offset, ref i, ref str.szAbbrMonthSeptember, CFG_STRLEN_ABBR_MONTH_SEPTEMBER);
            GetString(data, offset, ref i, ref str.szAbbrMonthOctober, CFG_STRLEN_ABBR_MONTH_OCTOBER);
            GetString(data, offset, ref i, ref str.szAbbrMonthNovember, CFG_STRLEN_ABBR_MONTH_NOVEMBER);
            GetString(data, offset, ref i, ref str.szAbbrMonthDecember, CFG_STRLEN_ABBR_MONTH_DECEMBER);
            GetString(data, offset, ref i, ref str.szAbbrUnlimitedViolations, CFG_STRLEN_ABBR_UNLIMITED_VIOLATIONS);
            GetString(data, offset, ref i, ref str.szAbbrTemperatureUnit, CFG_STRLEN_ABBR_TEMPERATURE_UNIT);
            GetString(data, offset, ref i, ref str.szAbbrNotAvailable, CFG_STRLEN_ABBR_NOT_AVAILABLE);
            GetString(data, offset, ref i, ref str.szTimeUnitSeconds, CFG_STRLEN_TIME_UNIT_SECONDS);
            GetString(data, offset, ref i, ref str.szTimeUnitMinutes, CFG_STRLEN_TIME_UNIT_MINUTES);
            GetString(data, offset, ref i, ref str.szTimeUnitHours, CFG_STRLEN_TIME_UNIT_HOURS);
            GetString(data, offset, ref i, ref str.szTimeUnitDays, CFG_STRLEN_TIME_UNIT_DAYS);
            GetString(data, offset, ref i, ref str.szTimeUnitYears, CFG_STRLEN_TIME_UNIT_YEARS);
            // szStartDelay, szWWW and szPageOf sit here in the byte order, after the time units,
            // although their width constants are grouped elsewhere.
            GetString(data, offset, ref i, ref str.szStartDelay, CFG_STRLEN_CFG_START_DELAY);
            GetString(data, offset, ref i, ref str.szWWW, CFG_STRLEN_PDF_WWW);
            GetString(data, offset, ref i, ref str.szPageOf, CFG_STRLEN_PDF_PAGE_OF);

            // Under Windows-1252 the three UTF-16LE slots are not decoded. Their fields become
            // empty, and i skips the same width+2 bytes that GetString_UTF16LE would consume (30,
            // 22 and 22), so later offsets do not depend on the code page.
            if (Global.CodePage == Global.CODEPAGE_WINDOWS_1252)
            {
                str.szVFATfileName2_UTF16LE = string.Empty; // CFG_STRLEN_VFAT_FILENAME_2
                i += CFG_STRLEN_VFAT_FILENAME_2 + 2;
                str.szVFATalarmIndicatorOk_UTF16LE = string.Empty; // CFG_STRLEN_VFAT_INDICATOR_OK
                i += CFG_STRLEN_VFAT_INDICATOR_OK + 2;
                str.szVFATalarmIndicatorAlarm_UTF16LE = string.Empty; // CFG_STRLEN_VFAT_INDICATOR_ALARM
                i += CFG_STRLEN_VFAT_INDICATOR_ALARM + 2;
            }
            else
            {
                // Each UTF-16LE slot spans its width plus 2 bytes.
                GetString_UTF16LE(data, offset, ref i, ref str.szVFATfileName2_UTF16LE, CFG_STRLEN_VFAT_FILENAME_2);
                GetString_UTF16LE(data, offset, ref i, ref str.szVFATalarmIndicatorOk_UTF16LE, CFG_STRLEN_VFAT_INDICATOR_OK);
                GetString_UTF16LE(data, offset, ref i, ref str.szVFATalarmIndicatorAlarm_UTF16LE, CFG_STRLEN_VFAT_INDICATOR_ALARM);
            }

            // Version 4 and later add the log-mode and humidity strings, plus a u32ID word after
            // the reserved bytes. Older images go straight from the reserved bytes to
            // u32ConfigVersion.
            if (Global.ConfigVersion >= 4)
            {
                GetString(data, offset, ref i, ref str.szLogMode, CFG_STRLEN_CFG_LOG_MODE);
                GetString(data, offset, ref i, ref str.szStartStop, CFG_STRLEN_CFG_START_STOP);
                GetString(data, offset, ref i, ref str.szLoop, CFG_STRLEN_CFG_LOOP);
                GetString(data, offset, ref i, ref str.szRemainingBattery, CFG_STRLEN_CFG_REMAINING_BATTERY);
                GetString(data, offset, ref i, ref str.szInspectionRange, CFG_STRLEN_CFG_INSPECTION_RANGE);
                GetString(data, offset, ref i, ref str.szDuringAlarmingOn, CFG_STRLEN_CFG_DURING_ALARMING_ON);
                GetString(data, offset, ref i, ref str.szSinceLastAlarmingOn, CFG_STRLEN_CFG_SINCE_LAST_ALARMING_ON);
                GetString(data, offset, ref i, ref str.szDataInGraph, CFG_STRLEN_CFG_DATA_IN_GRAPH);
                GetString(data, offset, ref i, ref str.szAllData, CFG_STRLEN_CFG_ALL_DATA);
                GetString(data, offset, ref i, ref str.szRunning, CFG_STRLEN_CFG_RUNNING);
                GetString(data, offset, ref i, ref str.szAlarmingOn, CFG_STRLEN_CFG_ALARMING_ON);
                GetString(data, offset, ref i, ref str.szUnderlinedInGraph, CFG_STRLEN_CFG_UNDERLINED_IN_GRAPH);
                GetString(data, offset, ref i, ref str.szNone, CFG_STRLEN_CFG_NONE);
                GetString(data, offset, ref i, ref str.szAlarmingOnAt, CFG_STRLEN_CFG_ALARMING_ON_AT);
                GetString(data, offset, ref i, ref str.szAlarmingOffAt, CFG_STRLEN_CFG_ALARMING_OFF_AT);
                GetString(data, offset, ref i, ref str.szMaxLast, CFG_STRLEN_CFG_MAX_LAST);
                GetString(data, offset, ref i, ref str.szMore, CFG_STRLEN_CFG_MORE);

                GetString(data, offset, ref i, ref str.szZoneUpperHumidity, CFG_STRLEN_ZONE_UPPER_HUMIDITY);
                GetString(data, offset, ref i, ref str.szZoneLowerHumidity, CFG_STRLEN_ZONE_LOWER_HUMIDITY);
                GetString(data, offset, ref i, ref str.szHighestHumidity, CFG_STRLEN_LOG_HIGHEST_HUMIDITY);
                GetString(data, offset, ref i, ref str.szLowestHumidity, CFG_STRLEN_LOG_LOWEST_HUMIDITY);
                GetString(data, offset, ref i, ref str.szAverageHumidity, CFG_STRLEN_LOG_AVERAGE_HUMIDITY);
                GetString(data, offset, ref i, ref str.szAbbrHumidityUnit, CFG_STRLEN_ABBR_HUMIDITY_UNIT);

                // 2018-10-24, new strings ConfigVersion 4
                if (Global.ConfigVersion > 4)
                {
                    // The event block is present only when ConfigVersion is above 4, where SIZE is
                    // 4096 and the reserved gap is 32 bytes. It holds six column captions, three
                    // type names, then the reason texts in fixed numeric order; inserting one
                    // shifts everything after it.
                    GetString(data, offset, ref i, ref str.szEventNumber, CFG_STRLEN_EVENT_NUMBER);
                    GetString(data, offset, ref i, ref str.szEventType, CFG_STRLEN_EVENT_TYPE);
                    GetString(data, offset, ref i, ref str.szEventReason, CFG_STRLEN_EVENT_REASON);
                    GetString(data, offset, ref i, ref str.szEventDate, CFG_STRLEN_EVENT_DATE);
                    GetString(data, offset, ref i, ref str.szEventMsg1, CFG_STRLEN_EVENT_MSG1);
                    GetString(data, offset, ref i, ref str.szEventMsg2, CFG_STRLEN_EVENT_MSG2);

                    GetString(data, offset, ref i, ref str.szEventTypeAlarm, CFG_STRLEN_EVENT_TYPE_ALARM);
                    GetString(data, offset, ref i, ref str.szEventTypeWarning, CFG_STRLEN_EVENT_TYPE_WARNING);
                    GetString(data, offset, ref i, ref str.szEventTypeInfo, CFG_STRLEN_EVENT_TYPE_INFO);

                    GetString(data, offset, ref i, ref str.szEventReasonAlarm001, CFG_STRLEN_EVENT_REASON_ALARM_001);

                    GetString(data, offset, ref i, ref str.szEventReasonAlarm002, CFG_STRLEN_EVENT_REASON_ALARM_002);

                    GetString(data, offset, ref i, ref str.szEventReasonWarning101, CFG_STRLEN_EVENT_REASON_WARNING_101);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo201, CFG_STRLEN_EVENT_REASON_INFO_201);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo202, CFG_STRLEN_EVENT_REASON_INFO_202);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo203, CFG_STRLEN_EVENT_REASON_INFO_203);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo204, CFG_STRLEN_EVENT_REASON_INFO_204);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo205, CFG_STRLEN_EVENT_REASON_INFO_205);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo206, CFG_STRLEN_EVENT_REASON_INFO_206);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo207, CFG_STRLEN_EVENT_REASON_INFO_207);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo208, CFG_STRLEN_EVENT_REASON_INFO_208);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo209, CFG_STRLEN_EVENT_REASON_INFO_209);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo210, CFG_STRLEN_EVENT_REASON_INFO_210);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo211, CFG_STRLEN_EVENT_REASON_INFO_211);

                    GetString(data, offset, ref i, ref str.szEventReasonInfo212, CFG_STRLEN_EVENT_REASON_INFO_212);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo, CFG_STRLEN_EVENT_REASON_APP_INFO);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo301, CFG_STRLEN_EVENT_REASON_APP_INFO_301);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo302, CFG_STRLEN_EVENT_REASON_APP_INFO_302);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo303, CFG_STRLEN_EVENT_REASON_APP_INFO_303);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo304, CFG_STRLEN_EVENT_REASON_APP_INFO_304);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo305, CFG_STRLEN_EVENT_REASON_APP_INFO_305);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo306, CFG_STRLEN_EVENT_REASON_APP_INFO_306);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo307, CFG_STRLEN_EVENT_REASON_APP_INFO_307);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo308, CFG_STRLEN_EVENT_REASON_APP_INFO_308);

                    GetString(data, offset, ref i, ref str.szEventReasonAppInfo309, CFG_STRLEN_EVENT_REASON_APP_INFO_309);
                }

                // Skips the reserved gap without reading it: 47 bytes at version 4, 32 above.
                i += STR_RESREVED_SIZE;

                // u32ID is read in BitConverter's host byte order, as are the two words below, and
                // ToArray writes them the same way. The value is not compared with the ID property
                // here.
                str.u32ID = BitConverter.ToUInt32(data, offset + i);
                i += 4;
            }
            else
            {
                // Below version 4 only 2 reserved bytes follow the strings, and no u32ID is
                // stored.
                i += STR_RESREVED_SIZE;
            }

            // u32ConfigVersion is stored in the image, but the layout used to decode it comes from
            // Global.ConfigVersion, not from this word.
            str.u32ConfigVersion = BitConverter.ToUInt32(data, offset + i);
            i += 4;

            // For ConfigVersion above 5, CalcCRC and CheckCRC zero u32LoggerType on their copies,
            // so this word does not enter the checksum.
            str.u32LoggerType = BitConverter.ToUInt32(data, offset + i);
            i += 4;

            // u32Crc is not taken from the buffer. It is computed by CalcCRC, which serializes the
            // decoded struct again with ToArray.
            str.u32Crc = CalcCRC(str);

            return (str);
        }

        /// <summary>
        /// Builds a SIZE-byte image from s in the same slot order as FromArray. s is a by-value
        /// copy, so the VFAT fields recomputed below go into the image but are not returned to the
        /// caller. The CRC word is copied from s.u32Crc as given; CalcCRC produces the value that
        /// belongs there.
        /// </summary>
        public static byte[] ToArray(StringsStruct s)
        {
            // A new array is zero-filled, so every skipped slot ends up as zero bytes: the
            // reserved gap, and the VFAT slots under Windows-1252.
            byte[] data = new byte[SIZE];
            Int32 i = 0;

            SetString(ref data, ref i, s.szPDFheader, CFG_STRLEN_PDF_HEADER);
            // Records the start of the filename slot (81) so the stored filename can be read back
            // for the VFAT names.
            int szPDFfileName_index = i;
            SetString(ref data, ref i, s.szPDFfileName, CFG_STRLEN_PDF_FILENAME);
            SetString(ref data, ref i, s.szPDFreportTitle, CFG_STRLEN_PDF_REPORT_TITLE);
            SetString(ref data, ref i, s.szPDFfooter, CFG_STRLEN_PDF_FOOTER);
            SetString(ref data, ref i, s.szAlarmIndicatorOk, CFG_STRLEN_INDICATOR_OK);
            SetString(ref data, ref i, s.szAlarmIndicatorAlarm, CFG_STRLEN_INDICATOR_ALARM);

            SetString(ref data, ref i, s.szHeadlineAddInfo, CFG_STRLEN_HEADLINE_INFO);
            SetString(ref data, ref i, s.szAddInfoLine1Field1, CFG_STRLEN_INFO_KEY);
            SetString(ref data, ref i, s.szAddInfoLine1Field2, CFG_STRLEN_INFO_VALUE);
            SetString(ref data, ref i, s.szAddInfoLine1Field3, CFG_STRLEN_INFO_KEY);
            SetString(ref data, ref i, s.szAddInfoLine1Field4, CFG_STRLEN_INFO_VALUE);
            SetString(ref data, ref i, s.szAddInfoLine2Field5, CFG_STRLEN_INFO_KEY);
            SetString(ref data, ref i, s.szAddInfoLine2Field6, CFG_STRLEN_INFO_VALUE);
            SetString(ref data, ref i, s.szAddInfoLine2Field7, CFG_STRLEN_INFO_KEY);
            SetString(ref data, ref i, s.szAddInfoLine2Field8, CFG_STRLEN_INFO_VALUE);
            SetString(ref data, ref i, s.szAddHiddenLine1, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddHiddenLine2, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine3, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine4, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine5, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine6, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine7, CFG_STRLEN_INFO_LINE);
            SetString(ref data, ref i, s.szAddInfoLine8, CFG_STRLEN_INFO_LINE);

            SetString(ref data, ref i, s.szHeadlineConfig, CFG_STRLEN_HEADLINE_CFG);
            SetString(ref data, ref i, s.szType, CFG_STRLEN_CFG_TYPE);
            SetString(ref data, ref i, s.szLoggerID, CFG_STRLEN_CFG_LOGGER_ID);
            SetString(ref data, ref i, s.szLogInterval, CFG_STRLEN_CFG_LOG_INTERVAL_DURATION);
            SetString(ref data, ref i, s.szTimeBase, CFG_STRLEN_CFG_TIME_BASE);
            SetString(ref data, ref i, s.szUTC, CFG_STRLEN_CFG_UTC);
            SetString(ref data, ref i, s.szConfiguredBy, CFG_STRLEN_CFG_CONFIGURED_BY);
            SetString(ref data, ref i, s.szCurrentState, CFG_STRLEN_CFG_CURRENT_STATE);
            SetString(ref data, ref i, s.szDeviceNotStarted, CFG_STRLEN_CFG_DEVICE_NOT_STARTED);
            SetString(ref data, ref i, s.szStop, CFG_STRLEN_CFG_STOP);
            SetString(ref data, ref i, s.szStopCalibration, CFG_STRLEN_CFG_STOP);
            SetString(ref data, ref i, s.szDeviceStart, CFG_STRLEN_CFG_DEVICE_START);
            SetString(ref data, ref i, s.szLoggingStart, CFG_STRLEN_CFG_LOGGING_START);
            SetString(ref data, ref i, s.szChecksum, CFG_STRLEN_CFG_CHECKSUM);
            SetString_ANSI(ref data, ref i, s.szProfilIDValue, CFG_STRLEN_CFG_PROFIL_ID_VALUE);
            SetString_ANSI(ref data, ref i, s.szChecksumValue, CFG_STRLEN_CFG_CHECKSUM_VALUE);

            SetString(ref data, ref i, s.szHeadlineAlarmZone, CFG_STRLEN_HEADLINE_ZONE);
            SetString(ref data, ref i, s.szHiddenAlarm, CFG_STRLEN_ZONE_HIDDEN);
            SetString(ref data, ref i, s.szAlarmOFF, CFG_STRLEN_ZONE_OFF);
            SetString(ref data, ref i, s.szNoAlarm, CFG_STRLEN_ZONE_NO_ALARM);

            SetString(ref data, ref i, s.szOver, CFG_STRLEN_ZONE_OVER);
            SetString(ref data, ref i, s.szTo, CFG_STRLEN_ZONE_TO);
            SetString(ref data, ref i, s.szBelow, CFG_STRLEN_ZONE_BELOW);
            SetString(ref data, ref i, s.szZoneUpper, CFG_STRLEN_ZONE_UPPER);
            SetString(ref data, ref i, s.szZoneGood, CFG_STRLEN_ZONE_UPPER);
            SetString(ref data, ref i, s.szZoneLower, CFG_STRLEN_ZONE_UPPER);
            SetString(ref data, ref i, s.szZoneCoupled, CFG_STRLEN_ZONE_COUPLED);

            SetString(ref data, ref i, s.szHeadlineAllowedTime, CFG_STRLEN_HEADLINE_ATIME);
            SetString(ref data, ref i, s.szSingleEvent, CFG_STRLEN_ATIME_SINGLE_EVENT);
            SetString(ref data, ref i, s.szCumulativeEvent, CFG_STRLEN_ATIME_CUMULATIVE_EVENT);

            SetString(ref data, ref i, s.szHeadlineTotalTime, CFG_STRLEN_HEADLINE_TTIME);

            SetString(ref data, ref i, s.szHeadlineNoExcursion, CFG_STRLEN_HEADLINE_NEXC);

            SetString(ref data, ref i, s.szHeadlineLongestExcursion, CFG_STRLEN_HEADLINE_LEXC);

            SetString(ref data, ref i, s.szHeadlineStatus, CFG_STRLEN_HEADLINE_STA);
            SetString(ref data, ref i, s.szStatusOk, CFG_STRLEN_STA_OK);
            SetString(ref data, ref i, s.szStatusAlarm, CFG_STRLEN_STA_ALARM);


            SetString(ref data, ref i, s.szHeadlineMKT, CFG_STRLEN_HEADLINE_MKT);
            SetString(ref data, ref i, s.szDuration, CFG_STRLEN_MKT_DURATION);
            SetString(ref data, ref i, s.szMKT, CFG_STRLEN_MKT);

            SetString(ref data, ref i, s.szHeadlineAlarmConditions, CFG_STRLEN_HEADLINE_COND);
            SetString(ref data, ref i, s.szHiddenAlarmConditions, CFG_STRLEN_COND_HIDDEN);
            SetString(ref data, ref i, s.szAllowedDuration, CFG_STRLEN_COND_ALLOWED_DURATION);
            SetString(ref data, ref i, s.szMKTUpper, CFG_STRLEN_COND_MKT_UPPER);
            SetString(ref data, ref i, s.szMKTLower, CFG_STRLEN_COND_MKT_LOWER);

            SetString(ref data, ref i, s.szHeadlineLoggingResults, CFG_STRLEN_HEADLINE_LOG);
            SetString(ref data, ref i, s.szHiddenResults, CFG_STRLEN_LOG_HIDDEN);
            SetString(ref data, ref i, s.szHighestTemperature, CFG_STRLEN_LOG_HIGHEST_TEMPERATURE);
            SetString(ref data, ref i, s.szLowestTemperature, CFG_STRLEN_LOG_LOWEST_TEMPERATURE);
            SetString(ref data, ref i, s.szAverageTemperature, CFG_STRLEN_LOG_AVERAGE_TEMPERATURE);
            SetString(ref data, ref i, s.szArrivedAt, CFG_STRLEN_LOG_ARRIVED_AT);
            SetString(ref data, ref i, s.szAlarmAt, CFG_STRLEN_LOG_ALARM_AT);
            SetString(ref data, ref i, s.szFileCreated, CFG_STRLEN_LOG_FILE_CREATED);
            SetString(ref data, ref i, s.szWarning, CFG_STRLEN_WARNING);
            SetString(ref data, ref i, s.szDeviceError, CFG_STRLEN_DEVICE_ERROR);

            // Reserves the 52-byte VFAT name slot and remembers where it starts. It is filled
            // later only when the code page is not Windows-1252; otherwise it stays zero.
            int szVFATfileName1_index = i;
            i += CFG_STRLEN_VFAT_FILENAME_1;

            SetString(ref data, ref i, s.szAbbrMonthJanuary, CFG_STRLEN_ABBR_MONTH_JANUARY);
            SetString(ref data, ref i, s.szAbbrMonthFebruary, CFG_STRLEN_ABBR_MONTH_FEBRUARY);
            SetString(ref data, ref i, s.szAbbrMonthMarch, CFG_STRLEN_ABBR_MONTH_MARCH);
            SetString(ref data, ref i, s.szAbbrMonthApril, CFG_STRLEN_ABBR_MONTH_APRIL);
            SetString(ref data, ref i, s.szAbbrMonthMay, CFG_STRLEN_ABBR_MONTH_MAY);
            SetString(ref data, ref i, s.szAbbrMonthJune, CFG_STRLEN_ABBR_MONTH_JUNE);
            SetString(ref data, ref i, s.szAbbrMonthJuly, CFG_STRLEN_ABBR_MONTH_JULY);
            SetString(ref data, ref i, s.szAbbrMonthAugust, CFG_STRLEN_ABBR_MONTH_AUGUST);
            SetString(ref data, ref i, s.szAbbrMonthSeptember, CFG_STRLEN_ABBR_MONTH_SEPTEMBER);
            SetString(ref data, ref i, s.szAbbrMonthOctober, CFG_STRLEN_ABBR_MONTH_OCTOBER);
            SetString(ref data, ref i, s.szAbbrMonthNovember, CFG_STRLEN_ABBR_MONTH_NOVEMBER);
            SetString(ref data, ref i, s.szAbbrMonthDecember, CFG_STRLEN_ABBR_MONTH_DECEMBER);
            SetString(ref data, ref i, s.szAbbrUnlimitedViolations, CFG_STRLEN_ABBR_UNLIMITED_VIOLATIONS);
            SetString(ref data, ref i, s.szAbbrTemperatureUnit, CFG_STRLEN_ABBR_TEMPERATURE_UNIT);
            SetString(ref data, ref i, s.szAbbrNotAvailable, CFG_STRLEN_ABBR_NOT_AVAILABLE);
            SetString(ref data, ref i, s.szTimeUnitSeconds, CFG_STRLEN_TIME_UNIT_SECONDS);
            SetString(ref data, ref i, s.szTimeUnitMinutes, CFG_STRLEN_TIME_UNIT_MINUTES);
            SetString(ref data, ref i, s.szTimeUnitHours, CFG_STRLEN_TIME_UNIT_HOURS);
            SetString(ref data, ref i, s.szTimeUnitDays, CFG_STRLEN_TIME_UNIT_DAYS);
            SetString(ref data, ref i, s.szTimeUnitYears, CFG_STRLEN_TIME_UNIT_YEARS);
            SetString(ref data, ref i, s.szStartDelay, CFG_STRLEN_CFG_START_DELAY);
            SetString(ref data, ref i, s.szWWW, CFG_STRLEN_PDF_WWW);
            SetString(ref data, ref i, s.szPageOf, CFG_STRLEN_PDF_PAGE_OF);

            if (Global.CodePage == Global.CODEPAGE_WINDOWS_1252)
            {
                // Skips the three UTF-16LE slots with the same widths FromArray skips, leaving
                // them zero.
                i += CFG_STRLEN_VFAT_FILENAME_2 + 2;
                i += CFG_STRLEN_VFAT_INDICATOR_OK + 2;
                i += CFG_STRLEN_VFAT_INDICATOR_ALARM + 2;
            }
            else
            {
                // The VFAT names come from the filename as stored in the image. It is read back
                // from szPDFfileName_index with a local index of 0, so the names reflect what
                // SetString wrote into the 40-byte slot, not the raw s.szPDFfileName.
                string vfatFilename = string.Empty;
                int offset_PDFfilename = 0;
                string PDFfilename = string.Empty;
                GetString(data, szPDFfileName_index, ref offset_PDFfilename, ref PDFfilename, CFG_STRLEN_PDF_FILENAME);
                // Characters from Path.GetInvalidFileNameChars become underscores; for example,
                // "a/b" turns into "a_b".
                RemoveInvalidCharsFromFilename(ref vfatFilename, PDFfilename);

                // 26 UTF-16 code units fill the 52-byte first slot, and longer names spill up to
                // 14 units into the 28-byte second slot. For example, 30 characters split into 26
                // + 4, and 45 characters split into 26 + 14 with the last 5 dropped.
                int maxLen1 = 26;
                if (vfatFilename.Length <= maxLen1)
                {
                    s.szVFATfileName1_UTF16LE = ConvertString_UTF16LE(vfatFilename);
                    s.szVFATfileName2_UTF16LE = string.Empty;
                }
                else
                {
                    s.szVFATfileName1_UTF16LE = ConvertString_UTF16LE(vfatFilename.Substring(0, maxLen1));
                    // Math.Min keeps Substring inside the string when fewer than 14 characters
                    // remain after the first 26.
                    s.szVFATfileName2_UTF16LE = ConvertString_UTF16LE(vfatFilename.Substring(maxLen1, Math.Min(14, vfatFilename.Length - maxLen1)));
                }
                // The indicator texts are round-tripped through UTF-16LE.
                // Encoding.Unicode.GetBytes throws on a null string, so both indicator fields need
                // values on this path.
                s.szVFATalarmIndicatorOk_UTF16LE = ConvertString_UTF16LE(s.szAlarmIndicatorOk);
                s.szVFATalarmIndicatorAlarm_UTF16LE = ConvertString_UTF16LE(s.szAlarmIndicatorAlarm);

                // Writes into the slot reserved earlier. The ref advances only the saved local
                // index, so i, which already points past szPageOf, is unaffected.
                SetStringVFAT1_UTF16LE(ref data, ref szVFATfileName1_index, s.szVFATfileName1_UTF16LE, CFG_STRLEN_VFAT_FILENAME_1);
                // The other three UTF-16LE slots follow szPageOf in order, matching FromArray.
                SetString_UTF16LE(ref data, ref i, s.szVFATfileName2_UTF16LE, CFG_STRLEN_VFAT_FILENAME_2);
                SetString_UTF16LE(ref data, ref i, s.szVFATalarmIndicatorOk_UTF16LE, CFG_STRLEN_VFAT_INDICATOR_OK);
                SetString_UTF16LE(ref data, ref i, s.szVFATalarmIndicatorAlarm_UTF16LE, CFG_STRLEN_VFAT_INDICATOR_ALARM);
            }

            // Uses the same version gating as FromArray; slots not written stay zero.
            if (Global.ConfigVersion >= 4)
            {
                SetString(ref data, ref i, s.szLogMode, CFG_STRLEN_CFG_LOG_MODE);
                SetString(ref data, ref i, s.szStartStop, CFG_STRLEN_CFG_START_STOP);
                SetString(ref data, ref i, s.szLoop, CFG_STRLEN_CFG_LOOP);
                SetString(ref data, ref i, s.szRemainingBattery, CFG_STRLEN_CFG_REMAINING_BATTERY);
                SetString(ref data, ref i, s.szInspectionRange, CFG_STRLEN_CFG_INSPECTION_RANGE);
                SetString(ref data, ref i, s.szDuringAlarmingOn, CFG_STRLEN_CFG_DURING_ALARMING_ON);
                SetString(ref data, ref i, s.szSinceLastAlarmingOn, CFG_STRLEN_CFG_SINCE_LAST_ALARMING_ON);
                SetString(ref data, ref i, s.szDataInGraph, CFG_STRLEN_CFG_DATA_IN_GRAPH);
                SetString(ref data, ref i, s.szAllData, CFG_STRLEN_CFG_ALL_DATA);
                SetString(ref data, ref i, s.szRunning, CFG_STRLEN_CFG_RUNNING);
                SetString(ref data, ref i, s.szAlarmingOn, CFG_STRLEN_CFG_ALARMING_ON);
                SetString(ref data, ref i, s.szUnderlinedInGraph, CFG_STRLEN_CFG_UNDERLINED_IN_GRAPH);
                SetString(ref data, ref i, s.szNone, CFG_STRLEN_CFG_NONE);
                SetString(ref data, ref i, s.szAlarmingOnAt, CFG_STRLEN_CFG_ALARMING_ON_AT);
                SetString(ref data, ref i, s.szAlarmingOffAt, CFG_STRLEN_CFG_ALARMING_OFF_AT);
                SetString(ref data, ref i, s.szMaxLast, CFG_STRLEN_CFG_MAX_LAST);
                SetString(ref data, ref i, s.szMore, CFG_STRLEN_CFG_MORE);

                SetString(ref data, ref i, s.szZoneUpperHumidity, CFG_STRLEN_ZONE_UPPER_HUMIDITY);
                SetString(ref data, ref i, s.szZoneLowerHumidity, CFG_STRLEN_ZONE_LOWER_HUMIDITY);
                SetString(ref data, ref i, s.szHighestHumidity, CFG_STRLEN_LOG_HIGHEST_HUMIDITY);
                SetString(ref data, ref i, s.szLowestHumidity, CFG_STRLEN_LOG_LOWEST_HUMIDITY);
                SetString(ref data, ref i, s.szAverageHumidity, CFG_STRLEN_LOG_AVERAGE_HUMIDITY);
                SetString(ref data, ref i, s.szAbbrHumidityUnit, CFG_STRLEN_ABBR_HUMIDITY_UNIT);

                // 2018-10-24, new strings ConfigVersion 4
                if (Global.ConfigVersion > 4)
                {
                    SetString(ref data, ref i, s.szEventNumber, CFG_STRLEN_EVENT_NUMBER);
                    SetString(ref data, ref i, s.szEventType, CFG_STRLEN_EVENT_TYPE);
                    SetString(ref data, ref i, s.szEventReason, CFG_STRLEN_EVENT_REASON);
                    SetString(ref data, ref i, s.szEventDate, CFG_STRLEN_EVENT_DATE);
                    SetString(ref data, ref i, s.szEventMsg1, CFG_STRLEN_EVENT_MSG1);
                    SetString(ref data, ref i, s.szEventMsg2, CFG_STRLEN_EVENT_MSG2);

                    SetString(ref data, ref i, s.szEventTypeAlarm, CFG_STRLEN_EVENT_TYPE_ALARM);
                    SetString(ref data, ref i, s.szEventTypeWarning, CFG_STRLEN_EVENT_TYPE_WARNING);
                    SetString(ref data, ref i, s.szEventTypeInfo, CFG_STRLEN_EVENT_TYPE_INFO);

                    SetString(ref data, ref i, s.szEventReasonAlarm001, CFG_STRLEN_EVENT_REASON_ALARM_001);

                    SetString(ref data, ref i, s.szEventReasonAlarm002, CFG_STRLEN_EVENT_REASON_ALARM_002);

                    SetString(ref data, ref i, s.szEventReasonWarning101, CFG_STRLEN_EVENT_REASON_WARNING_101);

                    SetString(ref data, ref i, s.szEventReasonInfo201, CFG_STRLEN_EVENT_REASON_INFO_201);

                    SetString(ref data, ref i, s.szEventReasonInfo202, CFG_STRLEN_EVENT_REASON_INFO_202);

                    SetString(ref data, ref i, s.szEventReasonInfo203, CFG_STRLEN_EVENT_REASON_INFO_203);

                    SetString(ref data, ref i, s.szEventReasonInfo204, CFG_STRLEN_EVENT_REASON_INFO_204);

                    SetString(ref data, ref i, s.szEventReasonInfo205, CFG_STRLEN_EVENT_REASON_INFO_205);

                    SetString(ref data, ref i, s.szEventReasonInfo206, CFG_STRLEN_EVENT_REASON_INFO_206);

                    SetString(ref data, ref i, s.szEventReasonInfo207, CFG_STRLEN_EVENT_REASON_INFO_207);

                    SetString(ref data, ref i, s.szEventReasonInfo208, CFG_STRLEN_EVENT_REASON_INFO_208);

                    SetString(ref data, ref i, s.szEventReasonInfo209, CFG_STRLEN_EVENT_REASON_INFO_209);

                    SetString(ref data, ref i, s.szEventReasonInfo210, CFG_STRLEN_EVENT_REASON_INFO_210);

                    SetString(ref data, ref i, s.szEventReasonInfo211, CFG_STRLEN_EVENT_REASON_INFO_211);

                    SetString(ref data, ref i, s.szEventReasonInfo212, CFG_STRLEN_EVENT_REASON_INFO_212);

                    SetString(ref data, ref i, s.szEventReasonAppInfo, CFG_STRLEN_EVENT_REASON_APP_INFO);

                    SetString(ref data, ref i, s.szEventReasonAppInfo301, CFG_STRLEN_EVENT_REASON_APP_INFO_301);

                    SetString(ref data, ref i, s.szEventReasonAppInfo302, CFG_STRLEN_EVENT_REASON_APP_INFO_302);

                    SetString(ref data, ref i, s.szEventReasonAppInfo303, CFG_STRLEN_EVENT_REASON_APP_INFO_303);

                    SetString(ref data, ref i, s.szEventReasonAppInfo304, CFG_STRLEN_EVENT_REASON_APP_INFO_304);

                    SetString(ref data, ref i, s.szEventReasonAppInfo305, CFG_STRLEN_EVENT_REASON_APP_INFO_305);

                    SetString(ref data, ref i, s.szEventReasonAppInfo306, CFG_STRLEN_EVENT_REASON_APP_INFO_306);

                    SetString(ref data, ref i, s.szEventReasonAppInfo307, CFG_STRLEN_EVENT_REASON_APP_INFO_307);

                    SetString(ref data, ref i, s.szEventReasonAppInfo308, CFG_STRLEN_EVENT_REASON_APP_INFO_308);

                    SetString(ref data, ref i, s.szEventReasonAppInfo309, CFG_STRLEN_EVENT_REASON_APP_INFO_309);
                }

                // The reserved gap is left as zeros.
                i += STR_RESREVED_SIZE;

                // u32ID is written only for version 4 and above, right after the reserved gap.
                Array.Copy(BitConverter.GetBytes(s.u32ID), 0, data, i, 4);
                i += 4;
            }
            else
            {
                i += STR_RESREVED_SIZE;
            }

            Array.Copy(BitConverter.GetBytes(s.u32ConfigVersion), 0, data, i, 4);
            i += 4;

            Array.Copy(BitConverter.GetBytes(s.u32LoggerType), 0, data, i, 4);
            i += 4;

            // u32Crc is the last value written, and i is not advanced after it. CalcCRC assumes it
            // occupies the final 4 bytes of the image.
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, data, i, 4);

            return (data);
        }

        /// <summary>
        /// Verifies s by serializing a copy, with its u32Crc in the trailing word, and running
        /// CRC32 over the whole image including that word. The struct is accepted only when the
        /// result is 0.
        /// </summary>
        public static bool CheckCRC(StringsStruct s)
        {
            // Struct assignment copies, so the changes below touch only tmpStr, never the caller's
            // value.
            StringsStruct tmpStr = s;
            CRC32 crc = new CRC32();

            // Above version 5, u32LoggerType and szChecksumValue are masked out exactly as in
            // CalcCRC. Both methods must mask the same fields, or a checksum from CalcCRC would no
            // longer match here.
            if (Global.ConfigVersion > 5)
            {
                tmpStr.u32LoggerType = 0;
                tmpStr.szChecksumValue = string.Empty;
            }

            // ToArray applies the current ConfigVersion and CodePage, so these must match the
            // settings in effect when the checksum was computed.
            byte[] arr = ToArray(tmpStr);
            UInt32 Crc = crc.CalcCRC(arr, arr.Length);
            return (Crc == 0);
        }

        /// <summary>
        /// Returns CRC32 over the serialized copy minus its last 4 bytes, which is the slot where
        /// ToArray writes u32Crc, so the struct's own u32Crc never feeds into the value. FromArray
        /// assigns the result to u32Crc.
        /// </summary>
        public static uint CalcCRC(StringsStruct s)
        {
            StringsStruct tmpStr = s;
            CRC32 crc = new CRC32();

            if (Global.ConfigVersion > 5)
            {
                tmpStr.u32LoggerType = 0;
                tmpStr.szChecksumValue = string.Empty;
            }

            byte[] arr = ToArray(tmpStr);
            // arr.Length equals SIZE, so the CRC covers bytes 0 to SIZE-5; above version 4 that is
            // 4092 bytes.
            return (crc.CalcCRC(arr, arr.Length - 4));
        }

        /// <summary>
        /// Read and verify strings file
        /// </summary>
        /// <param name="filename">Full path and file name</param>
        /// <param name="s">Read result</param>
        /// <returns>True on success</returns>
        public static bool ReadFromFile(string filename, ref StringsStruct s)
        {
            bool ret = false;

            // Asks Global.ReadFile for SIZE bytes under the current ConfigVersion. A shorter
            // result leaves s unchanged and returns false.
            byte[] rdBuf = Global.ReadFile(filename, SIZE);
            if (rdBuf.Length >= SIZE)
            {
                // s is replaced before the check, so when the CRC check fails the caller still
                // gets the decoded but unverified struct.
                s = FromArray(rdBuf, 0);
                ret = CheckCRC(s);
            }

            return (ret);
        }

        /// <summary>
        /// Round-trips text through Encoding.Unicode. Valid text comes back unchanged, while
        /// unpaired surrogates become U+FFFD under the encoding's default replacement. A null
        /// argument throws ArgumentNullException.
        /// </summary>
        private static string ConvertString_UTF16LE(string text)
        {
            byte[] data = System.Text.Encoding.Unicode.GetBytes(text);
            return (System.Text.Encoding.Unicode.GetString(data));
        }

        /// <summary>
        /// Clears all of data, then copies the UTF-16LE bytes of text into it and cuts off whatever
        /// does not fit. Null or empty text leaves the array all zero. For a 52-byte array, a
        /// 30-character text keeps its first 26 characters.
        /// </summary>
        private static void ConvertStringVFAT1_UTF16LE(ref byte[] data, string text)
        {
            System.Array.Clear(data, 0, data.Length);
            if (!string.IsNullOrEmpty(text))
            {
                byte[] bytesx = System.Text.Encoding.Unicode.GetBytes(text);
                for (int i = 0; i < Math.Min(data.Length, bytesx.Length); i++)
                {
                    data[i] = bytesx[i];
                }
            }
        }

        /// <summary>
        /// Copies length bytes from the slot into a buffer one byte longer, so the buffer given to
        /// Global.GetString always ends in a zero byte even when the slot is full. The slot's own
        /// last byte is never read, and index then moves past the whole length+1 slot.
        /// </summary>
        private static void GetString(byte[] data, int offset, ref int index, ref string member, int length)
        {
            byte[] bytes = new byte[length + 1];
            Array.Copy(data, offset + index, bytes, 0, length);

            member = Global.GetString(bytes);

            index += length + 1;
        }

        /// <summary>
        /// Uses the same slot handling as GetString, with the ANSI decoder.
        /// </summary>
        private static void GetString_ANSI(byte[] data, int offset, ref int index, ref string member, int length)
        {
            byte[] bytes = new byte[length + 1];
            Array.Copy(data, offset + index, bytes, 0, length);

            member = Global.GetString_ANSI(bytes);

            index += (length + 1);
        }

        /// <summary>
        /// The buffer gets two extra zero bytes, a full UTF-16 code unit, after the copied length.
        /// The slot is length+2 bytes, and its last 2 are not read.
        /// </summary>
        private static void GetString_UTF16LE(byte[] data, int offset, ref int index, ref string member, int length)
        {
            byte[] bytes = new byte[length + 2];
            Array.Copy(data, offset + index, bytes, 0, length);

            member = Global.GetString_UTF16LE(bytes);

            index += length + 2;
        }

        /// <summary>
        /// There are no spare bytes: slot and buffer are exactly length bytes, so a fully used
        /// 52-byte slot reaches Global.GetString_UTF16LE without a trailing zero unit.
        /// </summary>
        private static void GetStringVFAT1_UTF16LE(byte[] data, int offset, ref int index, ref string member, int length)
        {
            byte[] bytes = new byte[length];
            Array.Copy(data, offset + index, bytes, 0, length);

            member = Global.GetString_UTF16LE(bytes);

            index += length;
        }

        /// <summary>
        /// Starts from input and replaces each character from Path.GetInvalidFileNameChars with an
        /// underscore, one Replace call per invalid character. That character set differs between
        /// platforms.
        /// </summary>
        private static void RemoveInvalidCharsFromFilename(ref string output, string input)
        {
            output = input;
            Char[] tmp = Path.GetInvalidFileNameChars();
            foreach (char c in tmp)
                output = output.Replace(c.ToString(), "_");
        }

        /// <summary>
        /// Gives Global.SetString the full slot width of length+1, matching the length+1 that
        /// GetString steps over, then advances index by the same amount.
        /// </summary>
        private static void SetString(ref byte[] data, ref int index, string member, int length)
        {
            Global.SetString(ref data, index, member, length + 1);

            index += length + 1;
        }

        /// <summary>
        /// ANSI counterpart of SetString, using the same length+1 slot.
        /// </summary>
        private static void SetString_ANSI(ref byte[] data, ref int index, string member, int length)
        {
            Global.SetString_ANSI(ref data, index, member, length + 1);

            index += (length + 1);
        }

        /// <summary>
        /// Uses a slot of length+2 bytes, matching GetString_UTF16LE.
        /// </summary>
        private static void SetString_UTF16LE(ref byte[] data, ref int index, string member, int length)
        {
            Global.SetString_UTF16LE(ref data, index, member, length + 2);

            index += length + 2;
        }

        /// <summary>
        /// Zeroes the slot, then copies the UTF-16LE bytes of member and cuts them at length bytes.
        /// No terminator is added, so 26 characters fill 52 bytes completely; null or empty input
        /// leaves the slot zero. index advances by exactly length.
        /// </summary>
        private static void SetStringVFAT1_UTF16LE(ref byte[] data, ref int index, string member, int length)
        {
            Array.Clear(data, index, length);
            if (!string.IsNullOrEmpty(member))
            {
                byte[] bytes = System.Text.Encoding.Unicode.GetBytes(member);
                for (int i = 0; i < Math.Min(length, bytes.Length); i++)
                { data[index + i] = bytes[i]; }
            }

            index += length;
        }

        #endregion
    }
}
