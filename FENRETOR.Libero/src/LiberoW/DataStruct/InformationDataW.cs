/*
 * Converts a fixed 512-byte information record to and from InformationStructW, whose text fields
 * are strings, by way of a private mirror struct whose layout matches the bytes. FromArray
 * marshals the bytes into the static internalData and then copies each field into a new
 * InformationStructW, decoding the byte arrays with GlobalW.GetString_ANSI. ToArray runs the
 * reverse copy with GlobalW.SetString_ANSI before marshaling internalData back to bytes. Every
 * call shares that one static mirror, so each conversion overwrites what the previous one left
 * there. CheckCRC, CalcCRC and ReadFromFile work over these 512 bytes in the same way as for the
 * error record.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace FENRETOR.LiberoW.DataStruct
{
    public static class InformationDataW
    {
        #region Information Constants
        /// <summary>
        /// Total marshaled size of ByteArrayStructW; FromArray and ToArray throw
        /// DataMisalignedException when the layout does not add up to exactly this.
        /// </summary>
        public const int SIZE = 512;

        /// <summary>
        /// Text lengths for the fixed byte fields; each field is declared one byte longer than its
        /// constant, e.g. 15 + 1 = 16 bytes.
        /// </summary>
        public const int LIC_STRLEN_VERSION_NUMBER = 15;
        public const int LIC_STRLEN_COMPILATION_DATE = 15;
        public const int LIC_STRLEN_COMPILATION_TIME = 15;

        public const int INF_STRLEN_UNIQUE_DEVICE_ID = 27;
        public const int INF_STRLEN_DEVICE_FAMILY = 19;
        public const int INF_STRLEN_DEVICE_TYPE = 19;
        public const int INF_STRLEN_BLE_MODULE_VERSION_NUMBER = 19;

        /// <summary>
        /// Count of 32-bit reserved words, 50 × 4 = 200 bytes of the 512; also the array length
        /// FromArray gives InformationStructW.au32Reserved.
        /// </summary>
        public const int INF_RESERVED_SIZE = 50;
        #endregion

        #region Information HelperFunctions
        /// <summary>
        /// Parses 512 zero bytes; as a side effect this marshals a fresh internalData with all of
        /// its arrays allocated, which ToArray later copies into.
        /// </summary>
        public static InformationStructW NewStruct()
        {
            byte[] rawData = new byte[SIZE];
            Array.Clear(rawData, 0, rawData.Length);
            return FromArray(rawData, 0);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static InformationStructW FromArray(byte[] data, int offset)
        {
            InformationStructW s = new InformationStructW();
            // CopyInternalToInformation fills this array with Array.Copy, which needs a
            // destination at least as long as the 50 words the marshaled array holds; left null,
            // the copy would throw.
            s.au32Reserved = new uint[INF_RESERVED_SIZE];
            // Measured on the boxed static mirror, so the size comes from ByteArrayStructW's
            // layout and not from InformationStructW; the error text still names
            // InformationStructW.
            int len = Marshal.SizeOf(internalData);

            if (len != SIZE)
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");

            // Needs offset + 512 bytes in data; Marshal.Copy throws otherwise, before internalData
            // is touched.
            IntPtr i = Marshal.AllocHGlobal(len);

            // create structure from ptr
            Marshal.Copy(data, offset, i, len);

            // Replaces the whole static mirror with a freshly marshaled instance, including new
            // byte and word arrays of the declared sizes.
            internalData = (ByteArrayStructW)Marshal.PtrToStructure(i, internalData.GetType());

            Marshal.FreeHGlobal(i);

            // Must follow the marshal step because the copy reads from internalData; strings are
            // decoded here, while numbers and times are copied as they are.
            CopyInternalToInformation(ref s);

            return s;
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(InformationStructW s)
        {
            // Fills the static mirror from s first, so the bytes below reflect s; the
            // reserved-word copy inside needs internalData.au32Reserved to exist already, which an
            // earlier FromArray or NewStruct provides.
            CopyInformationToInternal(s);

            // Measured after the copy step; the layout, not the content, sets this size.
            int len = Marshal.SizeOf(internalData);

            if (len != SIZE)
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");

            byte[] arr = new byte[len];

            IntPtr temp = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(internalData, temp, true);
            Marshal.Copy(temp, arr, 0, len);
            Marshal.FreeHGlobal(temp);
            return arr;

        }

        /// <summary>
        /// The bytes come from ToArray(s), not from stored raw data, so the strings go through
        /// SetString_ANSI again before the CRC runs over all 512 bytes; the check passes only when
        /// that result is zero.
        /// </summary>
        public static bool CheckCRC(InformationStructW s)
        {
            FENRETOR.LiberoW.STM32_CRC.CRC32W w = new FENRETOR.LiberoW.STM32_CRC.CRC32W();

            byte[] byteData = ToArray(s);
            uint newCRC = w.CalcCRC(byteData, byteData.Length);

            return (newCRC == 0);
        }

        /// <summary>
        /// Covers the first 508 bytes, everything before u32Crc, which is the mirror's last field.
        /// </summary>
        public static uint CalcCRC(InformationStructW s)
        {
            FENRETOR.LiberoW.STM32_CRC.CRC32W w = new FENRETOR.LiberoW.STM32_CRC.CRC32W();

            byte[] byteData = ToArray(s);
            uint newCRC = w.CalcCRC(byteData, byteData.Length - 4);

            return newCRC;
        }

        /// <summary>
        /// Fewer than 512 bytes returns false with s untouched; otherwise s is replaced by the
        /// parsed record even when the CRC check then fails.
        /// </summary>
        public static bool ReadFromFile(string file, ref InformationStructW s)
        {
            byte[] byteData = GlobalW.ReadFile(file, (int)SIZE);
            if (byteData.Length >= SIZE)
            {
                s = InformationDataW.FromArray(byteData, 0);

                // CheckCRC re-encodes s through ToArray, so this also rewrites internalData with
                // the values just parsed.
                return InformationDataW.CheckCRC(s);
            }

            return false;
        }
        #endregion

        #region Information Structure
        /// <summary>
        /// Caller-facing form of the record; its text fields are strings, and its field order
        /// matches ByteArrayStructW one for one, which the two copy methods follow. It carries no
        /// marshaling attributes, and the conversions here marshal only the mirror.
        /// </summary>
        public struct InformationStructW
        {
            public uint u32InfoVersion;  //!< Info version
            /// <summary>
            /// Decoded from a 16-byte field; ByteArrayStructW gives each text field's byte size.
            /// </summary>
            public string szFirmwareVersion;  //!< Firmware version
            public string szFirmwareDate;  //!< Firmware date
            public string szFirmwareTime;  //!< Firmware time
            public string szHardwareVersion;  //!< Hardware version
            public string szSerialNumber;  //!< Serial number
            /// <summary>
            /// TimeLiberoW values pass between the two forms as whole structs, with no conversion.
            /// </summary>
            public GlobalW.TimeLiberoW timeTest;  //!< Date and time of test
            public UInt32 u32TestResult;  //!< Test result
            public UInt32 u32UniqueDeviceId2;  //!< STM32 unique device id 2
            public UInt32 u32UniqueDeviceId1;  //!< STM32 unique device id 1
            public UInt32 u32UniqueDeviceId0;  //!< STM32 unique device id 0
            public string szUniqueDeviceId;  //!< STM32 unique device id 0
            public UInt32 u32DeviceId;  //!< Device id
            public UInt32 u32DeviceFamily;  //!< Device family
            public string szDeviceFamily;  //!< Device family
            public UInt32 u32INF_DeviceType;  //!< Device type
            public string szDeviceType;  //!< Device type
            public GlobalW.TimeLiberoW timeInitialProgramming;  //!< Date and time of the first OEM/host program status
            public uint u32MeasurementsCountMax;  //!< Scrambled
            public string szBLE_ModuleHardwareVersion;  //!< Version string of the bluetooth module embedded in liberoSX
            public string szBLE_ModuleFirmwareVersion;  //!< Version string of the bluetooth module embedded in liberoSX
            public ulong u64OwnBluetoothDeviceAddress;  //!< 48-bit own Bluetooth device address, 8-bit device address type and a 56-bit field of zeroes
            public GlobalW.TimeLiberoW timeProduction;  //!< Date and time of Production (last packaging)
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue1;  //!< NTC calibration value 1
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue2;  //!< NTC calibration value 2
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue3;  //!< NTC calibration value 3
            public GlobalW.TimeLiberoW timeConfiguration;  //!< Date and time of configuration program
            public UInt32 u32ConfigProgrammingCounter;  //!< Number of configuration programming
            public UInt32 u32PdfVersion;  //!< PDF version
            public UInt32 u32OriginalDataVersion;  //!< Original Data version
            public UInt32 u32INF_ErrorVersion;  //!< Error version
            public UInt32 u32INF_StatusVersion;  //!< Status version
            public UInt32 u32INF_ConfigVersion;  //!< Config version
            public UInt32 u32INF_StringVersion;  //!< String version
            public UInt32 u32INF_MeasurementVersion;  //!< Measurement version
            public UInt32 u32INF_EventVersion;  //!< Event version
            public UInt32 u32DeviceCompatibilityMaskAllowed;  //!< Bit mask for liberoSX hardware type compatibility allowed
            public UInt32 u32DeviceCompatibilityMaskDenied;  //!< Bit mask for liberoSX hardware type compatibility denied
            public GlobalW.TimeLiberoW timeMinimalTau90;  //!< Day with minimal delta t90 in this data
            /// <summary>
            /// Must be non-null and at most 50 long before ToArray; FromArray sets it to a fresh
            /// 50-word array.
            /// </summary>
            public UInt32[] au32Reserved;  //!< Reserved
            public UInt32 u32Crc;  //!< CRC check sum
        }
        #endregion
        #region private def
        /// <summary>
        /// Byte-exact mirror of the 512-byte record. Pack = 4 caps field alignment at 4 bytes, so
        /// the 64-bit address field sits on a 4-byte boundary. Any added, removed or resized field
        /// shifts the later offsets and breaks the SIZE check.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        struct ByteArrayStructW
        {
            public UInt32 u32InfoVersion;  //!< Info version

            /// <summary>
            /// Text is held as raw bytes here so that each field has the fixed size the marshaled
            /// layout needs; GlobalW converts them to and from the strings of InformationStructW.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = LIC_STRLEN_VERSION_NUMBER + 1)]
            public byte[] szFirmwareVersion_ANSI;  //!< Firmware version

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = LIC_STRLEN_COMPILATION_DATE + 1)]
            public byte[] szFirmwareDate_ANSI;  //!< Firmware date

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = LIC_STRLEN_COMPILATION_TIME + 1)]
            public byte[] szFirmwareTime_ANSI;  //!< Firmware time

            /// <summary>
            /// Fixed at 16 bytes directly rather than through a length constant.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szHardwareVersion_ANSI;  //!< Hardware version

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] szSerialNumber_ANSI;  //!< Serial number

            public GlobalW.TimeLiberoW timeTest;  //!< Date and time of test
            public UInt32 u32TestResult;  //!< Test result

            public UInt32 u32UniqueDeviceId2;  //!< STM32 unique device id 2
            public UInt32 u32UniqueDeviceId1;  //!< STM32 unique device id 1
            public UInt32 u32UniqueDeviceId0;  //!< STM32 unique device id 0

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_STRLEN_UNIQUE_DEVICE_ID + 1)]
            public byte[] szUniqueDeviceId_ANSI;  //!< STM32 unique device id 0

            public UInt32 u32DeviceId;  //!< Device id
            public UInt32 u32DeviceFamily;  //!< Device family

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_STRLEN_DEVICE_FAMILY + 1)]
            public byte[] szDeviceFamily_ANSI;  //!< Device family

            public UInt32 u32INF_DeviceType;  //!< Device type
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_STRLEN_DEVICE_TYPE + 1)]
            public byte[] szDeviceType_ANSI;  //!< Device type
            public GlobalW.TimeLiberoW timeInitialProgramming;  //!< Date and time of the first OEM/host program status
            public uint u32MeasurementsCountMax;  //!< Scrambled

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_STRLEN_BLE_MODULE_VERSION_NUMBER + 1)]
            public byte[] szBLE_ModuleHardwareVersion_ANSI;  //!< Version string of the bluetooth module embedded in liberoSX

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_STRLEN_BLE_MODULE_VERSION_NUMBER + 1)]
            public byte[] szBLE_ModuleFirmwareVersion_ANSI;  //!< Version string of the bluetooth module embedded in liberoSX

            public UInt64 u64OwnBluetoothDeviceAddress;  //!< 48-bit own Bluetooth device address, 8-bit device address type and a 56-bit field of zeroes
            public GlobalW.TimeLiberoW timeProduction;  //!< Date and time of Production (last packaging)
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue1;  //!< NTC calibration value 1
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue2;  //!< NTC calibration value 2
            public UInt32 u32INF_NTC_SensorTemperatureCalibrationValue3;  //!< NTC calibration value 3
            public GlobalW.TimeLiberoW timeConfiguration;  //!< Date and time of configuration program
            public UInt32 u32ConfigProgrammingCounter;  //!< Number of configuration programming
            public UInt32 u32PdfVersion;  //!< PDF version
            public UInt32 u32OriginalDataVersion;  //!< Original Data version
            public UInt32 u32INF_ErrorVersion;  //!< Error version
            public UInt32 u32INF_StatusVersion;  //!< Status version
            public UInt32 u32INF_ConfigVersion;  //!< Config version
            public UInt32 u32INF_StringVersion;  //!< String version
            public UInt32 u32INF_MeasurementVersion;  //!< Measurement version
            public UInt32 u32INF_EventVersion;  //!< Event version

            public UInt32 u32DeviceCompatibilityMaskAllowed;  //!< Bit mask for liberoSX hardware type compatibility allowed
            public UInt32 u32DeviceCompatibilityMaskDenied;  //!< Bit mask for liberoSX hardware type compatibility denied
            public GlobalW.TimeLiberoW timeMinimalTau90;  //!< Day with minimal delta t90 in this data

            /// <summary>
            /// Any other field that grows or shrinks must be balanced by this count to keep the
            /// total at 512.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = INF_RESERVED_SIZE)]
            public UInt32[] au32Reserved;  //!< Reserved

            /// <summary>
            /// Last field, so its 4 bytes are the ones CalcCRC leaves out.
            /// </summary>
            public UInt32 u32Crc;  //!< CRC check sum
        }

        /// <summary>
        /// Single static mirror shared by FromArray, ToArray and both copy methods; it starts with
        /// null arrays, and FromArray replaces them with marshaled arrays of the declared sizes.
        /// </summary>
        static ByteArrayStructW internalData = new ByteArrayStructW();
        #endregion

        #region copy to values structure
        /// <summary>
        /// Copies each mirror field into s in declaration order; the text fields pass through
        /// GlobalW.GetString_ANSI, and everything else is assigned by value.
        /// </summary>
        static void CopyInternalToInformation(ref InformationStructW s)
        {
            s.u32InfoVersion = internalData.u32InfoVersion;
            s.szFirmwareVersion = GlobalW.GetString_ANSI(internalData.szFirmwareVersion_ANSI);
            s.szFirmwareDate = GlobalW.GetString_ANSI(internalData.szFirmwareDate_ANSI);
            s.szFirmwareTime = GlobalW.GetString_ANSI(internalData.szFirmwareTime_ANSI);

            s.szHardwareVersion = GlobalW.GetString_ANSI(internalData.szHardwareVersion_ANSI);

            s.szSerialNumber = GlobalW.GetString_ANSI(internalData.szSerialNumber_ANSI);
            s.timeTest = internalData.timeTest;
            s.u32TestResult = internalData.u32TestResult;

            s.u32UniqueDeviceId2 = internalData.u32UniqueDeviceId2;
            s.u32UniqueDeviceId1 = internalData.u32UniqueDeviceId1;
            s.u32UniqueDeviceId0 = internalData.u32UniqueDeviceId0;

            s.szUniqueDeviceId = GlobalW.GetString_ANSI(internalData.szUniqueDeviceId_ANSI);

            s.u32DeviceId = internalData.u32DeviceId;
            s.u32DeviceFamily = internalData.u32DeviceFamily;

            s.szDeviceFamily = GlobalW.GetString_ANSI(internalData.szDeviceFamily_ANSI);

            s.u32INF_DeviceType = internalData.u32INF_DeviceType;

            s.szDeviceType = GlobalW.GetString_ANSI(internalData.szDeviceType_ANSI);

            s.timeInitialProgramming = internalData.timeInitialProgramming;
            s.u32MeasurementsCountMax = internalData.u32MeasurementsCountMax;

            s.szBLE_ModuleHardwareVersion = GlobalW.GetString_ANSI(internalData.szBLE_ModuleHardwareVersion_ANSI);

            s.szBLE_ModuleFirmwareVersion = GlobalW.GetString_ANSI(internalData.szBLE_ModuleFirmwareVersion_ANSI);

            s.u64OwnBluetoothDeviceAddress = internalData.u64OwnBluetoothDeviceAddress;
            s.timeProduction = internalData.timeProduction;
            s.u32INF_NTC_SensorTemperatureCalibrationValue1 = internalData.u32INF_NTC_SensorTemperatureCalibrationValue1;
            s.u32INF_NTC_SensorTemperatureCalibrationValue2 = internalData.u32INF_NTC_SensorTemperatureCalibrationValue2;
            s.u32INF_NTC_SensorTemperatureCalibrationValue3 = internalData.u32INF_NTC_SensorTemperatureCalibrationValue3;
            s.timeConfiguration = internalData.timeConfiguration;
            s.u32ConfigProgrammingCounter = internalData.u32ConfigProgrammingCounter;
            s.u32PdfVersion = internalData.u32PdfVersion;
            s.u32OriginalDataVersion = internalData.u32OriginalDataVersion;
            s.u32INF_ErrorVersion = internalData.u32INF_ErrorVersion;
            s.u32INF_StatusVersion = internalData.u32INF_StatusVersion;
            s.u32INF_ConfigVersion = internalData.u32INF_ConfigVersion;
            s.u32INF_StringVersion = internalData.u32INF_StringVersion;
            s.u32INF_MeasurementVersion = internalData.u32INF_MeasurementVersion;
            s.u32INF_EventVersion = internalData.u32INF_EventVersion;
            s.u32DeviceCompatibilityMaskAllowed = internalData.u32DeviceCompatibilityMaskAllowed;
            s.u32DeviceCompatibilityMaskDenied = internalData.u32DeviceCompatibilityMaskDenied;
            s.timeMinimalTau90 = internalData.timeMinimalTau90;

            // Copies as many words as the mirror holds (50 after marshaling), so s.au32Reserved
            // must be at least that long.
            Array.Copy(internalData.au32Reserved, s.au32Reserved, internalData.au32Reserved.Length);

            s.u32Crc = internalData.u32Crc;
        }

        /// <summary>
        /// Reverse of CopyInternalToInformation, writing into the static mirror; each ANSI byte
        /// array is handed by ref to GlobalW.SetString_ANSI together with the matching string of s.
        /// </summary>
        static void CopyInformationToInternal(InformationStructW s)
        {
            internalData.u32InfoVersion = s.u32InfoVersion;
            GlobalW.SetString_ANSI(ref internalData.szFirmwareVersion_ANSI, s.szFirmwareVersion);
            GlobalW.SetString_ANSI(ref internalData.szFirmwareDate_ANSI, s.szFirmwareDate);
            GlobalW.SetString_ANSI(ref internalData.szFirmwareTime_ANSI, s.szFirmwareTime);

            GlobalW.SetString_ANSI(ref internalData.szHardwareVersion_ANSI, s.szHardwareVersion);

            GlobalW.SetString_ANSI(ref internalData.szSerialNumber_ANSI, s.szSerialNumber);
            internalData.timeTest = s.timeTest;
            internalData.u32TestResult = s.u32TestResult;

            internalData.u32UniqueDeviceId2 = s.u32UniqueDeviceId2;
            internalData.u32UniqueDeviceId1 = s.u32UniqueDeviceId1;
            internalData.u32UniqueDeviceId0 = s.u32UniqueDeviceId0;

            GlobalW.SetString_ANSI(ref internalData.szUniqueDeviceId_ANSI, s.szUniqueDeviceId);

            internalData.u32DeviceId = s.u32DeviceId;
            internalData.u32DeviceFamily = s.u32DeviceFamily;

            GlobalW.SetString_ANSI(ref internalData.szDeviceFamily_ANSI, s.szDeviceFamily);

            internalData.u32INF_DeviceType = s.u32INF_DeviceType;

            GlobalW.SetString_ANSI(ref internalData.szDeviceType_ANSI, s.szDeviceType);

            internalData.timeInitialProgramming = s.timeInitialProgramming;
            internalData.u32MeasurementsCountMax = s.u32MeasurementsCountMax;

            GlobalW.SetString_ANSI(ref internalData.szBLE_ModuleHardwareVersion_ANSI, s.szBLE_ModuleHardwareVersion);

            GlobalW.SetString_ANSI(ref internalData.szBLE_ModuleFirmwareVersion_ANSI, s.szBLE_ModuleFirmwareVersion);

            internalData.u64OwnBluetoothDeviceAddress = s.u64OwnBluetoothDeviceAddress;
            internalData.timeProduction = s.timeProduction;
            internalData.u32INF_NTC_SensorTemperatureCalibrationValue1 = s.u32INF_NTC_SensorTemperatureCalibrationValue1;
            internalData.u32INF_NTC_SensorTemperatureCalibrationValue2 = s.u32INF_NTC_SensorTemperatureCalibrationValue2;
            internalData.u32INF_NTC_SensorTemperatureCalibrationValue3 = s.u32INF_NTC_SensorTemperatureCalibrationValue3;
            internalData.timeConfiguration = s.timeConfiguration;
            internalData.u32ConfigProgrammingCounter = s.u32ConfigProgrammingCounter;
            internalData.u32PdfVersion = s.u32PdfVersion;
            internalData.u32OriginalDataVersion = s.u32OriginalDataVersion;
            internalData.u32INF_ErrorVersion = s.u32INF_ErrorVersion;
            internalData.u32INF_StatusVersion = s.u32INF_StatusVersion;
            internalData.u32INF_ConfigVersion = s.u32INF_ConfigVersion;
            internalData.u32INF_StringVersion = s.u32INF_StringVersion;
            internalData.u32INF_MeasurementVersion = s.u32INF_MeasurementVersion;
            internalData.u32INF_EventVersion = s.u32INF_EventVersion;
            internalData.u32DeviceCompatibilityMaskAllowed = s.u32DeviceCompatibilityMaskAllowed;
            internalData.u32DeviceCompatibilityMaskDenied = s.u32DeviceCompatibilityMaskDenied;
            internalData.timeMinimalTau90 = s.timeMinimalTau90;

            // Copies s.au32Reserved.Length words; a null source or a still-null destination
            // throws, and so does a source longer than the mirror's array. A shorter source leaves
            // the remaining reserved words of the mirror as they were.
            Array.Copy(s.au32Reserved, internalData.au32Reserved, s.au32Reserved.Length);

            internalData.u32Crc = s.u32Crc;
        }
        #endregion
    }
}
