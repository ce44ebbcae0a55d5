/*
 * Reads and writes the fixed-size measurement blocks of a logger, whose size (256 or 512 bytes),
 * field order and flag bit layout all depend on Global.ConfigVersion. FromArray and ToArray walk
 * the same fields in mirrored order, and CheckCRC and CalcCRC both reuse ToArray to get the bytes
 * they hash. ReadFromFile cuts a file into MD_BLOCKS_PER_FILE blocks of SIZE bytes each, and
 * CalcBlocksTotal turns a count of values into a count of blocks. Every property and method reads
 * Global.ConfigVersion at call time, so it must hold the same value while a block is read, written
 * and checked, or sizes and offsets will not line up.
 */
namespace FENRETOR.LiberoCx.DataStruct
{
    using System;
    using System.Linq;
    using System.Text;

    using FENRETOR.LiberoCx.STM32_CRC;

    /// <summary>
    /// Measurement data block structure and conversion
    /// </summary>
    public static class MeasurementData
    {
        #region Constants

        /// <summary>
        /// A leading 32-bit word with all bits set marks a block that was never written; FromArray
        /// checks for it only when ConfigVersion is 4 or higher.
        /// </summary>
        private const uint ID_EMPTY = 0xFFFFFFFF;

        /// <summary>
        /// Gets the SIZE of the measurement data struct depending on the config version
        /// </summary>
        public static int SIZE
        {
            // Both sizes are fully used by the layouts in FromArray: version 4+ has a 24-byte
            // header, 236 values (472 bytes), 12 bytes of trailer fields and a 4-byte CRC, which
            // is 512; older versions have a 16-byte header, 110 values (220 bytes), 16 bytes of
            // trailer fields and a 4-byte CRC, which is 256.
            get
            {
                // "512 bytes
                // (in Version 5 Struktur hat Platz für 236 Werte. Damit werden die Bytegrenzen nicht gut getroffen,
                // deshalb verdoppeln wir die Länge auf 512 Byte, die Werte verteilen sich dann genau auf 2 x 16 KB für die Pages des FRAMs)"

                // HINT: do not use BLOCK_SIZE here!
                return Global.ConfigVersion >= 4 ? 512 : 256;
            }
        }

        public static uint ID
        {
            // Returns one of three fixed identifiers. Version 4+ chooses between two of them by
            // Global.LoggerType, and every older version uses the third.
            get
            {
                if (Global.ConfigVersion >= 4)
                {
                    // The logger type 57107 is the only one that selects the alternate identifier;
                    // any other value falls through to the default.
                    return Global.LoggerType == 57107 ? 0xAA55A502 : 0xAA55A500;
                }
                else
                {
                    return 0xAA55A501;
                }
            }
        }

        /// <summary>
        /// Gets the LOG_VALUE_PER_PAGE depending on the config version
        /// (ID 4: 236 for 512 byte)
        /// (ID 3: 110 for 256 byte)
        /// </summary>
        public static int LOG_VALUE_PER_PAGE
        {
            get
            {
                // Must stay in step with SIZE, because FromArray and ToArray read and write
                // exactly this many 2-byte values per block, and the CRC sits in the block's final
                // 4 bytes.
                return Global.ConfigVersion >= 4 ? 236 : 110;
            }
        }

        /// <summary>
        /// gets the number of blocks stored in one file (object name in the cloud)
        /// </summary>
        public static int MD_BLOCKS_PER_FILE
        {
            // Version 4 stores half as many blocks as the others, which keeps its file at 8 × 512
            // = 4096 bytes, the same as 16 × 256 for older versions; version 5 and up give 16 ×
            // 512 = 8192 bytes.
            get
            {
                if (Global.ConfigVersion > 4)
                {
                    return 16;
                }
                else if (Global.ConfigVersion == 4)
                {
                    return 8;
                }
                else
                {
                    return 16;
                }
            }
        }
        #endregion // Constants

        #region Structures 

        #region sLOG_VALUE_DATA_t

        /// <summary>
        /// LOG_VALUE_DATA_t
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
        public struct sLOG_VALUE_DATA_t
        {
            /// <summary>
            /// A single 16-bit word that packs a measured value in its low bits and status flags in
            /// its high bits. The properties below separate them, and their masks differ by config
            /// version.
            /// </summary>
            public ushort rawValue;

            public ushort u16Value
            {
                get
                {
                    // Version 4+ keeps a 13-bit value (0 to 8191) and leaves three flag bits.
                    // Older versions keep a 12-bit value (0 to 4095) and leave four. Example: a
                    // rawValue of 0xA123 under version 4 gives 0x0123 = 291, with the alarm and
                    // out-of-range flags set and the transit flag clear.
                    if (Global.ConfigVersion >= 4)
                    {
                        return (ushort)((this.rawValue) & 0x1FFF);
                    }
                    else
                    {
                        return (ushort)((this.rawValue) & 0x0FFF);
                    }
                }
            }

            public bool bAlarmFlag
            {
                get
                {
                    if (Global.ConfigVersion >= 4)
                    {
                        return ((this.rawValue & 0x2000) == 0x2000);
                    }
                    else
                    {
                        return ((this.rawValue & 0x1000) == 0x1000);
                    }
                }
            }

            public bool bTransitFlag
            {
                get
                {
                    if (Global.ConfigVersion >= 4)
                    {
                        return ((this.rawValue & 0x4000) == 0x4000);
                    }
                    else
                    {
                        return ((this.rawValue & 0x2000) == 0x2000);
                    }
                }
            }

            public bool bOutOfRangeFlag
            {
                get
                {
                    if (Global.ConfigVersion >= 4)
                    {
                        return ((this.rawValue & 0x8000) == 0x8000);
                    }
                    else
                    {
                        return ((this.rawValue & 0x4000) == 0x4000);
                    }
                }
            }

            public bool bLastValueUsedFlag
            {
                get
                {
                    // Version 4+ has no spare bit for this flag, because its bit 15 holds the
                    // out-of-range flag, so the property always reports false there.
                    if (Global.ConfigVersion >= 4)
                    {
                        return false;
                    }
                    else
                    {
                        return ((this.rawValue & 0x8000) == 0x8000);
                    }
                }
            }
        }

        /// <summary>
        /// 0x1FF0 fits inside the 13-bit value mask used from version 4 on, so it can be compared
        /// with u16Value as a whole value.
        /// </summary>
        public const ushort VALUE_NC = 0x1FF0;
        public const ushort VALUE_SE = 0x0000;

        #endregion //sLOG_VALUE_DATA_t

        #region MeasurementStruct

        /// <summary>
        /// Datenstruktur für das Logging von Messdaten in den EEPROM-FRAM.
        /// Die Daten werden aber noch in den RAM-FRAM geschrieben und von dort
        /// in einem 512 Byte Intervall in den EEPROM-FRAM abgelegt.
        /// (Ein Write in den EEPROM-FRAM dauert zu lange und würde mehrfache SFrame verursachen.)
        /// 
        /// size: 256 or 512 Byte
        /// </summary>
        public struct MeasurementStruct
        {
            /// <summary>
            /// structure id
            /// </summary>
            public uint u32Id;

            /// <summary>
            /// The fields below are serialized in different orders depending on the version; the
            /// order they are declared in here does not match the bytes in the block.
            /// </summary>
            public uint u32SeqNr;
            public Global.TimeLiberoC timeStart;
            public Global.TimeSpanLiberoC timeInterval;
            public sLOG_VALUE_DATA_t[] aData;

            public ushort u16Len;
            public ushort u16FinalEvent; // Erweiterung V2.4.7
            public ushort u16VbatFirst;
            public ushort u16VbatLast;
            public ushort u16Pad1;
            public ushort u16Pad2;

            public uint u32Pad3;
            public uint u32Pad4;

            public uint u32Crc;
        }

        #endregion //MeasurementStruct

        #endregion // Structures

        #region Methods

        /// <summary>
        /// gets a instance of an measurement struct
        /// </summary>
        /// <returns></returns>
        public static MeasurementStruct NewStruct()
        {
            byte[] data = new byte[SIZE];

            return FromArray(data, 0);
        }

        /// <summary>
        /// Gets a measurement struct from raw data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static MeasurementStruct FromArray(byte[] data, int offset)
        {
            // All fields start at zero, and aData starts as null until a non-empty block is
            // parsed.
            MeasurementStruct s = default(MeasurementStruct);


            int index = 0;

            // ID4: depending on the config version different data layout
            if (Global.ConfigVersion >= 4)
            {
                s.u32Id = BitConverter.ToUInt32(data, offset);
                index = 0;

                // An unwritten block yields a struct whose id is 0 and whose other fields are
                // zero; aData stays null because parsing stops here.
                if (s.u32Id == ID_EMPTY)
                {
                    s.u32Id = 0;
                }
                else
                {
                    // From here on, index counts bytes from the start of the block, so every read
                    // adds offset to reach the block's place in the buffer.
                    s.u32Id = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    s.u32SeqNr = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    s.timeStart.TimeStamp = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    // The interval is read as a signed 32-bit value, but it still advances by 4
                    // bytes like the unsigned fields.
                    s.timeInterval.TimeStamp = BitConverter.ToInt32(data, offset + index);
                    index += sizeof(UInt32);

                    // measurement data
                    s.aData = new sLOG_VALUE_DATA_t[LOG_VALUE_PER_PAGE];


                    // unused vars
                    s.u16VbatFirst = BitConverter.ToUInt16(data, offset + index);
                    // In version 4+ the battery value and two pad fields sit between the header
                    // and the values, bringing the values to byte offset 24.
                    index += sizeof(UInt16);

                    s.u16Pad1 = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);

                    s.u32Pad3 = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    // measurement data
                    s.aData = new sLOG_VALUE_DATA_t[LOG_VALUE_PER_PAGE];
                    for (int i = 0; i < LOG_VALUE_PER_PAGE; i++)
                    {
                        s.aData[i].rawValue = BitConverter.ToUInt16(data, offset + index);
                        index += sizeof(UInt16);
                    }

                    // The trailer fields start at 24 + 236 × 2 = 496, and the CRC ends up at byte
                    // 508, the last 4 bytes of the 512-byte block.
                    s.u16Len = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);

                    s.u16VbatLast = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);

                    s.u16FinalEvent = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);

                    s.u16Pad2 = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);

                    s.u32Pad4 = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    s.u32Crc = BitConverter.ToUInt32(data, offset + index);
                }
            }
            else
            {
                // Older versions have no check for an empty block, so an unwritten block keeps an
                // id of 0xFFFFFFFF and is parsed as normal.
                s.u32Id = BitConverter.ToUInt32(data, offset);
                index += sizeof(UInt32);

                s.u32SeqNr = BitConverter.ToUInt32(data, offset + index);
                index += sizeof(UInt32);

                s.timeStart.TimeStamp = BitConverter.ToUInt32(data, offset + index);
                index += sizeof(UInt32);

                s.timeInterval.TimeStamp = BitConverter.ToInt32(data, offset + index);
                index += sizeof(UInt32);

                // measurement data
                s.aData = new sLOG_VALUE_DATA_t[LOG_VALUE_PER_PAGE];
                for (int i = 0; i < LOG_VALUE_PER_PAGE; i++)
                {
                    s.aData[i].rawValue = BitConverter.ToUInt16(data, offset + index);
                    index += sizeof(UInt16);
                }

                // The values end at 16 + 110 × 2 = 236; the six 16-bit trailer fields and u32Pad3
                // follow in this order, and the CRC is left at byte 252.
                s.u16Len = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u16VbatLast = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u16Pad1 = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u16Pad2 = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u16FinalEvent = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u16VbatFirst = BitConverter.ToUInt16(data, offset + index);
                index += sizeof(UInt16);

                s.u32Pad3 = BitConverter.ToUInt32(data, offset + index);
                index += sizeof(UInt32);

                // CRC
                s.u32Crc = BitConverter.ToUInt32(data, offset + index);
            }

            return s;
        }

        /// <summary>
        /// convert struct to array
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] ToArray(MeasurementStruct s)
        {
            // The buffer is sized from SIZE, and each write below follows the same order as
            // FromArray, so a block parsed and then converted back has the same layout. aData must
            // be non-null and hold at least LOG_VALUE_PER_PAGE entries.
            byte[] data = new byte[SIZE];
            int index = 0;

            // The 16-byte header has the same layout in every version, so it is written before the
            // version split.
            Array.Copy(BitConverter.GetBytes(s.u32Id), 0, data, index, sizeof(UInt32));
            index += sizeof(UInt32);

            Array.Copy(BitConverter.GetBytes(s.u32SeqNr), 0, data, index, sizeof(UInt32));
            index += sizeof(UInt32);

            Array.Copy(BitConverter.GetBytes(s.timeStart.TimeStamp), 0, data, index, sizeof(UInt32));
            index += sizeof(UInt32);

            Array.Copy(BitConverter.GetBytes(s.timeInterval.TimeStamp), 0, data, index, sizeof(UInt32));
            index += sizeof(UInt32);

            // ID4: convert depending on the config version
            if (Global.ConfigVersion >= 4)
            {
                // unused vars
                Array.Copy(BitConverter.GetBytes(s.u16VbatFirst), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16Pad1), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u32Pad3), 0, data, index, sizeof(UInt32));
                index += sizeof(UInt32);

                // measurement data
                for (int i = 0; i < LOG_VALUE_PER_PAGE; i++)
                {
                    Array.Copy(BitConverter.GetBytes(s.aData[i].rawValue), 0, data, index, sizeof(UInt16));
                    index += sizeof(UInt16);
                }

                Array.Copy(BitConverter.GetBytes(s.u16Len), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16VbatLast), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16FinalEvent), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16Pad2), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u32Pad4), 0, data, index, sizeof(UInt32));
                index += sizeof(UInt32);
            }
            else
            {
                // measurement data
                for (int i = 0; i < LOG_VALUE_PER_PAGE; i++)
                {
                    Array.Copy(BitConverter.GetBytes(s.aData[i].rawValue), 0, data, index, sizeof(UInt16));
                    index += sizeof(UInt16);
                }

                Array.Copy(BitConverter.GetBytes(s.u16Len), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16VbatLast), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16Pad1), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16Pad2), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16FinalEvent), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u16VbatFirst), 0, data, index, sizeof(UInt16));
                index += sizeof(UInt16);

                Array.Copy(BitConverter.GetBytes(s.u32Pad3), 0, data, index, sizeof(UInt32));
                index += sizeof(UInt32);
            }

            // After either branch, index lands on the last 4 bytes of the buffer, at 508 or 252,
            // so the stored CRC always ends the block.
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, data, index, sizeof(UInt32));

            return data;
        }

        /// <summary>
        /// does a crc check of the measurement struct
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool CheckCRC(MeasurementStruct s)
        {
            // Runs the CRC over the whole serialized block, with the stored CRC included, and
            // treats a result of 0 as a match. Any change that would make ToArray differ from the
            // bytes the CRC was written over makes this check fail.
            CRC32 crc32 = new CRC32();
            var b = ToArray(s);
            uint result = crc32.CalcCRC(b, b.Length);

            return result == 0;
        }

        /// <summary>
        /// Calculates the CRC of a message
        /// </summary>
        /// <param name="s">message</param>
        /// <returns></returns>
        public static uint CalcCRC(MeasurementStruct s)
        {
            // Runs the CRC over every byte except the trailing 4-byte CRC field, which is 508
            // bytes for version 4+ and 252 for older versions, so the result can be stored in
            // u32Crc.
            CRC32 crc32 = new CRC32();
            var b = ToArray(s);

            return crc32.CalcCRC(b, b.Length - 4);
        }
        #endregion

        #region File Operations

        /// <summary>
        /// Read a file page from ESP32
        /// </summary>
        /// <param name="file"></param>
        /// <param name="aS"></param>
        /// <returns></returns>
        public static int ReadFromFile(string file, ref MeasurementStruct[] aS)
        {
            // Asks for exactly one file's worth of blocks. If fewer bytes come back, nothing is
            // parsed and 0 is returned.
            byte[] b = Global.ReadFile(file, MD_BLOCKS_PER_FILE * SIZE);

            int lenFile = 0;

            if (b.Length >= MD_BLOCKS_PER_FILE * SIZE)
            {
                // Every block in the file is parsed, but only as many as fit in aS are stored.
                // Example: if aS has 5 slots and a version 4 file holds 8 blocks, it stores blocks
                // 0–4 and returns 5.
                for (int i = 0; i < MD_BLOCKS_PER_FILE; i++)
                {
                    // Unwritten blocks are counted too. Under version 4+ they arrive with id 0 and
                    // a null aData, so callers have to filter them out themselves.
                    var s = MeasurementData.FromArray(b, i * SIZE);

                    if (aS.Length > lenFile)
                    {
                        aS[lenFile] = s;
                        lenFile++;
                    }
                }
            }

            return lenFile;
        }

        /// <summary>
        /// Append page
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        /// <returns></returns>
        public static int AppendMeasurements(MeasurementStruct[] src, ref MeasurementStruct[] dest)
        {
            // appen to array
            Array.Resize(ref dest, dest.Length + src.Length);
            // After resizing, the old entries stay at the front and src is copied into the new
            // tail. Example: a dest of 3 and a src of 16 give 19 entries, with src starting at
            // index 3. The returned value is the new total length.
            Array.Copy(src, 0, dest, dest.Length - src.Length, src.Length);

            return dest.Length;
        }

        #region GetMeasurementsCountMax

        /// <summary>
        /// Gets the measurements count maximum.
        /// </summary>
        /// <param name="measurementsCountMax">The measurements count maximum.</param>
        /// <returns>measurements max. count</returns>
        public static uint GetMeasurementsCountMax(uint measurementsCountMax)
        {
            // Returns its argument unchanged, so CalcBlocksTotal works directly on the count the
            // caller passes in.
            return measurementsCountMax;
        }
        #endregion // GetMeasurementsCountMax

        #region GetBlocksTotal
        /// <summary>
        /// Calculates the blocks total.
        /// </summary>
        /// <param name="measurementsCountMax">The measurements count maximum.</param>
        /// <returns> blocks total </returns>
        public static uint CalcBlocksTotal(uint measurementsCountMax)
        {
            // Rounds up to whole blocks by integer division. Example under version 4: 1000 values
            // give (1000 + 235) / 236 = 5 blocks, and 0 gives 0. With unchecked arithmetic, counts
            // within 235 of uint.MaxValue wrap around during the addition and give a far too small
            // result.
            return (GetMeasurementsCountMax(measurementsCountMax) + ((uint)LOG_VALUE_PER_PAGE - 1)) / (uint)LOG_VALUE_PER_PAGE;
        }
        #endregion // GetBlocksTotal




        #endregion
    }
}
