namespace FENRETOR.LiberoCx.DataStruct
{
    using System;

    using FENRETOR.LiberoCx.STM32_CRC;

    public static class EventData
    {
        #region Constants

        // Die nachfolgend definierte Struktur enthält Event-Informationen. 
        private const UInt32 DATA_EMPTY = 0xffffffff;

        #region BLOCK_SIZE

        /// <summary>
        /// Gets the BLOCK_SIZE depending on the config version
        /// </summary>
        public static int BLOCK_SIZE
        {
            get
            {
                // A v5+ block of 4096 bytes holds 51 entries of 80 bytes (4080 bytes), which
                // leaves 16 bytes at the end unused. An older block of 512 bytes holds exactly 32
                // entries of 16 bytes.
                return Global.ConfigVersion > 4 ? 4096 : 512;
            }
        }

        #endregion // BLOCK_SIZE

        #region BLOCKS_PER_FILE

        /// <summary>
        /// Gets the BLOCKS_PER_FILE depending on the config version
        /// </summary>
        public static int BLOCKS_PER_FILE
        {
            get
            {
                return Global.ConfigVersion > 4 ? 2 : 8;
            }
        }
        #endregion // BLOCKS_PER_FILE

        #region BLOCKS_TOTAL

        /// <summary>
        /// Gets the BLOCKS_TOTAL depending on the config version
        /// </summary>
        public static int BLOCKS_TOTAL
        {
            get
            {
                // In total this is 16 * 4096 bytes for v5+ or 40 * 512 bytes for older versions.
                return Global.ConfigVersion > 4 ? 16 : 40;
            }
        }
        #endregion // BLOCKS_TOTAL

        #region ENTRIES_PER_BLOCK

        /// <summary>
        /// Gets the ENTRIES_PER_BLOCK depending on the config version
        /// </summary>
        public static int ENTRIES_PER_BLOCK
        {
            get
            {
                // The integer division drops the remainder: 4096 / 80 = 51.
                return Global.ConfigVersion > 4 ? 4096 / 80 : 512 / 16; // Entries per page 32
            }
        }
        #endregion // ENTRIES_PER_BLOCK

        #region ENTRY_SIZE

        /// <summary>
        /// Gets the ENTRY_SIZE depending on the config version
        /// </summary>
        public static int ENTRY_SIZE
        {
            get
            {
                // A v5+ entry is id 4 + time 4 + reason 1 + format 1 + text 50 + latitude 8 +
                // longitude 8 + CRC 4 = 80 bytes. An older entry is time 4 + reason 1 + text 11 =
                // 16 bytes.
                return Global.ConfigVersion > 4 ? 80 : 16;
            }
        }
        #endregion // ENTRY_SIZE

        #region TEXT_LENGTH
        private static UInt32 TEXT_LENGTH
        {
            get
            {
                return Global.ConfigVersion > 4 ? 50u : 11u;
            }
        }
        #endregion // TEXT_LENGTH

        /// <summary>
        /// These values are compared with sENTRY_t.textFormat to choose the text decoding.
        /// </summary>
        private static UInt32 EVL_TEXT_FENRETOR = 0;
        private static UInt32 EVL_TEXT_UNICODE = 1;


        #endregion Constants

        #region Structures

        #region eEVL_EVENT_REASON_t

        // B 1 Byte: Grund
        /// <summary>
        /// eEVL_EVENT_REASON_t
        /// </summary>
        public enum eEVL_EVENT_REASON_t
        {
            /// <summary>
            /// The numeric ranges matter. The type and text conversions below split on them: 0..1,
            /// 2, 3..99, 100..249 and 250 and above.
            /// </summary>
            eEVENT_REASON_ALARM_001 = 0,
            eEVENT_REASON_ALARM_002 = 1,

            eEVENT_REASON_WARNING_101 = 2,
            eEVENT_REASON_INFO_201 = 3,
            eEVENT_REASON_INFO_202 = 4,
            eEVENT_REASON_INFO_203 = 5,
            eEVENT_REASON_INFO_204 = 6,
            eEVENT_REASON_INFO_205 = 7,
            eEVENT_REASON_INFO_206 = 8,
            eEVENT_REASON_INFO_207 = 9,
            eEVENT_REASON_INFO_208 = 10,
            eEVENT_REASON_INFO_209 = 11,
            eEVENT_REASON_INFO_210 = 12,
            eEVENT_REASON_INFO_211 = 13,
            eEVENT_REASON_INFO_212 = 14,
            eEVENT_REASON_INFO_213 = 15,

            eEVENT_REASON_APP_INFO_301 = 100,// Verwendet in AppInfo,           Logger type building
            eEVENT_REASON_APP_INFO_302 = 101,// Verwendet in AppInfoAlarm,       AlarmCnt wurde zurück gesetzt
            eEVENT_REASON_APP_INFO_303 = 102,// Verwendet in AppInfoAlarm,       Alarm wird zurück gesetzt
            eEVENT_REASON_APP_INFO_304 = 103,// Verwendet in AppErrorReset,      Logger type soll zurück gesetzt werden, wenn man bereits fertig geräumt hat ( Ausgelesen oder verzögert )
            eEVENT_REASON_APP_INFO_305 = 104,// Verwendet in Appinit,            Logger type kann nicht zurück gesetzt werden obwohl man eigentlich transit ist
            eEVENT_REASON_APP_INFO_306 = 105,// Verwendet in AxisDispCurSequence,Wenn man ins SEnsor defekt geht, wird im ACTIVE die Zeit stehen gelassen, und im AppInfo mit dieser Nr. dies protokolliert
            eEVENT_REASON_APP_INFO_307 = 106,// Verwendet in AppInfoAlarm,       Mit diesem Event werden beim szenario 09 die Alarme zurück gesetzt
            eEVENT_REASON_APP_INFO_308 = 107, // Neuer Stop Grund
            eEVENT_REASON_APP_INFO_309 = 108, // Neuer Stop Grund

            eEVENT_REASON_DEBUG_INFO = 250,
        }

        #endregion //eEVL_EVENT_REASON_t

        #region eEVL_TYPE_t

        // C 1 Byte: Puffer
        /// <summary>
        /// eEVL_TYPE_t
        /// </summary>
        public enum eEVL_TYPE_t
        {
            eEVENT_TYPE_ALARM = 0,
            eEVENT_TYPE_WARNING = 1,
            eEVENT_TYPE_INFO = 2,
            eEVENT_TYPE_DEBUG = 3
        }

        #endregion // eEVL_TYPE_t

        #region Entry

        /// <summary>
        /// sENTRY_t
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        public struct sENTRY_t
        {
            public UInt32 id;

            public Global.TimeLiberoC timeEvent;   // A Timestamp: Value of RTC (convert via low-level function)
            public byte reason; // B 1 Byte: Grund
            public byte textFormat;
            /// <summary>
            /// The text holds exactly TEXT_LENGTH bytes: 50 for v5+ and 11 for older versions.
            /// </summary>
            public byte[] text;	// Text
            public double latitude;
            public double longitude;
            public UInt32 crc;
        }

        #endregion // Entry

        public struct EventStruct
        {
            public sENTRY_t[] aData;
        }



        #endregion Structures

        #region Methods

        /// <summary>
        /// gets a instance of an event struct
        /// </summary>
        /// <returns>event struct</returns>
        public static EventStruct NewStruct()
        {
            byte[] data = new byte[BLOCK_SIZE];

            return FromArray(data, 0);
        }

        /// <summary>
        /// Creates an event struct from a byte array
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="offset">offset</param>
        /// <returns> event struct </returns>
        public static EventStruct FromArray(byte[] data, int offset)
        {
            EventStruct sEvents = default(EventStruct);

            int index = 0;

            // The entry count and sizes are read once per call from the config version. The
            // version must not change while a block is being parsed.
            sEvents.aData = new sENTRY_t[ENTRIES_PER_BLOCK];

            for (int i = 0; i < ENTRIES_PER_BLOCK; i++)
            {
                // An entry whose first 4 bytes are 0xFFFFFFFF is skipped whole and stays default:
                // id and time are 0 and text is null. In v5+ those first 4 bytes are the id; in
                // older versions they are the timestamp.
                if (BitConverter.ToUInt32(data, offset + index) == DATA_EMPTY)
                {
                    index += ENTRY_SIZE;
                }
                else
                {

                    // Older layouts have no id, text format, GPS position or per-entry CRC. Those
                    // fields stay 0 there.
                    if (Global.ConfigVersion > 4)
                    {
                        sEvents.aData[i].id = BitConverter.ToUInt32(data, offset + index);
                        index += sizeof(UInt32);
                    }

                    sEvents.aData[i].timeEvent.TimeStamp = BitConverter.ToUInt32(data, offset + index);
                    index += sizeof(UInt32);

                    sEvents.aData[i].reason = data[offset + index];
                    index += sizeof(byte);

                    if (Global.ConfigVersion > 4)
                    {
                        sEvents.aData[i].textFormat = data[offset + index];
                        index += sizeof(byte);
                    }


                    sEvents.aData[i].text = new byte[TEXT_LENGTH];
                    for (int j = 0; j < TEXT_LENGTH; j++)
                    {
                        sEvents.aData[i].text[j] = data[offset + index];
                        index += sizeof(byte);
                    }

                    if (Global.ConfigVersion > 4)
                    {
                        // GPS position
                        sEvents.aData[i].latitude = BitConverter.ToDouble(data, offset + index);
                        index += sizeof(Double);
                        sEvents.aData[i].longitude = BitConverter.ToDouble(data, offset + index);
                        index += sizeof(Double);

                        // CRC
                        sEvents.aData[i].crc = BitConverter.ToUInt32(data, offset + index);
                        index += sizeof(UInt32);
                    }

                }
            }


            return sEvents;
        }

        /// <summary>
        /// Converts an event struct to a byte array 
        /// </summary>
        /// <param name="s">event struct</param>
        /// <returns> array of bytes</returns>
        public static byte[] ToArray(EventStruct s)
        {
            // Every entry in aData is written, including default ones. A text array needs at least
            // TEXT_LENGTH bytes; a null one (a skipped entry) is written as zeros. The unused tail
            // of a v5+ block stays 0.
            byte[] data = new byte[BLOCK_SIZE];
            int index = 0;

            for (int i = 0; i < ENTRIES_PER_BLOCK; i++)
            {
                if (Global.ConfigVersion > 4)
                {
                    Array.Copy(BitConverter.GetBytes(s.aData[i].id), 0, data, index, sizeof(UInt32));
                    index += sizeof(UInt32);
                }

                Array.Copy(BitConverter.GetBytes(s.aData[i].timeEvent.TimeStamp), 0, data, index, sizeof(UInt32));
                index += sizeof(UInt32);

                data[index] = s.aData[i].reason;
                index += sizeof(byte);

                if (Global.ConfigVersion > 4)
                {
                    data[index] = s.aData[i].textFormat;
                    index += sizeof(byte);
                }

                for (int j = 0; j < TEXT_LENGTH; j++)
                {
                    data[index] = s.aData[i].text != null ? s.aData[i].text[j] : (byte)0;
                    index += sizeof(byte);
                }

                if (Global.ConfigVersion > 4)
                {
                    // GPS position
                    Array.Copy(BitConverter.GetBytes(s.aData[i].latitude), 0, data, index, sizeof(Double));
                    index += sizeof(Double);
                    Array.Copy(BitConverter.GetBytes(s.aData[i].longitude), 0, data, index, sizeof(Double));
                    index += sizeof(Double);

                    // CRC
                    Array.Copy(BitConverter.GetBytes(s.aData[i].crc), 0, data, index, sizeof(UInt32));
                    index += sizeof(UInt32);
                }
            }


            return data;
        }


        /// <summary>
        /// Checks whether the CRC of the event struct is correct
        /// </summary>
        /// <param name="s">event struct</param>
        /// <returns> true if the crc is ok ;  false if not</returns>
        public static bool CheckCRC(EventStruct s)
        {
            CRC32 crc32 = new CRC32();
            var b = ToArray(s);
            // This runs over the whole block, so the last 4 bytes of the block act as the checked
            // CRC. In v5+ these bytes lie in the unused 16-byte tail, not in an entry's crc field.
            uint result = crc32.CalcCRC(b, b.Length);

            return result == 0;
        }

        /// <summary>
        /// Calculates the CRC32 of an event struct
        /// </summary>
        /// <param name="s">event struct</param>
        /// <returns> crc value </returns>
        public static uint CalcCRC(EventStruct s)
        {
            CRC32 crc32 = new CRC32();
            var b = ToArray(s);

            // This covers the block minus its last 4 bytes, which matches the span used by
            // CheckCRC.
            return crc32.CalcCRC(b, b.Length - 4);
        }

        /// <summary>
        /// Converts a event reason to a string
        /// </summary>
        /// <param name="entry"> event reason </param>
        /// <param name="strings">log strings</param>
        /// <returns> date to text string </returns>
        public static string ConvertEventReasonToFenretorString(sENTRY_t entry, StringsData.StringsStruct strings)
        {
            string message = string.Empty;

            eEVL_EVENT_REASON_t reason = (EventData.eEVL_EVENT_REASON_t)entry.reason;

            // Reasons 0..99 come from the logger module's own text and are decoded with
            // Global.GetString.
            if (reason < eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_301)
            {
                // E01 - string provided by FENRETOR logger module
                message = Global.GetString(entry.text);
            }
            else if ((reason >= eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_301) &&
                     (reason < eEVL_EVENT_REASON_t.eEVENT_REASON_DEBUG_INFO))
            {
                // 100 .. 249 = APP_INFO / generated by Libero C main app
                switch (reason)
                {
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_301: message = strings.szEventReasonAppInfo301; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_302: message = strings.szEventReasonAppInfo302; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_303: message = strings.szEventReasonAppInfo303; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_304: message = strings.szEventReasonAppInfo304; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_305: message = strings.szEventReasonAppInfo305; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_306: message = strings.szEventReasonAppInfo306; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_307: message = strings.szEventReasonAppInfo307; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_308: message = strings.szEventReasonAppInfo308; break;
                    case eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_309: message = strings.szEventReasonAppInfo309; break;
                    default: message = "unknown"; break;
                }

                message = string.Format("{0} {1}", strings.szEventReasonAppInfo, message);

            }
            else
            {
                // E02 - user string from ASCII to
                message = Global.GetString_ANSI(entry.text);
            }

            return message;
        }

        /// <summary>
        /// Converts a event reason to a string
        /// </summary>
        /// <param name="entry"> event reason </param>
        /// <returns> date to text string </returns>
        public static string ConvertEventReasonToUserString(sENTRY_t entry)
        {
            string message = string.Empty;

            eEVL_EVENT_REASON_t reason = (EventData.eEVL_EVENT_REASON_t)entry.reason;

            // Only app-info reasons 100..249 produce text here. All other reasons return an empty
            // string.
            if (reason >= eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_301 &&
                reason >= eEVL_EVENT_REASON_t.eEVENT_REASON_APP_INFO_301 &&
                reason < eEVL_EVENT_REASON_t.eEVENT_REASON_DEBUG_INFO)
            {
                // Format 0 is decoded as ANSI. Any other format value is read as UTF-16, so 50
                // text bytes give 25 characters.
                if (entry.textFormat == EVL_TEXT_FENRETOR)
                {
                    // E02
                    message = Global.GetString_ANSI(entry.text);
                }
                else
                {
                    message = System.Text.UnicodeEncoding.Unicode.GetString(entry.text);
                }
            }

            return message;
        }

        /// <summary>
        /// Converts a event reason to a type string
        /// </summary>
        /// <param name="entry"> event reason </param>
        /// <param name="strings">log strings</param>
        /// <returns> date to text string </returns>
        public static string ConvertEventReasonToType(sENTRY_t entry, StringsData.StringsStruct strings)
        {
            string message = string.Empty;

            eEVL_EVENT_REASON_t reason = (EventData.eEVL_EVENT_REASON_t)entry.reason;

            // Reasons 0..1 map to alarm, 2 to warning, 3..249 to info, and 250 and above to
            // debugging.
            if (reason < EventData.eEVL_EVENT_REASON_t.eEVENT_REASON_WARNING_101)
            {
                message = strings.szEventTypeAlarm;
            }
            else if (reason >= EventData.eEVL_EVENT_REASON_t.eEVENT_REASON_WARNING_101 &&
                     reason < EventData.eEVL_EVENT_REASON_t.eEVENT_REASON_INFO_201)
            {
                message = strings.szEventTypeWarning;
            }
            else if (reason >= EventData.eEVL_EVENT_REASON_t.eEVENT_REASON_INFO_201 &&
                     reason < EventData.eEVL_EVENT_REASON_t.eEVENT_REASON_DEBUG_INFO)
            {
                message = strings.szEventTypeInfo;
            }
            else
            {
                message = "Debugging";
            }

            return message;
        }
        #endregion Methods

        #region File Operations

        /// <summary>
        /// Reads a page from an ESP 32 Event log file
        /// </summary>
        /// <param name="file"> filename</param>
        /// <param name="aS">data</param>
        /// <returns></returns>
        public static int ReadFromFile(string file, ref EventStruct[] aS)
        {
            // The file is expected to hold BLOCKS_PER_FILE blocks back to back: 2 * 4096 bytes for
            // v5+ or 8 * 512 bytes for older versions.
            byte[] b = Global.ReadFile(file, BLOCKS_PER_FILE * BLOCK_SIZE);

            int lenFile = 0;

            // A short file yields 0 with aS untouched. Blocks beyond the capacity of aS are parsed
            // and then dropped.
            if (b.Length >= BLOCKS_PER_FILE * BLOCK_SIZE)
            {
                for (int i = 0; i < BLOCKS_PER_FILE; i++)
                {
                    var s = EventData.FromArray(b, i * BLOCK_SIZE);
                    if (aS.Length > lenFile)
                    {
                        aS[lenFile] = s;
                        lenFile++;
                    }
                }
            }

            return lenFile;
        }

        #endregion
    }
}
