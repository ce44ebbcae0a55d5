/*
 * Converts the 384-byte information record between its raw word layout and InformationStruct.
 * ReadFromFile fetches the bytes through Global.ReadFile and FromArray unpacks them; CheckCRC then
 * re-encodes the struct with ToArray and runs the CRC over the result. For logger types above CD,
 * nine extra words follow the measurement count and the reserved gap shrinks from 39 to 30 words,
 * so the ID and CRC stay in the last two words either way. FromArray and ToArray both read
 * Global.LoggerType on every call, so it must hold the logger's type before a record is read,
 * checked or written.
 */
using FENRETOR.LiberoCx.STM32_CRC;
using System;

namespace FENRETOR.LiberoCx.DataStruct
{
    /// <summary>
    /// INFORMATION_DATA, 102BH, PAGE 129, "11.2.2.26"
    /// </summary>
    public static class InformationData
    {
        /// <summary>
        /// 96 words: 94 data and reserved words, then the ID at byte 376 and the CRC at byte 380.
        /// </summary>
        public const int SIZE = 0x60 * 4;

        public const int LIC_STRLEN_VERSION_NUMBER = 15;
        public const int LIC_STRLEN_COMPILATION_DATE = 15;
        public const int LIC_STRLEN_COMPILATION_TIME = 15;
        public const int INF_STRLEN_UNIQUE_DEVICE_ID = 27;
        public const int INF_STRLEN_LOGGER_FAMILY = 19;
        public const int INF_STRLEN_LOGGER_TYPE = 11;

        public static UInt32 ID
        {
            // FromArray stores the ID word found in the data as it is; this property gives the
            // value for the current logger type.
            get { return (Global.LoggerType > Global.LOGGER_TYPE_CD) ? 0xD2D2D201 : 0xD2D2D200; }
        }

        public static int INF_RESREVED_SIZE
        {
            // Pads both layouts to 94 words before the ID: 55 + 39 = 94 without the extended
            // block, and 55 + 9 + 30 = 94 with it.
            get { return (Global.LoggerType > Global.LOGGER_TYPE_CD) ? 30 : 39; }
        }

        public static InformationStruct NewStruct()
        {
            byte[] data = new byte[SIZE];
            return FromArray(data, 0);
        }

        public static InformationStruct FromArray(byte[] data, int offset)
        {
            InformationStruct s = default(InformationStruct);
            // The buffer is reused for every string; GetString_ANSI clears everything after the
            // terminator, so a later, shorter field picks up no byte left from an earlier one.
            byte[] buffer = new byte[32];

            // index counts 4-byte words, so each 16-byte string field moves it by 4 and the five
            // strings end at word 20.
            int index = 0;
            // 0000H
            Array.Copy(data, offset + (index * 4), buffer, 0, 16);
            s.szFirmwareVersion = Global.GetString_ANSI(buffer); index += 4;
            // 0010H
            Array.Copy(data, offset + (index * 4), buffer, 0, 16);
            s.szFirmwareDate = Global.GetString_ANSI(buffer); index += 4;
            // 0020H
            Array.Copy(data, offset + (index * 4), buffer, 0, 16);
            s.szFirmwareTime = Global.GetString_ANSI(buffer); index += 4;
            // 0030H
            Array.Copy(data, offset + (index * 4), buffer, 0, 16);
            s.szHardwareVersion = Global.GetString_ANSI(buffer); index += 4;
            // 0040H
            Array.Copy(data, offset + (index * 4), buffer, 0, 16);
            s.szSerialNumber = Global.GetString_ANSI(buffer); index += 4;
            // 0050H
            s.timeTest.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32TestResult = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32UniqueDeviceId2 = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32UniqueDeviceId1 = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32UniqueDeviceId0 = BitConverter.ToUInt32(data, offset + (4 * index++));
            // 0064H
            Array.Copy(data, offset + (4 * index), buffer, 0, 28);
            // The 28-byte field spans 7 words, taking index from 25 to 32, which is byte 0x80.
            s.szUniqueDeviceId = Global.GetString_ANSI(buffer); index += 7;
            // 0080H
            s.timeProduction.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32LotNumber = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32ConfigVersion = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.timeConfiguration.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32ConfigProgrammingCounter = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32LoggerIdPrefix = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32LoggerId = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32LoggerFamily = BitConverter.ToUInt32(data, offset + (4 * index++));
            // 00A0H
            Array.Copy(data, offset + (4 * index), buffer, 0, 20);
            // 20 bytes are 5 words, taking index from 40 to 45, byte 0xB4.
            s.szLoggerFamily = Global.GetString_ANSI(buffer); index += 5;
            // 00B4H
            s.u32LoggerType = BitConverter.ToUInt32(data, offset + (4 * index++));
            // 00B8H
            Array.Copy(data, offset + (4 * index), buffer, 0, 12);
            // 12 bytes are 3 words, taking index from 46 to 49, byte 0xC4.
            s.szLoggerType = Global.GetString_ANSI(buffer); index += 3;
            // 00C4H
            s.timeInitialProgramming.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.timeExpiryDate.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32PdfVersion = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32OriginalDataVersion = BitConverter.ToUInt32(data, offset + (4 * index++));
            // Read as signed because timeBatteryRunning is a TimeSpanLiberoC, whose TimeStamp is
            // Int32.
            s.timeBatteryRunning.TimeStamp = BitConverter.ToInt32(data, offset + (4 * index++));
            s.u32MeasurementsCountMax = BitConverter.ToUInt32(data, offset + (4 * index++));
            // The extended block starts at word 55, right after the measurement count; for CD and
            // lower types its fields stay zero.
            if (Global.LoggerType > Global.LOGGER_TYPE_CD) {
                s.u32MeasuringChannels = BitConverter.ToUInt32(data, offset + (4 * index++));
                s.u32FirmwareVersionBLE = BitConverter.ToUInt32(data, offset + (4 * index++));
                s.u32HardwareVersionBLE = BitConverter.ToUInt32(data, offset + (4 * index++));
                // ToUInt64 reads 8 bytes, so the value takes words 58 and 59; the index++ below
                // steps over the second of them.
                s.u48AddressBLE = BitConverter.ToUInt64(data, offset + (4 * index++));
                index++;
                s.u32SensorId = BitConverter.ToUInt32(data, offset + (4 * index++));
                s.timeCalibration.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
                s.last_expiry_date.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
                s.max_battery_runtime.TimeStamp = BitConverter.ToInt32(data, offset + (4 * index++));
            }
            // index is 55 without the extended block and 64 with it; adding the reserved size
            // brings both to 94.
            index += INF_RESREVED_SIZE;
            s.u32ID = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.u32Crc = BitConverter.ToUInt32(data, offset + (4 * index++));
            return s;
        }

        public static byte[] ToArray(InformationStruct s)
        {
            byte[] data = new byte[SIZE];
            // Fields are written in the order and at the word positions FromArray reads them, and
            // the reserved words stay zero from the new array; a change to one method must be made
            // in the other too, since CheckCRC compares against this output.
            int index = 0;
            // 0000H
            Global.SetString_ANSI(ref data, 4 * index, s.szFirmwareVersion, 16); index += 4;
            // 0010H
            Global.SetString_ANSI(ref data, 4 * index, s.szFirmwareDate, 16); index += 4;
            // 0020H
            Global.SetString_ANSI(ref data, 4 * index, s.szFirmwareTime, 16); index += 4;
            // 0030H
            Global.SetString_ANSI(ref data, 4 * index, s.szHardwareVersion, 16); index += 4;
            // 0040H
            Global.SetString_ANSI(ref data, 4 * index, s.szSerialNumber, 16); index += 4;
            // 0050H
            Array.Copy(BitConverter.GetBytes(s.timeTest.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32TestResult), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId2), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId1), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId0), 0, data, 4 * index++, 4);
            // 0064H
            Global.SetString_ANSI(ref data, 4 * index, s.szUniqueDeviceId, 28); index += 7;
            // 0080H
            Array.Copy(BitConverter.GetBytes(s.timeProduction.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32LotNumber), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32ConfigVersion), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeConfiguration.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32ConfigProgrammingCounter), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32LoggerIdPrefix), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32LoggerId), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32LoggerFamily), 0, data, 4 * index++, 4);
            // 00A0H
            Global.SetString_ANSI(ref data, 4 * index, s.szLoggerFamily, 20); index += 5;
            // 00B4H
            Array.Copy(BitConverter.GetBytes(s.u32LoggerType), 0, data, 4 * index++, 4);
            // 00B8H
            Global.SetString_ANSI(ref data, 4 * index, s.szLoggerType, 12); index += 3;
            // 00C4H
            Array.Copy(BitConverter.GetBytes(s.timeInitialProgramming.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeExpiryDate.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32PdfVersion), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32OriginalDataVersion), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeBatteryRunning.TimeStamp), 0, data, 4 * index++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasurementsCountMax), 0, data, 4 * index++, 4);
            if (Global.LoggerType > Global.LOGGER_TYPE_CD) {
                Array.Copy(BitConverter.GetBytes(s.u32MeasuringChannels), 0, data, 4 * index++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32FirmwareVersionBLE), 0, data, 4 * index++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32HardwareVersionBLE), 0, data, 4 * index++, 4);
                // GetBytes of the 64-bit value yields 8 bytes, filling words 58 and 59; the
                // index++ below skips the second word.
                Array.Copy(BitConverter.GetBytes(s.u48AddressBLE), 0, data, 4 * index++, 8);
                index++;
                Array.Copy(BitConverter.GetBytes(s.u32SensorId), 0, data, 4 * index++, 4);
                Array.Copy(BitConverter.GetBytes(s.timeCalibration.TimeStamp), 0, data, 4 * index++, 4);
                Array.Copy(BitConverter.GetBytes(s.last_expiry_date.TimeStamp), 0, data, 4 * index++, 4);
                Array.Copy(BitConverter.GetBytes(s.max_battery_runtime.TimeStamp), 0, data, 4 * index++, 4);
            }
            // Brings index to 94 on both layouts, matching FromArray.
            index += INF_RESREVED_SIZE;
            Array.Copy(BitConverter.GetBytes(s.u32ID), 0, data, 4 * index++, 4);
            // Word 95, bytes 380 to 383, the last word of the record.
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, data, 4 * index++, 4);
            return data;
        }

        public static bool CheckCRC(InformationStruct s)
        {
            CRC32 crcCalc = new CRC32();
            byte[] raw = ToArray(s);
            // The record counts as valid when the CRC over all 384 bytes, stored CRC included,
            // comes out zero.
            uint crc = crcCalc.CalcCRC(raw, raw.Length);
            return crc == 0;
        }

        public static uint CalcCRC(InformationStruct s)
        {
            CRC32 crcCalc = new CRC32();
            byte[] raw = ToArray(s);
            // Covers the first 380 bytes, so the stored CRC word does not affect the result.
            return crcCalc.CalcCRC(raw, raw.Length - 4);
        }

        public static bool ReadFromFile(string filename, ref InformationStruct s)
        {
            bool isSuccessful = false;
            byte[] data = Global.ReadFile(filename, SIZE);
            // On a short read s is left as passed in and false is returned; otherwise s is
            // overwritten even if the CRC check fails.
            if (data.Length >= SIZE)
            {
                s = InformationData.FromArray(data, 0);
                isSuccessful = InformationData.CheckCRC(s);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Field order here does not follow the wire order; only FromArray and ToArray fix
        /// positions. String fields are null in a default struct, which ToArray writes as zeroed
        /// fields.
        /// </summary>
        public struct InformationStruct
        {
            public string szFirmwareVersion;
            public string szFirmwareDate;
            public string szFirmwareTime;
            public string szHardwareVersion;
            public string szSerialNumber;
            public Global.TimeLiberoC timeTest;
            public UInt32 u32TestResult;
            public UInt32 u32UniqueDeviceId2;
            public UInt32 u32UniqueDeviceId1;
            public UInt32 u32UniqueDeviceId0;
            public string szUniqueDeviceId;
            public Global.TimeLiberoC timeProduction;
            public UInt32 u32LotNumber;
            public UInt32 u32ConfigVersion;
            public Global.TimeLiberoC timeConfiguration;
            public UInt32 u32ConfigProgrammingCounter;
            public UInt32 u32LoggerIdPrefix;
            public UInt32 u32LoggerId;
            public UInt32 u32LoggerFamily;
            public string szLoggerFamily;
            public UInt32 u32LoggerType;
            public string szLoggerType;
            public Global.TimeLiberoC timeInitialProgramming;
            public Global.TimeLiberoC timeExpiryDate;
            public Global.TimeSpanLiberoC timeBatteryRunning;
            public UInt32 u32MeasurementsCountMax;
            public UInt32 u32MeasuringChannels;
            public Global.TimeLiberoC last_expiry_date;
            public Global.TimeSpanLiberoC max_battery_runtime;
            public UInt32 u32PdfVersion;
            public UInt32 u32OriginalDataVersion;
            public UInt32 u32FirmwareVersionBLE;
            public UInt32 u32HardwareVersionBLE;
            /// <summary>
            /// Holds all 8 bytes read from words 58 and 59.
            /// </summary>
            public UInt64 u48AddressBLE;
            public UInt32 u32SensorId;
            public Global.TimeLiberoC timeCalibration;
            public UInt32 u32ID;
            public UInt32 u32Crc;
        }
    }
}
