using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class ErrorData
    {
        #region Definitions
        // SIZE according to Libero-C UserManual, Libero-C.h
        public const int SIZE = 256;

        // Size of the array that holds bit flags that were set in this logger
        public const int ERR_FLAGS_ARRAY_SIZE = 8;

        /// <summary>
        /// Each frame is 8 bytes, so 27 frames take 216 bytes. Together with 4 for the ID, 32 for
        /// the flags and 4 for the CRC, this makes 256 = SIZE.
        /// </summary>
        public const int ERR_LOG_ARRAY_SIZE = 27; //!< Size of the error log array
        #endregion

        #region ERROR DATA
        /// <summary>
        /// Sequential layout by default for structs. There is no Pack = 1 here, and the layout
        /// relies on every member being 4-byte aligned so that no padding appears.
        /// </summary>
        public struct ErrorStruct
        {
            public uint u32ID;                          //!< Rec ID stored in this record
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = ERR_LOG_ARRAY_SIZE)]
            public sERR_Frame_t[] asErrorLog;  //!< Log with the errors that happened

            /// <summary>
            /// 8 UInt32 words give 256 flag bits.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)ERR_FLAGS_ARRAY_SIZE)]
            public uint[] au32ErrorFlags;              //!< Array of bit flags (2 flags stored in an u32) that indicate every error raised in this logger. Every error of the list in sERR_Frame_t usage field has own bit (if set, then the error happened)
            /// <summary>
            /// Must stay last for CalcCRC and CheckCRC.
            /// </summary>
            public uint u32Crc;                         //<! CRC of the error record
        };

        // @ingroup DataStructure
        //******************************************************************//
        /// @brief          StructType for an error
        /// @details	    every time an error occurs or has the first occurrence after starting the device or on every occurrence 
        ///                 (see @ref eERR_IDs_t for the actual error behaviour) an structure is written (in a file) which consists of these 8 byte fields.
        ///                 The error file contains only error structures that occurred since last start or have the ERR_EDF_MODE_FIRST_MODE_GHOST mode (see @ref eERR_IDs_t).
        //******************************************************************//
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct sERR_Frame_t
        {
            /// <summary>
            /// The remaining 1 + 1 + 2 bytes bring the frame to 8 bytes only if TimeLiberoC is 4
            /// bytes wide.
            /// </summary>
            public Global.TimeLiberoC firstTime;             //!< TimeLiberoC of the error
            public byte u8ErrorId;        //!< Id of the error (see @ref eERR_IDs_t for a list of available errors)
            public byte u8ErrorCnt;       //!< Count how often the error has occured (if no FIRST_x mode is enabled)
            public ushort u16ErrorData;   //!< Data depends on the error id. LSB part is a copy of the actual error (if no FIRST_x mode is enabled), if required and possible the actual error data (i.e for EDF it is the count of all christmas trees)
        };
        #endregion

        #region Methods
        /// <summary>
        /// Marshals zero bytes so that both arrays are allocated at their fixed lengths.
        /// </summary>
        public static ErrorStruct NewStruct()
        {
            Byte[] data = new byte[ErrorData.SIZE];
            Array.Clear(data, 0, data.Length);
            return  ErrorData.FromArray(data, 0);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static ErrorStruct FromArray(Byte[] data, int offset)
        {
            ErrorData.ErrorStruct s = new ErrorData.ErrorStruct();

            int size = Marshal.SizeOf(s);

            // Throws when the frame count, the flag count or TimeLiberoC's width no longer adds up
            // to 256.
            if (ErrorData.SIZE == size)
            {
                IntPtr i = Marshal.AllocHGlobal(size);
                // The data array must hold at least SIZE bytes after offset.
                Marshal.Copy(data, offset, i, size);
                s = (ErrorData.ErrorStruct)Marshal.PtrToStructure(i, s.GetType());
                Marshal.FreeHGlobal(i);
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
            return s;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static Byte[] ToArray(ErrorData.ErrorStruct s)
        {
            int size = Marshal.SizeOf(s);
            if (ErrorData.SIZE == size)
            {
                Byte[] data = new Byte[size];
                IntPtr i = Marshal.AllocHGlobal(size);
                // Passing true frees nested data in the block, which here is freshly allocated
                // memory.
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
        /// A zero result over all 256 bytes, stored CRC included, means the record is intact.
        /// </summary>
        public static bool CheckCRC(ErrorData.ErrorStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = ErrorData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length);

            return (crc32 == 0);
        }

        /// <summary>
        /// Covers the first 252 bytes, so the result can be written into u32Crc before the record
        /// is saved.
        /// </summary>
        public static UInt32 CalcCRC(ref ErrorData.ErrorStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = ErrorData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length - 4);

            return crc32;
        }

        /// <summary>
        /// A short file gives false without touching s. A full-length file with a bad CRC still
        /// overwrites s.
        /// </summary>
        public static bool ReadFromFile(String file, ref ErrorData.ErrorStruct s)
        {
            Byte[] array = Global.ReadFile(file, ErrorData.SIZE);
            if ( array.Length >= ErrorData.SIZE )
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
