/*
 * Declares the in-memory form of a logger configuration: ConfigStruct holds every setting as a
 * typed field, sCFG_DST_t packs one daylight-saving switch rule into a single 32-bit word, and
 * sCFG_PARAMETER_ALARM_ZONE_t groups the five values of one alarm zone. None of these types reads
 * or writes bytes itself. ConfigData.FromArray and ConfigData.ToArray move each field to and from
 * a fixed byte image, so a field added here has no effect on the image until both of those methods
 * handle it.
 */
using System;
using System.Runtime.InteropServices;

namespace FENRETOR.LiberoCx.DataStruct
{
    public static partial class ConfigData
    {
        //-------------------------------------------
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct sCFG_DST_t
        {
            /// <summary>
            /// The whole packed rule as it sits in the configuration image; FromArray and ToArray
            /// copy this word directly, and the properties below only view slices of it. Example:
            /// occurrence 5, weekday 0, month 3, hour 2, minute 0 gives 0x00023005.
            /// </summary>
            internal UInt32 InternalData;

            /// <summary>
            /// Bits 0–7; the setter keeps the other 24 bits and drops any bits of value above bit
            /// 7.
            /// </summary>
            public UInt32 u8Occur    // 255 Occurence of day 
            {
                get
                {
                    return (InternalData & 0x000000FF);
                }
                set
                {
                    InternalData = (InternalData & ~0x000000FFu) | (value & 0x000000FF);
                }
            }
            /// <summary>
            /// The getter returns bits 8–11, so it yields 0 to 15.
            /// </summary>
            public UInt32 u4Wday     // 15 0 sunday, ---- 6 saturday
            {
                get
                {
                    return (InternalData >> 8) & 15;
                }
                set
                {
                    InternalData = (InternalData & ~0x00000F00u) | ((value & 0x000000FF) << 8);
                }
            }
            /// <summary>
            /// Bits 12–15; the setter keeps only the low 4 bits of value, so 17 would read back as
            /// 1.
            /// </summary>
            public UInt32 u4Month    // 15
            {
                get
                {
                    return (InternalData >> 12) & 15;
                }
                set
                {
                    InternalData = (InternalData & ~0x0000F000u) | ((value & 0x0000000F) << 12);
                }
            }
            /// <summary>
            /// Bits 16–23; each setter clears only its own field's bits before OR-ing in the
            /// shifted value.
            /// </summary>
            public UInt32 u8Hour     // 255 12:00 == 12
            {
                get
                {
                    return (InternalData >> 16) & 0x00FF;
                }
                set
                {
                    InternalData = (InternalData & ~0x00FF0000u) | ((value & 0x000000FF) << 16);
                }
            }
            /// <summary>
            /// Bits 24–31, the top byte of InternalData.
            /// </summary>
            public UInt32 u8Minute   // 255 12:02 == 2
            {
                get
                {
                    return (InternalData >> 24) & 0x00FF;
                }
                set
                {
                    InternalData = (InternalData & ~0xFF000000) | ((value & 0x000000FF) << 24);
                }
            }
        };
        /// <summary>
        /// Holds strings and arrays, so it is not copied to bytes as a block; its image layout is
        /// set only by the read and write order in FromArray and ToArray, not by the field order
        /// here. Copying the struct copies array references, so two copies share the same password
        /// and zone arrays.
        /// </summary>
        public struct ConfigStruct
        {
            public Global.TimeSpanLiberoC timeInterval;
            public Global.TimeSpanLiberoC timeTransitMin;
            public Global.TimeSpanLiberoC timeStartDelay;
            public Global.TimeLiberoC timeStartAt;
            public String szPDFencoding;
            public eCFG_TEMPERATURE_UINT_t eTemperatureUnit;
            public eCFG_DECIMAL_SEPARATOR_t eDecimalSeparator;
            public eCFG_DST_ACTIVE_t eDSTactive;
            /// <summary>
            /// Start and end rules for daylight saving time, each kept as one packed word.
            /// </summary>
            public sCFG_DST_t sDSTstart;
            public sCFG_DST_t sDSTend;
            public UInt32 u32MeanKineticEnergy;
            public UInt32 u32MeasValueUpperLimitOOR;
            public UInt32 u32MeasValueLowerLimitOOR;
            public eCFG_STORAGE_MODE_t eStorageMode;
            public eCFG_AUTORUN_MODE_t eAutorunMode;
            public String szAutorunInf;
            public String szUserName;
            public eCFG_LOG_MODE_t eLogMode;
            /// <summary>
            /// Must hold at least CFG_NUMBER_OF_BYTE_PASSWORD (20) bytes, because ToArray copies
            /// exactly that many.
            /// </summary>
            public Byte[] pwdReprogramming;
            public Int32 i32TimeOffsetDST;
            public UInt32 u32ConfigVersion;
            public UInt32 u32LoggerType;
            public eCFG_START_MODE_t eStartMode;
            public String szLanguage;
            public UInt32 u32NewExpiryDateMonth;
            public Boolean bIsMultipleUse;
            /// <summary>
            /// Has no slot of its own in the image: below version 4 it shares the stop-mode word,
            /// and from version 4 on FromArray fixes it to eKEY_MODE_FULL.
            /// </summary>
            public eCFG_KEY_MODE_t eKeyMode;
            public eCFG_STOP_MODE_t eStopMode;
            public UInt32 u32DisplayMeasMode;
            public eCFG_DISPLAY_PROFILE_MODE_t eDisplayProfileMode;
            public eCFG_DISPLAY_START_MODE_t eDisplayStartMode;
            public UInt32 u32PdfCustomizing;
            public eCFG_ZOOM_MODE_t eZoomMode;
            public UInt32 u32MeasZoomPreselectionUp; // = serie16zone alarm
            public UInt32 u32MeasZoomPreselectionDown; // = serie16zone alarm
            /// <summary>
            /// Same 20-byte rule as pwdReprogramming.
            /// </summary>
            public Byte[] pwdPdfOriginalData;
            public Int32 i32TimezoneUTC;
            public eCFG_DATE_FORMAT_t eDateFormat;
            public eCFG_TIME_FORMAT_t eTimeFormat;
            public UInt32 u32AlarmMode;
            public eCFG_ZONE_COUPLED_t eZoneCoupled;
            /// <summary>
            /// Holds CFG_NUMBER_OF_ALARM_ZONES (7) entries, indexed by the CFG_ALARM_ZONE_*
            /// constants from H4 at 0 down to L3 at 6.
            /// </summary>
            public sCFG_PARAMETER_ALARM_ZONE_t[] sParameterAlarmZone;
            public Global.TimeSpanLiberoC timeAlarmMaxLogging;
            public UInt32 u32AlarmUpperMKT;
            public UInt32 u32AlarmLowerMKT;
            public eCFG_CALIBRATION_MODE_t eCalibrationMode;
            public UInt32 u32ID;
            public Boolean bIsCustomerTau90Used;
            public Double dTau90;
            public Global.TimeSpanLiberoC timeTau90;
            public UInt32 u32SensorTypeTau90;
            public eCFG_BLE_MODE_t eBleMode;
            public Global.TimeSpanLiberoC timeBleOn;
            public UInt32 u32BleTxPower;
            public UInt32 u32BleConnectionScanInterval;
            public UInt32 u32BleConnectionScanWindow;
            public UInt32 u32BleConnectionSlaveLatency;
            public UInt32 u32BleConnectionSupervisionTimeout;
            public UInt32 u32BleConnectionLengthMin;
            public UInt32 u32BleConnectionLengthMax;
            public UInt32 u32BleConnectionIntervalMin;
            public UInt32 u32BleConnectionIntervalMax;
            public UInt32 u32BleAdvertisingIntervalMin;
            public UInt32 u32BleAdvertisingIntervalMax;
            public UInt32 u32BleCustomizing;
            public UInt32 u32BleConnectionTimeout;
            /// <summary>
            /// FromArray allocates it for every version, but it is only read from and written to
            /// the image when Global.ConfigVersion is above 4.
            /// </summary>
            public Byte[] pwdBleAccess;
            /// <summary>
            /// Two entries, indexed by CFG_ALARM_ZONE_HUMIDITY_*; FromArray leaves it null when the
            /// version is below 4.
            /// </summary>
            public sCFG_PARAMETER_ALARM_ZONE_t[] sParameterAlarmZoneHumidity;
            public UInt32 u32DebugOptions;
            /// <summary>
            /// The last 32-bit word of the image; CalcCRC computes it over all the bytes before it.
            /// </summary>
            public UInt32 u32Crc;
        }

        /// <summary>
        /// Each field takes one 32-bit word of the image, in declaration order, so one zone takes
        /// 20 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct sCFG_PARAMETER_ALARM_ZONE_t
        {
            public UInt32 u32MeasZoneLimit;
            public Global.TimeSpanLiberoC timeAllowed;
            public UInt32 u32AllowedViolations;
            public eCFG_ZONE_MODE_t eZoneMode;
            public eCFG_ZONE_STATUS_t eZoneStatus;
        };
    }
}
