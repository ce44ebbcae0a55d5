/*
 * Converts a 256-byte test record between raw bytes and TestStruct and checks its CRC-32.
 * Global.LoggerType picks one of two layouts on every call: above 57104 an ID layout that starts
 * with three unique-ID words, otherwise a serial layout that starts with five strings including
 * the serial number. FromArray and ToArray walk the record as 32-bit slots with a running index i
 * (byte offset 4 * i), with each string taking four slots, so both must list fields in the same
 * order and see the same LoggerType. Either layout pads up to slot 63, where the CRC sits, and
 * ReadFromFile chains reading, FromArray and CheckCRC.
 */
using System;
using FENRETOR.LiberoCx.STM32_CRC;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static class TestData
    {
        /// <summary>
        /// Record length in bytes for both layouts: 64 slots of 4 bytes, the last one holding the
        /// CRC. ToArray always allocates exactly this much, and FromArray needs this many bytes
        /// from its offset.
        /// </summary>
        public const int SIZE = 256;
        /// <summary>
        /// Slots skipped after u32RevisionCpu in the ID layout (slots 21 and 22); FromArray ignores
        /// their bytes and ToArray leaves them zero.
        /// </summary>
        public const int TST_RESREVED_SIZE1 = 2;
        public const int TST_RESREVED_SIZE2 = 1;
        public const int TST_STRLEN_SERIAL_NUMBER = 15;

        /// <summary>
        /// Padding slots between the last field and the CRC, sized so the CRC lands in slot 63 in
        /// both layouts: the ID layout fills slots 0 to 52, so 53 + 10 = 63, and the serial layout
        /// fills 0 to 36, so 37 + 26 = 63. Adding or removing a field in either layout means
        /// changing the matching value. It is evaluated on each access, so it follows the current
        /// LoggerType.
        /// </summary>
        public static int TST_RESREVED_SIZE3
        {
            get
            {
                if(Global.LoggerType > 57104)
                {
                    return 10;
                }
                else
                {
                    return 26;
                }
            }
        }

        /// <summary>
        /// FromArray casts the raw 32-bit word without checking it, so values other than 0 and 1
        /// become unnamed enum values, and ToArray writes them back unchanged.
        /// </summary>
        public enum eTST_STATE_t : int
        {
            eSTATE_ELECTRICAL = 0,
            eSTATE_VISUAL     = 1,
        }

        /// <summary>
        /// Holds the fields of both layouts; each layout reads and writes only its own subset, so
        /// after FromArray the others keep their defaults (zero, or null for strings) and ToArray
        /// ignores them. Declaration order is not byte order: u32SensorId is declared after
        /// timeTest but sits in slot 19, before the timestamp in slot 23.
        /// </summary>
        public struct TestStruct
        {
            public uint u32UniqueDeviceId2;
            public uint u32UniqueDeviceId1;
            public uint u32UniqueDeviceId0;
            public string szFirmwareVersion;    // 16
            public string szFirmwareDate;       // 16
            public string szFirmwareTime;       // 16
            public string szHardwareVersion;    // 16
            public string szSerialNumber;       // 16
            /// <summary>
            /// Only its TimeStamp member goes through the byte record.
            /// </summary>
            public Global.TimeLiberoC timeTest;
            public eTST_STATE_t eStatus;        // 4
            public uint u32TestResult;          // 4
            public uint u32SensorId;            // 4
            public uint u32RevisionCpu;         // 4
            public uint u32Error;               // 4

            public int i32Vcpu0;                // 4
            public int i32Vcpu1;
            public int i32Ishelf;
            public int i32Irun;
            public int i32Vcpu2;                // 4
            public int i32Ibat;
            public int i32Iusb;
            public int i32Istop;                // 4
            public uint u32VBat0;               // 4
            public uint u32TempInt;
            public uint u32VRefInt;
            public uint u32FrequencyLSE;
            public uint u32FrequencyHSE;        // 4
            public int i32BlePowerCH0;          // 4
            public int i32BleFrequencyOffsetCH0;
            public int i32BleFailureRateCH0;
            public int i32BlePowerCH19;         // 4
            public int i32BleFrequencyOffsetCH19;
            public int i32BleFailureRateCH19;
            public int i32BlePowerCH37;         // 4
            public int i32BleFrequencyOffsetCH37;
            public int i32BleFailureRateCH37;
            public uint u32VBat1;               // 4
            public uint u32Temperature;         // 4
            public uint u32Humidity;            // 4

            public uint u32TemperatureCal1;     // 4
            public uint u32TemperatureCal2;     // 4
            public uint u32TemperatureCal3;     // 4
            public uint u32TemperatureCal4;     // 4
            public uint u32VoltageCal;          // 4
            public uint u32CurrentQuiescent;    // 4
            public uint timeLCDsegmentTest;     // 4
            public uint u32PlausibilityBatMin;  // 4
            public uint u32PlausibilityBatMax;  // 4
            public uint u32PlausibilityBat;     // 4
            public uint u32PlausibilityNTCmin;  // 4
            public uint u32PlausibilityNTCmax;  // 4
            public uint u32PlausibilityNTC;     // 4

            public uint u32Crc;                 // 4
        }

        /// <summary>
        /// Parses an all-zero 256-byte buffer, so the numbers and u32Crc are zero and eStatus is
        /// eSTATE_ELECTRICAL. Which fields get set still follows LoggerType; in the ID layout
        /// szSerialNumber stays null.
        /// </summary>
        public static TestStruct NewStruct()
        {
            byte[] data = new byte[SIZE];
            return FromArray(data, 0);
        }

        /// <summary>
        /// Reads the layout chosen by LoggerType starting at offset; data must hold at least offset
        /// + 256 bytes, or the BitConverter and Array.Copy calls throw. Numbers are taken in the
        /// host's byte order. u32Crc is only copied, not verified; CheckCRC does that.
        /// </summary>
        public static TestStruct FromArray(byte[] data, int offset)
        {
            TestStruct s = new TestStruct();
            // 32 bytes although each string copies only 16: bytes 16 to 31 are never written and
            // stay zero, while each copy fully overwrites bytes 0 to 15, so nothing from the
            // previous string carries over.
            byte[] tmparray = new byte[8 * sizeof(UInt32)];
            int i = 0;
            // ID layout slots: 0-2 unique IDs, 3-18 four 16-byte strings, 19-20 sensor ID and CPU
            // revision, 23-26 timestamp, status, result and error, 27-48 measurements, and 50-52
            // VBat1, temperature and humidity. ToArray writes the same map.
            if (Global.LoggerType > 57104)
            {
                // The post-increment makes each read use the current slot before advancing, so the
                // three IDs come from bytes 0, 4 and 8 past offset and i ends at 3.
                s.u32UniqueDeviceId2 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32UniqueDeviceId1 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32UniqueDeviceId0 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                // After each 16-byte string i moves on four slots; the first string spans slots 3
                // to 6, so i becomes 7.
                s.szFirmwareVersion = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szFirmwareDate = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szFirmwareTime = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szHardwareVersion = Global.GetString_ANSI(tmparray); i += 4;

                s.u32SensorId = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32RevisionCpu = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                // Skips slots 21 and 22, so the timestamp is read from slot 23 (byte 92).
                i += TST_RESREVED_SIZE1;

                s.timeTest.TimeStamp = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.eStatus = (eTST_STATE_t)BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TestResult = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32Error = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));

                s.i32Vcpu0 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Vcpu1 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Ishelf = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Irun = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Vcpu2 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Ibat = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Iusb = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32Istop = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.u32VBat0 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TempInt = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32VRefInt = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32FrequencyLSE = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32FrequencyHSE = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.i32BlePowerCH0 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFrequencyOffsetCH0 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFailureRateCH0 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BlePowerCH19 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFrequencyOffsetCH19 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFailureRateCH19 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BlePowerCH37 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFrequencyOffsetCH37 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                s.i32BleFailureRateCH37 = BitConverter.ToInt32(data, offset + (sizeof(Int32) * i++));
                // Skips slot 49, which ToArray leaves zero, so VBat1 comes from slot 50 (byte
                // 200).
                i++;
                s.u32VBat1 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32Temperature = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32Humidity = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));

                // i is 53 here and becomes 63, the CRC slot.
                i += TST_RESREVED_SIZE3;
            }
            else
            {
                // Serial layout slots: 0-19 five 16-byte strings, 20-22 timestamp, status and
                // result, 23-27 calibration values, and 29-36 quiescent current through
                // u32PlausibilityNTC.
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szFirmwareVersion = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szFirmwareDate = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szFirmwareTime = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szHardwareVersion = Global.GetString_ANSI(tmparray); i += 4;
                Array.Copy(data, offset + (i * sizeof(UInt32)), tmparray, 0, (4 * sizeof(UInt32)));
                s.szSerialNumber = Global.GetString_ANSI(tmparray); i += 4;
                s.timeTest.TimeStamp = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.eStatus = (eTST_STATE_t)BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TestResult = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TemperatureCal1 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TemperatureCal2 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TemperatureCal3 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32TemperatureCal4 = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32VoltageCal = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                // Skips slot 28, which ToArray also leaves zero.
                i++;
                s.u32CurrentQuiescent = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.timeLCDsegmentTest = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityBatMin = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityBatMax = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityBat = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityNTCmin = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityNTCmax = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));
                s.u32PlausibilityNTC = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i++));

                // i is 37 here and becomes 63.
                i += TST_RESREVED_SIZE3;
            }

            // Slot 63 in both layouts, bytes 252 to 255 past offset; i is not advanced because
            // nothing follows.
            s.u32Crc = BitConverter.ToUInt32(data, offset + (sizeof(UInt32) * i));
            return s;
        }

        /// <summary>
        /// Serialises s into a fresh zeroed 256-byte array from byte 0, using the same slot map as
        /// FromArray for the current LoggerType, so skipped and padding slots are zero. u32Crc is
        /// written as stored, not recomputed; set it from CalcCRC first if CheckCRC is to pass.
        /// </summary>
        public static byte[] ToArray(TestStruct s)
        {
            byte[] data = new byte[SIZE];
            int i = 0;

            if (Global.LoggerType > 57104)
            {
                Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId2), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId1), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32UniqueDeviceId0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                // Each string gets a 16-byte field of four slots; i goes 3, 7, 11, 15, then 19.
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareVersion, (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareDate, (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareTime, (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szHardwareVersion, (4 * sizeof(UInt32))); i += 4;

                Array.Copy(BitConverter.GetBytes(s.u32SensorId), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32RevisionCpu), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                i += TST_RESREVED_SIZE1;

                Array.Copy(BitConverter.GetBytes(s.timeTest.TimeStamp), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                // The enum is written as its 32-bit value, matching the cast in FromArray.
                Array.Copy(BitConverter.GetBytes((UInt32)s.eStatus), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TestResult), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32Error), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));

                // Signed values are written as their four bytes, the same width as the unsigned
                // slots.
                Array.Copy(BitConverter.GetBytes(s.i32Vcpu0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Vcpu1), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Ishelf), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Irun), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Vcpu2), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Ibat), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Iusb), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32Istop), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32VBat0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TempInt), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32VRefInt), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32FrequencyLSE), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32FrequencyHSE), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BlePowerCH0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFrequencyOffsetCH0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFailureRateCH0), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BlePowerCH19), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFrequencyOffsetCH19), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFailureRateCH19), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BlePowerCH37), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFrequencyOffsetCH37), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.i32BleFailureRateCH37), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                // Leaves slot 49 zero, the slot FromArray skips.
                i++;
                Array.Copy(BitConverter.GetBytes(s.u32VBat1), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32Temperature), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32Humidity), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
            }
            else
            {
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareVersion, (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareDate,    (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szFirmwareTime,    (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szHardwareVersion, (4 * sizeof(UInt32))); i += 4;
                Global.SetString_ANSI(ref data, i * sizeof(UInt32), s.szSerialNumber,    (4 * sizeof(UInt32))); i += 4;

                Array.Copy(BitConverter.GetBytes(s.timeTest.TimeStamp), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes((UInt32)s.eStatus), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TestResult), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TemperatureCal1), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TemperatureCal2), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TemperatureCal3), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32TemperatureCal4), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32VoltageCal), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                // Leaves slot 28 zero, the slot FromArray skips.
                i++;
                Array.Copy(BitConverter.GetBytes(s.u32CurrentQuiescent), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.timeLCDsegmentTest), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityBatMin), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityBatMax), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityBat), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityNTCmin), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityNTCmax), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
                Array.Copy(BitConverter.GetBytes(s.u32PlausibilityNTC), 0, data, sizeof(UInt32) * i++, sizeof(UInt32));
            }

            // Shared by both branches: i is 53 in the ID layout and 37 in the serial layout, and
            // TST_RESREVED_SIZE3 brings both to 63.
            i += TST_RESREVED_SIZE3;
            // Bytes 252 to 255; AccuCRC reads this word from its highest byte down.
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, data, sizeof(UInt32) * i, sizeof(UInt32));
            return data;
        }

        /// <summary>
        /// Re-serialises s and runs the CRC over all 256 bytes, stored CRC included. AccuCRC feeds
        /// each word from its highest byte down, so on a little-endian host the stored CRC enters
        /// the register most significant byte first; with no reflection and zero XorOut this leaves
        /// 0 exactly when u32Crc equals CalcCRC(s). Because it checks ToArray's output, bytes in
        /// skipped or padding slots of the original data are not covered, since ToArray writes
        /// zeros there.
        /// </summary>
        public static Boolean CheckCRC(TestStruct s)
        {
            CRC32 crc = new CRC32();
            byte[] packet = ToArray(s);
            UInt32 u32Value = crc.CalcCRC(packet, packet.Length);
            return (0 == u32Value);
        }

        /// <summary>
        /// Serialises s and runs the CRC over the first 252 bytes (256 - 4), leaving out slot 63,
        /// so the u32Crc already in s has no effect. 252 is a multiple of 4, which AccuCRC needs in
        /// order to process anything.
        /// </summary>
        public static UInt32 CalcCRC(TestStruct s)
        {
            CRC32 crc = new CRC32();
            byte[] packet = ToArray(s);
            return crc.CalcCRC(packet, (packet.Length - 1 * sizeof(UInt32)));
        }

        /// <summary>
        /// Global.ReadFile is asked for 256 bytes; with fewer, the method returns false and leaves
        /// s untouched. Otherwise s is overwritten before the CRC check, so s holds parsed data
        /// even when false is returned.
        /// </summary>
        public static Boolean ReadFromFile(string filename, ref TestStruct s)
        {
            bool IsReadOk = false;

            byte[] data = FENRETOR.LiberoCx.DataStruct.Global.ReadFile(filename, SIZE);
            if(data.Length >= SIZE)
            {
                s = FromArray(data, 0);
                IsReadOk = CheckCRC(s);
            }

            return IsReadOk;
        }
    }
}
