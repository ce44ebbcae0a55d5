using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class TestData
    {
        #region Definitions
        // SIZE according to the Libero-C record layout: 63 words of data and reserve, then the CRC.
        public const int SIZE = 256;

        /// <summary>
        /// Reserved UInt32 words between the last test value (word 36) and the CRC (word 63).
        /// </summary>
        public const int TST_RESREVED_SIZE = 26;
        #endregion

        #region TEST DATA
        public enum eTST_STATUS_t : uint
        {
            eTST_NOT_PASSED = 0,
            eTST_PASSED = 1,
        }

        /// <summary>
        /// Factory test record: five 16-byte strings (words 0-19), time, status and result
        /// (20-22), calibration values (23-28), the remaining test values (29-36), the reserve
        /// and the CRC in the last word.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TestStruct
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareDate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szFirmwareTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szHardwareVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string szSerialNumber;

            public Global.TimeLiberoC timeTest;
            public eTST_STATUS_t eStatus;
            public UInt32 u32TestResult;
            public UInt32 u32TemperatureCal1;
            public UInt32 u32TemperatureCal2;
            public UInt32 u32VoltageCal1;
            public UInt32 u32VoltageCal2;
            public UInt32 u32Frequency32kHz;
            public UInt32 u32Frequency8MHz;
            public UInt32 u32CurrentQuiescent;
            public UInt32 timeLCDsegmentTest;
            public UInt32 u32PlausibilityBatMin;
            public UInt32 u32PlausibilityBatMax;
            public UInt32 u32PlausibilityBat;
            public UInt32 u32PlausibilityNTCmin;
            public UInt32 u32PlausibilityNTCmax;
            public UInt32 u32PlausibilityNTC;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TST_RESREVED_SIZE)]
            public UInt32[] au32Reserved;

            public UInt32 u32Crc;
        }
        #endregion

        #region Methods
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static TestStruct FromArray(Byte[] data, int offset)
        {
            TestData.TestStruct s = new TestData.TestStruct();
            int size = Marshal.SizeOf(s);

            if (TestData.SIZE == size)
            {
                IntPtr i = Marshal.AllocHGlobal(size);
                Marshal.Copy(data, offset, i, size);
                s = (TestData.TestStruct)Marshal.PtrToStructure(i, s.GetType());
                Marshal.FreeHGlobal(i);
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
            return s;
        }
        #endregion
    }
}
