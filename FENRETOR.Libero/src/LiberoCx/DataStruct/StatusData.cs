/*
 * Converts a fixed-size binary status record to and from the StatusStruct value type, and checks
 * the record with a CRC32. The record is a run of 32-bit little words at fixed positions.
 * FromArray reads them in order with a running word index, ToArray writes them back in the same
 * order, and the two must be kept in step. Global.ConfigVersion selects one of two layouts, 384
 * bytes below version 4 and 512 bytes from version 4 on, so it must be set before any method here
 * is called. ReadFromFile loads a file, decodes it with FromArray and validates it through
 * CheckCRC, which re-encodes the struct with ToArray.
 */
using System;

namespace FENRETOR.LiberoCx.DataStruct
{
    /// <summary>
    /// Class to handle the "Status"
    /// </summary>
    public static class StatusData
    {
        /// <summary>
        /// Stored as the raw 32-bit word at index 66. The cast back from that word is not
        /// range-checked, so an unknown number stays in the field as an undeclared enum value.
        /// </summary>
        public enum eSTA_OP_STATE_t
        {
            eOP_STATE_INIT = 0,
            eOP_STATE_START = 1,
            eOP_STATE_CONFIG = 2,
            eOP_STATE_LOG = 3,
            eOP_STATE_STOP = 4,
            eOP_STATE_PDF = 5
        }

        /// <summary>
        /// Stored as the raw 32-bit word at index 67 and cast back without a range check, like the
        /// operating state.
        /// </summary>
        public enum eSTA_LOG_MODE_t
        {
            eLOG_MODE_DELAYED = 0,
            eLOG_MODE_TRANSIT = 1,
            eLOG_MODE_ARRIVED = 2,
            eLOG_MODE_STOPPED = 3
        }

        /// <summary>
        /// Used for eAlarmState, for each element of aeAlarmFlag and aeAlarmFlagHumi, and for the
        /// three single MKT and duration flags. Each one takes a whole 32-bit word in the record.
        /// </summary>
        public enum eSTA_ALARM_STATE_t
        {
            eALARM_STATE_NO = 0,
            eALARM_STATE_YES = 1
        }

        /// <summary>
        /// The order of the fields here does not set the binary layout: FromArray and ToArray fix
        /// it word by word. ToArray indexes the array fields directly, so a struct made with new
        /// StatusStruct() instead of NewStruct or FromArray has null arrays and fails there.
        /// </summary>
        public struct StatusStruct
        {
            //*** accessible only from libero.c
            public UInt32 u32MeasValueForAvg;
            /// <summary>
            /// This field and u32MeasValueForAvg exist only in the layout below version 4, at words
            /// 11 and 7. From version 4 on, those words hold timeBatteryLifeBleOff and
            /// timeBatteryLifeShelfLifeMode, and FromArray sets these two fields to zero.
            /// </summary>
            public float fSumMeanKineticTemperature;
            //*** General
            public UInt32 u32ID;
            /// <summary>
            /// Filled from word 61 (byte 244). FromArray reads it twice, both times from that same
            /// word.
            /// </summary>
            public UInt32 u32Version;
            public Global.TimeLiberoC timeCurrent;
            public Global.TimeLiberoC timeStart;
            public Global.TimeLiberoC timeTransit;
            public Global.TimeLiberoC timeArrived;
            public Global.TimeLiberoC timeRestoreRTC;
            /// <summary>
            /// eOpState and eLogMode sit after the four start, transit, arrived and RTC-restore
            /// times, at words 66 and 67.
            /// </summary>
            public eSTA_OP_STATE_t eOpState;
            public eSTA_LOG_MODE_t eLogMode;
            //*** Measurement
            public UInt32 u32NumberOfMeasValues;
            public UInt32 u32NumberOfMeasValuesInvalid;
            public UInt32 u32NumberOfMeasValuesInTransit;
            public UInt32 u32NumberOfMeasValuesInTransitInvalid;
            public UInt32 u32NumberOfMeasValuesInLastTransit;
            public UInt32 u32NumberOfMeasValuesInLastTransitInvalid;
            public UInt32 u32MeasValueMax;
            public UInt32 u32MeasValueMin;
            public Global.TimeLiberoC timeHighestMeasValue;
            public Global.TimeLiberoC timeLowestMeasValue;
            public Global.TimeLiberoC timeLastMeasValue;
            /// <summary>
            /// The 64-bit sum fills two words, 50 and 51. The codec steps the word index once more
            /// after it so that the next field starts at word 52.
            /// </summary>
            public UInt64 u64MeasSumForAvg;
            /// <summary>
            /// The double fills words 52 and 53. Word 54 is then skipped in both directions, so
            /// after a write it is always zero.
            /// </summary>
            public Double dSumMeanKineticTemperature;
            public Global.TimeSpanLiberoC timeGoodZone;
            /// <summary>
            /// These four 7-element arrays and aTimeAlarm are serialized back to back as words
            /// 13–47, seven words each. The loops always use exactly 7 elements, so a shorter array
            /// throws in ToArray and extra elements are ignored.
            /// </summary>
            public Global.TimeSpanLiberoC[] aTimeLongestExcursion;  //7
            public Global.TimeSpanLiberoC[] aTimePerExcursion;  //7
            public Global.TimeSpanLiberoC[] aTimeTotal;  //7
            public UInt32[] au32NumberOfExcursions;  //7
            public Global.TimeLiberoC[] aTimeAlarm;  //7
            public eSTA_ALARM_STATE_t eAlarmState;
            public Global.TimeLiberoC timeFirstAlarm;
            public eSTA_ALARM_STATE_t[] aeAlarmFlag;  //7
            public eSTA_ALARM_STATE_t eAlarmFlagDuration;
            public eSTA_ALARM_STATE_t eAlarmFlagUpperMKT;
            public eSTA_ALARM_STATE_t eAlarmFlagLowerMKT;
            //*** Battery
            public Global.TimeSpanLiberoC timeRemainingBattery;
            /// <summary>
            /// The shelf-life and BLE-off lifetimes are stored only from version 4 on, and read as
            /// zero otherwise. The BLE-on and BLE-key lifetimes are at words 59 and 60 in both
            /// layouts.
            /// </summary>
            public Global.TimeSpanLiberoC timeBatteryLifeShelfLifeMode;
            public Global.TimeSpanLiberoC timeBatteryLifeBleOff;
            public Global.TimeSpanLiberoC timeBatteryLifeBleOn;
            public Global.TimeSpanLiberoC timeBatteryLifeBleKey;
            public UInt32 u32BatteryUndervoltageCounter;
            //*** PDF
            public UInt32 u32ReportNumberPdf;
            public Global.TimeLiberoC timePdfCreated;
            //*** Info Device
            public Int32 i32TimeOffsetUTC;
            public UInt32 u32MeasValueGraphMin;
            public UInt32 u32MeasValueGraphMax;
            //*** Alarming
            public UInt32 u32AlarmingOnCntr;
            /// <summary>
            /// The alarming-on times are words 56–58 in both layouts. The counter, the off times
            /// (words 87–89) and the two since-last times appear only in the version-4 tail. Below
            /// version 4, aTimeAlarmingOff stays null.
            /// </summary>
            public Global.TimeLiberoC[] aTimeAlarmingOn; //3
            public Global.TimeLiberoC timeSinceLastAlarmingOn;
            public UInt32 u32AlarmingOffCntr;
            public Global.TimeLiberoC[] aTimeAlarmingOff; //3
            public Global.TimeLiberoC timeSinceLastAlarmingOff;
            //*** Config Data
            public bool bConfigDataInvalid; //false
            /// <summary>
            /// bConfigDataInvalid takes word 48 and timeBackup takes word 49.
            /// </summary>
            public Global.TimeLiberoC timeBackup;

            //***** Humitity Data
            public UInt32 u32NumberOfMeasValuesHumi;
            /// <summary>
            /// The whole humidity block exists only in the version-4 layout, at words 97–121. Below
            /// version 4, FromArray leaves these counters zero and the humidity arrays null.
            /// </summary>
            public UInt32 u32NumberOfMeasValuesInvalidHumi;
            public UInt32 u32NumberOfMeasValuesInTransitHumi;
            public UInt32 u32NumberOfMeasValuesInTransitInvalidHumi;
            public UInt32 u32NumberOfMeasValuesInLastTransitHumi;
            public UInt32 u32NumberOfMeasValuesInLastTransitInvalidHumi;
            public UInt32 u32MeasValueMaxHumi;
            public UInt32 u32MeasValueMinHumi;
            public Global.TimeLiberoC timeHighestMeasValueHumi;
            public Global.TimeLiberoC timeLowestMeasValueHumi;
            public UInt64 u64MeasSumForAvgHumi;
            public Global.TimeSpanLiberoC timeGoodZoneHumi;
            /// <summary>
            /// These humidity arrays hold 2 elements each, against 7 for the main measurement
            /// arrays. The serializer loops are hard-coded to 2.
            /// </summary>
            public Global.TimeSpanLiberoC[] aTimeLongestExcursionHumi;  //2
            public Global.TimeSpanLiberoC[] aTimePerExcursionHumi;  //2
            public Global.TimeSpanLiberoC[] aTimeTotalHumi;  //2
            public UInt32[] au32NumberOfExcursionsHumi;  //2
            public Global.TimeLiberoC[] aTimeAlarmHumi;  //2
            public eSTA_ALARM_STATE_t[] aeAlarmFlagHumi;  //2

            //**** CRC
            public UInt32 u32Crc;
        }

        public const int STA_RESREVED_SIZE_1 = 1;
        /// <summary>
        /// Counts of 32-bit words skipped in the record. Version 4 skips 2 words after
        /// u32MeasValueGraphMax (words 95–96). The older layout skips 9 words after
        /// i32TimeOffsetUTC (words 85–93).
        /// </summary>
        public static int STA_RESREVED_SIZE_2 { get => Global.ConfigVersion >= 4 ? 2 : 9; }
        public const int STA_RESREVED_SIZE_3 = 4;
        /// <summary>
        /// Sets the length of both aTimeAlarmingOn and aTimeAlarmingOff, and the number of words
        /// each one takes.
        /// </summary>
        public const int STA_STAB_ALARMING_OFF_MAX = 3;

        /// <summary>
        /// Total record length in bytes. Version 4 uses 128 words, giving 512 bytes, and the older
        /// layout uses 96 words, giving 384 bytes. The word walk in FromArray ends with the CRC at
        /// exactly the last word: 127 or 95.
        /// </summary>
        public static int SIZE { get => Global.ConfigVersion >= 4 ? 512 : 384; }
        /// <summary>
        /// Expected record identifier for the active layout. It is only defined here: FromArray and
        /// ToArray copy u32ID as it is and never compare it with this value.
        /// </summary>
        public static uint ID { get => Global.ConfigVersion >= 4 ? (uint)0xE1E1E101 : (uint)0xE1E1E100; }

        /// <summary>
        /// Makes a new struct with all fields default extracted from binary array
        /// </summary>
        /// <returns></returns>
        public static StatusStruct NewStruct()
        {
            // Decoding an all-zero buffer yields all numeric fields 0 and the bool false. Every
            // enum gets its 0 member: INIT, DELAYED, NO. The arrays are allocated to the lengths
            // the current version needs, so the result can be passed straight to ToArray.
            Byte[] b = new Byte[StatusData.SIZE];
            StatusStruct s = FromArray(b, 0);
            return s;
        }

        /// <summary>
        /// Makes the struct from a given binary array
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static StatusStruct FromArray(Byte[] data, int offset)
        {
            // data must hold at least offset + SIZE bytes, or BitConverter throws when the index
            // runs past the end. Values are read in the machine byte order of BitConverter. Unlike
            // ToArray, this method honours an offset.
            StatusStruct s = new StatusStruct();
            int i = 0;

            // 61 * 4 = 244 is the byte position of word 61, the same word the sequential read
            // reaches at the u32Version assignment further down.
            s.u32Version = (UInt32)BitConverter.ToUInt32(data, offset + 61 * 4);

            // i is the running word index. Each read uses word i and then increments it, so the
            // order of these statements is the record layout.
            s.timeCurrent.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32NumberOfMeasValues = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32NumberOfMeasValuesInvalid = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32NumberOfMeasValuesInLastTransit = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32NumberOfMeasValuesInLastTransitInvalid = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32MeasValueMax = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32MeasValueMin = BitConverter.ToUInt32(data, offset + 4 * i++);
            // Word 7 has a different meaning in each layout. The field that is not present is set
            // to zero, so the struct never carries data left over from the other layout.
            if (Global.ConfigVersion >= 4) {
                s.timeBatteryLifeShelfLifeMode.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                s.u32MeasValueForAvg = 0;
            } else {
                s.timeBatteryLifeShelfLifeMode.TimeStamp = 0;
                s.u32MeasValueForAvg = BitConverter.ToUInt32(data, offset + 4 * i++);
            }
            s.timeHighestMeasValue.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timeLowestMeasValue.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timeLastMeasValue.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            if (Global.ConfigVersion >= 4) {
                s.timeBatteryLifeBleOff.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                s.fSumMeanKineticTemperature = 0.0F;
            } else {
                s.timeBatteryLifeBleOff.TimeStamp = 0;
                s.fSumMeanKineticTemperature = BitConverter.ToSingle(data, offset + 4 * i++);
            }
            // Time spans are read as signed 32-bit values, whereas points in time are read as
            // unsigned.
            s.timeGoodZone.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);

            // Five 7-word blocks in a row. After them, i = 13 + 35 = 48.
            s.aTimeLongestExcursion = new Global.TimeSpanLiberoC[7];
            for (int j = 0; j < 7; j++)
                s.aTimeLongestExcursion[j].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            s.aTimePerExcursion     = new Global.TimeSpanLiberoC[7];
            for (int k = 0; k < 7; k++)
                s.aTimePerExcursion[k].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            s.aTimeTotal        = new Global.TimeSpanLiberoC[7];
            for (int l = 0; l < 7; l++)
                s.aTimeTotal[l].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            s.au32NumberOfExcursions = new uint[7];
            for (int m = 0; m < 7; m++)
                s.au32NumberOfExcursions[m] = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.aTimeAlarm        = new Global.TimeLiberoC[7];
            for (int n = 0; n < 7; n++)
                s.aTimeAlarm[n].TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);

            // ToBoolean looks only at the first byte of word 48 and treats any nonzero value there
            // as true. ToArray writes the flag as a whole word holding 0 or 1.
            s.bConfigDataInvalid = (BitConverter.ToBoolean(data, offset + 4 * i++));
            s.timeBackup.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);

            // Reads 8 bytes from word 50. The extra increment that follows moves i to 52.
            s.u64MeasSumForAvg = BitConverter.ToUInt64(data, offset + 4 * i++);
            i++;
            // The double is read from words 52–53, and the two increments after it skip word 54,
            // so i reaches 55.
            s.dSumMeanKineticTemperature = BitConverter.ToDouble(data, offset + 4 * i++);
            i++;
            i++;

            // Word 55 is the on-counter, followed by the on-times in words 56–58.
            s.u32AlarmingOnCntr = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.aTimeAlarmingOn = new Global.TimeLiberoC[STA_STAB_ALARMING_OFF_MAX];
            for (int k = 0; k < STA_STAB_ALARMING_OFF_MAX; k++)
                s.aTimeAlarmingOn[k].TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);

            s.timeBatteryLifeBleOn.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            s.timeBatteryLifeBleKey.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);

            s.u32Version = BitConverter.ToUInt32(data, offset + 4 * i++);

            s.timeStart.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timeTransit.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timeArrived.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timeRestoreRTC.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            // The raw word is cast with no validation. For example, 7 becomes an eSTA_OP_STATE_t
            // with no named member.
            s.eOpState = (eSTA_OP_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            s.eLogMode = (eSTA_LOG_MODE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));

            s.timeRemainingBattery.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
            s.u32BatteryUndervoltageCounter = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);

            s.u32ReportNumberPdf = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
            s.timePdfCreated.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.eAlarmState = (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            s.timeFirstAlarm.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.aeAlarmFlag = new eSTA_ALARM_STATE_t[7];
            for (int l = 0; l < 7; l++)
            {
                s.aeAlarmFlag[l] = (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            }

            s.eAlarmFlagDuration =  (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            s.eAlarmFlagUpperMKT =  (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            s.eAlarmFlagLowerMKT =  (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
            s.i32TimeOffsetUTC = BitConverter.ToInt32(data, offset + 4 * i++);

            // Here i is 85 in both layouts. In version 4 the alarming-off, in-transit, graph-range
            // and humidity data follow. The older layout only skips reserved words.
            if (Global.ConfigVersion >= 4) {
                s.timeSinceLastAlarmingOn.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32AlarmingOffCntr = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.aTimeAlarmingOff = new Global.TimeLiberoC[STA_STAB_ALARMING_OFF_MAX];
                for (int k = 0; k < STA_STAB_ALARMING_OFF_MAX; k++) 
                    s.aTimeAlarmingOff[k].TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.timeSinceLastAlarmingOff.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);

                s.u32NumberOfMeasValuesInTransit = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32NumberOfMeasValuesInTransitInvalid = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);

                s.u32MeasValueGraphMin = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32MeasValueGraphMax = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);

                // i goes from 95 to 97, so the humidity counters start at byte 388.
                i += StatusData.STA_RESREVED_SIZE_2;

                s.u32NumberOfMeasValuesHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32NumberOfMeasValuesInvalidHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32NumberOfMeasValuesInLastTransitHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32NumberOfMeasValuesInLastTransitInvalidHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32MeasValueMaxHumi = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32MeasValueMinHumi = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.timeHighestMeasValueHumi.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.timeLowestMeasValueHumi.TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);

                // The humidity sum takes words 105–106, like the temperature sum at words 50–51.
                s.u64MeasSumForAvgHumi = BitConverter.ToUInt64(data, offset + 4 * i++);
                i++;

                s.timeGoodZoneHumi.TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);

                s.aTimeLongestExcursionHumi = new Global.TimeSpanLiberoC[2];
                for (int j = 0; j < 2; j++)
                    s.aTimeLongestExcursionHumi[j].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                s.aTimePerExcursionHumi = new Global.TimeSpanLiberoC[2];
                for (int k = 0; k < 2; k++)
                    s.aTimePerExcursionHumi[k].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                s.aTimeTotalHumi = new Global.TimeSpanLiberoC[2];
                for (int l = 0; l < 2; l++)
                    s.aTimeTotalHumi[l].TimeStamp = BitConverter.ToInt32(data, offset + 4 * i++);
                s.au32NumberOfExcursionsHumi = new uint[2];
                for (int m = 0; m < 2; m++)
                    s.au32NumberOfExcursionsHumi[m] = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.aTimeAlarmHumi = new Global.TimeLiberoC[2];
                for (int n = 0; n < 2; n++)
                    s.aTimeAlarmHumi[n].TimeStamp = BitConverter.ToUInt32(data, offset + 4 * i++);
                s.aeAlarmFlagHumi = new eSTA_ALARM_STATE_t[2];
                for (int l = 0; l < 2; l++)
                {
                    s.aeAlarmFlagHumi[l] = (eSTA_ALARM_STATE_t)((int)BitConverter.ToUInt32(data, offset + 4 * i++));
                }

                s.u32NumberOfMeasValuesInTransitHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);
                s.u32NumberOfMeasValuesInTransitInvalidHumi = (UInt32)BitConverter.ToUInt32(data, offset + 4 * i++);

                // After the humidity in-transit counts, i is 122. The 4 reserved words move it to
                // 126, so u32ID is at byte 504 and u32Crc at byte 508.
                i += STA_RESREVED_SIZE_3;
            }  else {
                // Older layout: 85 + 9 = 94, so u32ID is at byte 376 and u32Crc at byte 380, the
                // last 4 of the 384 bytes.
                i += StatusData.STA_RESREVED_SIZE_2;
            }

            // The CRC is read with i left where it is, because it is the last word of the record.
            s.u32ID = BitConverter.ToUInt32(data, offset + 4 * i++);
            s.u32Crc = BitConverter.ToUInt32(data, offset + 4 * i);

            return s;
        }

        /// <summary>
        /// Makes the binary array from a given struct
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Byte[] ToArray(StatusStruct s)
        {
            // The new array starts zeroed, so every skipped or reserved word is written as zero.
            // Writing always starts at byte 0 with no offset.
            Byte[] b = new Byte[StatusData.SIZE];
            int i = 0;

            Array.Copy(BitConverter.GetBytes(s.timeCurrent.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValues), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInvalid), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInLastTransit), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInLastTransitInvalid), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasValueMax), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32MeasValueMin), 0, b, 4 * i++, 4);

            // Mirrors the version branch in FromArray. The field that belongs to the other layout
            // is not written at all.
            if (Global.ConfigVersion >= 4) {
                Array.Copy(BitConverter.GetBytes(s.timeBatteryLifeShelfLifeMode.TimeStamp), 0, b, 4 * i++, 4);
            } else {
                Array.Copy(BitConverter.GetBytes(s.u32MeasValueForAvg), 0, b, 4 * i++, 4);
            }
            Array.Copy(BitConverter.GetBytes(s.timeHighestMeasValue.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeLowestMeasValue.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeLastMeasValue.TimeStamp), 0, b, 4 * i++, 4);
            if (Global.ConfigVersion >= 4) {
                Array.Copy(BitConverter.GetBytes(s.timeBatteryLifeBleOff.TimeStamp), 0, b, 4 * i++, 4);
            } else {
                Array.Copy(BitConverter.GetBytes(s.fSumMeanKineticTemperature), 0, b, 4 * i++, 4);
            }
            Array.Copy(BitConverter.GetBytes(s.timeGoodZone.TimeStamp), 0, b, 4 * i++, 4);

            // Each array must have at least 7 elements, or these loops throw.
            for (int j = 0; j < 7; j++)
                Array.Copy(BitConverter.GetBytes(s.aTimeLongestExcursion[j].TimeStamp), 0, b, 4 * i++, 4);
            for (int k = 0; k < 7; k++)
                Array.Copy(BitConverter.GetBytes(s.aTimePerExcursion[k].TimeStamp), 0, b, 4 * i++, 4);
            for (int l = 0; l < 7; l++)
                Array.Copy(BitConverter.GetBytes(s.aTimeTotal[l].TimeStamp), 0, b, 4 * i++, 4);
            for (int m = 0; m < 7; m++)
                Array.Copy(BitConverter.GetBytes(s.au32NumberOfExcursions[m]), 0, b, 4 * i++, 4);
            for (int n = 0; n < 7; n++)
                Array.Copy(BitConverter.GetBytes(s.aTimeAlarm[n].TimeStamp), 0, b, 4 * i++, 4);

            // The bool is widened to a full word holding 0 or 1. On a little-endian machine its
            // first byte is the one that FromArray's ToBoolean reads back.
            UInt32 bConfigDataInvalid = 0;
            if (s.bConfigDataInvalid) bConfigDataInvalid = 1;
            Array.Copy(BitConverter.GetBytes(bConfigDataInvalid), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeBackup.TimeStamp), 0, b, 4 * i++, 4);

            // Copies all 8 bytes of the sum into words 50–51, and the next increment steps over
            // the second word.
            Array.Copy(BitConverter.GetBytes(s.u64MeasSumForAvg), 0, b, 4 * i++, 8);
            i++;
            Array.Copy(BitConverter.GetBytes(s.dSumMeanKineticTemperature), 0, b, 4 * i++, 8);
            i++;
            i++;

            // The three on-times must exist in aTimeAlarmingOn, or the loop throws.
            Array.Copy(BitConverter.GetBytes(s.u32AlarmingOnCntr), 0, b, 4 * i++, 4);
            for (int l = 0; l < STA_STAB_ALARMING_OFF_MAX; l++)
                Array.Copy(BitConverter.GetBytes(s.aTimeAlarmingOn[l].TimeStamp), 0, b, 4 * i++, 4);

            Array.Copy(BitConverter.GetBytes(s.timeBatteryLifeBleOn.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeBatteryLifeBleKey.TimeStamp), 0, b, 4 * i++, 4);

            Array.Copy(BitConverter.GetBytes(s.u32Version), 0, b, 4 * i++, 4);

            Array.Copy(BitConverter.GetBytes(s.timeStart.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeTransit.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeArrived.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeRestoreRTC.TimeStamp), 0, b, 4 * i++, 4);
            // Enums are cast to UInt32 so that each one fills exactly one 4-byte word, matching
            // the word that FromArray reads.
            Array.Copy(BitConverter.GetBytes((UInt32)s.eOpState), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eLogMode), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeRemainingBattery.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32BatteryUndervoltageCounter), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32ReportNumberPdf), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timePdfCreated.TimeStamp), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eAlarmState), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.timeFirstAlarm.TimeStamp), 0, b, 4 * i++, 4);
            for (int l = 0; l < 7; l++)
            {
                Array.Copy(BitConverter.GetBytes((UInt32)s.aeAlarmFlag[l]), 0, b, 4 * i++, 4);
            }

            Array.Copy(BitConverter.GetBytes((UInt32)s.eAlarmFlagDuration), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eAlarmFlagUpperMKT), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes((UInt32)s.eAlarmFlagLowerMKT), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.i32TimeOffsetUTC), 0, b, 4 * i++, 4);

            // These arrays are only used in the version-4 branch. A struct decoded under the older
            // layout, where they are null, must not be written while ConfigVersion is 4 or higher.
            if (Global.ConfigVersion >= 4) {
                Array.Copy(BitConverter.GetBytes(s.timeSinceLastAlarmingOn.TimeStamp), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32AlarmingOffCntr), 0, b, 4 * i++, 4);
                for (int k = 0; k < STA_STAB_ALARMING_OFF_MAX; k++)
                    Array.Copy(BitConverter.GetBytes(s.aTimeAlarmingOff[k].TimeStamp), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.timeSinceLastAlarmingOff.TimeStamp), 0, b, 4 * i++, 4);

                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInTransit), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInTransitInvalid), 0, b, 4 * i++, 4);

                Array.Copy(BitConverter.GetBytes(s.u32MeasValueGraphMin), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32MeasValueGraphMax), 0, b, 4 * i++, 4);

                // The two reserved words are left at their zero initial value.
                i += StatusData.STA_RESREVED_SIZE_2;

                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInvalidHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInLastTransitHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInLastTransitInvalidHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32MeasValueMaxHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32MeasValueMinHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.timeHighestMeasValueHumi.TimeStamp), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.timeLowestMeasValueHumi.TimeStamp), 0, b, 4 * i++, 4);

                // As with the main sum, the 64-bit humidity sum covers two words, so i is advanced
                // once more.
                Array.Copy(BitConverter.GetBytes(s.u64MeasSumForAvgHumi), 0, b, 4 * i++, 8);
                i++;

                Array.Copy(BitConverter.GetBytes(s.timeGoodZoneHumi.TimeStamp), 0, b, 4 * i++, 4);
                for (int j = 0; j < 2; j++)
                    Array.Copy(BitConverter.GetBytes(s.aTimeLongestExcursionHumi[j].TimeStamp), 0, b, 4 * i++, 4);
                for (int k = 0; k < 2; k++)
                    Array.Copy(BitConverter.GetBytes(s.aTimePerExcursionHumi[k].TimeStamp), 0, b, 4 * i++, 4);
                for (int l = 0; l < 2; l++)
                    Array.Copy(BitConverter.GetBytes(s.aTimeTotalHumi[l].TimeStamp), 0, b, 4 * i++, 4);
                for (int m = 0; m < 2; m++)
                    Array.Copy(BitConverter.GetBytes(s.au32NumberOfExcursionsHumi[m]), 0, b, 4 * i++, 4);
                for (int n = 0; n < 2; n++)
                    Array.Copy(BitConverter.GetBytes(s.aTimeAlarmHumi[n].TimeStamp), 0, b, 4 * i++, 4);
                for (int l = 0; l < 2; l++)
                {
                    Array.Copy(BitConverter.GetBytes((UInt32)s.aeAlarmFlagHumi[l]), 0, b, 4 * i++, 4);
                }

                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInTransitHumi), 0, b, 4 * i++, 4);
                Array.Copy(BitConverter.GetBytes(s.u32NumberOfMeasValuesInTransitInvalidHumi), 0, b, 4 * i++, 4);

                // Pads to word 126 so that the ID and CRC land at the end of the 512-byte buffer.
                i += StatusData.STA_RESREVED_SIZE_3;
            } else {
                i += StatusData.STA_RESREVED_SIZE_2;
            }

            // u32Crc is copied from the struct and not computed here. Callers that want a valid
            // record must set it first, for example from CalcCRC.
            Array.Copy(BitConverter.GetBytes(s.u32ID), 0, b, 4 * i++, 4);
            Array.Copy(BitConverter.GetBytes(s.u32Crc), 0, b, 4 * i++, 4);

            return b;
        }

        /// <summary>
        /// Calculates the CRC of a given struct internally and compares it to the value stored in the struct u32Crc
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool CheckCRC(StatusStruct s)
        {
            // The check runs the CRC over the whole re-encoded record, stored u32Crc included,
            // instead of comparing the CRC with u32Crc. Because the record is rebuilt by ToArray,
            // reserved words are checked as zeros, not as the bytes that were originally read.
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] b = ToArray(s);
            UInt32 u32Calculated = crc.CalcCRC(b, b.Length);
            // Zero from the full-length run counts as a match, whereas CalcCRC stops before the
            // last word.
            return (u32Calculated == 0);
        }

        /// <summary>
        /// Calculates the CRC of a given struct internally and returns the calculated value
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static UInt32 CalcCRC(StatusStruct s)
        {
            // Re-encodes the struct with the current layout, so the result depends on
            // Global.ConfigVersion and covers 508 or 380 bytes.
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] b = ToArray(s);
            UInt32 u32Calculated = crc.CalcCRC(b, b.Length - 4);  // -4 to not calc the valid CRC inside the struct

            return u32Calculated;
        }

        /// <summary>
        /// Tries to read the binary file and interprets the content as the struct. With checking the CRC.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool ReadFromFile(string filename, ref StatusStruct s)
        {
            bool bRet = false;

            // The expected length comes from SIZE, so ConfigVersion must already match the file's
            // layout.
            Byte[] b = Global.ReadFile(filename, StatusData.SIZE);
            // A file shorter than a full record returns false and leaves s as the caller passed
            // it.
            if (b.Length >= StatusData.SIZE)
            {
                s = StatusData.FromArray(b, 0);
                // s is replaced before the CRC check, so on a CRC failure the caller still
                // receives the decoded, unverified struct, together with false.
                bRet = StatusData.CheckCRC(s);
            }

            return bRet;
        }

    }
}
