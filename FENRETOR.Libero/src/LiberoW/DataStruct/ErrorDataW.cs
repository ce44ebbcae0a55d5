/*
 * Converts a fixed 256-byte error record to and from ErrorStructW using interop marshaling, and
 * checks its CRC. NewStruct and ReadFromFile both go through FromArray, which copies the bytes
 * into unmanaged memory and marshals them into the struct. CheckCRC and CalcCRC go the other way
 * through ToArray and then hand the bytes to CRC32W. Both conversions throw
 * DataMisalignedException when the marshaled size differs from SIZE, so any layout change must
 * keep the struct at exactly 256 bytes.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace FENRETOR.LiberoW.DataStruct
{
    public static class ErrorDataW
    {
        #region Error Constants
        public const int SIZE = 256;

        /// <summary>
        /// 32 bytes of flags stored as 32-bit words: 32 / 4 = 8 entries.
        /// </summary>
        public const int ERR_FLAGS_ARRAY_SIZE = (32 / sizeof(UInt32));
        public const int ERR_LOG_ARRAY_SIZE = 27;
        #endregion

        #region Error HelperFunctions
        public static ErrorStructW NewStruct()
        {
            byte[] rawData = new byte[SIZE];
            Array.Clear(rawData, 0, rawData.Length);
            return FromArray(rawData, 0);
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static ErrorStructW FromArray(byte[] data, int offset)
        {
            ErrorStructW s = new ErrorStructW();
            int len = Marshal.SizeOf(s);

            if (len != SIZE)
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");

            IntPtr i = Marshal.AllocHGlobal(len);

            // create structure from ptr
            Marshal.Copy(data, offset, i, len);

            // PtrToStructure returns a new boxed struct; the instance created above only supplies
            // the type and the size measured against SIZE.
            s = (ErrorStructW)Marshal.PtrToStructure(i, s.GetType());

            Marshal.FreeHGlobal(i);

            return s;
        }

        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(ErrorStructW s)
        {
            int len = Marshal.SizeOf(s);

            if (len != SIZE)
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");

            byte[] arr = new byte[len];

            IntPtr temp = Marshal.AllocHGlobal(len);
            Marshal.StructureToPtr(s, temp, true);
            Marshal.Copy(temp, arr, 0, len);
            Marshal.FreeHGlobal(temp);
            return arr;

        }

        /// <summary>
        /// Runs the CRC over all 256 bytes, stored checksum included, and passes only when the
        /// result is zero; CalcCRC instead leaves out the last 4 bytes, which hold u32Crc.
        /// </summary>
        public static bool CheckCRC(ErrorStructW s)
        {
            FENRETOR.LiberoW.STM32_CRC.CRC32W w = new FENRETOR.LiberoW.STM32_CRC.CRC32W();

            byte[] byteData = ToArray(s);
            uint newCRC = w.CalcCRC(byteData, byteData.Length);

            return (newCRC == 0);
        }

        public static uint CalcCRC(ErrorStructW s)
        {
            FENRETOR.LiberoW.STM32_CRC.CRC32W w = new FENRETOR.LiberoW.STM32_CRC.CRC32W();

            byte[] byteData = ToArray(s);
            uint newCRC = w.CalcCRC(byteData, byteData.Length - 4);

            return newCRC;
        }

        public static bool ReadFromFile(string file, ref ErrorStructW s)
        {
            byte[] byteData = GlobalW.ReadFile(file, (int)SIZE);
            // Shorter input returns false and leaves s as it was; longer input is parsed from its
            // first SIZE bytes, and s is overwritten even when the CRC check that follows fails.
            if (byteData.Length >= SIZE)
            {
                s = ErrorDataW.FromArray(byteData, 0);

                return ErrorDataW.CheckCRC(s);
            }

            return false;
        }
        #endregion

        #region Error structure
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct sERR_Frame_tW
        {
            public GlobalW.TimeLiberoW firstTime;  //!< first error time of the same type and data
            public byte u8ErrorId;     //!< error id
            public byte u8ErrorCnt;    //!< error counter of type %u8ErrorId`
            public ushort u16ErrorData;  //!< error data
        };

        /// <summary>
        /// With the default sequential layout, 256 - 4 (ID) - 32 (flags) - 4 (CRC) leaves 216
        /// bytes, so each of the 27 frames must marshal to 8 bytes for the size check to hold.
        /// </summary>
        public struct ErrorStructW
        {
            public UInt32 u32ID;  //!< Error Log ID

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = ERR_LOG_ARRAY_SIZE)]
            public sERR_Frame_tW[] asErrorLog;//!< recent error log

            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = ERR_FLAGS_ARRAY_SIZE)]
            public UInt32[] au32ErrorFlags;

            public UInt32 u32Crc;  //!< CRC check sum
        }
        #endregion
    }
}
