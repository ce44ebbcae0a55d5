using FENRETOR.LiberoW.DataStruct;
using FENRETOR.LiberoW.STM32_CRC;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using static FENRETOR.LiberoW.DataStruct.GlobalW;

namespace FENRETOR.LiberoW.DataStruct
{
    /// <summary>
    /// This struct represents one block of Measurment (Logger) data.
    /// The layout exactly matches the struct #sLOG_MEASURMENT_t in file LiberoLogger.h
    /// of firmware source tree. ANY CHANGE to this struct must be reflected in that file.
    /// </summary>
    public static class MeasurmentDataW
    {
        public const int SIZE = 0x100;	         // size in bytes

        public const int MD_BLOCKS_PER_FILE = 20; // Number of measurment blocks per 5k file
        public const int MD_BLOCKS_TOTAL = 640;   // Number of measurment blocks that can be stored

        public const int MD_NO_OF_FILES = MD_BLOCKS_TOTAL / MD_BLOCKS_PER_FILE;

        public const int LOG_TEMP_VAL_PER_PAGE = 110; // LOG_TEMP_VAL_PER_PAGE must be equal to the firmware define (LiberoLogger.h)
                                                      // This is NOT the same as firmware define LOG_TEMP_VAL_PER_BLOCK!

        public const UInt32 ID = 0xAA55A501;        // fixed identification number to check if the flash content is valid

        /// <summary>
        /// we use 2 bit to describe the P / A / W / OoR / Bf of the temperature
        /// to do this we have to save it in a centi-degree-Bin format
        /// you have to shift temperature>>2 to get the original temperature format
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct sLOG_TEMP_DATA_tW
        {
            /// <summary>
            /// Raw 16-bit word as stored by the firmware: the low 12 bits hold the temperature
            /// value and the top 4 bits are the flags below, so writing it back keeps every flag.
            /// </summary>
            public UInt16 rawValue;

            public UInt16 u16TempInK
            {
                get
                {
                    // Masks the low 12 bits, so the value is 0..4095 and carries none of the flag
                    // bits.
                    return (UInt16)((rawValue & 0b0000111111111111) >> 0);
                }
            }
            public bool bAlarmFlag
            {
                get
                {
                    // Bit 12 is the alarm flag; bits 13, 14 and 15 below are warning, out-of-range
                    // and buffered.
                    return (((rawValue & 0b0001000000000000) >> 12) == 0b0001);
                }
            }
            public bool bWarningFlag
            {
                get
                {
                    return (((rawValue & 0b0010000000000000) >> 13) == 0b0001);
                }
            }
            public bool bOutOfRangeFlag
            {
                get
                {
                    return (((rawValue & 0b0100000000000000) >> 14) == 0b0001);
                }
            }
            public bool bBufferedFlag
            {
                get
                {
                    return (((rawValue & 0b1000000000000000) >> 15) == 0b0001);
                }
            }
        }

        /// <summary>
        /// Marshalled size must be exactly SIZE (256 bytes), or FromArray and ToArray throw;
        /// adding, removing or resizing a field breaks every read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct MeasurmentStructW
        {
            public UInt32 u32Id;              // Identification number of the LIBERO measurment type data.
                                              // Used to validate (sanity check) the read data.

            public UInt32 u32SeqNr;           // Block number starting from the time cnt->operational (sequence number).
                                              // Note that the sequence number wraps around after MD_BLOCKS_TOTAL entries.
                                              // To determine the valid range, we also need to look at the start and end block number indexes.

            public TimeLiberoW timeStart;

            public TimeSpanLiberoW timeInterval; //measurement interval in seconds

            /// <summary>
            /// Fixed at LOG_TEMP_VAL_PER_PAGE entries of 2 bytes each, so 110 values take 220 of
            /// the 256 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LOG_TEMP_VAL_PER_PAGE)]
            public sLOG_TEMP_DATA_tW[] aData;

            /// <summary>
            /// Number of entries in aData that hold data; entries past this count are still
            /// marshalled but carry no reading.
            /// </summary>
            public UInt16 u16Len;           //Length of valid measurment data stored [#of measureValue_record]

            public UInt16 u16Vbat;          //VBAT measurment value [0.01 Volts]
            public UInt16 u16NTCMaxDiff;    //NTC Max deviation

            public UInt16 u16RefMaxDiff;    //Ref PT1000 Max deviation
            public UInt16 u16FinalEvent;    //Final event states, that devices can not continue logging (Low-Voltage or Memory-Full) 
            /// <summary>
            /// Padding fields keep the marshalled size at 256 bytes so that u32CRC sits in the last
            /// 4 bytes, which is where CalcCRC stops.
            /// </summary>
            public UInt16 u16Pad;
            public UInt32 u32Pad;
            /// <summary>
            /// Must stay the last field: CalcCRC covers every byte before it, and CheckCRC runs
            /// over all 256 bytes including it.
            /// </summary>
            public UInt32 u32CRC;           // CRC Checksum
        }


        /// <summary>
        /// Create a new struct
        /// </summary> 
        /// <returns>Struct type MeasurmentDataW.MeasurmentStructW defined in MeasurementDataW</returns>
        public static MeasurmentStructW NewStruct()
        {
            // create array for given size and fill with zero
            byte[] s_Buffer = new byte[SIZE];
            // A zeroed buffer gives a struct with u32Id 0 and a zero CRC field, so it does not
            // pass as a valid block until its fields and CRC are set.
            Array.Clear(s_Buffer, 0, s_Buffer.Length);

            // Going through FromArray rather than default(MeasurmentStructW) gives aData a real
            // array of 110 entries instead of null.
            return FromArray(s_Buffer, 0);
        }

        /// <summary>
        /// Convert the struct by icopying data in a byte array to struct.
        /// </summary>
        /// <param name="data">byte array</param> 
        /// <param name="offset">offset in array</param> 
        /// <returns>Struct type MeasurmentDataW.MeasurmentStructW defined in MeasurementDataW</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static MeasurmentStructW FromArray(byte[] data, int offset)
        {
            MeasurmentStructW s = new MeasurmentStructW();

            // get size of struct
            int size = Marshal.SizeOf(s);

            // catch if struct doesn't fit to defines!
            if (size != MeasurmentDataW.SIZE) {
                // Guards against a layout that no longer matches the 256-byte firmware block; an
                // offset read would otherwise silently shift every field.
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // allocate memory (unmanaged)
            IntPtr ptrPoint = Marshal.AllocHGlobal(size);

            // copy data to allocated unmanaged memory
            Marshal.Copy(data, offset, ptrPoint, size);
            
            // convert to struct
            s = (MeasurmentStructW)Marshal.PtrToStructure(ptrPoint, s.GetType());
            
            // free
            Marshal.FreeHGlobal(ptrPoint);
            
            return s;
        }


        /// <summary>
        /// write struct to a byte array.
        /// </summary>
        /// <param name="s">structure type MeasurmentDataW.MeasurmentStructW defined in MeasurementDataW</param>
        /// <returns>byte array</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(MeasurmentStructW s)
        {
            // get size of struct
            int size = Marshal.SizeOf(s);

            // catch if struct doesn't fit to defines!
            if (size != MeasurmentDataW.SIZE) {
                throw new DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // create array for given size
            byte[] data = new byte[size];

            // allocate memory (unmanaged)
            IntPtr ptrPoint = Marshal.AllocHGlobal(size);

            // write struct to allocated unmanaged memory
            Marshal.StructureToPtr(s, ptrPoint, true);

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
        /// <param name="s">Struct type MeasurmentDataW.MeasurmentStructW defined in MeasurementDataW</param>
        /// <returns>Returns true if the checksum is correct</returns>
        public static bool CheckCRC(MeasurmentStructW s )
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // Running the CRC over the whole block, stored checksum included, gives zero when the
            // stored value matches; this relies on how CRC32W handles the trailing checksum.
            UInt32 Result = crc32.CalcCRC(data, data.Length);
            return (Result == 0);
        }


        /// <summary>
        /// Calculates the CRC of the struct.
        /// </summary> 
        /// <param name="s">Struct type MeasurmentDataW.MeasurmentStructW</param>
        /// <returns>Returns CRC</returns>
        public static UInt32 CalcCRC(MeasurmentStructW s)
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // Leaves out the trailing 4-byte u32CRC, so the result is the value to store into that
            // field.
            return crc32.CalcCRC(data, data.Length - 4);
        }


        /// <summary>
        /// Reads up to 20 log data blocks from a file (5k)
        /// </summary>
        /// <param name="aS">array of MeasurmentDataW.MeasurmentStructW to get the file data in</param>
        /// <returns>Number of log data entries</returns>
        public static int ReadFromFile(string file, ref MeasurmentStructW[] aS)
        {
            byte[] RawData;
            int IndexOfMeasurmentStruc = 0; //dosen't nessessarily have to be filled immediately after reading
            // 20 blocks * 256 bytes = 5120 bytes, the 5k file size; 256 is the same value as SIZE.
            int length = (MD_BLOCKS_PER_FILE * 256);

            RawData = GlobalW.ReadFile(file, length);

            // A file shorter than 20 full blocks yields no blocks at all and returns 0, rather
            // than a partial set.
            if (RawData.Length >= length)
            {
                for (int i = 0; i < MD_BLOCKS_PER_FILE; i++)
                {
                    MeasurmentStructW mdM = FromArray(RawData, i * SIZE);
                    // Blocks that do not fit into aS are read and then dropped, so the return
                    // value is at most aS.Length.
                    if (aS.Length > IndexOfMeasurmentStruc)
                    {
                        // Blocks are stored without checking u32Id or the CRC; callers must
                        // validate each one themselves.
                        aS[IndexOfMeasurmentStruc] = mdM;
                        IndexOfMeasurmentStruc++;
                    }
                }
            }

            return IndexOfMeasurmentStruc;
        }

        public static int AppendMeasurments(MeasurmentStructW[] src, ref MeasurmentStructW[] dest)
        {
            // Grows dest by src.Length and copies src to the end; dest is replaced by a new array,
            // so other references to the old one are not updated.
            Array.Resize(ref dest, dest.Length + src.Length);
            Array.Copy(src, 0, dest, dest.Length - src.Length, src.Length);

            return dest.Length;
        }
    }
}
