/*
 * Converts a logger configuration between ConfigStruct and its fixed-size byte image, and guards
 * the image with a CRC. The image is a run of 32-bit words addressed by a word counter i. Three
 * cases of the shared Global.ConfigVersion (below 4, exactly 4, above 4) decide the image size,
 * which optional blocks are present and how many reserved words follow. The version must therefore
 * be set before any call and must stay the same between building a struct and writing it.
 * FromArray and ToArray walk the same word order and must be edited together. CalcCRC produces the
 * value for the last word, CheckCRC validates a decoded struct, and ReadFromFile chains loading,
 * decoding and checking.
 */
using System;
using System.Text;

using FENRETOR.LiberoCx.STM32_CRC;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static partial class ConfigData
    {
        // Password lenth is 20 numbers 
        public const int CFG_NUMBER_OF_BYTE_PASSWORD = 20;

        // string length
        public const int CFG_STRLEN_AUTORUN_INF = 255; // length of real content is 128, + 127 empty bytes
        /// <summary>
        /// ToArray writes each string with a width of length + 1 bytes, and both methods step over
        /// that width as whole words: autorun 256 bytes (64 words), user name 40 (10), language 8
        /// (2), PDF encoding 4 (1).
        /// </summary>
        public const int CFG_STRLEN_LANGUAGE = 7; // real content 6, + 1byte '\0'
        public const int CFG_STRLEN_PDF_ENCODING = 3;// real content 2, +1 byte '\0'
        public const int CFG_STRLEN_USERNAME = 39; // real content 38, +1 byte '\0'

        //-----------------------------------------------------
        // Zones
        public const int CFG_NUMBER_OF_ALARM_ZONES = 7;
        /// <summary>
        /// Index into sParameterAlarmZone. The array runs from the highest zone, H4 at 0, down to
        /// L3 at 6, which is also the order the zones are stored in the image.
        /// </summary>
        public const int CFG_ALARM_ZONE_H4 = 0;
        public const int CFG_ALARM_ZONE_H3 = 1;
        public const int CFG_ALARM_ZONE_H2 = 2;
        public const int CFG_ALARM_ZONE_H1 = 3;
        public const int CFG_ALARM_ZONE_L1 = 4;
        public const int CFG_ALARM_ZONE_L2 = 5;
        public const int CFG_ALARM_ZONE_L3 = 6;

        // Humidity zones
        public const int CFG_NUMBER_OF_ALARM_ZONES_HUMIDITY = 2;
        /// <summary>
        /// Index into sParameterAlarmZoneHumidity.
        /// </summary>
        public const int CFG_ALARM_ZONE_HUMIDITY_H1 = 0;
        public const int CFG_ALARM_ZONE_HUMIDITY_L1 = 1;

        //-----------------------------------------------------
        // Alarm modes
        public const uint CFG_ALARM_MODE_OFF = 0x00000000;
        /// <summary>
        /// Single-bit flags, so they combine by OR; OFF is the value with no flag set.
        /// </summary>
        public const uint CFG_ALARM_MODE_ZONES = 0x00000001;
        public const uint CFG_ALARM_MODE_LOGGING_TIME = 0x00000002;
        public const uint CFG_ALARM_MODE_MKT = 0x00000004;
        
        // Additional settings
        public const uint CFG_ALARM_RANGE_DURING_ALARMING_ON = 0x00010000;
        /// <summary>
        /// These use bits 16–18, so they never overlap the mode bits 0–2 and can be OR-ed with
        /// them.
        /// </summary>
        public const uint CFG_ALARM_RANGE_SINCE_LAST_ALARMING_ON = 0x00020000;
        public const uint CFG_ALARM_RANGE_ALARMING_ON_PRECONDITIONING = 0x00040000;

        //-----------------------------------------------------           
        // Measurement display
        public const uint CFG_MEAS_SHOW_ALL = 0x00000000;
        /// <summary>
        /// Bit flags; CFG_MEAS_SHOW_ALL is the value with no hide bit set.
        /// </summary>
        public const uint CFG_MEAS_HIDE_MEASUREMENT = 0x00000001;
        public const uint CFG_MEAS_HIDE_ALARM_INDICATOR = 0x00000002;

        //-----------------------------------------------------
        // PDF report content
        public const uint CFG_PDF_CUSTOMIZING_DEFAULT_REPORT = 0x00000000;
        /// <summary>
        /// Bit flags on bits 0–5, 8 and 9; the combined NO_ALARM_CONDITIONS_STATUS value below is
        /// 0x3.
        /// </summary>
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS = 0x00000001;
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS = 0x00000002;
        public const uint CFG_PDF_CUSTOMIZING_NO_LOGGING_RESULTS = 0x00000004;
        public const uint CFG_PDF_CUSTOMIZING_HIDE_ALARM_INDICATOR = 0x00000008;
        public const uint CFG_PDF_CUSTOMIZING_HIDE_CHART = 0x00000010;
        public const uint CFG_PDF_CUSTOMIZING_HIDE_EVENTS = 0x00000020;
        public const uint CFG_PDF_CUSTOMIZING_INFO_LINE_1_2_FIELD = 0x00000100;
        public const uint CFG_PDF_CUSTOMIZING_ALARM_STATUS_IN_FILENAME = 0x00000200;

        // no conditions and no status. Not available as single settings since one should always be available
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS_STATUS = (CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS | CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS);

        //-----------------------------------------------------
        // BLE Connectivity
        public const uint CFG_BLE_CUSTOM_DEFAULT = 0x00000000;
        /// <summary>
        /// Bit flags; CFG_BLE_CUSTOM_DEFAULT is the value with no flag set.
        /// </summary>
        public const uint CFG_BLE_CUSTOM_SHOW_ALARM_STATUS = 0x00000001;
        public const uint CFG_BLE_CUSTOM_SHOW_MEASURED_VALUE = 0x00000002;

        public static int SIZE
        {
            get
            {
                // Byte length of the whole image: 1024 (256 words) from version 4 on, and 768 (192
                // words) before. Every layout branch places the CRC in the last 4 bytes of this
                // length.
                if (Global.ConfigVersion >= 4)
                    return 1024;
                else
                    return 768;
            }
        }

        public static uint ID
        {
            get
            {
                // Returns a fixed nonzero value only from version 4 on, and 0 before.
                if (Global.ConfigVersion >= 4)
                    return 0xB4A71F40;
                else
                    return 0;
            }
        }
        public static uint CFG_RESERVED_SIZE
        {
            get
            {
                // Counts reserved 32-bit words, not bytes. The counts balance the optional blocks.
                // Above 4 the data reach word 195, and 58 more give 253. At 4 they reach 187, and
                // 66 give 253. Below 4 they reach 158, and 31 give 189. The three trailing words
                // then end exactly at SIZE.
                if (Global.ConfigVersion > 4)
                    return 58;
                else if (Global.ConfigVersion == 4)
                    return 66;
                else
                    return 31;
            }
        }

        public static ConfigStruct NewStruct()
        {
            // Decodes an all-zero image of the current SIZE. Numeric and enum fields come out 0,
            // which is the first member of each enum, and the password and zone arrays are
            // allocated at their fixed sizes, so the result can go straight to ToArray.
            Byte[] data = new Byte[SIZE];
            return FromArray(data, 0);
        }


        //------------------------------------------------------------
        public static ConfigStruct FromArray(Byte[] data, int offset)
        {
            ConfigStruct ret = new ConfigStruct();
            // A scratch buffer shared by the four string fields; 256 bytes fits the largest one,
            // the autorun text.
            Byte[] temp = new Byte[256];
            // Word counter: each field's byte position is offset + 4 * i, and most reads
            // post-increment i so the next field follows directly.
            int i=0;

            ret.timeInterval.TimeStamp = BitConverter.ToInt32(data, offset + (4 * i++));
            ret.timeTransitMin.TimeStamp = BitConverter.ToInt32(data, offset + (4 * i++));
            ret.timeStartDelay.TimeStamp = BitConverter.ToInt32(data, offset + (4 * i++));

            // The PDF encoding fills word 3 (4 bytes); Array.Copy does not move i, so the separate
            // i++ below steps past it.
            Array.Copy(data, offset + (4 * i), temp, 0, 4);
            ret.szPDFencoding = Global.GetString_ANSI(temp);

            i++;
            // Enums are read as raw words and cast; a number with no matching member is kept as it
            // is, not rejected.
            ret.eTemperatureUnit = (eCFG_TEMPERATURE_UINT_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eDecimalSeparator = (eCFG_DECIMAL_SEPARATOR_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eDSTactive = (eCFG_DST_ACTIVE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);

            // DST rules are taken as the packed word; the sCFG_DST_t properties decode it on
            // access.
            ret.sDSTstart.InternalData = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.sDSTend.InternalData = BitConverter.ToUInt32(data, offset + 4 * i++);

            ret.u32MeanKineticEnergy = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32MeasValueUpperLimitOOR = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32MeasValueLowerLimitOOR = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eStorageMode = (eCFG_STORAGE_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eAutorunMode = (eCFG_AUTORUN_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);

            // The autorun text is 256 bytes starting at word 14, after which i jumps 64 words to
            // 78.
            Array.Copy(data, offset + 4 * i, temp, 0, 256);
            ret.szAutorunInf = Global.GetString_ANSI(temp);
            i += 64;

            // The user name is 40 bytes, so i advances 10 words.
            Array.Copy(data, offset + 4 * i, temp, 0, 40);
            ret.szUserName = Global.GetString_ANSI(temp);
            i += 10;

            // The log-mode slot at word 88 exists in every layout; below version 4 it is skipped
            // and eLogMode stays 0.
            if (Global.ConfigVersion >= 4)
                ret.eLogMode = (eCFG_LOG_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            else
                i++;

            // The 20-byte password sits at words 89–93, so i advances 5 words.
            ret.pwdReprogramming = new Byte[CFG_NUMBER_OF_BYTE_PASSWORD];
            Array.Copy(data, offset + 4 * i, ret.pwdReprogramming, 0, CFG_NUMBER_OF_BYTE_PASSWORD);
            i += 5;

            // Word 94 holds the stop mode in every version.
            ret.eStopMode = (eCFG_STOP_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);

            // From version 4 key mode has no slot and is fixed to FULL. Before that the stop-mode
            // word is also read as key mode, so a stored 1 gives both eSTOP_MODE_USB and
            // eKEY_MODE_NONE.
            if (Global.ConfigVersion >= 4)
                ret.eKeyMode = eCFG_KEY_MODE_t.eKEY_MODE_FULL;
            else
                ret.eKeyMode = (eCFG_KEY_MODE_t)ret.eStopMode;

            ret.u32DisplayMeasMode = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eDisplayProfileMode = (eCFG_DISPLAY_PROFILE_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eDisplayStartMode = (eCFG_DISPLAY_START_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32PdfCustomizing = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eZoomMode = (eCFG_ZOOM_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32MeasZoomPreselectionUp = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32MeasZoomPreselectionDown = BitConverter.ToUInt32(data, offset + 4 * i++);

            // The second 20-byte password fills words 102–106.
            ret.pwdPdfOriginalData = new Byte[CFG_NUMBER_OF_BYTE_PASSWORD];
            Array.Copy(data, offset + 4 * i, ret.pwdPdfOriginalData, 0, CFG_NUMBER_OF_BYTE_PASSWORD);
            i += 5;

            ret.i32TimezoneUTC = BitConverter.ToInt32(data, offset + 4 * i++);
            ret.eDateFormat = (eCFG_DATE_FORMAT_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eTimeFormat = (eCFG_TIME_FORMAT_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);

            ret.u32AlarmMode = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eZoneCoupled = (eCFG_ZONE_COUPLED_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            // Seven zones of five words each, 35 words from word 112, stored in the H4..L3 index
            // order.
            ret.sParameterAlarmZone = new sCFG_PARAMETER_ALARM_ZONE_t[CFG_NUMBER_OF_ALARM_ZONES];
            for (Int32 j = 0; j < ConfigData.CFG_NUMBER_OF_ALARM_ZONES; j++)
            {
                ret.sParameterAlarmZone[j].u32MeasZoneLimit = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.sParameterAlarmZone[j].timeAllowed.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                ret.sParameterAlarmZone[j].u32AllowedViolations = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.sParameterAlarmZone[j].eZoneMode = (eCFG_ZONE_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.sParameterAlarmZone[j].eZoneStatus = (eCFG_ZONE_STATUS_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            }

            ret.timeAlarmMaxLogging.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            ret.u32AlarmUpperMKT = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32AlarmLowerMKT = BitConverter.ToUInt32(data, offset + 4 * i++);

            ret.eCalibrationMode = (eCFG_CALIBRATION_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);

            ret.i32TimeOffsetDST = BitConverter.ToInt32(data, offset + 4 * i++);

            // Read from the image only; every layout decision in this class uses
            // Global.ConfigVersion, not this field.
            ret.u32ConfigVersion = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.u32LoggerType = BitConverter.ToUInt32(data, offset + 4 * i++);
            ret.eStartMode = (eCFG_START_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
            // The language takes 8 bytes (2 words) at words 155–156.
            Array.Copy(data, offset + 4 * i, temp, 0, 8);
            ret.szLanguage = Global.GetString_ANSI(temp);
            i += 2;

            // This word, at 157, is the last one shared by all versions; the optional blocks start
            // after it.
            ret.u32ID = BitConverter.ToUInt32(data, offset + 4 * i++);

            // Allocated for every version so that ToArray always finds 20 bytes, but filled from
            // the image only when the version is above 4.
            ret.pwdBleAccess = new Byte[CFG_NUMBER_OF_BYTE_PASSWORD];
            if (Global.ConfigVersion >= 4)
            {
                // BitConverter.ToBoolean reads only the first byte of word 158, and any nonzero
                // byte gives true; ToArray writes the flag as a full word, 1 or 0.
                ret.bIsCustomerTau90Used = BitConverter.ToBoolean(data, offset + 4 * i++);
                ret.dTau90 = BitConverter.ToDouble(data, offset + 4 * i++);
                // Skips the second word of the 8-byte dTau90, which spans words 159–160.
                i++;
                ret.timeTau90.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                ret.u32SensorTypeTau90 = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.eBleMode = (eCFG_BLE_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.timeBleOn.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                ret.u32BleTxPower = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionScanInterval = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionScanWindow = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionSlaveLatency = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionSupervisionTimeout = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionLengthMin = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionLengthMax = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionIntervalMin = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleConnectionIntervalMax = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleAdvertisingIntervalMin = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32BleAdvertisingIntervalMax = BitConverter.ToUInt32(data, offset + 4 * i++);
                ret.u32NewExpiryDateMonth = BitConverter.ToUInt32(data, offset + 4 * i++);

                // Two humidity zones in the same five-word shape as the main zones, 10 words in
                // all.
                ret.sParameterAlarmZoneHumidity = new sCFG_PARAMETER_ALARM_ZONE_t[CFG_NUMBER_OF_ALARM_ZONES_HUMIDITY];
                for (Int32 j = 0; j < CFG_NUMBER_OF_ALARM_ZONES_HUMIDITY; j++)
                {
                    ret.sParameterAlarmZoneHumidity[j].u32MeasZoneLimit = BitConverter.ToUInt32(data, offset + 4 * i++);
                    ret.sParameterAlarmZoneHumidity[j].timeAllowed.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                    ret.sParameterAlarmZoneHumidity[j].u32AllowedViolations = BitConverter.ToUInt32(data, offset + 4 * i++);
                    ret.sParameterAlarmZoneHumidity[j].eZoneMode = (eCFG_ZONE_MODE_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
                    ret.sParameterAlarmZoneHumidity[j].eZoneStatus = (eCFG_ZONE_STATUS_t)(int)BitConverter.ToUInt32(data, offset + 4 * i++);
                }

                // Above version 4, 8 more words follow: BLE customizing, BLE connection timeout,
                // the 20-byte BLE password and timeStartAt.
                if (Global.ConfigVersion > 4)
                {
                    ret.u32BleCustomizing = BitConverter.ToUInt32(data, offset + 4 * i++);
                    ret.u32BleConnectionTimeout = BitConverter.ToUInt32(data, offset + 4 * i++);
                    Array.Copy(data, offset + 4 * i, ret.pwdBleAccess, 0, CFG_NUMBER_OF_BYTE_PASSWORD);
                    i += 5;
                    // timeStartAt is read as an unsigned word, unlike the time spans, which are
                    // read as signed words.
                    ret.timeStartAt.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
                }
            }

            // Skips the reserved words; CFG_RESERVED_SIZE lines every version up so that the
            // trailing three words end exactly at SIZE.
            i += (int)CFG_RESERVED_SIZE;

            // Only the first byte of the word decides the flag, as with the Tau90 flag.
            ret.bIsMultipleUse = BitConverter.ToBoolean(data, offset + 4 * i++);
            ret.u32DebugOptions = BitConverter.ToUInt32(data, offset + 4 * i++);
            // The CRC is the final word and i is not advanced; for 1024 bytes it sits at bytes
            // 1020–1023, and for 768 at bytes 764–767.
            ret.u32Crc = BitConverter.ToUInt32(data, offset + 4 * i);

            return ret;
        }

        //------------------------------------------------------------
        public static Byte[] ToArray(ConfigStruct s)
        {
            // A fresh zero-filled buffer, so every slot skipped below, whether version-gated,
            // padding or reserved, is written as zeros.
            Byte[] ret = new Byte[SIZE];
            int i = 0;

            Array.Copy(BitConverter.GetBytes(s.timeInterval.TimeStamp), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.timeTransitMin.TimeStamp), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.timeStartDelay.TimeStamp), 0, ret, (4 * i++), 4);

            // The width passed is length + 1, which is 4 bytes, matching the single word the i++
            // below steps over.
            Global.SetString_ANSI(ref ret, ((4 * i)), s.szPDFencoding, CFG_STRLEN_PDF_ENCODING + 1);

            i++;
            Array.Copy(BitConverter.GetBytes((UInt32)s.eTemperatureUnit), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eDecimalSeparator), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eDSTactive), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.sDSTstart.InternalData), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.sDSTend.InternalData), 0, ret, (4 * i++), 4);

            Array.Copy(BitConverter.GetBytes(s.u32MeanKineticEnergy), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasValueUpperLimitOOR), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasValueLowerLimitOOR), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eStorageMode), 0, ret, (4 * i++), 4);

            Array.Copy(BitConverter.GetBytes((UInt32)s.eAutorunMode), 0, ret, (4 * i++), 4);
            // The 256-byte width matches the 64-word jump below it.
            Global.SetString_ANSI(ref ret, ((4 * i)), s.szAutorunInf, CFG_STRLEN_AUTORUN_INF + 1);
            i += 64;

            // The 40-byte width matches the 10-word jump.
            Global.SetString_ANSI(ref ret, ((4 * i)), s.szUserName, CFG_STRLEN_USERNAME + 1);
            i += 10;

            // Below version 4 the log-mode slot is left at zero.
            if (Global.ConfigVersion >= 4)
                Array.Copy(BitConverter.GetBytes((UInt32)s.eLogMode), 0, ret, (4 * i++), 4);
            else
                i++;

            // copy 20 bytes
            Array.Copy(s.pwdReprogramming, 0, ret, (4 * i), CFG_NUMBER_OF_BYTE_PASSWORD);
            i += 5;

            // Mirrors FromArray: this word carries eStopMode from version 4 on and eKeyMode before
            // it. For older versions a change to eStopMode alone is therefore not written.
            if (Global.ConfigVersion >= 4)
                Array.Copy(BitConverter.GetBytes((UInt32)s.eStopMode), 0, ret, (4 * i++), 4);
            else
                Array.Copy(BitConverter.GetBytes((UInt32)s.eKeyMode), 0, ret, (4 * i++), 4);


            Array.Copy(BitConverter.GetBytes(s.u32DisplayMeasMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eDisplayProfileMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eDisplayStartMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.u32PdfCustomizing), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eZoomMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasZoomPreselectionUp), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasZoomPreselectionDown), 0, ret, (4 * i++), 4);

            // copy 20 bytes
            Array.Copy(s.pwdPdfOriginalData, 0, ret, (4 * i), CFG_NUMBER_OF_BYTE_PASSWORD);
            i += 5;

            Array.Copy(BitConverter.GetBytes(s.i32TimezoneUTC), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eDateFormat), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eTimeFormat), 0, ret, (4 * i++), 4);

            Array.Copy(BitConverter.GetBytes((UInt32)s.u32AlarmMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eZoneCoupled), 0, ret, (4 * i++), 4);

            // Requires sParameterAlarmZone to have at least 7 entries; the order and five-word
            // shape must match FromArray.
            for (Int32 j = 0; j < CFG_NUMBER_OF_ALARM_ZONES; j++)
            {
                Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZone[j].u32MeasZoneLimit), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZone[j].timeAllowed.TimeStamp), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZone[j].u32AllowedViolations), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes((UInt32)s.sParameterAlarmZone[j].eZoneMode), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes((UInt32)s.sParameterAlarmZone[j].eZoneStatus), 0, ret, (4 * i++), 4);
            }

            Array.Copy(BitConverter.GetBytes(s.timeAlarmMaxLogging.TimeStamp), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32AlarmUpperMKT), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32AlarmLowerMKT), 0, ret, (4 * i++), 4);

            Array.Copy(BitConverter.GetBytes((UInt32)s.eCalibrationMode), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.i32TimeOffsetDST), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32ConfigVersion), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32LoggerType), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eStartMode), 0, ret, (4 * i++), 4);

            Global.SetString_ANSI(ref ret, ((4 * i)), s.szLanguage, CFG_STRLEN_LANGUAGE + 1);
            i += 2;

            Array.Copy(BitConverter.GetBytes(s.u32ID), 0, ret, (4 * i++), 4);

            if (Global.ConfigVersion >= 4)
            {
                // The Boolean is stored as a full word, 1 or 0, while FromArray reads back only
                // its first byte.
                UInt32 u32bIsTau90Used = (UInt32)(s.bIsCustomerTau90Used ? 1 : 0);
                Array.Copy(BitConverter.GetBytes(u32bIsTau90Used), 0, ret, (4 * i++), 4);
                // The 8-byte double is written at the current word; the bare i++ below then steps
                // over its second word.
                Array.Copy(BitConverter.GetBytes(s.dTau90), 0, ret, (4 * i++), 8);
                i++;
                Array.Copy(BitConverter.GetBytes(s.timeTau90.TimeStamp), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32SensorTypeTau90), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes((UInt32)s.eBleMode), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.timeBleOn.TimeStamp), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleTxPower), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionScanInterval), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionScanWindow), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionSlaveLatency), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionSupervisionTimeout), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionLengthMin), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionLengthMax), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionIntervalMin), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleConnectionIntervalMax), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleAdvertisingIntervalMin), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32BleAdvertisingIntervalMax), 0, ret, (4 * i++), 4);
                Array.Copy(BitConverter.GetBytes(s.u32NewExpiryDateMonth), 0, ret, (4 * i++), 4);

                // Requires sParameterAlarmZoneHumidity to be non-null with 2 entries, which a
                // struct from FromArray only has if the version was at least 4 then too.
                for (Int32 j = 0; j < CFG_NUMBER_OF_ALARM_ZONES_HUMIDITY; j++)
                {
                    Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZoneHumidity[j].u32MeasZoneLimit), 0, ret, (4 * i++), 4);
                    Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZoneHumidity[j].timeAllowed.TimeStamp), 0, ret, (4 * i++), 4);
                    Array.Copy(BitConverter.GetBytes(s.sParameterAlarmZoneHumidity[j].u32AllowedViolations), 0, ret, (4 * i++), 4);
                    Array.Copy(BitConverter.GetBytes((UInt32)s.sParameterAlarmZoneHumidity[j].eZoneMode), 0, ret, (4 * i++), 4);
                    Array.Copy(BitConverter.GetBytes((UInt32)s.sParameterAlarmZoneHumidity[j].eZoneStatus), 0, ret, (4 * i++), 4);
                }

                // Written only above version 4, in the same order that FromArray reads it.
                if(Global.ConfigVersion > 4)
                {
                    Array.Copy(BitConverter.GetBytes(s.u32BleCustomizing), 0, ret, (4 * i++), 4);
                    Array.Copy(BitConverter.GetBytes(s.u32BleConnectionTimeout), 0, ret, (4 * i++), 4);
                    Array.Copy(s.pwdBleAccess, 0, ret, (4 * i), CFG_NUMBER_OF_BYTE_PASSWORD);
                    i += 5;
                    Array.Copy(BitConverter.GetBytes(s.timeStartAt.TimeStamp), 0, ret, (4 * i++), 4);
                }
            }

            // Reserved words stay zero from the buffer allocation.
            i += (int)CFG_RESERVED_SIZE;

            UInt32 u32IsMultipleUse = (UInt32)(s.bIsMultipleUse ? 1 : 0);

            Array.Copy(BitConverter.GetBytes(u32IsMultipleUse), 0, ret, (4 * i++), 4);
            Array.Copy(BitConverter.GetBytes(s.u32DebugOptions), 0, ret, (4 * i++), 4);
            // Writes s.u32Crc unchanged; no CRC is computed here, and CalcCRC supplies the value.
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, ret, (4 * i), 4);

            return ret;
        }

        public static Boolean CheckCRC(ConfigStruct s)
        {
            // A struct copy, so blanking t's fields below leaves the caller's s unchanged.
            ConfigStruct t = s;

            CRC32 crcCalculate = new CRC32();
            // Check if values are overwritten
            if (Global.ConfigVersion > 5)
            {
                // Above version 5, logger type and user name are blanked before hashing, so the
                // CRC does not depend on these two fields; CalcCRC must blank the same fields.
                t.u32LoggerType = 0;
                t.szUserName = String.Empty;
            }

            // The CRC runs over the full image, including the stored CRC word, and the image
            // counts as valid when that result is 0.
            Byte[] data = ConfigData.ToArray(t);
            UInt32 u32Crc = crcCalculate.CalcCRC(data, data.Length);

            return (u32Crc == 0);
        }

        public static UInt32 CalcCRC(ConfigStruct s)
        {
            // A struct copy, as in CheckCRC.
            ConfigStruct t = s;

            CRC32 crcCalculate = new CRC32();
            // Check if values are overwritten
            if (Global.ConfigVersion > 5)
            {
                // Same blanking as CheckCRC; if the two differ, a freshly computed CRC would fail
                // the check.
                t.u32LoggerType = 0;
                t.szUserName = String.Empty;
            }

            Byte[] data = ConfigData.ToArray(t);
            // Covers all bytes except the last 4, which hold u32Crc (for example 1020 of 1024), so
            // the old CRC value does not affect the result; the returned number is the value meant
            // for u32Crc.
            return crcCalculate.CalcCRC(data, data.Length - 4);
        }

        //---
        public static Boolean ReadFromFile(String filename, ref ConfigStruct s)
        {
            // Stays false when the data read are shorter than SIZE, and in that case s is not
            // touched.
            Boolean bRet = false;
            // The requested length follows Global.ConfigVersion through SIZE.
            Byte[] data = Global.ReadFile(filename, SIZE);

            if (data.Length >= SIZE)
            {
                // s is overwritten before the CRC check, so on a CRC failure the caller still
                // receives the decoded struct together with false.
                s = FromArray(data, 0);
                bRet = CheckCRC(s);
            }
            return bRet;
        }
    }
}
