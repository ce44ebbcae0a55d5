using FENRETOR.LiberoW.DataStruct;
using FENRETOR.LiberoW.STM32_CRC;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security.Policy;
using static FENRETOR.LiberoW.DataStruct.GlobalW;

namespace FENRETOR.LiberoW.DataStruct
{
    /// <summary>
    /// This struct represents the result of a test of the LIBERO.
    /// The layout exactly matches the struct #sTST_DATA in file LiberoTest.h
    /// of firmware source tree. ANY CHANGE to this struct must be reflected in that file.
    /// </summary>
    public static class TestDataW
    {
        public const int SIZE = 0x100;	            // size bytes

        /// <summary>
        /// 26 reserved UInt32 words make 104 bytes, which fills the physical layout out to exactly
        /// SIZE (256) bytes.
        /// </summary>
        public const int TST_RESERVED_SIZE = 26;    // size bytes
        /// <summary>
        /// Serial number string length without terminator; the raw field is 16 bytes, so 15
        /// characters plus one terminator fit.
        /// </summary>
        public const int TST_STRLEN_SERIAL_NUMBER = 15; // strlen of string 

        /// <summary>
        /// Struct physical Layout
        /// </summary> 
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct ByteArrayStructW
        {
            /// <summary>
            /// Each string field is 16 raw bytes converted through GetString_ANSI and
            /// SetString_ANSI, so a longer string cannot be stored in full.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szFirmwareVersion_ANSI;   // string type (low level). uses the next char as string terminator

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szFirmwareDate_ANSI;      // string type (low level). uses the next char as string terminator

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szFirmwareTime_ANSI;      // string type (low level). uses the next char as string terminator

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szHardwareVersion_ANSI;   // string type (low level). uses the next char as string terminator

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szSerialNumber_ANSI;      // string type (low level). uses the next char as string terminator

            public TimeLiberoW timeTest;            // System time when result was completed.

            /// <summary>
            ///  we have to declare the type hard in the struct - up to now we know that it's int32
            /// </summary>
            public eTST_STATE_tW eStatus;

            public UInt32 u32TestResult;            // Test result - 0 FAIL, else bit field

            public UInt32 u32TemperatureCal1;       // Test Temperature calibration 1
            public UInt32 u32VoltageCal1;           // Test Voltage calibration 1
            public UInt32 u32TemperatureCal2;       // Test Temperature calibration 2
            public UInt32 u32VoltageCal2;           // Test Voltage calibration 2

            public UInt32 u32Frequency32kHz;        // Test Frequency 32kHz
            public UInt32 u32Frequency8MHz;         // Test Frequency 8MHz
            public UInt32 u32CurrentQuiescent;      // Test Quiescent current

            public UInt32 timeLCDsegmentTest;       // Time of LCD segment test (for the operator)

            public UInt32 u32PlausibilityBatMin;    // Test Plausibility of minimal current while VBAT is lower then Quiescent is measured
            public UInt32 u32PlausibilityBatMax;    // Test Plausibility of maximal Voltage while VBAT is bigger then Quiescent is measured
            public UInt32 u32PlausibilityBat;       // Test Plausibility of VBAT is given

            public UInt32 u32PlausibilityNTCmin;    // Test Plausibility of minimal temperature measured on NTC
            public UInt32 u32PlausibilityNTCmax;    // Test Plausibility of maximal temperature measured on NTC
            public UInt32 u32PlausibilityNTC;       // Test Plausibility of temperature on NTC

            // spare
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = TST_RESERVED_SIZE)]
            public UInt32[] au32Reserved;

            /// <summary>
            /// Must stay the last field, because CalcCRC covers every byte before the final 4.
            /// </summary>
            public UInt32 u32Crc;                   // Test CRC checksum
        }

        /// <summary>
        /// Struct
        /// </summary> 
        public struct TestStructW
        {
            /// <summary>
            /// String with Version Information of the LIBERO firmware at test time.
            /// </summary>
            public string szFirmwareVersion;

            /// <summary>
            /// Date of firmware build as string
            /// </summary>
            public string szFirmwareDate;

            /// <summary>
            /// Time of firmware build as string
            /// </summary>
            public string szFirmwareTime;

            /// <summary>
            /// String with Version Information of the LIBERO hardware (PCB) at test time
            /// In the range of (0x0100...0x0109 corresponds to rev 1.00...1.09). 
            /// </summary>
            public string szHardwareVersion;

            /// <summary>
            ///  Serial number of LIBERO21 like "LI21.12345678".
            /// </summary>
            public string szSerialNumber;

            /// <summary>
            /// System time when result was completed.
            /// </summary>
            public TimeLiberoW timeTest;

            public eTST_STATE_tW eStatus;
            public UInt32 u32TestResult;            // Test result - 0 FAIL, else bit field

            public UInt32 u32TemperatureCal1;       // Test Temperature calibration 1
            public UInt32 u32VoltageCal1;           // Test Voltage calibration 1
            public UInt32 u32TemperatureCal2;       // Test Temperature calibration 2
            public UInt32 u32VoltageCal2;           // Test Voltage calibration 2

            public UInt32 u32Frequency32kHz;        // Test Frequency 32kHz
            public UInt32 u32Frequency8MHz;         // Test Frequency 8MHz
            public UInt32 u32CurrentQuiescent;      // Test Quiescent current

            public UInt32 timeLCDsegmentTest;       // Time of LCD segment test (for the operator)

            public UInt32 u32PlausibilityBatMin;    // Test Plausibility of minimal current while VBAT is lower then Quiescent is measured
            public UInt32 u32PlausibilityBatMax;    // Test Plausibility of maximal Voltage while VBAT is bigger then Quiescent is measured
            public UInt32 u32PlausibilityBat;       // Test Plausibility of VBAT is given

            public UInt32 u32PlausibilityNTCmin;    // Test Plausibility of temperature measured on NTC
            public UInt32 u32PlausibilityNTCmax;    // Test Plausibility of temperature measured on NTC
            public UInt32 u32PlausibilityNTC;       // Test Plausibility of temperature on NTC

            // spare
            public UInt32[] au32Reserved;

            public UInt32 u32Crc;                   // Test CRC checksum
        };

        public enum eTST_STATE_tW
        {
            eSTATE_ELECTRICAL,    // Test stage ELECTRICAL (test can be incomplete if battery voltage is too low)
            eSTATE_VISUAL         // Test state VISUAL (index of visual test can be used to know which part of the test is completed)
        };

        public enum eTST_TEMP_tW
        {
            eTEMP_1,   // used temperature calibration points
            eTEMP_2    // used temperature calibration points
        }


        /// <summary>
        /// physical layout buffer used for conversion
        /// </summary>
        static TestDataW.ByteArrayStructW internalData = new ByteArrayStructW();

        /// <summary>
        /// Create a new struct
        /// </summary> 
        /// <returns>Struct type TestDataW.TestStructW defined in TestDataW</returns>
        public static TestStructW NewStruct()
        {
            // create array for given size and fill with zero
            byte[] s_Buffer = new byte[SIZE];
            Array.Clear(s_Buffer, 0, s_Buffer.Length);

            return FromArray(s_Buffer, 0);
        }

        /// <summary>
        /// Convert the struct by icopying data in a byte array to struct.
        /// </summary>
        /// <param name="data">byte array</param> 
        /// <param name="offset">offset in array</param> 
        /// <returns>Struct type TestDataW.TestStructW defined in TestDataW</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static TestStructW FromArray(byte[] data, int offset)
        {
            TestStructW s = new TestStructW();
            // Allocated here because CopyInternalToTest copies into it with Array.Copy, which
            // needs an existing target of at least 26 entries.
            s.au32Reserved = new UInt32[TST_RESERVED_SIZE];

            // get size of struct
            int size = Marshal.SizeOf(internalData);


            // catch if struct doesn't fit to defines!
            if (size != TestDataW.SIZE) {
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // allocate memory (unmanaged)
            IntPtr ptrPoint = Marshal.AllocHGlobal(size);

            // copy data to allocated unmanaged memory
            Marshal.Copy(data, offset, ptrPoint, size);
            
            // convert to struct
            internalData = (ByteArrayStructW)Marshal.PtrToStructure(ptrPoint, internalData.GetType());
            
            // free
            Marshal.FreeHGlobal(ptrPoint);
            // Must run after PtrToStructure has refilled internalData, because the copy reads the
            // static buffer.
            CopyInternalToTest(ref s);
            return s;
        }

        /// <summary>
        /// write struct to a byte array.
        /// </summary>
        /// <param name="s">structure type TestDataW.TestStructW defined in TestDataW</param> 
        /// <returns>byte array</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(TestStructW s)
        {
            // Fills the shared internalData before it is marshalled; the bytes come only from that
            // buffer, never from s directly.
            CopyTestToInternal(s);

            // get size of struct
            int size = Marshal.SizeOf(internalData);

            // catch if struct doesn't fit to defines!
            if (size != TestDataW.SIZE) {
                // The message names TestStructW although the size checked is that of
                // ByteArrayStructW.
                throw new System.DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // create array for given size
            byte[] data = new byte[size];
            
            // allocate memory (unmanaged)
            IntPtr ptrPoint = Marshal.AllocHGlobal(size);
            
            // write struct to allocated unmanaged memory
            Marshal.StructureToPtr(internalData, ptrPoint, true);
            
            // copy data to array
            Marshal.Copy(ptrPoint, data, 0, size);
            
            // free
            Marshal.FreeHGlobal(ptrPoint);

            return data;
        }

        /// <summary>
        /// Calulates the CRC of the stucture s and compares it to the checksum stored in 
        /// the structure.
        /// </summary> 
        /// <param name="s">Struct type TestDataW.TestStructW defined in TestDataW</param>
        /// <returns>Returns true if the checksum is correct</returns>
        public static bool CheckCRC(TestStructW s )
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // A zero result means the stored CRC matches; this works only because ToArray rebuilds
            // the same 256 bytes that were read.
            UInt32 Result = crc32.CalcCRC(data, data.Length);
            return (Result == 0);
        }

        /// <summary>
        /// Calculates the CRC of the structure s.
        /// </summary> 
        /// <param name="s">Struct type TestDataW.TestStructW defined in TestDataW</param>
        /// <returns>Returns CRC</returns>
        public static UInt32 CalcCRC(TestStructW s)
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // The 4 bytes left out are u32Crc, so the result is the value to store there before
            // writing.
            return crc32.CalcCRC(data, data.Length - 4);
        }

        /// <summary>
        /// Reads the test data from a file
        /// Format of the struct s matches the structure defined in #sTST_DATA in file LiberoTest.h
        /// </summary>
        /// <param name="s">TestDataW.TestStructW defined in TestDataW</param>
        /// <returns>true in case the file was read and fits the CRC checksum</returns>
        public static bool ReadFromFile(string file, ref TestStructW s)
        {  
            byte[] data = GlobalW.ReadFile(file, SIZE);

            // Short or missing data leaves s unchanged and returns false.
            if (data.Length >= SIZE)
            {
                s = FromArray(data, 0);
                // A record that parses but fails the CRC is still returned through s, with false;
                // callers must check the result before using s.
                return CheckCRC(s);
            }

            return false;
        }

        private static void CopyInternalToTest(ref TestStructW s)
        {
            s.szFirmwareVersion = GlobalW.GetString_ANSI(internalData.szFirmwareVersion_ANSI);
            s.szFirmwareDate = GlobalW.GetString_ANSI(internalData.szFirmwareDate_ANSI);
            s.szFirmwareTime = GlobalW.GetString_ANSI(internalData.szFirmwareTime_ANSI);
            s.szHardwareVersion = GlobalW.GetString_ANSI(internalData.szHardwareVersion_ANSI);
            s.szSerialNumber = GlobalW.GetString_ANSI(internalData.szSerialNumber_ANSI);
            s.timeTest = internalData.timeTest;
            s.eStatus = internalData.eStatus;
            s.u32TestResult = internalData.u32TestResult;
            s.u32TemperatureCal1 = internalData.u32TemperatureCal1;
            s.u32VoltageCal1 = internalData.u32VoltageCal1;
            s.u32TemperatureCal2 = internalData.u32TemperatureCal2;
            s.u32VoltageCal2 = internalData.u32VoltageCal2;
            s.u32Frequency32kHz = internalData.u32Frequency32kHz;
            s.u32Frequency8MHz = internalData.u32Frequency8MHz;
            s.u32CurrentQuiescent = internalData.u32CurrentQuiescent;
            s.timeLCDsegmentTest = internalData.timeLCDsegmentTest;
            s.u32PlausibilityBatMin = internalData.u32PlausibilityBatMin;
            s.u32PlausibilityBatMax = internalData.u32PlausibilityBatMax;
            s.u32PlausibilityBat = internalData.u32PlausibilityBat;
            s.u32PlausibilityNTCmin = internalData.u32PlausibilityNTCmin;
            s.u32PlausibilityNTCmax = internalData.u32PlausibilityNTCmax;
            s.u32PlausibilityNTC = internalData.u32PlausibilityNTC;
            // Copies exactly as many words as the raw reserved array holds (26).
            Array.Copy(internalData.au32Reserved, s.au32Reserved, internalData.au32Reserved.Length);
            s.u32Crc = internalData.u32Crc;
        }

        private static void CopyTestToInternal(TestStructW s)
        {
            // String fields go through SetString_ANSI into the fixed 16-byte arrays, so text
            // longer than the array cannot come back unchanged.
            GlobalW.SetString_ANSI(ref internalData.szFirmwareVersion_ANSI, s.szFirmwareVersion);
            GlobalW.SetString_ANSI(ref internalData.szFirmwareDate_ANSI, s.szFirmwareDate);
            GlobalW.SetString_ANSI(ref internalData.szFirmwareTime_ANSI, s.szFirmwareTime);
            GlobalW.SetString_ANSI(ref internalData.szHardwareVersion_ANSI, s.szHardwareVersion);
            GlobalW.SetString_ANSI(ref internalData.szSerialNumber_ANSI, s.szSerialNumber);
            internalData.timeTest = s.timeTest;
            internalData.eStatus = s.eStatus;
            internalData.u32TestResult = s.u32TestResult;
            internalData.u32TemperatureCal1 = s.u32TemperatureCal1;
            internalData.u32VoltageCal1 = s.u32VoltageCal1;
            internalData.u32TemperatureCal2 = s.u32TemperatureCal2;
            internalData.u32VoltageCal2 = s.u32VoltageCal2;
            internalData.u32Frequency32kHz = s.u32Frequency32kHz;
            internalData.u32Frequency8MHz = s.u32Frequency8MHz;
            internalData.u32CurrentQuiescent = s.u32CurrentQuiescent;
            internalData.timeLCDsegmentTest = s.timeLCDsegmentTest;
            internalData.u32PlausibilityBatMin = s.u32PlausibilityBatMin;
            internalData.u32PlausibilityBatMax = s.u32PlausibilityBatMax;
            internalData.u32PlausibilityBat = s.u32PlausibilityBat;
            internalData.u32PlausibilityNTCmin = s.u32PlausibilityNTCmin;
            internalData.u32PlausibilityNTCmax = s.u32PlausibilityNTCmax;
            internalData.u32PlausibilityNTC = s.u32PlausibilityNTC;
            // Throws if s.au32Reserved is null; a TestStructW not made by NewStruct or FromArray
            // must set it first.
            Array.Copy(s.au32Reserved, internalData.au32Reserved, s.au32Reserved.Length);
            internalData.u32Crc = s.u32Crc;
        }
    }
}
