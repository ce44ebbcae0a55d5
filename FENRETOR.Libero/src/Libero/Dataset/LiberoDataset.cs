/*
 * Holds a Libero logger's drive letter, device model, identification, status and configuration
 * profile, and answers feature and flag questions about it. The private capability checks read the
 * logger type and firmware version through Identification. Only types 0xDF11, 0xDF12 and 0xDF13
 * can get any of those features, each with its own firmware floor, while isBasicDevice singles out
 * 0xDF0E. The public bitmask checks keep no state: each tests one fixed bit of a mask the caller
 * passes, covering PDF customizing, display mode, alarm mode and inspection range flags.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    public partial class LiberoDataset
    {
        string driveLetter;
        /// <summary>
        /// Backing field for DeviceModel; since it is public, writes through the field and through
        /// the property reach the same value.
        /// </summary>
        public DeviceModelType deviceModel;
        LiberoIdentification identification;
        LiberoStatus status;
        LiberoConfigurationProfile configuration;

        #region isSomeFirmwareVersionSupported
        /// <summary>
        /// True only for logger type 0xDF0E, whatever its firmware. That type falls to the default
        /// branch of every family check below, so a basic device reports none of those features.
        /// </summary>
        private bool isBasicDevice()
        {
            int LoggerType = Identification.LoggerType;

            if (LoggerType == 0xDF0E)      // 57102
                return true;

            return false;

        }
        /// <summary>
        /// Needs one of the three family types and firmware of at least 9.12. For example, firmware
        /// 9.1 fails here because 9.1 &lt; 9.12, yet it passes the checks whose floor is 9. Any
        /// other logger type returns false from the default branch.
        /// </summary>
        private bool isChecksumCalculationSupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        if (Identification.FirmwareVersion < 9.12)
                            return false;
                        // Leaving the switch by break is the only way to reach the final return
                        // true.
                        break;
                    }
                default:
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Family types with firmware 9 or later pass; below 9, or any other type, gives false.
        /// </summary>
        private bool isAlarminOnDelaySupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        if (Identification.FirmwareVersion < 9)
                            return false;
                        break;
                    }
                default:
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Currently the same rule as the alarm-on-delay check, so either floor can be changed
        /// without touching the other.
        /// </summary>
        private bool isStartAtTimeSupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        if (Identification.FirmwareVersion < 9)
                            return false;
                        break;
                    }
                default:
                    return false;
            }

            return true;

        }
        
        /// <summary>
        /// Same firmware floor of 9; putting break outside the braces behaves the same as the
        /// checks above.
        /// </summary>
        private bool isEventReportSupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        if (Identification.FirmwareVersion < 9)
                            return false;                        
                    }
                    break;

                default:
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Any firmware version qualifies here: the empty block just falls through to break, so the
        /// answer depends only on the type being one of the three.
        /// </summary>
        private bool isAlarmingOnOffSupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        // all firmware versions supported
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Family types need firmware 9 or later to allow setting an expiry date.
        /// </summary>
        private bool isSetExpiryDateSupported()
        {
            int LoggerType = Identification.LoggerType;

            switch (LoggerType)
            {
                case 0xDF11:      // 57105
                case 0xDF12:      // 57106
                case 0xDF13:      // 57107
                    {
                        if (Identification.FirmwareVersion < 9)
                            return false;
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the drive letter.
        /// </summary>
        /// <value>
        /// The drive letter.
        /// </value>
        public string DriveLetter
        {
            // Plain pass-through: no check is made on the format, emptiness or null of the stored
            // letter.
            get
            {
                return driveLetter;
            }
            set
            {
                driveLetter = value;
            }
        }

        /// <summary>
        /// The device model
        /// </summary>
        public DeviceModelType DeviceModel
        {
            get
            {
                return deviceModel;
            }
            set
            {
                deviceModel = value;
            }
        }
        #endregion

        #region bitmask checks
        /// <summary>
        /// Tests bit 0 (value 1). For example, the mask 0x21 (33) makes this check and the events
        /// check (bit value 32) true, and every other PDF check false.
        /// </summary>
        public Boolean PDFCustomizingHideAlarmConditionsCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 1) == 1)
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Tests bit 1 (value 2) of the PDF customizing mask.
        /// </summary>
        public Boolean PDFCustomizingHideAlarmStatusCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 2) == 2)
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4).
        /// </summary>
        public Boolean PDFCustomizingHideLoggingResultsCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 4) == 4)
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 3 (value 8).
        /// </summary>
        public Boolean PDFCustomizingHideAlarmIndicatorCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 8) == 8)
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 4 (value 16).
        /// </summary>
        public Boolean PDFCustomizingHideChartCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 16) == 16)
                    return true;
                else
                    return false;

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 5 (value 32).
        /// </summary>
        public Boolean PDFCustomizingHideEventsCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 32) == 32)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Tests bit 9 (value 512); bits 6 to 8, values 64 to 256, are read by no check here.
        /// </summary>
        public Boolean PDFCustomizingFilenameAlarmFlagCx(uint PdfCustomizingBitMask)
        {
            try
            {
                if ((PdfCustomizingBitMask & 512) == 512)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Display mode flags come in their own mask, so bit 0 here means something different from
        /// bit 0 in the PDF customizing mask.
        /// </summary>
        public Boolean DisplayModeHideValueCx (uint DisplayModeBitMask)
        {
            try
            {
                if ((DisplayModeBitMask & 1) == 1)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the display mode mask.
        /// </summary>
        public Boolean DisplayModeHideAlarmIndicatorCx(uint DisplayModeBitMask)
        {
            try
            {
                if ((DisplayModeBitMask & 2) == 2)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Tests bit 0 (value 1) of the alarm mode mask; the three alarm mode bits are independent,
        /// so several can be set at once.
        /// </summary>
        public Boolean AlarmModeTemperatureEnabledCx(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 1) == 1)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 1 (value 2) of the alarm mode mask.
        /// </summary>
        public Boolean AlarmModeDurationEnabledCx(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 2) == 2)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 2 (value 4) of the alarm mode mask.
        /// </summary>
        public Boolean AlarmModeMKTEnabledCx(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 4) == 4)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Inspection range flags sit in the upper half of the same alarm mode mask, starting at
        /// bit 16 (0x00010000 = 65536). For example, 0x00010001 makes both this check and the
        /// temperature check true.
        /// </summary>
        public Boolean InspectionRangeAllAlarmingOn(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00010000) == 0x00010000)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 17 (0x00020000). Nothing here stops this bit and the all-alarming bit from
        /// being set together.
        /// </summary>
        public Boolean InspectionRangeLastAlarmingOn(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00020000) == 0x00020000)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Tests bit 18 (0x00040000) of the alarm mode mask.
        /// </summary>
        public Boolean InspectionRangeWithPreconditioning(uint AlarmModeBitMask)
        {
            try
            {
                if ((AlarmModeBitMask & 0x00040000) == 0x00040000)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
