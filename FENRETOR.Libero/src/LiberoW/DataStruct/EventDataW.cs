using FENRETOR.LiberoW.DataStruct;
using FENRETOR.LiberoW.STM32_CRC;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using static FENRETOR.LiberoW.DataStruct.GlobalW;

namespace FENRETOR.LiberoW.DataStruct
{
    /// <summary>
    /// Handles 256-byte event blocks that match the firmware layout; each block holds up to 15
    /// event entries, checked by a trailing CRC.
    /// </summary>
    public static class EventDataW
    {
        public const int SIZE = 0x100;	// size in bytes

        public const int ED_BLOCKS_PER_FILE = 20; // Number of event data blocks per 5k file
        /// <summary>
        /// 3 types (alarm, warning, info) * 70 = 210 blocks, which equals ED_BLOCKS_TOTAL.
        /// </summary>
        public const int ED_BLOCKS_PER_TYPE = 70; // Number of event data blocks per type (Alarm/Warning/Info)
        public const int ED_BLOCKS_TOTAL = 210;   // Number of event data blocks that can be stored

        /// <summary>
        /// 210 / 20 = 10 files with integer division, which leaves no partial file.
        /// </summary>
        public const int ED_NO_OF_FILES = ED_BLOCKS_TOTAL / ED_BLOCKS_PER_FILE;

        public const int EVENT_VAL_PER_PAGE = 15; // EVENT_VAL_PER_PAGE must be equal to the firmware define (LiberoEvent.h)
                                                  // This is NOT the same as firmware define EVENT_VAL_PER_BLOCK!

        public const UInt32 ID = 0xAA55A510;    // fixed identification number to check if the flash content is valid

        /// <summary>
        /// Marshalled size must be 256 bytes: 8-byte header + 15 entries * 16 bytes (240) + 2+2 +
        /// 4-byte CRC = 256. Any change makes FromArray and ToArray throw.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct EventStructW
        {
            public UInt32 u32Id;  // Identification number of the LIBERO event type data.
                                  // Used to validate (sanity check) the read data.

            public UInt32 u32SeqNr;

            /// <summary>
            /// Number of entries is fixed by EVENT_VAL_PER_PAGE; a different count or entry size
            /// breaks the 256-byte total.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = EVENT_VAL_PER_PAGE)]
            public sEVL_EVENT_ENTRY_tW[] asData;

            /// <summary>
            /// Number of asData entries that hold events; the rest of the 15 are padding.
            /// </summary>
            public UInt16 u16Len;     //Length of valid event data stored [#of measureValue_record]
            public UInt16 u16FinalEvent;//Final event states, that devices can not continue logging (Low-Voltage or Memory-Full) 

            /// <summary>
            /// Last 4 bytes of the block; CalcCRC covers everything before it.
            /// </summary>
            public UInt32 u32CRC;     // CRC Checksum
        }

        /// <summary>
        /// Stored values must match the firmware's byte values in u8Type; eEVENT_TYPE_NO_OF_EVENTS
        /// is a count (3), not a type.
        /// </summary>
        public enum eEVL_EVENT_TYPE_tW
        {
            eEVENT_TYPE_ALARM,
            eEVENT_TYPE_WARNING,
            eEVENT_TYPE_INFO,
            eEVENT_TYPE_NO_OF_EVENTS
        }
        
        /// <summary>
        /// Values are positional (0, 1, 2...) and are compared against u8Reason, so inserting or
        /// reordering members changes how stored events are read.
        /// </summary>
        public enum eEVL_EVENT_REASON_tW
        {
            eEVENT_REASON_ALARM_001,// Alarm became active
            eEVENT_REASON_ALARM_002,// Alarm became inactive
            eEVENT_REASON_ALARM_003,// Alarm active at END Delay
            eEVENT_REASON_ALARM_004,// Alarm exited min. minutes above threshold 
            eEVENT_REASON_ALARM_005,// Alarm entered max. minutes above threshold 
            eEVENT_REASON_ALARM_006,// Alarm exited max. minutes below threshold 
            eEVENT_REASON_ALARM_007,// Alarm entered min. minutes below threshold 
            eEVENT_REASON_ALARM_008,// Alarm exited min/max minutes above threshold <== dont need this
            eEVENT_REASON_ALARM_009,// Alarm entered min/max minutes below threshold <== dont need this
            eEVENT_REASON_ALARM_010,// Mean alarm exited min/max. minutes above threshold
            
            eEVENT_REASON_WARNING_101,// Warning became active
            eEVENT_REASON_WARNING_102,// Warning became inactive
            eEVENT_REASON_WARNING_103,// Warning active at END Delay
            eEVENT_REASON_WARNING_104,// Warning exited min. minutes above threshold 
            eEVENT_REASON_WARNING_105,// Warning entered max. minutes above threshold 
            eEVENT_REASON_WARNING_106,// Warning exited max. minutes below threshold 
            eEVENT_REASON_WARNING_107,// Warning entered min. minutes below threshold 
            eEVENT_REASON_WARNING_108,// Mean warning exited min/max. minutes above threshold
            
            eEVENT_REASON_INFO_201,// Memory Full
            eEVENT_REASON_INFO_202,// Start RF
            eEVENT_REASON_INFO_203,// Reset Min Max
            eEVENT_REASON_INFO_204,// number of wakeup procedures (8.3 device count)
            eEVENT_REASON_INFO_205,// usage counter (8.3 device count)
            eEVENT_REASON_INFO_206,// Start NFC
            eEVENT_REASON_INFO_207,// Switch off NFC
            eEVENT_REASON_INFO_208,// Battery low
            eEVENT_REASON_INFO_209,// QR Key1 Enable
            eEVENT_REASON_INFO_210,// QR Key2 Enable
            eEVENT_REASON_INFO_211,// Battery change
            eEVENT_REASON_INFO_212,// Button pressed
            eEVENT_REASON_INFO_213,// RF preparation active
            eEVENT_REASON_INFO_214,// RF stop
            eEVENT_REASON_NO_OF_TEXT
        }

        /// <summary>
        /// This struct represents one event log entry of the LIBERO.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct sEVL_EVENT_ENTRY_tW
        {
            /// <summary>
            /// Seconds since start
            /// </summary>
            public UInt32 u32UID;
            /// <summary>
            /// Keeps u8Type and u8Reason at byte offsets 6 and 7.
            /// </summary>
            public UInt16 u16Reserve; // Note: do not remove it, it affects the size of the struct
                                      // and thus the count of structs fitting into one block.
            public Byte u8Type;
            public Byte u8Reason;

            public TimeLiberoW timeEvent;

            /// <summary>
            /// Reference temperature
            /// For LIBERO20, this value is taken from NTC.
            /// </summary>
            public UInt32 u32Value;
        }

        /// <summary>
        /// convert event enum to string representataion.
        /// </summary>
        /// <param name="eventEntry">structure type EventDataW.sEVL_EVENT_ENTRY_tW defined in EventDataW</param>
        /// <param name="translationText">TranslationText string</param>
        /// <param name="isDegreeCelsius">true/false</param>
        /// <returns>String</returns>
        public static string ConvertEventReasonToString(sEVL_EVENT_ENTRY_tW eventEntry, string translationText, bool isDegreeCelsius = true)
        {
            string retString = String.Empty;

            // Reasons outside the enum fall to default and show only the translation text.
            switch ((eEVL_EVENT_REASON_tW)eventEntry.u8Reason) {

                // 1:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_001:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_002:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_003:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_004:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_005:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_006:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_007:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_101:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_102:
                    if (isDegreeCelsius)
                    {
                        // The value is cast to UInt16, so only the low 16 bits of u32Value are
                        // converted to a temperature.
                        retString = String.Format("{0} {1} {2}", translationText, GlobalW.LiberoKtoDegC((UInt16)eventEntry.u32Value), "°C");
                    }
                    else
                    {
                        retString = String.Format("{0} {1} {2}", translationText, GlobalW.LiberoKtoDegF((UInt16)eventEntry.u32Value), "°F");
                    }
                    break;


                case eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_204:
                case eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_205:
                    // D8 pads with leading zeros to 8 digits, so 42 prints as 00000042; larger
                    // counters print with more digits.
                    retString = String.Format("{0} {1:D8}", translationText, eventEntry.u32Value);
                    break;

                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_008:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_009:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_ALARM_010:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_201:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_202:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_203:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_206:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_207:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_208:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_209:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_210:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_211:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_212:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_103:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_104:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_105:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_106:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_107:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_WARNING_108:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_213:
                case EventDataW.eEVL_EVENT_REASON_tW.eEVENT_REASON_INFO_214:
                // Listing these cases next to default documents that they carry no value; leaving
                // them out would not change the result.
                default:
                    retString = translationText; // No information (value) to be added to string
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Create a new struct
        /// </summary> 
        /// <returns>Struct type EventDataW.EventStructW defined in EventDataW</returns>
        public static EventStructW NewStruct()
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
        /// <returns>Struct type EventDataW.EventStructW defined in EventDataW</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static EventStructW FromArray(byte[] data, int offset)
        {
            EventStructW s = new EventStructW();

            // get size of struct
            int size = Marshal.SizeOf(s);

            // catch if struct doesn't fit to defines!
            if (size != EventDataW.SIZE) {
                // Triggered when the layout no longer marshals to 256 bytes, before any bytes are
                // copied.
                throw new System.DataMisalignedException(s.GetType().Name + " has wrong size");
            }

            // allocate memory (unmanaged)
            IntPtr ptrPoint = Marshal.AllocHGlobal(size);

            // copy data to allocated unmanaged memory
            Marshal.Copy(data, offset, ptrPoint, size);

            // convert to struct
            s = (EventStructW)Marshal.PtrToStructure(ptrPoint, s.GetType());

            // free
            Marshal.FreeHGlobal(ptrPoint);

            return s;
        }

        /// <summary>
        /// write struct to a byte array.
        /// </summary>
        /// <param name="s">structure type EventDataW.EventStructW defined in EventDataW</param> 
        /// <returns>byte array</returns>
        [SecurityPermissionAttribute(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(EventStructW s)
        {
            // get size of struct
            int size = Marshal.SizeOf(s);

            // catch if struct doesn't fit to defines!
            if (size != EventDataW.SIZE) {
                throw new System.DataMisalignedException(s.GetType().Name + " has wrong size");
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
        /// <param name="s">Struct type EventDataW.EventStructW defined in EventDataW</param>
        /// <returns>Returns true if the checksum is correct</returns>
        public static bool CheckCRC(EventStructW s )
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // Zero when the stored CRC agrees with the block contents.
            UInt32 Result = crc32.CalcCRC(data, data.Length);
            return (Result == 0);
        }

        /// <summary>
        /// Calculates the CRC of the structure s.
        /// </summary> 
        /// <param name="s">Struct type EventDataW.EventStructW defined in EventDataW</param>
        /// <returns>Returns CRC</returns>
        public static UInt32 CalcCRC(EventStructW s)
        {
            CRC32W crc32 = new CRC32W();

            byte[] data = ToArray(s);

            // Leaves out the trailing u32CRC, giving the value to store into it.
            return crc32.CalcCRC(data, data.Length - 4);
        }
        /// <summary>
        /// Reads one 5k file of 20 event blocks into aS; a short file yields 0, and blocks beyond
        /// aS.Length are dropped. No block is checked for ID or CRC.
        /// </summary>
        public static int ReadFromFile(string file, ref EventStructW[] aS)
        {
            byte[] RawData;
            int IndexOfEventStruc = 0;
            // 20 * 256 = 5120 bytes.
            int length = (ED_BLOCKS_PER_FILE * 256);

            RawData = GlobalW.ReadFile(file, length);

            if (RawData.Length >= length)
            {
                for (int i = 0; i < ED_BLOCKS_PER_FILE; i++)
                {
                    EventStructW mdM = FromArray(RawData, i * SIZE);
                    if (aS.Length > IndexOfEventStruc)
                    {
                        aS[IndexOfEventStruc] = mdM;
                        IndexOfEventStruc++;
                    }
                }
            }
            return IndexOfEventStruc;
        }

        /// <summary>
        /// Appends src to the end of a new, enlarged dest array and returns its new length.
        /// </summary>
        public static int AppendEvents(EventStructW[] src, ref EventStructW[] dest)
        {
            Array.Resize(ref dest, dest.Length + src.Length);
            Array.Copy(src, 0, dest, dest.Length - src.Length, src.Length);

            return dest.Length;
        }
    }
}
