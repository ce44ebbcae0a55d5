/*
 * Decides which features a connected logger offers, and keeps its configuration inside that
 * logger's limits, based on the LoggerType and firmware values held in Identification. Each
 * feature has a private check that switches on LoggerType, sometimes adding a firmware threshold,
 * and IsSupported maps a Functionality value to one of these checks.
 * LimitValuesToDeviceSpecification clamps the zoom presets, alarm temperatures, channel 2
 * thresholds and logging interval into ranges taken from DeviceDefaults, and reports whether
 * anything changed. SetLocalTimezone copies the local zone's offset and daylight saving rule into
 * the PDF and Cx settings. The class also holds the Cx and Wx data structures and communication
 * objects, the constructor and Clone.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    #region Enumeration
    #region LiberoDataset - Enumerations

    public partial class LiberoDataset
    {
        public enum DeviceModelType
        {
            Cx = 0,
            Wx = 1,
            None = 2,
        }

        /// <summary>
        /// The values serve as keys for IsSupported. IsSupported has no case for LocalizationPL and
        /// answers false for it.
        /// </summary>
        public enum Functionality
        {
            SingleUseDevice = 0,
            MultiUseDevice = 1,
            DeviceType = 2,
            BasicDevice = 3,
            FirmwareVersion = 4,
            HumidityDevice = 5,
            IndicatorDevice = 6,
            CxDevice = 7,
            WxDevice = 8,
            ThermalDamping = 9,
            Bluetooth = 10,
            ExternalProbe = 11,
            SetExpiryDate = 12,
            EventReport = 13,
            InspectionRange = 14,
            MultiAlarmZones = 15,
            AlarmingOnOff = 16,
            StartAtTime = 17,
            ChecksumCalculation = 18,
            AlarmingOnDelay = 19,
            LocalizationPL = 20,
        }
    }

    #endregion
    #endregion

    #region private 

    #region LiberoDataset - Private Functions for Device Spezification

    public partial class LiberoDataset
    {
        /// <summary>
        /// Supported only for the single LoggerType value 57105; every other value returns false.
        /// </summary>
        private bool isExternalProbeSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case 57105:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The three threaded and standard L3 types need a firmware version of 8.11 or higher, so
        /// 8.10 returns false. The Wx type needs a sensor firmware strictly above 7.11, so 7.11
        /// itself fails, plus a MinimalT90 above zero. Every other type returns false.
        /// </summary>
        private bool isThermalDampingSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST               
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded:          // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard:          // Libero L3 S CX ST NEW                
                    if (this.Identification.FirmwareVersion < 8.11)
                    {
                        return false;
                    }
                    return true;
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx:           // Libero L3 S WX
                    if ((Convert.ToDouble(Identification.SensorFirmwareVersion) > 7.11) && Identification.MinimalT90>0)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the three threaded and standard L3 types qualify, and only with a firmware version
        /// of 9.0 or higher: 8.99 gives false and 9.0 gives true.
        /// </summary>
        private bool isBluetoothSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST                    
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded:          // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard:          // Libero L3 S CX ST NEW            
                    if (this.Identification.FirmwareVersion < 9.0)
                    {
                        return false;
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the L3 Wx type counts as Wx. It is absent from the isCxDevice list, so no type
        /// passes both checks.
        /// </summary>
        private bool isWxDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx:      // Libero L3 S WX
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Covers all seven L3 Cx types, the single-use ones and the threaded and standard ones
        /// alike. The Wx type and any unknown LoggerType return false.
        /// </summary>
        private bool isCxDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Single: // Libero L3 CX SG for 12
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText: // Libero L3 CX SG for 5
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 CX IND for 5
                case LiberoDeviceInformation.DeviceTypeLiberoL3SingleDisplay: // Libero L3 CX SG for 5
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard: // Libero L3 S CX ST NEW
                    return true;
                default:
                    return false;
            }
        }

        private bool isIndicatorDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 CX IND for 5
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Cx types accept only the Cx configuration profile, and the Wx type accepts only the Wx
        /// profile. Any other profile type, or any unlisted logger type, gives false. For example,
        /// a Wx logger checked against LiberoCxConfiguration returns false.
        /// </summary>
        private bool isProfileTypeSupported(ProfileDefinition.ProfileType ProfileTypeToCheck)
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Single: // Libero L3 CX SG
                case LiberoDeviceInformation.DeviceTypeLiberoL3SingleDisplay: // Libero L3 CX SG DISP
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 IND
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText:
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard: // Libero L3 S CX ST NEW
                    switch (ProfileTypeToCheck)
                    {
                        case ProfileDefinition.ProfileType.LiberoCxConfiguration:
                            return true;
                        case ProfileDefinition.ProfileType.LiberoWxConfiguration:
                            return false;
                        default:
                            return false;
                    }
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx: // Libero L3 S WX
                    switch (ProfileTypeToCheck)
                    {
                        case ProfileDefinition.ProfileType.LiberoCxConfiguration:
                            return false;
                        case ProfileDefinition.ProfileType.LiberoWxConfiguration:
                            return true;
                        default:
                            return false;
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// Humidity support rests on the single LoggerType value 57107.
        /// LimitValuesToDeviceSpecification uses this check to decide whether the channel 2 limits
        /// apply.
        /// </summary>
        private bool isHumidityDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case 57107:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each family accepts a half-open firmware range: at least the lower constant and strictly
        /// below the upper one. For the threaded and standard types, that runs from
        /// FirmwareVersion_813 up to but not including FirmwareVersion_1000. A version equal to
        /// FirmwareVersion_1000 is rejected, just as one below FirmwareVersion_813 is. Unlisted
        /// types return false.
        /// </summary>
        private bool isFirmwareSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Single: // Libero L3 CX SG
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 CX IND
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText:
                    if (Identification.FirmwareVersion < LiberoDeviceInformation.FirmwareVersion_431)
                    {
                        return false;
                    }
                    if (Identification.FirmwareVersion >= LiberoDeviceInformation.FirmwareVersion_500)
                    {
                        return false;
                    }
                    return true;
                case LiberoDeviceInformation.DeviceTypeLiberoL3SingleDisplay: // Libero L3 CX SG DISP
                    if (Identification.FirmwareVersion < LiberoDeviceInformation.FirmwareVersion_514)
                    {
                        return false;
                    }
                    if (Identification.FirmwareVersion >= LiberoDeviceInformation.FirmwareVersion_600)
                    {
                        return false;
                    }
                    return true;
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard://Libero L3 S CX ST NEW
                    if (Identification.FirmwareVersion < LiberoDeviceInformation.FirmwareVersion_813)
                    {
                        return false;
                    }
                    if (Identification.FirmwareVersion >= LiberoDeviceInformation.FirmwareVersion_1000)
                    {
                        return false;
                    }
                    return true;
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx: // Libero L3 S WX
                    if (Identification.FirmwareVersion < LiberoDeviceInformation.FirmwareVersion_611)
                    {
                        return false;
                    }
                    if (Identification.FirmwareVersion >= LiberoDeviceInformation.FirmwareVersion_700)
                    {
                        return false;
                    }
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Works the other way round from the checks above: every LoggerType, even an unknown one,
        /// supports multiple alarm zones, except the plain-text single type.
        /// </summary>
        private bool isMultiAlarmZonesSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Clamps values in place. It returns false when at least one value was changed, and true
        /// when all were already inside their range. Low and High come from DeviceDefaults for
        /// channel 1, in the PDF temperature unit. For example, with Low at -30 and an LCL of -40
        /// in threshold mode, LCL becomes -30 and the result is false. Only the entries used by the
        /// current alarm mode are touched, so with mode Off no alarm value changes.
        /// </summary>
        public bool LimitValuesToDeviceSpecification(bool ManufacturingMode)
        {
            bool result = true;

            // Limit the Preset Zoom Values
            double Low = DeviceDefaults.DeviceMinValue(this.Identification.LoggerType, 1, this.Configuration.PDF.TemperatureUnit);
            // The zoom presets are ints, so a clamped preset is truncated toward zero by the cast:
            // a High of 70.9 is stored as 70.
            double High = DeviceDefaults.DeviceMaxValue(this.Identification.LoggerType, 1, this.Configuration.PDF.TemperatureUnit);
            // The presets only matter in Preset zoom mode, so every other mode leaves them
            // untouched.
            if (Configuration.PDF.ZoomMode == ConfigurationPDF.ZoomModeType.Preset)
            {
                if (Configuration.PDF.ZoomPresetBottom < Low)
                {
                    Configuration.PDF.ZoomPresetBottom = (int)Low;
                    result = false;
                }
                if (Configuration.PDF.ZoomPresetBottom > High)
                {
                    Configuration.PDF.ZoomPresetBottom = (int)High;
                    result = false;
                }

                if (Configuration.PDF.ZoomPresetTop < Low)
                {
                    Configuration.PDF.ZoomPresetTop = (int)Low;
                    result = false;
                }
                if (Configuration.PDF.ZoomPresetTop > High)
                {
                    Configuration.PDF.ZoomPresetTop = (int)High;
                    result = false;
                }
            }

            // Limit the Alarm UCL and LCL Values
            if (Configuration.Alarm.AlarmMode == ConfigurationAlarm.AlarmModeType.Thresholds)
            {
                // Threshold mode limits only the LCL and UCL entries of the zone table. Each bound
                // is clamped on its own.
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature = High;
                    result = false;
                }

                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature = High;
                    result = false;
                }
            }

            // Limit the Alarm Zone Values
            if (Configuration.Alarm.AlarmMode == ConfigurationAlarm.AlarmModeType.Zones)
            {
                // Zone mode clamps the Safe, Warning, LCL, UCL and Alarm entries; any other
                // entries of the zone table keep their values.
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Safe].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Safe].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Safe].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Safe].Temperature = High;
                    result = false;
                }

                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Warning].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Warning].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Warning].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Warning].Temperature = High;
                    result = false;
                }

                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.LCL].Temperature = High;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.UCL].Temperature = High;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Alarm].Temperature < Low)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Alarm].Temperature = Low;
                    result = false;
                }
                if (Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Alarm].Temperature > High)
                {
                    Configuration.Alarm.Zone[(int)ZoneData.ZoneType.Alarm].Temperature = High;
                    result = false;
                }
            }

            // Channel 2 limits come from DeviceDefaults with channel number 2 and are applied only
            // in threshold mode. Zone mode leaves the channel 2 thresholds as they are.
            if (IsSupported(Functionality.HumidityDevice))
            {
                // Limit the Alarm UCL and LCL Values
                // Limit the Humidity Preset Zoom Values
                double Low2 = DeviceDefaults.DeviceMinValue(this.Identification.LoggerType, 2, this.Configuration.PDF.TemperatureUnit);
                double High2 = DeviceDefaults.DeviceMaxValue(this.Identification.LoggerType, 2, this.Configuration.PDF.TemperatureUnit);
                if (Configuration.Alarm.AlarmMode == ConfigurationAlarm.AlarmModeType.Thresholds)
                {

                    if (Configuration.AlarmChannel2.UpperThresholdChannel2 < Low2)
                    {
                        Configuration.AlarmChannel2.UpperThresholdChannel2 = Low2;
                        result = false;
                    }
                    if (Configuration.AlarmChannel2.UpperThresholdChannel2 > High2)
                    {
                        Configuration.AlarmChannel2.UpperThresholdChannel2 = High2;
                        result = false;
                    }
                    if (Configuration.AlarmChannel2.LowerThresholdChannel2 < Low2)
                    {
                        Configuration.AlarmChannel2.LowerThresholdChannel2 = Low2;
                        result = false;
                    }
                    if (Configuration.AlarmChannel2.LowerThresholdChannel2 > High2)
                    {
                        Configuration.AlarmChannel2.LowerThresholdChannel2 = High2;
                        result = false;
                    }
                }
            }

            // Check the Minimum Logger Interval
            if (Configuration.Logger.Interval < DeviceDefaults.MinimumLoggingInverval(this.Identification.LoggerType, ManufacturingMode))
            {
                // The interval is only ever raised to the minimum, never lowered.
                // ManufacturingMode is passed to DeviceDefaults, so the minimum can depend on it.
                // An interval below the minimum is replaced by that minimum, and the result
                // becomes false.
                Configuration.Logger.Interval = DeviceDefaults.MinimumLoggingInverval(this.Identification.LoggerType, ManufacturingMode);
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Multi-use covers the three threaded and standard L3 Cx types and the Wx type. The four
        /// single types are in isSingleUseDevice, so no listed type is both, and an unknown type is
        /// neither.
        /// </summary>
        private bool isMultiUseDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard: // Libero L3 S CX NEW
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx: // Libero L3 CX WX
                    return true;
                default:
                    return false;
            }
        }

        private bool isSingleUseDevice()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 IND
                case LiberoDeviceInformation.DeviceTypeLiberoL3Single: // Libero L3 CX SG
                case LiberoDeviceInformation.DeviceTypeLiberoL3SingleDisplay: // Libero L3 CX SG DISP
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lists all eight L3 types known here; the list is exactly the union of the single-use and
        /// multi-use lists.
        /// </summary>
        private bool isDeviceSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Wx: // Libero L3 S WX
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard: // Libero L3 S CX NEW
                case LiberoDeviceInformation.DeviceTypeLiberoL3Indicator: // Libero L3 IND
                case LiberoDeviceInformation.DeviceTypeLiberoL3Single: // Libero L3 CX SG
                case LiberoDeviceInformation.DeviceTypeLiberoL3SingleDisplay: // Libero L3 CX SG DISP
                case LiberoDeviceInformation.DeviceTypeLiberoL3SinglePlainText:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Limited to the three threaded and standard Cx types, whatever their firmware version.
        /// </summary>
        private bool isInspectionRangeSupported()
        {
            switch (this.Identification.LoggerType)
            {
                case LiberoDeviceInformation.DeviceTypeLiberoL3Threaded: // Libero L3 S CX RS
                case LiberoDeviceInformation.DeviceTypeLiberoL3ThreadedStainless: // Libero L3 S CX ST
                case LiberoDeviceInformation.DeviceTypeLiberoL3Standard: // Libero L3 S CX ST NEW
                    return true;
                default:
                    return false;
            }
        }
    }
    
    #endregion
    #endregion

    #region public
    #region LiberoDataset - Calculated status

    public partial class LiberoDataset
    {        
        /// <summary>
        /// Dispatches each Functionality value to one private check and returns that check's
        /// answer. Values without a case, such as LocalizationPL, fall through to false.
        /// </summary>
        public bool IsSupported(Functionality FunctionalityToCheck)
        {
            switch (FunctionalityToCheck)
            {
                case Functionality.SingleUseDevice:
                    return this.isSingleUseDevice();
                case Functionality.MultiUseDevice:
                    return this.isMultiUseDevice();
                case Functionality.BasicDevice:
                    return this.isBasicDevice();
                case Functionality.DeviceType:
                    return this.isDeviceSupported();
                case Functionality.FirmwareVersion:
                    return this.isFirmwareSupported();
                case Functionality.HumidityDevice:
                    return this.isHumidityDevice();
                case Functionality.IndicatorDevice:
                    return this.isIndicatorDevice();
                case Functionality.CxDevice:
                    return this.isCxDevice();
                case Functionality.WxDevice:
                    return this.isWxDevice();
                case Functionality.ThermalDamping:
                    return this.isThermalDampingSupported();
                case Functionality.Bluetooth:
                    return this.isBluetoothSupported();    
                case Functionality.ExternalProbe:
                    return this.isExternalProbeSupported();
                case Functionality.SetExpiryDate:
                    return this.isSetExpiryDateSupported();
                case Functionality.EventReport:
                    return this.isEventReportSupported();
                case Functionality.InspectionRange:
                    return this.isInspectionRangeSupported();
                case Functionality.MultiAlarmZones:
                    return this.isMultiAlarmZonesSupported();
                case Functionality.AlarmingOnOff:
                    return this.isAlarmingOnOffSupported();
                case Functionality.StartAtTime:
                    return this.isStartAtTimeSupported();
                case Functionality.ChecksumCalculation:
                    return this.isChecksumCalculationSupported();
                case Functionality.AlarmingOnDelay:
                    return this.isAlarminOnDelaySupported();
                default:
                    return false;
            }
        }

        public bool IsSupported(ProfileDefinition.ProfileType ProfileTypeToCheck)
        {
            return this.isProfileTypeSupported(ProfileTypeToCheck);
        }

        /// <summary>
        /// Writes the local zone's base UTC offset, in minutes, to the PDF settings, and sets
        /// DaylightSaving according to whether the zone uses daylight saving at all. For Cx and Wx
        /// loggers it then takes this year's adjustment rule and copies its start and end
        /// transitions into the Cx settings. If no rule covers this year, or either transition is
        /// fixed-date, DaylightSaving is reset to false and the Cx DST fields keep their earlier
        /// values. Example: a zone one hour ahead of UTC, starting on the last Sunday of March at
        /// 02:00, yields offset 60, DstOnOccur Last, month March, day Sunday, hour 2.
        /// </summary>
        public void SetLocalTimezone()
        {
            TimeZoneInfo LocalTimeZone = TimeZoneInfo.Local;
            int TimeZoneOffset;
            bool DaylightSavingsTimeZone;

            // BaseUtcOffset excludes daylight saving, so the stored offset is the same in summer
            // and in winter.
            TimeZoneOffset = (int)LocalTimeZone.BaseUtcOffset.TotalMinutes;
            DaylightSavingsTimeZone = LocalTimeZone.SupportsDaylightSavingTime;
            bool IsDaylightSavingTime = LocalTimeZone.IsDaylightSavingTime(DateTime.Now);

            Configuration.PDF.TimeZoneOffset = TimeZoneOffset;
            Configuration.PDF.DaylightSaving = false;
            if (DaylightSavingsTimeZone)
            {
                Configuration.PDF.DaylightSaving = true;
                // For loggers that are neither Cx nor Wx, DaylightSaving stays true and no
                // transition data is written.
                if (IsSupported(Functionality.CxDevice) || IsSupported(Functionality.WxDevice))
                {
                    TimeZoneInfo.AdjustmentRule[] adjustments = LocalTimeZone.GetAdjustmentRules();
                    TimeZoneInfo.AdjustmentRule adjustment = GetAdjustment(adjustments, DateTime.Now.Year);
                    if (adjustment == null)
                    {
                        Configuration.PDF.DaylightSaving = false;
                        return;
                    }
                    TimeZoneInfo.TransitionTime transitionStart = adjustment.DaylightTransitionStart;
                    TimeZoneInfo.TransitionTime transitionEnd = adjustment.DaylightTransitionEnd;
                    // An end month earlier than the start month means the period crosses the new
                    // year, for example a start in October and an end in April. The end is then
                    // taken from next year's rule if one exists; otherwise the current rule's end
                    // is kept.
                    if (transitionEnd.Month < transitionStart.Month)
                    {
                        TimeZoneInfo.AdjustmentRule nextAdjustment = GetAdjustment(adjustments, DateTime.Now.Year + 1);
                        if (nextAdjustment != null)
                        {
                            transitionEnd = nextAdjustment.DaylightTransitionEnd;
                        }
                    }

                    // The Cx settings describe a transition as week, weekday and month, which a
                    // fixed-date rule does not supply, so such zones are sent without daylight
                    // saving.
                    if (transitionStart.IsFixedDateRule || transitionEnd.IsFixedDateRule)
                    {
                        Configuration.PDF.DaylightSaving = false;
                    }
                    else
                    {
                        // The DST offset is the rule's DaylightDelta in minutes, for example 60
                        // for a one-hour shift.
                        Configuration.SettingsCx.DstOffset = (int)adjustment.DaylightDelta.TotalMinutes;
                        // TransitionTime.Week runs from 1 to 5, where 5 means the last such
                        // weekday of the month; getDstOccur maps that 5 to Last.
                        Configuration.SettingsCx.DstOnOccur = getDstOccur(transitionStart.Week);
                        Configuration.SettingsCx.DstOffOccur = getDstOccur(transitionEnd.Week);
                        Configuration.SettingsCx.DstOnMonth = getDstMonth(transitionStart.Month);
                        Configuration.SettingsCx.DstOffMonth = getDstMonth(transitionEnd.Month);
                        Configuration.SettingsCx.DstOnDay = getDstDay(transitionStart.DayOfWeek);
                        Configuration.SettingsCx.DstOffDay = getDstDay(transitionEnd.DayOfWeek);
                        Configuration.SettingsCx.DstOnHour = transitionStart.TimeOfDay.Hour;
                        Configuration.SettingsCx.DstOnMinute = transitionStart.TimeOfDay.Minute;
                        Configuration.SettingsCx.DstOffHour = transitionEnd.TimeOfDay.Hour;
                        Configuration.SettingsCx.DstOffMinute = transitionEnd.TimeOfDay.Minute;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first rule, in array order, whose start year is at or before the given year
        /// and whose end year is at or after it. It returns null when none matches, including for
        /// an empty array. Only years are compared, so a rule that ends partway through a year
        /// still counts for that whole year.
        /// </summary>
        private static TimeZoneInfo.AdjustmentRule GetAdjustment(TimeZoneInfo.AdjustmentRule[] adjustments, int year)
        {
            foreach (TimeZoneInfo.AdjustmentRule rule in adjustments)
            {
                if ((rule.DateStart.Year <= year) && (rule.DateEnd.Year >= year))
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps weeks 1 to 4 to First through Fourth and week 5 to Last; any other value falls back
        /// to First.
        /// </summary>
        private ConfigurationSettingsCx.DstOccureType getDstOccur(int WeekOfMonth)
        {
            switch (WeekOfMonth)
            {
                case 1:
                    return ConfigurationSettingsCx.DstOccureType.First;
                case 2:
                    return ConfigurationSettingsCx.DstOccureType.Second;
                case 3:
                    return ConfigurationSettingsCx.DstOccureType.Third;
                case 4:
                    return ConfigurationSettingsCx.DstOccureType.Fourth;
                case 5:
                    return ConfigurationSettingsCx.DstOccureType.Last;
            }
            return ConfigurationSettingsCx.DstOccureType.First;
        }

        /// <summary>
        /// Maps months 1 to 12 one to one; any other value falls back to January.
        /// </summary>
        private ConfigurationSettingsCx.DstMonthType getDstMonth(int Month)
        {
            switch (Month)
            {
                case 1:
                    return ConfigurationSettingsCx.DstMonthType.January;
                case 2:
                    return ConfigurationSettingsCx.DstMonthType.February;
                case 3:
                    return ConfigurationSettingsCx.DstMonthType.March;
                case 4:
                    return ConfigurationSettingsCx.DstMonthType.April;
                case 5:
                    return ConfigurationSettingsCx.DstMonthType.May;
                case 6:
                    return ConfigurationSettingsCx.DstMonthType.June;
                case 7:
                    return ConfigurationSettingsCx.DstMonthType.July;
                case 8:
                    return ConfigurationSettingsCx.DstMonthType.August;
                case 9:
                    return ConfigurationSettingsCx.DstMonthType.September;
                case 10:
                    return ConfigurationSettingsCx.DstMonthType.October;
                case 11:
                    return ConfigurationSettingsCx.DstMonthType.November;
                case 12:
                    return ConfigurationSettingsCx.DstMonthType.December;
            }
            return ConfigurationSettingsCx.DstMonthType.January;
        }

        /// <summary>
        /// Every DayOfWeek value has its own case, so the trailing Sunday return is reached only
        /// for a value outside the enum.
        /// </summary>
        private ConfigurationSettingsCx.DstDayType getDstDay(DayOfWeek DayOfWeek)
        {
            switch (DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return ConfigurationSettingsCx.DstDayType.Monday;
                case DayOfWeek.Tuesday:
                    return ConfigurationSettingsCx.DstDayType.Tuesday;
                case DayOfWeek.Wednesday:
                    return ConfigurationSettingsCx.DstDayType.Wednesday;
                case DayOfWeek.Thursday:
                    return ConfigurationSettingsCx.DstDayType.Thursday;
                case DayOfWeek.Friday:
                    return ConfigurationSettingsCx.DstDayType.Friday;
                case DayOfWeek.Saturday:
                    return ConfigurationSettingsCx.DstDayType.Saturday;
                case DayOfWeek.Sunday:
                    return ConfigurationSettingsCx.DstDayType.Sunday;
            }
            return ConfigurationSettingsCx.DstDayType.Sunday;
        }
    }

    #endregion

    #region LiberoDataset - Libero CX

    public partial class LiberoDataset
    {
        
        // Data Structures LiberoCx
        private FENRETOR.LiberoCx.DataStruct.ConfigData.ConfigStruct liberoCxConfig = new FENRETOR.LiberoCx.DataStruct.ConfigData.ConfigStruct();
        private FENRETOR.LiberoCx.DataStruct.InformationData.InformationStruct liberoCxInform = new FENRETOR.LiberoCx.DataStruct.InformationData.InformationStruct();
        private FENRETOR.LiberoCx.DataStruct.InformationData.InformationStruct liberoCxInformCheck = new FENRETOR.LiberoCx.DataStruct.InformationData.InformationStruct();
        private FENRETOR.LiberoCx.DataStruct.StringsData.StringsStruct liberoCxStrings = new FENRETOR.LiberoCx.DataStruct.StringsData.StringsStruct();
        private FENRETOR.LiberoCx.DataStruct.StatusData.StatusStruct liberoCxStatus = new FENRETOR.LiberoCx.DataStruct.StatusData.StatusStruct();
        
        // Library for the Communication LiberoCx
        private FENRETOR.LiberoCx.Device.DeviceIO liberoCxDevIO = FENRETOR.LiberoCx.Device.DeviceIO.GetInstance();
        /// <summary>
        /// The EDX command object is created with each dataset, while the Cx device I/O object
        /// above it is obtained through GetInstance rather than a constructor.
        /// </summary>
        private FENRETOR.LiberoCx.Commands.EDX liberoCxEdx = new FENRETOR.LiberoCx.Commands.EDX();

        // Data Structures LiberoWx
        private FENRETOR.LiberoW.DataStruct.ConfigDataW.ConfigStructW liberoWxConfig = new FENRETOR.LiberoW.DataStruct.ConfigDataW.ConfigStructW();
        /// <summary>
        /// The Wx structures mirror the Cx ones with their own W-suffixed types, and a dataset
        /// holds both sets whatever its logger type.
        /// </summary>
        private FENRETOR.LiberoW.DataStruct.InformationDataW.InformationStructW liberoWxInform = new FENRETOR.LiberoW.DataStruct.InformationDataW.InformationStructW();
        private FENRETOR.LiberoW.DataStruct.InformationDataW.InformationStructW liberoWxInformCheck = new FENRETOR.LiberoW.DataStruct.InformationDataW.InformationStructW();
        private FENRETOR.LiberoW.DataStruct.StringsDataW.StringsStructW liberoWxStrings = new FENRETOR.LiberoW.DataStruct.StringsDataW.StringsStructW();
        private FENRETOR.LiberoW.DataStruct.StatusDataW.StatusStructW liberoWxStatus = new FENRETOR.LiberoW.DataStruct.StatusDataW.StatusStructW();

        // Library for the Communication
        private FENRETOR.LiberoW.Device.DeviceIOW liberoWxDevIO = FENRETOR.LiberoW.Device.DeviceIOW.GetInstance();
        /// <summary>
        /// As on the Cx side, the Wx device I/O object comes from GetInstance and the EDXW command
        /// object is created per dataset.
        /// </summary>
        private FENRETOR.LiberoW.Commands.EDXW liberoWxEdx = new FENRETOR.LiberoW.Commands.EDXW();
    }

    #endregion

    #region LiberoDataset - Class Utilities

    public partial class LiberoDataset
    {
        /// <summary>
        /// Creates fresh identification, status and configuration objects so that none of the three
        /// properties starts null, and starts with an empty drive letter.
        /// </summary>
        public LiberoDataset()
        {
            this.identification = new LiberoIdentification();
            this.status =new LiberoStatus();
            this.configuration = new LiberoConfigurationProfile();
            this.driveLetter = string.Empty;
        }

        public LiberoIdentification Identification
        {
            get { return identification; }
            set { identification = value; }
        }

        public LiberoStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        public LiberoConfigurationProfile Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// Builds a new dataset through the constructor, then replaces its identification,
        /// configuration and status with clones taken from this instance. The drive letter and the
        /// Cx and Wx structures of the copy are the fresh ones from the constructor, not copies of
        /// this instance's values.
        /// </summary>
        public LiberoDataset Clone()
        {
            return new LiberoDataset()
            {
                Identification = this.Identification.Clone(),
                Configuration = this.Configuration.Clone(),
                Status = this.Status.Clone()
            };
        }

    }

    #endregion 
    #endregion
}
