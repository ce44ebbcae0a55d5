/*
 * Converts the fixed 384-byte device information record between raw bytes and the
 * InformationStruct, and checks or computes its CRC32. FromArray and ToArray copy the bytes
 * through a temporary unmanaged block with the marshaler, and both refuse to run unless the
 * marshaled struct size equals SIZE. ReadFromFile reads the bytes, parses them with FromArray and
 * validates them with CheckCRC. To write a record, set every field, store CalcCRC's result in
 * u32Crc, then call ToArray.
 */
using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class InformationData
    {
        #region Definitions
        /// <summary>
        /// Byte length of one record; FromArray and ToArray throw DataMisalignedException if the
        /// marshaled struct differs from this.
        /// </summary>
        public const int SIZE = 384;

        /// <summary>
        /// Each string limit is one less than the SizeConst of the matching ByValTStr field (15 vs
        /// 16, 27 vs 28, 19 vs 20, 11 vs 12), which leaves room for the terminator.
        /// </summary>
        public const int LIC_STRLEN_VERSION_NUMBER = 15;
        public const int LIC_STRLEN_COMPILATION_DATE = 15;
        public const int LIC_STRLEN_COMPILATION_TIME = 15;
        public const int INF_STRLEN_UNIQUE_DEVICE_ID = 27;
        public const int INF_STRLEN_LOGGER_FAMILY = 19;
        public const int INF_STRLEN_LOGGER_TYPE = 11;
        /// <summary>
        /// Number of UInt32 words in au32Reserved, 41 × 4 = 164 bytes.
        /// </summary>
        public const int INF_RESREVED_SIZE = 41;
        #endregion

        #region INFORMATION DATA

        // INF_information_data_t
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct InformationStruct
        {
            /// <summary>
            /// Pack = 1 and sequential layout put every field at the next byte, with no padding.
            /// Adding, removing or reordering fields shifts all later offsets and changes the size
            /// that is checked against SIZE.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareVersion;			//!< Firmware version string
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareDate;				//!< Firmware compilation date string
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareTime;				//!< Firmware compilation time string

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szHardwareVersion;			//!< Hardware version string
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szSerialNumber;				//!< serial number string

            public Global.TimeLiberoC timeTest;					//!< Device test time

            public UInt32 u32TestResult;			//!< Device test result
            public UInt32 u32UniqueDeviceId2;		//!< Device ID word 2 (28 bit fab position, 24 bit wafer number)
            public UInt32 u32UniqueDeviceId1;		//!< Device ID word 1 (32 bit wafer number)
            public UInt32 u32UniqueDeviceId0;		//!< Device ID word 0 (32 bit x|y coordinate on wafer)

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 28)]
            public string szUniqueDeviceId;		//!< Unique ID string

            public Global.TimeLiberoC timeProduction;			//!< Production time

            public UInt32 u32LotNumber;				//!< production lot number

            public UInt32 u32ConfigVersion;			//!< The configuration version of the device

            public Global.TimeLiberoC timeConfiguration;		//!< Time configuration!ended

            public UInt32 u32ConfigProgrammingCounter;//!< Configuration programming counter

            public UInt32 u32LoggerIdPrefix;		//!< Variable that stores the logger ID prefix
            public UInt32 u32LoggerId;				//!< Variable that stores the logger ID
            public UInt32 u32LoggerFamily;			//!< Family of the logger

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string szLoggerFamily;
            public UInt32 u32LoggerType;			//!< Type of the logger

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string szLoggerType;

            public Global.TimeLiberoC timeInitialProgramming;
            public Global.TimeLiberoC timeExpiryDate;		  //!< timestamp expiry date
            public UInt32 u32PdfVersion;

            public UInt32 u32OriginalDataVersion;

            public Global.TimeLiberoC timeBatteryRunning;                                     //!< time of battery uptime

            /// <summary>
            /// Padding that brings the struct to SIZE; changing its length changes the marshaled
            /// size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)INF_RESREVED_SIZE)]
            public UInt32[] au32Reserved;

            /// <summary>
            /// Must stay the last 4 bytes, because CalcCRC excludes exactly the final 4 bytes of
            /// the array.
            /// </summary>
            public UInt32 u32Crc;					//!< CRC32 ethernet
        };
        #endregion

        #region Methods
        /// <summary>
        /// Builds the struct from a zeroed buffer instead of using default. This way au32Reserved
        /// is allocated with its 41 elements and the strings come back empty rather than null.
        /// </summary>
        public static InformationStruct NewStruct()
        {
            Byte[] data = new byte[InformationData.SIZE];
            Array.Clear(data, 0, data.Length);
            return InformationData.FromArray(data, 0);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static InformationStruct FromArray(Byte[] data, int offset)
        {
            InformationData.InformationStruct s = new InformationData.InformationStruct();

            int size = Marshal.SizeOf(s);

            // Checks the layout before touching data, so a struct change is reported even if the
            // input buffer is large enough.
            if (InformationData.SIZE == size)
            {
                IntPtr i = Marshal.AllocHGlobal(size);
                // data must hold at least offset + 384 bytes, otherwise Marshal.Copy throws.
                Marshal.Copy(data, offset, i, size);
                // The marshaler creates new managed strings and arrays, so the result does not
                // refer to the unmanaged block freed on the next line.
                s = (InformationData.InformationStruct)Marshal.PtrToStructure(i, s.GetType());
                Marshal.FreeHGlobal(i);
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
            return s;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static Byte[] ToArray(InformationData.InformationStruct s)
        {
            int size = Marshal.SizeOf(s);
            if (InformationData.SIZE == size)
            {
                Byte[] data = new Byte[size];
                IntPtr i = Marshal.AllocHGlobal(size);
                // Writes every field, including u32Crc, so the returned bytes are the full record
                // as stored.
                Marshal.StructureToPtr(s, i, true);
                Marshal.Copy(i, data, 0, size);
                Marshal.FreeHGlobal(i);
                return data;
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
        }

        /// <summary>
        /// Runs the CRC over all 384 bytes, stored CRC included. The record is valid when the
        /// result is 0, which holds when u32Crc was produced by CalcCRC with the same CRC32 class.
        /// </summary>
        public static bool CheckCRC(InformationData.InformationStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = InformationData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length);

            return (crc32 == 0);
        }

        /// <summary>
        /// Covers the first 380 bytes (384 − 4), leaving out u32Crc, so the result can be stored in
        /// that field. s is only read.
        /// </summary>
        public static UInt32 CalcCRC(ref InformationData.InformationStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = InformationData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length-4);

            return crc32;
        }

        /// <summary>
        /// Returns false, with s unchanged, when fewer than SIZE bytes come back. Otherwise s is
        /// overwritten even if the CRC check then returns false.
        /// </summary>
        public static bool ReadFromFile(String file, ref InformationData.InformationStruct s)
        {
            Byte[] array = Global.ReadFile(file, InformationData.SIZE);
            if ( array.Length >= InformationData.SIZE )
            {
                s = FromArray(array, 0);
            }
            else
            {
                return false;
            }
            return CheckCRC(s);
        }
        #endregion
    }
}
