/*
 * Converts a fixed 256-byte error record between its raw word layout, in BitConverter's byte
 * order, and ErrorStruct, and checks it with the CRC32 helper. ReadFromFile fetches the bytes
 * through Global.ReadFile and FromArray unpacks them word by word. CheckCRC and CalcCRC re-pack
 * the struct with ToArray before computing, so FromArray and ToArray must keep exactly mirrored
 * layouts. The layout is one ID word, 27 two-word log frames, 8 flag words and a closing CRC word.
 */
using FENRETOR.LiberoCx.STM32_CRC;
using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static class ErrorData
    {
        /// <summary>
        /// 2^8 = 0x100 = 4 * 64
        /// </summary>
        public const int SIZE = 0x40 * 4;

        public const UInt32 ID = 0xC3C3C300;

        /// <summary>
        /// Together with the 27 log frames these flag words fill SIZE exactly: 1 ID + 27 × 2 + 8 +
        /// 1 CRC = 64 words of 4 bytes = 256 bytes.
        /// </summary>
        public const int ERR_FLAGS_ARRAY_SIZE = 8;
        public const int ERR_LOG_ARRAY_SIZE = 27;

        public static ErrorStruct NewStruct()
        {
            // An all-zero buffer gives a struct with zero ID and CRC but with both arrays
            // allocated at full length, so callers can index them at once.
            byte[] data = new byte[SIZE];
            return FromArray(data, 0);
        }

        public static ErrorStruct FromArray(byte[] data, int offset)
        {
            ErrorStruct s = default(ErrorStruct);

            // index counts 4-byte words, not bytes; each read is at offset + 4 × index.
            int index = 0;
            s.u32ID = BitConverter.ToUInt32(data, offset + (4 * index++));
            s.asErrorLog = new sERR_Frame_t[ERR_LOG_ARRAY_SIZE];
            for (int i = 0; i < ERR_LOG_ARRAY_SIZE; i++)
            {
                // Each log frame takes two words: the timestamp word, then a word split into id
                // byte, count byte and 16-bit data value at byte offsets 0, 1 and 2.
                s.asErrorLog[i].firstTime.TimeStamp = BitConverter.ToUInt32(data, offset + (4 * index++));
                // ToChar reads two bytes, but the cast keeps only the low one, which on a
                // little-endian host is the byte at this offset.
                s.asErrorLog[i].u8ErrorId = (byte)(BitConverter.ToChar(data, offset + (4 * index)));
                s.asErrorLog[i].u8ErrorCnt = (byte)(BitConverter.ToChar(data, offset + (4 * index) + 1));
                s.asErrorLog[i].u16ErrorData = BitConverter.ToUInt16(data, offset + (4 * index) + 2);
                // Steps past the frame's second word, which the three reads above address by hand
                // without moving index.
                index++;
            }
            s.au32ErrorFlags = new UInt32[ERR_FLAGS_ARRAY_SIZE];
            for (int i = 0; i < ERR_FLAGS_ARRAY_SIZE; i++) {
                s.au32ErrorFlags[i] = BitConverter.ToUInt32(data, offset + (4 * index++));
            }
            // After 1 + 54 + 8 words index is 63, so the CRC comes from bytes 252 to 255.
            s.u32Crc = BitConverter.ToUInt32(data, offset + (4 * index));
            return s;
        }

        public static byte[] ToArray(ErrorStruct s)
        {
            byte[] data = new byte[SIZE];
            int index = 0;
            Array.Copy(BitConverter.GetBytes(s.u32ID), 0, data, 4 * index++, 4);
            for (int i = 0; i < ERR_LOG_ARRAY_SIZE; i++)
            {
                Array.Copy(BitConverter.GetBytes(s.asErrorLog[i].firstTime.TimeStamp), 0, data, 4 * index++, 4);
                // Copying only the first byte of the 2-byte Int16 stores its low byte on a
                // little-endian host, matching the reads in FromArray.
                Array.Copy(BitConverter.GetBytes((Int16)s.asErrorLog[i].u8ErrorId), 0, data, 4 * index, 1);
                Array.Copy(BitConverter.GetBytes((Int16)s.asErrorLog[i].u8ErrorCnt), 0, data, (4 * index) + 1, 1);
                Array.Copy(BitConverter.GetBytes(s.asErrorLog[i].u16ErrorData), 0, data, (4 * index) + 2, 2);
                index++;
            }
            for (int i = 0; i < ERR_FLAGS_ARRAY_SIZE; i++) {
                Array.Copy(BitConverter.GetBytes(s.au32ErrorFlags[i]), 0, data, 4 * index++, 4);
            }
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, data, 4 * index, 4);
            return data;
        }

        public static bool CheckCRC(ErrorStruct s)
        {
            CRC32 crcCalc = new CRC32();
            byte[] raw = ToArray(s);
            // The record counts as valid when the CRC over all 256 bytes, stored CRC included,
            // comes out zero.
            uint crc = crcCalc.CalcCRC(raw, raw.Length);
            return crc == 0;
        }

        public static uint CalcCRC(ErrorStruct s)
        {
            CRC32 crcCalc = new CRC32();
            byte[] raw = ToArray(s);
            // Leaves out the last 4 bytes, the CRC word itself, so the result does not depend on
            // the CRC currently held in s.
            return crcCalc.CalcCRC(raw, raw.Length - 4);
        }

        public static bool ReadFromFile(string filename, ref ErrorStruct s)
        {
            bool isSuccessful = false;
            byte[] data = Global.ReadFile(filename, SIZE);
            // A short read leaves s as passed in and returns false; a full read always overwrites
            // s, even when the CRC check then fails.
            if (data.Length >= SIZE)
            {
                s = ErrorData.FromArray(data, 0);
                isSuccessful = ErrorData.CheckCRC(s);
            }
            return isSuccessful;
        }

        public struct ErrorStruct
        {
            public UInt32 u32ID;
            public sERR_Frame_t[] asErrorLog;
            public UInt32[] au32ErrorFlags;
            public UInt32 u32Crc;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct sERR_Frame_t
        {
            public Global.TimeLiberoC firstTime;
            public byte u8ErrorId;
            public byte u8ErrorCnt;
            public UInt16 u16ErrorData;
        }
    }
}
