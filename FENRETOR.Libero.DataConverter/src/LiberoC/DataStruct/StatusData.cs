using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoC.DataStruct
{
    public static class StatusData
    {
        #region Definitions

        /// <summary>
        /// Members take values 0 to 5 in order, matching the stored int field, so do not reorder or
        /// insert members.
        /// </summary>
        public enum eSTA_OP_STATE_t
        {
            eOP_STATE_INIT,							//!< Operation state is init
            eOP_STATE_START,						//!< Operation state is start
            eOP_STATE_CONFIG,						//!< Operation state is config
            eOP_STATE_LOG,							//!< Operation state is log
            eOP_STATE_STOP,                         //!< Operation state is stop
            eOP_STATE_PDF,						    //!< Operation state is pdf
            eOP_STATE_STANDBY
        };

        /// <summary>
        /// Values 0 to 3 are persisted as a 4-byte int, so the order is part of the format.
        /// </summary>
        public enum eSTA_LOG_MODE_t
        {
            eLOG_MODE_DELAYED,						//!< Logging mode is delayed
            eLOG_MODE_TRANSIT,						//!< Logging mode is transit
            eLOG_MODE_ARRIVED,						//!< Logging mode is arrived    
            eLOG_MODE_STOPPED						//!< Logging mode is stopped
        };

        /// <summary>
        /// NO = 0 and YES = 1. A zeroed record therefore reads as no alarm.
        /// </summary>
        public enum eSTA_ALARM_STATE_t
        {
            eALARM_STATE_NO,						//!< alarm event not active
            eALARM_STATE_YES						//!< alarm event active
        };

        // SIZE according to Libero-C UserManual, Libero-C.h
        public const int SIZE = 384;

        /// <summary>
        /// Counts of UInt32 words in au32Reserved1 and au32Reserved2.
        /// </summary>
        public const int STA_RESREVED_SIZE1 = 11;
        public const int STA_RESREVED_SIZE2 = 10;
        #endregion

        #region STATUS DATA
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct StatusStruct
        {
            public Global.TimeLiberoC timeCurrent;						//!< Current TimeLiberoC
            public uint u32NumberOfMeasValues;			//!< Variable that stores the number of all measurement values
            public uint u32NumberOfMeasValuesInvalid;	//!< Variable that stores the number of all invalid measurement values (calculated in @ref CalculateMinMaxTime)
            public uint u32NumberOfMeasValuesInLastTransit;		//!< Variable that stores the number of measurement values of transit (number of all measurement values until timeArrived is set)
            public uint u32NumberOfMeasValuesInLastTransitInvalid;	//!< Variable that stores the number of invalid measurement values of transit (calculated in @ref CalculateMinMaxTime)

            public uint u32MeasValueMax;				//!< max measurement value since start
            public uint u32MeasValueMin;				//!< min measurement value since start
            public uint u32MeasValueForAvg;			//!< measurement value for average

            public Global.TimeLiberoC timeHighestMeasValue;				//!< Time of highest measurement value
            public Global.TimeLiberoC timeLowestMeasValue;				//!< Time of lowest measurement value
            public Global.TimeLiberoC timeLastMeasValue;					//!< TimeLiberoC of the last logged measurement value

            public float fSumMeanKineticTemperature;	//!< sum of all mean kinetic temperatures

            public Global.TimeStampLiberoC timeGoodZone;					//!< TimeLiberoC in good zone

            /// <summary>
            /// The 7-element arrays appear to be per-range slots. All of them must stay at the same
            /// length, because each one is part of the fixed byte layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Global.TimeStampLiberoC[] aTimeLongestEvent;			//!< max. TimeLiberoC outside range

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Global.TimeStampLiberoC[] aTimePerEvent;				//!< everytime when TimeLiberoC outside range ends this is incremented by the duration
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Global.TimeStampLiberoC[] aTimeTotal;					//!< total TimeLiberoC outside range

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public UInt32[] au32NumberOfEvents;			//!< everytime when TimeLiberoC outside range ends this is incremented by one
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public Global.TimeLiberoC[] aTimeAlarm;	        //!< timestamp for specific alarm

            /// <summary>
            /// A bool marshals as a 4-byte Win32 BOOL by default, not 1 byte. The size check
            /// depends on this.
            /// </summary>
            public bool bConfigDataInvalid;	            //!< flag which indicates if the config data form non volatile mem is valid

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)STA_RESREVED_SIZE1)]
            public UInt32[] au32Reserved1;
            public UInt32 u32BackupMarker;					//!< variable which is set to 0x55555555 at the end of @ref TaskSystemStart

            public UInt32 u32Version;						//!< Configuration version of the logger

            public Global.TimeLiberoC timeStart;							//!< Start time of the logger
            public Global.TimeLiberoC timeTransit;						//!< Time logger went into transit mode
            public Global.TimeLiberoC timeArrived;						//!< Time logger went into arrived mode
            public Global.TimeLiberoC timeRestoreRTC;						//!< Time logger restored the RTC 

            /// <summary>
            /// Enums marshal as 4-byte ints. Values outside the defined members are kept as raw
            /// numbers rather than rejected.
            /// </summary>
            public eSTA_OP_STATE_t eOpState;							//!< Current operation state of the logger (@ref eSTA_OP_STATE_t)
            public eSTA_LOG_MODE_t eLogMode;							//!< Current logging mode of the logger (@ref eSTA_LOG_MODE_t)

            public Global.TimeStampLiberoC timeRemainingBattery;					//!< Remaining battery time of the logger

            public UInt32 u32BatteryUndervoltageCounter;
            public UInt32 u32ReportNumberPdf;                            //!< Report index to create PDF reports

            public Global.TimeLiberoC timeCreatingPdf;                                //!< timestamp report creation

            public eSTA_ALARM_STATE_t eAlarmState;                       //!< current alarm of device (env. alarm + flag)

            public Global.TimeLiberoC timeFirstAlarm;					//!< Time of the first alarm event

            /// <summary>
            /// 7 elements of 4 bytes each, that is 28 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public eSTA_ALARM_STATE_t[] aeAlarmFlag;							//!< Indicates if alarm flag was pressed @ref eSTA_ALARM_STATE_t
            public eSTA_ALARM_STATE_t eAlarmFlagDuration;						//!< Indicates if alarm flag for time above/below threshold was pressed @ref eSTA_ALARM_STATE_t
            public eSTA_ALARM_STATE_t eAlarmFlagUpperMKT;				//!< Indicates if alarm flag for mkt above threshold was pressed @ref eSTA_ALARM_STATE_t
            public eSTA_ALARM_STATE_t eAlarmFlagLowerMKT;				//!< Indicates if alarm flag for mkt below threshold was pressed @ref eSTA_ALARM_STATE_t

            /// <summary>
            /// Signed, so offsets west of UTC can be stored as negative values.
            /// </summary>
            public int i32TimeOffsetUTC;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)STA_RESREVED_SIZE2)]
            public UInt32[] au32Reserved2;

            /// <summary>
            /// Must stay last, so that CalcCRC over SIZE - 4 (380) bytes excludes exactly this
            /// field.
            /// </summary>
            public UInt32 u32Crc;							//!< Status crc is a CRC of the status information
        };
        #endregion

        #region Methods
        /// <summary>
        /// Built from zeros, so the enums read as their first members (INIT, DELAYED, NO) and the
        /// arrays are non-null with their fixed lengths.
        /// </summary>
        public static StatusStruct NewStruct()
        {
            Byte[] data = new byte[StatusData.SIZE];
            Array.Clear(data, 0, data.Length);
            return StatusData.FromArray(data, 0);
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static StatusStruct FromArray(Byte[] data, int offset)
        {
            StatusData.StatusStruct s = new StatusData.StatusStruct();

            // With Pack = 1, this is the sum of the marshalled field sizes, with bool and the
            // enums counted as 4 bytes each.
            int size = Marshal.SizeOf(s);

            if (StatusData.SIZE == size)
            {
                IntPtr i = Marshal.AllocHGlobal(size);
                // Throws ArgumentException if data holds fewer than SIZE bytes past offset.
                Marshal.Copy(data, offset, i, size);
                s = (StatusData.StatusStruct)Marshal.PtrToStructure(i, s.GetType());
                Marshal.FreeHGlobal(i);
            }
            else
            {
                throw new System.DataMisalignedException(s.GetType().Name + " length not equal to ARRAY size");
            }
            return s;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
        public static Byte[] ToArray(StatusData.StatusStruct s)
        {
            int size = Marshal.SizeOf(s);
            if (StatusData.SIZE == size)
            {
                Byte[] data = new Byte[size];
                IntPtr i = Marshal.AllocHGlobal(size);
                // Writes the fixed arrays at their SizeConst lengths. A null or shorter array here
                // leads to an exception rather than a shorter record.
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
        /// Zero over the full record, CRC included, indicates a valid record. Any single changed
        /// byte gives a non-zero result.
        /// </summary>
        public static bool CheckCRC(StatusData.StatusStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = StatusData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length);

            return (crc32 == 0);
        }

        /// <summary>
        /// Computes over the 380 bytes before u32Crc. Assign the result to s.u32Crc before calling
        /// ToArray so that CheckCRC passes.
        /// </summary>
        public static UInt32 CalcCRC(ref StatusData.StatusStruct s)
        {
            STM32_CRC.CRC32 crc = new STM32_CRC.CRC32();
            Byte[] array = StatusData.ToArray(s);
            uint crc32 = crc.CalcCRC(array, array.Length -4);

            return crc32;
        }

        /// <summary>
        /// false means either a short read (s is untouched) or a CRC mismatch (s is already
        /// overwritten with the unchecked data).
        /// </summary>
        public static bool ReadFromFile(String file, ref StatusData.StatusStruct s)
        {
            Byte[] array = Global.ReadFile(file, StatusData.SIZE);
            if ( array.Length >= StatusData.SIZE )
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
