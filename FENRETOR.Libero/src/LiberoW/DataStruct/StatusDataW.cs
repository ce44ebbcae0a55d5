using FENRETOR.LiberoW.STM32_CRC;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace FENRETOR.LiberoW.DataStruct
{
    /// <summary>
    /// Fixed-size status record for the logger, with its binary conversion and checksum helpers.
    /// Field order, types and array lengths define the byte layout, so they cannot be reordered.
    /// </summary>
    public static class StatusDataW
    {
        // Pack = 4, since " pshpack4.h" is included by DataDefinitionW.cpp only in .cpp, but not in this .h-file
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct al_STA_DATA_ZONE_tW
        {
            public GlobalW.TimeLiberoW aTimeFirstEvent;			// gets reset when the zone is reset
            public GlobalW.TimeSpanLiberoW aTimeLongestExcursion;		// gets reset when the zone is reset
            public GlobalW.TimeSpanLiberoW aTimePerExcursion;
            public GlobalW.TimeSpanLiberoW aTimeTotal;
            public uint au32NumberOfExcursions;
            public bool abEventFlag;
            public GlobalW.TimeSpanLiberoW aNC_TimePerExcursions;
            public GlobalW.TimeSpanLiberoW aNC_TimeTotal;
            public bool ab_NC_EventFlag;
            public bool abExcursionEventFlag;			// event flag is not enough since ab_NC_EventFlag can also be set, even if aTimePerExcursion is not incremented in this case.
            public GlobalW.TimeSpanLiberoW aDurationLastEvent;	// relevant for duration summary
        };

        // Pack = 4, since " pshpack4.h" is included by DataDefinitionW.cpp only in .cpp, but not in this .h-file
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct al_STA_DATA_tW
        {
            public GlobalW.TimeSpanLiberoW timeCurrent;
            public float measTemp;
            public float lastMeasTemp;
            public bool bEventState;
            public GlobalW.TimeSpanLiberoW timeGoodZone;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES)]
            public al_STA_DATA_ZONE_tW[] sStatusDataZone;
        };


        // Pack = 4, since " pshpack4.h" is included by DataDefinitionW.cpp only in .cpp, but not in this .h-file
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct StatusStructW
        {
            //////// Report data buffer ////////////////////////
            // used for last/actual values
            public GlobalW.TimeLiberoW timeCurrent;                        // 0er from 11 & 19 BLE inclusive

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32NumberOfMeasValues;                        // 1er from 10 & 18 BLE inclusive

            // measurements with invalid data are simply not stored
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32NumberOfMeasValuesInvalid;                 // 1er from 10 & 18 BLE inclusive

            // used for first/original values after loading the data from the FRAM
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32MeasValueMax;			            // 2er from 12 & 20 BLE inclusive
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32MeasValueMin;			            // 2er from 12 & 20 BLE inclusive
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32MeasValueAvg;			            // 2er from 12 & 20 BLE inclusive
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32MeasValueMKT;			            // 2er from 12 & 20 BLE inclusive

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public GlobalW.TimeLiberoW[] aTimeHighestMeasValue;	            // 2er from 13 & 21 BLE inclusive
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public GlobalW.TimeLiberoW[] aTimeLowestMeasValue;	            // 2er from 13 & 21 BLE inclusive

            public GlobalW.TimeLiberoW timeLastMeasValue;		        // used to ensure that buffer value is newer than the last buffer value, loaded from FRAM

            public uint u32LastLoggedTemperatureData;	                        // Value that was last logged, is used for logging reconnect, if no new value is available yet
            public GlobalW.TimeLiberoW timeLatestBufferMeasurement;	        // Latest buffer measurement, is not reset when a new log starts

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public uint[] au32DaysInReport;                              // adjusts normalization factor MKT evaluation in ProcessBuffer and CreateStatusDataPdf (not from BLE, might be removed later on)

            // those sums are not stored persistently in the FRAM
            // they are not from BLE and are not persistent in FRAM
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public float[] afMeasSumForMKT;		// part of the Sum of all measurement values (no BLE), not persistent
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public float[] afMeasSumForAvg;		// Sum of all measurement values (no BLE), not persistent

            //////// Alarm and Warning data ////////////////////////
            // all alarm/warning related data (length 7 * 64 Byte = 448 Byte)

            // NOTE: Alarm- and Warning Zone List must be the same as in
            // GlobalW.eALARM_WARNING_ZONE_tW
            // 0 = eALARM_WARNING_ZONE_LOW
            // 1 = eALARM_WARNING_ZONE_HIGH
            // 2 = eALARM_WARNING_ZONE_OVER_TEMP_200C
            // 3 = eALARM_WARNING_ZONE_BATTERY
            // 4 = eALARM_WARNING_ZONE_BAD_MEASUREMENTS
            // 5 = eALARM_WARNING_ZONE_DATA_FLOW_INTERRUPTED
            // 6 = eALARM_WARNING_ZONE_LOW_HIGH         // use also for NO2 sensors without alarm and warning excursions
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES)]
            public GlobalW.TimeLiberoW[] aTimeAlarm;		// 3er from 15 & 23 BLE only for eALARM_WARNING_ZONE_LOW & eALARM_WARNING_ZONE_HIGH, others not from BLE
            /// <summary>
            /// The alarm and warning status blocks each hold one zone record for every entry in
            /// eALARM_WARNING_ZONE_tW. Changing the zone count changes SIZE-relevant layout.
            /// </summary>
            public al_STA_DATA_tW sAlarmStatus;		// 1er from 16 & 25 BLE
            public bool bIsAlarmStatusCopied;		// used to save temporarily the alarm status
            public al_STA_DATA_tW sAlarmStatusCopy;		// used to save temporarily the alarm status

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES)]
            public GlobalW.TimeLiberoW[] aTimeWarning;		  // 3er from 17 & 26 BLE
            public al_STA_DATA_tW sWarningStatus;		  // 1er from 18 & 27 BLE
            public bool bIsWarningStatusCopied;		// used to save temporarily the warning status
            public al_STA_DATA_tW sWarningStatusCopy;		// used to save temporarily the warning status

            //////// Daily Foils data ////////////////////////
            // numbers must keep to stay in sync with:
            // GlobalW.MAX_MINMAX_DAYS = STA_DAYS_MIN_MAX = 36
            // GlobalW.MAX_MINMAX_DAILY_BUFFER_INDEX = GlobalW.MAX_MINMAX_DAYS - 1 = 35

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = StatusDataW.STA_DAYS_MIN_MAX)]
            public uint[] au32NumberOfMeasValuesDaily;        // 1er from 21   BLE inclusive

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public uint[] au32MeasValueMaxDaily;			        // 36 * 4 = 144 Bytes[mK], x10 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public uint[] au32MeasValueMinDaily;			        // 36 * 4 = 144 Bytes[mK], x10 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public uint[] au32MeasValueAvgDaily;			        // 36 * 4 = 144 Bytes[mK], x10 BLE
            public uint u32BufferIndexDaily;			        // 1er from 22 BLE inclusive

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public GlobalW.TimeLiberoW[] aTimeDateDaily;			// 36 * 8 = 288 Bytes, x5 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public eSTA_ALARM_STATE_tW[] aeAlarmStateDaily;		// 36 * 1 =  36 Bytes, x4 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public GlobalW.TimeLiberoW[] aTimeFirstAlarmDaily;		// 36 * 8 = 288 Bytes, x2 BLE

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public GlobalW.TimeSpanLiberoW[] aTimeOutOfLimitsDaily;      // 36 * 8 = 288 Bytes, x6 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalW.MAX_ALARM_WARNING_EVENTS)]
            public GlobalW.TimeSpanLiberoW[] aTimePerExcAlarmDaily;	        //  2 *  8 = 16 Bytes, x3 BLE
            public float lastAlarmMeasTempDaily;			        //  1 *  4 =  4 Bytes

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public eSTA_WARNING_STATE_tW[] aeWarningStateDaily;		// 36 *  1 = 36 Bytes, x8 BLE
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public GlobalW.TimeLiberoW[] aTimeFirstWarningDaily;		// 36 *  8 = 288 Bytes, x9 BLE

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalW.MAX_ALARM_WARNING_EVENTS)]
            public GlobalW.TimeSpanLiberoW[] aTimePerExcWarningDaily;	// 2  *  8 = 16 Bytes, x7 BLE
            public float lastWarningMeasTempDaily;		        //  1 *  4 =  4 Bytes

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_DAYS_MIN_MAX)]
            public GlobalW.TimeLiberoW[] aTimeFirstMarkerDaily;	// 36 *  8 = 288 Bytes, x10 BLE


            //////// Others 3584 - 1184 ////////////////////////
            public bool bConfigDataInvalid;
            public GlobalW.TimeLiberoW timeBackup;
            public uint u32OwnBatteryVoltage;
            public uint u32RemoteBatteryVoltage;
            public eSTA_CONNECTION_STATE_tW eConnectionState;
            public uint u32ReconnectSuccessfulCount;
            public uint u32ReconnectFailedCount;
            public int i32OwnRSSI_Value;
            public int i32RemoteRSSI_Value;
            public uint u32AverageRSSI_Value;
            public uint u32SystemTickCount;

            public bool bLastLoggedTemperatureDataNotSaved;	// Flag for logged data on reconnect are not valid ???
            public GlobalW.TimeLiberoW timeLastLoggedTemperatureData;   // timestamp for logging reconnect, sync on the hour to reduce logger reconnect

            /// <summary>
            /// Reserved padding that keeps the total at SIZE. Adding a field here or in
            /// au32Reserved2 requires reducing the reserved count by the same number of bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_RESERVED_SIZE1)]
            public uint[] au32Reserved1;                          //Pack4: 4 * 31 = 124 Byte. Pack8: 4 * 30 = padding 4 = 128 Byte.

            // New data fields
            public uint u32BackupMarker;                   // magic number to detect that there is saved data in a range (begin of backup - 4)
            public GlobalW.TimeLiberoW timeStart;			        //  8 *  1 =   8 Bytes
            public GlobalW.TimeLiberoW timeRestoreRTC;		        //  8 *  1 =   8 Bytes
            public eSTA_OP_STATE_tW eOpState;                            //  4 *  1 =   4 Bytes
            public eSTA_LOG_STATE_tW eLogState;                           //  4 *  1 =   4 Bytes
            public uint u32ClockTimeValidation;		        //  1 *  4 =  4 Bytes
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public GlobalW.TimeLiberoW[] aTimeFirstMeasValue;		//  2 *  8 = 16 Bytes

            public GlobalW.TimeSpanLiberoW timeCustomInterval;	        //  8 *  1 = 8 Bytes
            public bool bSensorConfigurationMustBeChanged;
            public ulong u64ReportNumberPdf;
            public GlobalW.TimeLiberoW timePdfCreated;	                //  8 *  1 =    8 Bytes
            public GlobalW.TimeLiberoW timeLastPdfReport;	        //  8 *  1 =    8 Bytes
            public GlobalW.TimeLiberoW timePdfWarningReset;
            public GlobalW.TimeLiberoW timeLastAcknowledge;
            public int i32UserTimeZoneUTC;
            public int i32CurrentTimeOffsetUTC;
            public int i32LastTimeOffsetUTC;
            public eSTA_ALARM_STATE_tW eAlarmState;			        // simplifies the user interface when e.g. only one alarm outside is recorded
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalW.MAX_ALARM_WARNING_EVENTS)]
            public GlobalW.TimeLiberoW[] aTimeFirstAlarm;		        // for Low and High time of the first alarm event first alarm
            public eSTA_WARNING_STATE_tW eWarningState;			// simplifies the user interface when e.g. only one warning outside is recorded
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalW.MAX_ALARM_WARNING_EVENTS)]
            public GlobalW.TimeLiberoW[] aTimeFirstWarning;		// for Low and High time of the first warning event first warning

            public uint u32SensorHardwareVersion;
            public uint u32SensorFirmwareVersion;
            public uint u32SensorId;
            public uint u32SensorFamily;
            public uint u32SensorType;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = GlobalW.SENSOR_TYPE_PART_NUMBER_LENGTH)]
            public Byte[] szSensorType;
            public GlobalW.TimeLiberoW timeSensorCalibrationDate;
            public eSTA_BATTERY_STATE_tW eOwnBatteryState;
            public eSTA_BATTERY_STATE_tW eRemoteBatteryStateSensor;
            public ulong u64RemoteBluetoothDeviceAddress;
            public eSTA_PAIRING_STATE_tW ePairingState;
            public eSTA_BUFFERING_STATE_tW eBufferingState;
            public bool bPairingWasDoneSuccessful;
            public uint u32PairingSuccessfulCount;
            public uint u32PairingFailedCount;

            public uint u32BLE_ErrorState;
            public uint u32CurrentAlarmState;
            public uint u32CurrentWarningState;
            public uint u32RestartBlueNRG_Count;

            public uint u32BatteryType;

            /// <summary>
            /// Reserved words placed just before u32Crc keep the checksum as the last 4 bytes of
            /// the image.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = STA_RESERVED_SIZE2)]
            public uint[] au32Reserved2;

            /// <summary>
            /// This must remain the final field, because CalcCRC excludes exactly the last 4 bytes.
            /// </summary>
            public uint u32Crc;
        }

        /// <summary>
        /// Each enum below is stored as a 4-byte int in the record, so its underlying type must not
        /// be changed.
        /// </summary>
        public enum eSTA_OP_STATE_tW : int
        {
            eOP_STATE_INIT = 0,
            eOP_STATE_NO_CONFIG,
            eOP_STATE_FUNCTION_TEST,
            eOP_STATE_START,
            eOP_STATE_CONFIG_NO_USB,	        // device not connected to the USB port (ItP, battery voltage is low, battery disconnected log was not started)
            eOP_STATE_CONFIG_USB,	        // device connected to the USB port (ItP, battery voltage is low, battery disconnected log was not started)
            eOP_STATE_LOG,
            eOP_STATE_STOP,
            eOP_STATE_PDF
        };

        public enum eSTA_LOG_STATE_tW : int
        {
            eLOG_STATE_WAITING_FOR_START = 0,		// no log available
            eLOG_STATE_DELAYED = 1,		        // log planned and configurated, but not active yet
            eLOG_STATE_LOGGING = 2,
            eLOG_STATE_STOPPED = 3
        }

        public enum eSTA_REPORT_INDEX_tW : int
        {
            eREPORT_INDEX_ALL_DATA = 0,		        // contains all data that are contained in the report (warnings, alarms, statistics)
            eREPORT_INDEX_STATUS = 1,		        // identical to eREPORT_INDEX_ALL_DATA but without the trace log
            eREPORT_INDEX_NO_OF_REPORTS
        }

        public enum eSTA_ALARM_STATE_tW : int
        {
            eALARM_STATE_NO = 0,
            eALARM_STATE_YES = 1
        }

        public enum eSTA_WARNING_STATE_tW : int
        {
            eWARNING_STATE_NO = 0,
            eWARNING_STATE_YES = 1
        }

        public enum eSTA_CONNECTION_STATE_tW : int
        {
            eCONNECTION_STATE_NOT_CONNECTED = 0,
            eCONNECTION_STATE_CONNECTED = 1,
        }

        public enum eSTA_BATTERY_STATE_tW : int
        {
            eBATTERY_STATE_WARNING = 0,
            eBATTERY_STATE_OK = 1
        }

        public enum eSTA_PAIRING_STATE_tW : int
        {
            ePAIRING_STATE_UN_PAIRED = 0,
            ePAIRING_STATE_PAIRED = 1,
        }

        public enum eSTA_BUFFERING_STATE_tW : int
        {
            eBUFFERING_STATE_ONLINE = 0,
            eBUFFERING_STATE_OFFLINE = 1,
            eBUFFERING_STATE_SUBSEQUENT_LOGGING = 2
        }

        // MIN_DAYS = 30 ==> MIN_DAYS_setup GlobalMemoryW.c
        // MAX_DAYS = 35 ==> MAX_DAYS_setup GlobalMemoryW.c
        public const int STA_DAYS_MIN_MAX = 36;

        //  exactly 3584 Byte = 3.5 KByte, reserved data for Status RingBuffer
        public const int SIZE = 3584;

        public const int LIC_STRLEN_VERSION_NUMBER = 15;

        // Alignment must be Pack4. Not sure if there is some buffer number counting in the FRAM memory and therefore this may must not be increased, even if it is Pack8 size
        public const int STA_RESERVED_SIZE1 = 31;

        /// <summary>
        /// Together with STA_RESERVED_SIZE1 this pads the record to exactly SIZE. Each unit here is
        /// 4 bytes.
        /// </summary>
        public const int STA_RESERVED_SIZE2 = 28;

        /// <summary>
        /// Builds an empty record by converting SIZE zero bytes, so every array field comes back
        /// with its marshalled length.
        /// </summary>
        public static StatusDataW.StatusStructW NewStruct()
        {
            // An all-zero image gives a record whose numeric fields and enums are 0. This means
            // eOP_STATE_INIT, eLOG_STATE_WAITING_FOR_START, not connected, unpaired, online and
            // battery warning.
            byte[] data = new byte[StatusDataW.SIZE];
            Array.Clear(data, 0, data.Length);	// not yet required, but may be when other programs re-use and overwrite, since programs do not overwrite all struct data (C# compiler does it automatically)
            return StatusDataW.FromArray(data, 0);
        }

        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static StatusDataW.StatusStructW FromArray(byte[] data, int offset)
        {
            // Every ByValArray field needs an array of exactly its SizeConst length before
            // Marshal.SizeOf is called. A null or short array would make the size check fail or
            // throw, even though PtrToStructure replaces the whole instance afterwards.
            StatusDataW.StatusStructW instance = new StatusDataW.StatusStructW();
            instance.au32NumberOfMeasValues = new uint[2];
            instance.au32NumberOfMeasValuesInvalid = new uint[2];
            instance.au32MeasValueMax = new uint[2];
            instance.au32MeasValueMin = new uint[2];
            instance.au32MeasValueAvg = new uint[2];
            instance.au32MeasValueMKT = new uint[2];
            instance.aTimeHighestMeasValue = new GlobalW.TimeLiberoW[2];
            instance.aTimeLowestMeasValue = new GlobalW.TimeLiberoW[2];
            instance.au32DaysInReport = new uint[2];
            instance.afMeasSumForMKT = new float[2];
            instance.afMeasSumForAvg = new float[2];
            instance.aTimeAlarm = new GlobalW.TimeLiberoW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];

            instance.sAlarmStatus = new StatusDataW.al_STA_DATA_tW();
            instance.sAlarmStatus.sStatusDataZone = new StatusDataW.al_STA_DATA_ZONE_tW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];
            instance.sAlarmStatusCopy = new StatusDataW.al_STA_DATA_tW();
            instance.sAlarmStatusCopy.sStatusDataZone = new StatusDataW.al_STA_DATA_ZONE_tW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];

            instance.aTimeWarning = new GlobalW.TimeLiberoW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];

            instance.sWarningStatus = new StatusDataW.al_STA_DATA_tW();
            instance.sWarningStatus.sStatusDataZone = new StatusDataW.al_STA_DATA_ZONE_tW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];
            instance.sWarningStatusCopy = new StatusDataW.al_STA_DATA_tW();
            instance.sWarningStatusCopy.sStatusDataZone = new StatusDataW.al_STA_DATA_ZONE_tW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];

            // NOTE: StatusData.h: STA_DAYS_MIN_MAX = 36 must be synchronized, also with GlobalW.MAX_MINMAX_DAYS = 36 and GlobalW.MAX_MINMAX_DAILY_BUFFER_INDEX = 35
            instance.au32NumberOfMeasValuesDaily = new uint[StatusDataW.STA_DAYS_MIN_MAX];

            instance.au32MeasValueMaxDaily = new uint[StatusDataW.STA_DAYS_MIN_MAX];
            instance.au32MeasValueMinDaily = new uint[StatusDataW.STA_DAYS_MIN_MAX];
            instance.au32MeasValueAvgDaily = new uint[StatusDataW.STA_DAYS_MIN_MAX];

            instance.aTimeDateDaily = new GlobalW.TimeLiberoW[StatusDataW.STA_DAYS_MIN_MAX];
            instance.aeAlarmStateDaily = new StatusDataW.eSTA_ALARM_STATE_tW[StatusDataW.STA_DAYS_MIN_MAX];
            instance.aTimeFirstAlarmDaily = new GlobalW.TimeLiberoW[StatusDataW.STA_DAYS_MIN_MAX];

            instance.aTimeOutOfLimitsDaily = new GlobalW.TimeSpanLiberoW[StatusDataW.STA_DAYS_MIN_MAX];
            instance.aTimePerExcAlarmDaily = new GlobalW.TimeSpanLiberoW[GlobalW.MAX_ALARM_WARNING_EVENTS];

            instance.aeWarningStateDaily = new StatusDataW.eSTA_WARNING_STATE_tW[StatusDataW.STA_DAYS_MIN_MAX];
            instance.aTimeFirstWarningDaily = new GlobalW.TimeLiberoW[StatusDataW.STA_DAYS_MIN_MAX];

            instance.aTimePerExcWarningDaily = new GlobalW.TimeSpanLiberoW[GlobalW.MAX_ALARM_WARNING_EVENTS];

            instance.aTimeFirstMarkerDaily = new GlobalW.TimeLiberoW[StatusDataW.STA_DAYS_MIN_MAX];

            // Alignment must be Pack4. Not sure if there is some buffer number counting in the FRAM memory and therefore this may must not be increased, even if it is Pack8 size
            instance.au32Reserved1 = new uint[StatusDataW.STA_RESERVED_SIZE1];
            // This array is sized by the zone count, but the field's SizeConst is 2.
            // Marshal.SizeOf uses the SizeConst, and PtrToStructure builds a new two-element
            // array.
            instance.aTimeFirstMeasValue = new GlobalW.TimeLiberoW[(int)GlobalW.eALARM_WARNING_ZONE_tW.eALARM_WARNING_ZONE_NO_OF_ZONES];
            instance.aTimeFirstAlarm = new GlobalW.TimeLiberoW[GlobalW.MAX_ALARM_WARNING_EVENTS];
            instance.aTimeFirstWarning = new GlobalW.TimeLiberoW[GlobalW.MAX_ALARM_WARNING_EVENTS];
            instance.szSensorType = new Byte[GlobalW.SENSOR_TYPE_PART_NUMBER_LENGTH];

            instance.au32Reserved2 = new uint[StatusDataW.STA_RESERVED_SIZE2];

            // used to ensure that the complete structure and each memory element, located by offsets is accessed correctly (not shifted)
            int length = Marshal.SizeOf(instance);
            // Marshal.SizeOf covers the whole layout with every ByValArray, so any change to a
            // field, an array length or the packing moves later fields and makes the record differ
            // from the fixed 3584-byte image. The check stops conversion before bytes are read
            // into the wrong fields.
            if (length != StatusDataW.SIZE) { throw new DataMisalignedException(instance.GetType().Name + " has wrong size"); }

            IntPtr ptr = Marshal.AllocHGlobal(length);
            // This reads SIZE bytes starting at offset, so the caller must supply at least offset
            // + 3584 bytes. If there are fewer, Marshal.Copy throws before anything is converted.
            Marshal.Copy(data, offset, ptr, length);
            instance = (StatusDataW.StatusStructW)Marshal.PtrToStructure(ptr, instance.GetType());
            // The unmanaged buffer is freed only on this path. An exception in Copy or
            // PtrToStructure leaves it allocated.
            Marshal.FreeHGlobal(ptr);

            return instance;
        }

        [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
        public static byte[] ToArray(StatusDataW.StatusStructW s)
        {
            int length = Marshal.SizeOf(s);

            // used to ensure that the complete structure and each memory element, located by offsets is accessed correctly (not shifted)
            if (length != StatusDataW.SIZE) { throw new DataMisalignedException(s.GetType().Name + " has wrong size"); }

            byte[] result = new byte[length];
            IntPtr ptr = Marshal.AllocHGlobal(length);
            // fDeleteOld is true, so StructureToPtr first frees the old contents at ptr. Here
            // those contents are freshly allocated and uninitialised, and the struct holds only
            // blittable fields and inline arrays.
            Marshal.StructureToPtr(s, ptr, true);
            Marshal.Copy(ptr, result, 0, length);
            // FreeHGlobal is skipped if StructureToPtr or Copy throws. The result array holds the
            // complete 3584-byte image, u32Crc included.
            Marshal.FreeHGlobal(ptr);
            return result;
        }

        /// <summary>
        /// True when the stored u32Crc matches the rest of the image. The whole record is run
        /// through the CRC, and a zero result means a match.
        /// </summary>
        public static bool CheckCRC(StatusDataW.StatusStructW s)
        {
            CRC32W crc_obj = new CRC32W();
            byte[] data = StatusDataW.ToArray(s);

            uint i_CRC_32_checksum = crc_obj.CalcCRC(data, data.Length);

            // A CRC run over the data together with its own stored checksum gives zero when
            // nothing has changed. That is why the whole array is passed here, while CalcCRC
            // leaves out the last 4 bytes.
            if ((UInt32)i_CRC_32_checksum == (UInt32)(0x00000000))
                return true;

            return false;
        }

        /// <summary>
        /// Computes the checksum to be stored in u32Crc, over every byte except the final 4.
        /// </summary>
        public static uint CalcCRC(StatusDataW.StatusStructW s)
        {
            CRC32W crc_obj = new CRC32W();
            byte[] data = StatusDataW.ToArray(s);

            // excludes the crc checksum (uint32)             
            uint i_CRC_32_checksum = crc_obj.CalcCRC(data, data.Length - 4);
            return i_CRC_32_checksum;
        }

        /// <summary>
        /// Returns true only when the file gave at least SIZE bytes and the checksum test passed.
        /// </summary>
        public static bool ReadFromFile(string file, ref StatusDataW.StatusStructW s)
        {
            // The caller's struct is overwritten only when at least SIZE bytes were read. A short
            // read leaves s unchanged and returns false.
            byte[] data = GlobalW.ReadFile(file, StatusDataW.SIZE);
            if (data.Length >= StatusDataW.SIZE)
            {
                s = StatusDataW.FromArray(data, 0);
                // s is assigned before the checksum is tested, so the caller gets the parsed
                // record even when the method returns false.
                return StatusDataW.CheckCRC(s);
            }
            return false;
        }
    }
}
