/*
 * Converts the logger's 768-byte configuration block between raw bytes and a byte-packed,
 * sequential struct. FromArray copies bytes into unmanaged memory and marshals them into
 * ConfigStruct, and ToArray does the reverse. Both throw unless the marshaled size of the layout
 * is exactly SIZE. The CRC helpers work on the ToArray image: CalcCRC covers every byte except the
 * trailing u32Crc, while CheckCRC runs over all bytes and accepts a zero result. ReadFromFile
 * chains Global.ReadFile, FromArray and CheckCRC.
 */
using System;
using System.Runtime.InteropServices;
using FENRETOR.LiberoC;
using FENRETOR.LiberoC.STM32_CRC;
using n = SecretNamespace;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class ConfigData
    {
        /// <summary>
        /// Expected marshaled size of ConfigStruct in bytes. FromArray and ToArray compare
        /// Marshal.SizeOf against it, so any added, removed or resized field must be balanced, for
        /// example through the reserved array, or every conversion throws.
        /// </summary>
        public const int SIZE = 768;
        /// <summary>
        /// Number of uint words in au32Reserved: 35 words take 140 bytes of the 768.
        /// </summary>
        public const int CFG_RESREVED_SIZE = 35;
        public const int CFG_STRLEN_LANGUAGE = 4;
        public const int CFG_NUMBER_OF_BYTE_AUTORUN_INF = 256;
        public const int CFG_STRLEN_USERNAME = 40;
        public const int CFG_NUMBER_OF_BYTE_PASSWORD = 20;
        /// <summary>
        /// Length of sParameterAlarmZone. Each entry adds one sCFG_PARAMETER_ALARM_ZONE_t to the
        /// layout size.
        /// </summary>
        public const int CFG_NUMBER_OF_ALARM_ZONES = 7;
        // 32 bit flag decoding CFG_MEAS_TEMP_MODE_t
        public const uint CFG_MEAS_SHOW_ALL = 0x00000000;
        public const uint CFG_MEAS_HIDE_MEASUREMENT = 0x00000001; // Do not show temperature on the front panel
        public const uint CFG_MEAS_HIDE_ALARM_INDICATOR = 0x00000002; // Disable alarm indicator on the front panel
        // 32 bit flag decoding CFG_PDF_CUSTOMIZING_t
        public const uint CFG_PDF_CUSTOMIZING_DEFAULT_REPORT = 0x00000000;
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS = 0x00000001;
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS = 0x00000002;
        public const uint CFG_PDF_CUSTOMIZING_NO_LOGGING_RESULTS = 0x00000004;
        public const uint CFG_PDF_CUSTOMIZING_HIDE_ALARM_INDICATOR = 0x00000008;
        public const uint CFG_PDF_CUSTOMIZING_HIDE_CHART = 0x00000010;
        public const uint CFG_PDF_CUSTOMIZING_INFO_LINE_1_2_FIELD = 0x00000100;
        public const uint CFG_PDF_CUSTOMIZING_ALARM_STATUS_IN_FILENAME = 0x00000200;
        /// <summary>
        /// Combined mask 0x1 | 0x2 = 0x3. Flags in this group are OR-ed into u32PdfCustomizing, so
        /// HIDE_CHART | ALARM_STATUS_IN_FILENAME gives 0x210.
        /// </summary>
        public const uint CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS_STATUS = (CFG_PDF_CUSTOMIZING_NO_ALARM_CONDITIONS | CFG_PDF_CUSTOMIZING_NO_ALARM_STATUS);

        //---------------- ConfigStruct ------------------
        public enum eCFG_TEMPERATURE_UINT_t : int
        {
            eTEMPERATURE_UNIT_DEGREE_CELSIUS = 0,
            eTEMPERATURE_UNIT_DEGREE_FAHRENHEIT = 1,
            eTEMPERATURE_UNIT_KELVIN = 2
        }

        public enum eCFG_DECIMAL_SEPARATOR_t : int
        {
            eDECIMAL_SEPARATOR_POINT = 0,
            eDECIMAL_SEPARATOR_COMA = 1
        }

        public enum eCFG_DST_ACTIVE_t : int
        {
            eDST_ACTIVE_NO = 0,
            eDST_ACTIVE_YES = 1
        }

        public enum eCFG_STORAGE_MODE_t : int
        {
            eSTORAGE_MODE_CDROM = 0,
            eSTORAGE_MODE_MSD = 1,
            eSTORAGE_MODE_OFF = 2
        }

        public enum eCFG_AUTORUN_MODE_t : int
        {
            eAUTORUN_MODE_DISABLED = 0,
            eAUTORUN_MODE_ENABLED = 1
        }

        public enum eCFG_KEY_MODE_t : int
        {
            eKEY_MODE_FULL = 0,
            eKEY_MODE_NONE = 1,
            eKEY_MODE_NORMAL = 2
        }

        public enum eCFG_DISPLAY_PROFILE_MODE_t : int
        {
            eDISPLAY_PROFILE_MODE_DISABLED = 0,
            eDISPLAY_PROFILE_MODE_ENABLED = 1
        }

        // Start mode with reset and profile download
        public enum eCFG_DISPLAY_START_MODE_t : int
        {
            eDISPLAY_START_MODE_START = 0, // begin measurement direct after connecting module with PC
            eDISPLAY_START_MODE_PROFILE = 1, // display profile after connecting module with PC
            eDISPLAY_START_MODE_CONFIG = 2, // display config function after connecting module with PC
            eDISPLAY_START_MODE_LOG = 3
        }

        public enum eZOOM_MODE_t : int
        {
            eZOOM_MODE_AUTOMATIC = 0, // Zoom window freely selectable
            eZOOM_MODE_PRESELECTED = 1,           // Zoom window with preselected temperatures
            eZOOM_MODE_OFF = 2,
        }

        public enum eCFG_DATE_FORMAT_t : int
        {
            eDATE_FORMAT_POINT = 0,  // DD.MM.YYYY
            eDATE_FORMAT_SLASH_DAY_FIRST = 1,           // DD/MM/YYYY
            eDATE_FORMAT_HYPHEN = 2,  // DD-MM-YYYY
            eDATE_FORMAT_SLASH_MONTH_FIRST = 3,           // MM/DD/YYYY
            eDATE_FORMAT_SLASH_MMMDDYYYY = 4,           // MMM/DD/YYYY e.g. AUG/28/2011
            eDATE_FORMAT_POINT_DDMMMYYYY = 5            // DD.MMM.YYYY e.g. 28.AUG.2011        
        }

        public enum eCFG_TIME_FORMAT_t : int
        {
            eTIME_FORMAT_24_H = 0,  // 15.32.29 
            eTIME_FORMAT_12_H = 1,  // 03.32.29 AM
        }

        public enum eCFG_ZONE_COUPLED_t : int
        {
            eZONE_COUPLED_NO = 0,
            eZONE_COUPLED_YES = 1
        }

        public enum eCFG_ZONE_MODE_t : int
        {
            eZONE_MODE_SINGLE = 0,
            eZONE_MODE_CUMULATIV = 1,
            eZONE_MODE_ALL_IN_ONE = 2
        }

        public enum eCFG_ZONE_STATUS_t : int
        {
            eZONE_STATUS_DISABLED = 0,
            eZONE_STATUS_ENABLED = 1
        }

        public enum eCFG_CALIBRATION_MODE_t : int
        {
            eCALIBRATION_MODE_DISABLED = 0,
            eCALIBRATION_MODE_ENABLED = 1
        }

        /// <summary>
        /// Pack = 1 lays fields back to back with no padding. Each int-backed enum and uint takes 4
        /// bytes, so field order here must match the byte order of the block.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sCFG_PARAMETER_ALARM_ZONE_t
        {
            public uint u32MeasZoneTempLimit;// Temperature [10*°..] | Allowed temperature range [min, target max]
            public Global.TimeStampLiberoC timeAllowed;
            public uint u32AllowedViolations;// Max. number of allowed Violations
            public eCFG_ZONE_MODE_t eZoneMode;
            public eCFG_ZONE_STATUS_t eZoneStatus;
        }

        /// <summary>
        /// Field order defines the byte offsets of the 768-byte image. u32Crc must stay last,
        /// because CalcCRC skips exactly the final 4 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ConfigStruct
        {
            public Global.TimeStampLiberoC timeInterval;
            public Global.TimeStampLiberoC timeTransitMin;
            public Global.TimeStampLiberoC timeStartDelay;
            /// <summary>
            /// ByValTStr reserves SizeConst characters including the terminating null, so at most 3
            /// language characters survive marshaling. szUserName likewise keeps at most 39.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_LANGUAGE)] public string szLanguageSelected;
            public eCFG_TEMPERATURE_UINT_t eTemperatureUnit;
            public eCFG_DECIMAL_SEPARATOR_t eDecimalSeparator;
            public eCFG_DST_ACTIVE_t eDSTactive;
            public sCFG_DST_t sDSTstart;
            public sCFG_DST_t sDSTend;
            public uint u32MeanKineticEnergy;
            public uint u32MeasValueBelowIsNotConnectedNC;
            public uint u32MeasValueAboveIsSensorErrorSE;
            public eCFG_STORAGE_MODE_t eStorageMode;
            public eCFG_AUTORUN_MODE_t eAutorunMode;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_BYTE_AUTORUN_INF)] public byte[] autorunInf;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CFG_STRLEN_USERNAME)] public string szUserName;
            public uint u32Reserved1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_BYTE_PASSWORD)] public byte[] pwdReprogramming;
            public eCFG_KEY_MODE_t eKeyMode;
            public uint u32DisplayMeasMode;// CFG_MEAS_TEMP_MODE_t
            public eCFG_DISPLAY_PROFILE_MODE_t eDisplayProfileMode;
            public eCFG_DISPLAY_START_MODE_t eDisplayStartMode;
            public uint u32PdfCustomizing;// CFG_PDF_CUSTOMIZING_t
            public eZOOM_MODE_t eZoomMode;
            /// <summary>
            /// Values are tenths of a degree: a limit of 25.0° is stored as 250.
            /// </summary>
            public uint u32MeasZoomPreselectionUp;// in [10*°]
            public uint u32MeasZoomPreselectionDown;// in [10*°]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_BYTE_PASSWORD)] public byte[] pwdPdfOriginalData;
            /// <summary>
            /// Signed minute offset, so UTC+1 is stored as 60 and UTC-5 as -300.
            /// </summary>
            public int i32TimezoneUTC;                // in [min]   
            public eCFG_DATE_FORMAT_t eDateFormat;
            public eCFG_TIME_FORMAT_t eTimeFormat;
            public uint u32AlarmMode;
            public eCFG_ZONE_COUPLED_t eZoneCoupled;
            /// <summary>
            /// Fixed-size inline array. Marshaling always reads or writes exactly 7 zone records,
            /// and ToArray expects the managed array to hold that many.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_NUMBER_OF_ALARM_ZONES)] public sCFG_PARAMETER_ALARM_ZONE_t[] sParameterAlarmZone;
            public Global.TimeStampLiberoC timeAlarmMaxLogging;
            public uint u32AlarmUpperMKT;
            public uint u32AlarmLowerMKT;
            public eCFG_CALIBRATION_MODE_t eCalibrationMode;
            public int i32TimeOffsetDST;
            public uint u32ConfigVersion;
            public uint u32LoggerType;
            /// <summary>
            /// Padding words that keep the total layout at SIZE bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CFG_RESREVED_SIZE)] public uint[] au32Reserved;
            public bool bDebugMultipleUse;
            public bool bDebugShowStatus;
            /// <summary>
            /// Checksum over all preceding bytes, as computed by CalcCRC.
            /// </summary>
            public uint u32Crc;
        }//structConfigStruct

        // Daylight saving time transition date
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sCFG_DST_t
        {
            /// <summary>
            /// Raw 32-bit word holding all five bit fields. The properties below only read and
            /// write slices of it.
            /// </summary>
            internal uint ph;
            /// <summary>
            /// Each setter clears its slice first and masks the input to the slice width. Setting
            /// u4Month to 10 and u8Hour to 2 gives ph = 0x0002A000, and a month of 17 would be
            /// stored as 1.
            /// </summary>
            public uint u8Occur { get { return ph & 0x000000FF; } set { ph &= ~0x000000FFu; ph |= value & 0x000000FF; } }//8 Bit
            public uint u4Wday { get { return (ph >> 8) & 0x0000000F; } set { ph &= ~0x00000F00u; ph |= (value & 0x0000000F) << 8; } }// 4 Bit
            public uint u4Month { get { return (ph >> 12) & 0x0000000F; } set { ph &= ~0x0000F000u; ph |= (value & 0x0000000F) << 12; } }// 4 Bit
            public uint u8Hour { get { return (ph >> (16)) & 0x000000FF; } set { ph &= ~0x00FF0000u; ph |= (value & 0x000000FF) << 16; } }
            public uint u8Minute { get { return (ph >> (24)) & 0x000000FF; } set { ph &= ~0xFF000000u; ph |= (value & 0x000000FF) << 24; } }//8 Bit
        }//structsCFG_DST_t
        /// <summary>
        /// Marshaling an all-zero buffer yields zero for every number and the 0 member of every
        /// enum. Unlike default(ConfigStruct), it also creates the byte and zone arrays with their
        /// fixed lengths.
        /// </summary>
        public static ConfigStruct NewStruct()
        {
            byte[] buffer = new byte[SIZE];
            System.Array.Clear(buffer, 0, buffer.Length);
            // The all-zero buffer carries no valid CRC, so CheckCRC on this result is not expected
            // to pass.
            return FromArray(buffer, 0);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static ConfigStruct FromArray(byte[] data, int offset)
        {
            ConfigStruct res = default(ConfigStruct);
            // The size check runs before any copying, so a layout mismatch throws
            // DataMisalignedException instead of reading a shifted image.
            int size = Marshal.SizeOf(res);
            if (size != SIZE)
                throw new System.DataMisalignedException(res.GetType().Name + n.agy(18534));
            IntPtr buf = Marshal.AllocHGlobal(size);
            // data must hold at least offset + SIZE bytes; otherwise Marshal.Copy throws.
            Marshal.Copy(data, offset, buf, size);
            // Marshaling builds new managed strings and arrays, so the result shares no memory
            // with the unmanaged buffer freed next.
            res = (ConfigStruct)Marshal.PtrToStructure(buf, res.GetType());
            Marshal.FreeHGlobal(buf);
            return res;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(ConfigStruct s)
        {
            // Same size guard as FromArray, so both directions agree on SIZE.
            var sz = Marshal.SizeOf(s);
            if (sz != SIZE)
                throw new System.DataMisalignedException(s.GetType().Name + n.agy(18534));
            byte[] res = new byte[sz];
            IntPtr buf = Marshal.AllocHGlobal(sz);
            // Writes the fixed-size arrays inline. They must have at least their SizeConst length
            // for the copy to succeed.
            Marshal.StructureToPtr(s, buf, true);
            Marshal.Copy(buf, res, 0, sz);
            Marshal.FreeHGlobal(buf);
            return res;
        }

        /// <summary>
        /// Runs the CRC over the whole image, stored checksum included, and reports success only
        /// when that result is zero. Changing any field without updating u32Crc makes it return
        /// false.
        /// </summary>
        public static bool CheckCRC(ConfigStruct s)
        {
            var crc = new CRC32();
            byte[] data = ToArray(s);
            return crc.CalcCRC(data, data.Length) == 0;
        }

        /// <summary>
        /// Computes the value to store in u32Crc. s is passed by ref but is not modified; the
        /// caller must assign the result to s.u32Crc.
        /// </summary>
        public static uint CalcCRC(ref ConfigStruct s)
        {
            var crc = new CRC32();
            byte[] data = ToArray(s);
            // SIZE - 4 = 764 bytes, which leaves out the trailing u32Crc field.
            return crc.CalcCRC(data, data.Length - sizeof(uint));
        }

        /// <summary>
        /// Returns false without touching s when fewer than SIZE bytes come back. Otherwise it
        /// overwrites s before the CRC check, so s holds the parsed data even when the result is
        /// false.
        /// </summary>
        public static bool ReadFromFile(string file, ref ConfigStruct s)
        {
            var data = Global.ReadFile(file, SIZE);
            // A short read would make Marshal.Copy in FromArray throw, so it is rejected here.
            if (data.Length < SIZE)
                return false;
            s = ConfigData.FromArray(data, 0);
            return CheckCRC(s);
        }//	ReadFromFile
    }
}
