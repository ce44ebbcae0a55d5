/*
 * Describes one alarm zone of a sensor: its configuration and, when read from XML, its recorded
 * alarm status. The seven-argument constructor sets only the configuration and leaves the status
 * fields null. The XML constructor maps the node's ID attribute to a ZoneNumber and reads the
 * enabled state. It reads the remaining configuration and status only for enabled zones. Text
 * values are compared with fixed strings, and unmatched text throws InvalidOperationException, so
 * the zone cannot be built.
 */
using System;

using FENRETOR.Viewer.Common;
using System.Xml;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// represents an alarm handling sensor zone
    /// </summary>
    public class AlarmHandlingSensorZone : IAlarmHandlingSensorZone
    {
        /// <summary>
        /// The nullable configuration fields stay null for zones read from XML that are not
        /// enabled.
        /// </summary>
        private ZoneNumber zoneNumber;
        private ZoneEnabledEnum zoneEnabled;
        private Double? threshold;
        private TimeSpan? allowedDuration;
        private Boolean? unlimitedViolationsAllowed;
        private UInt32? allowedViolations;
        private ZoneModeEnum? zoneMode;

        /// <summary>
        /// Status fields, set only by the XML constructor for enabled zones; the seven-argument
        /// constructor leaves all of them null.
        /// </summary>
        private TimeSpan? durationLastEvent;
        private TimeSpan? durationTotal;
        private UInt32? violationCounter;
        private AlarmFlagEnum? alarmFlag;
        private DateTime? alarmTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmHandlingSensorZone"/> class.
        /// </summary>
        /// <param name="zoneNumber">The zone number.</param>
        /// <param name="zoneEnabled">The zone enabled.</param>
        /// <param name="threshold">The threshold.</param>
        /// <param name="allowedDuration">The allowed duration.</param>
        /// <param name="unlimitedViolationAllowed">The unlimited violation allowed.</param>
        /// <param name="allowedViolations">The allowed violations.</param>
        /// <param name="zoneMode">The zone mode.</param>
        public AlarmHandlingSensorZone(ZoneNumber zoneNumber, ZoneEnabledEnum zoneEnabled, Double? threshold, TimeSpan? allowedDuration, Boolean? unlimitedViolationAllowed, UInt32? allowedViolations, ZoneModeEnum? zoneMode)
        {
            this.zoneNumber = zoneNumber;
            this.zoneEnabled = zoneEnabled;
            this.threshold = threshold;
            this.allowedDuration = allowedDuration;
            this.unlimitedViolationsAllowed = unlimitedViolationAllowed;
            this.allowedViolations = allowedViolations;
            this.zoneMode = zoneMode;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmHandlingSensorZone"/> class.
        /// </summary>
        /// <param name="nodeSensorZone">The node sensor zone.</param>
        public AlarmHandlingSensorZone(XmlNode nodeSensorZone)
        {
            InflateByXmlNode(nodeSensorZone);
        }


        #region properties
        /// <summary>
        /// Gets the node zone number.
        /// </summary>
        public ZoneNumber ZoneNumber
        {
            get { return zoneNumber; }
        }


        /// <summary>
        /// Gets the node zone enabled.
        /// </summary>
        public ZoneEnabledEnum ZoneEnabled
        {
            get { return zoneEnabled; }
        }


        /// <summary>
        /// Gets the node threshold.
        /// </summary>
        public Double? Threshold
        {
            get { return threshold; }
        }


        /// <summary>
        /// Gets the node allowed duration.
        /// </summary>
        public TimeSpan? AllowedDuration
        {
            get { return allowedDuration; }
        }


        /// <summary>
        /// Gets the node unlimited violations allowed.
        /// </summary>
        public Boolean? UnlimitedViolationsAllowed
        {
            get { return unlimitedViolationsAllowed; }
        }


        /// <summary>
        /// Gets the node allowed violations.
        /// </summary>
        public UInt32? AllowedViolations
        {
            get { return allowedViolations; }
        }


        /// <summary>
        /// Gets the node zone mode.
        /// </summary>
        public ZoneModeEnum? ZoneMode
        {
            get { return zoneMode; }
        }

        /// <summary>
        /// Gets the node duration last event.
        /// </summary>
        public TimeSpan? DurationLastEvent
        {
            get { return durationLastEvent; }
            
        }


        /// <summary>
        /// Gets the node duration total.
        /// </summary>
        public TimeSpan? DurationTotal
        {
            get { return durationTotal; }
            
        }


        /// <summary>
        /// Gets the node violation counter.
        /// </summary>
        public uint? ViolationCounter
        {
            get { return violationCounter; }
            
        }


        /// <summary>
        /// Gets the node alarm flag.
        /// </summary>
        public AlarmFlagEnum? AlarmFlag
        {
            get { return alarmFlag; }
            
        }


        /// <summary>
        /// Gets the node alarm time.
        /// </summary>
        public DateTime? AlarmTime
        {
            get { return alarmTime; }
        }
        #endregion

        #region inflater engine
        private void InflateByXmlNode(XmlNode nodeSensorZone)
        {
            // The ID attribute selects the zone number. IDs 0 to 3 and 5 to 7 are accepted, so a
            // value such as 4 or 8 reaches the default case and throws.
            UInt32 id = XmlConvert.ToUInt32(nodeSensorZone.Attributes[StringTable.aal(39852)].Value);

            switch (id)
            {
                case 0:
                    zoneNumber = ZoneNumber.ZoneZero;
                    break;
                case 1:
                    zoneNumber = ZoneNumber.ZoneOne;
                    break;
                case 2:
                    zoneNumber = ZoneNumber.ZoneTwo;
                    break;
                case 3:
                    zoneNumber = ZoneNumber.ZoneThree;
                    break;
                case 5:
                    zoneNumber = ZoneNumber.ZoneFive;
                    break;
                case 6:
                    zoneNumber = ZoneNumber.ZoneSix;
                    break;
                case 7:
                    zoneNumber = ZoneNumber.ZoneSeven;
                    break;
                default:
                    throw new InvalidOperationException(StringTable.aal(37947));
            }


            // The enabled text decides how much more is read: only Enabled leads on to the
            // remaining fields, while No and Unknown leave them null.
            XmlNode nd = nodeSensorZone.SelectNodes(StringTable.aal(39133))[0];

            if (nd.InnerText == StringTable.aal(39890))
            {
                zoneEnabled = ZoneEnabledEnum.Enabled;
            }
            else if (nd.InnerText == StringTable.aal(38979))
            {
                zoneEnabled = ZoneEnabledEnum.No;
            }
            else if (nd.InnerText == StringTable.aal(39723))
            {
                zoneEnabled = ZoneEnabledEnum.Unknown;
            }
            else
            {
                throw new InvalidOperationException(StringTable.aal(37947));
            }

            if (zoneEnabled == ZoneEnabledEnum.Enabled)
            {

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39121))[0];

                threshold = XmlConvert.ToDouble(nd.InnerText);

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39147))[0];

                // The allowed duration uses the xsd:duration format, for example PT15M for 15
                // minutes.
                allowedDuration = XmlConvert.ToTimeSpan(nd.InnerText);

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39163))[0];

                // XmlConvert.ToBoolean accepts true, false, 1 and 0. Allowed violations are read
                // only when this is false, so a zone with unlimited violations keeps
                // allowedViolations null.
                unlimitedViolationsAllowed = XmlConvert.ToBoolean(nd.InnerText);

                if (unlimitedViolationsAllowed.Value == false)
                {
                    nd = nodeSensorZone.SelectNodes(StringTable.aal(39070))[0];

                    allowedViolations = XmlConvert.ToUInt32(nd.InnerText);
                }

                // The mode text must match one of three accepted values, otherwise the zone fails
                // to load.
                nd = nodeSensorZone.SelectNodes(StringTable.aal(39080))[0];

                if (nd.InnerText == StringTable.aal(39073))
                {
                    zoneMode = ZoneModeEnum.Single;
                }
                else if (nd.InnerText == StringTable.aal(39096))
                {
                    zoneMode = ZoneModeEnum.Cumulative;
                }
                else if (nd.InnerText == StringTable.aal(39723))
                {
                    zoneMode = ZoneModeEnum.Unknown;
                }
                else
                {
                    throw new InvalidOperationException(StringTable.aal(37947));
                }


                // The recorded status follows: last event duration, total duration and violation
                // counter. Each node is required for an enabled zone, and a missing one throws on
                // InnerText.
                nd = nodeSensorZone.SelectNodes(StringTable.aal(39091))[0];

                durationLastEvent = XmlConvert.ToTimeSpan(nd.InnerText);

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39261))[0];

                durationTotal = XmlConvert.ToTimeSpan(nd.InnerText);

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39251))[0];

                violationCounter = XmlConvert.ToUInt32(nd.InnerText);

                nd = nodeSensorZone.SelectNodes(StringTable.aal(39292))[0];

                // The alarm flag text must match one of three accepted values, otherwise the zone
                // fails to load.
                if (nd.InnerText == StringTable.aal(39698))
                {
                    alarmFlag = AlarmFlagEnum.Ok;
                }
                else if (nd.InnerText == StringTable.aal(39725))
                {
                    alarmFlag = AlarmFlagEnum.Alarm;
                }
                else if (nd.InnerText == StringTable.aal(39723))
                {
                    alarmFlag = AlarmFlagEnum.Alarm;
                }
                else
                {
                    throw new InvalidOperationException(StringTable.aal(37947));
                }

                // The alarm time is read only when the flag is Alarm and otherwise stays null. It
                // is kept as DateTimeKind.Unspecified, so no time zone conversion is applied.
                if (alarmFlag.Value == AlarmFlagEnum.Alarm)
                {
                    nd = nodeSensorZone.SelectNodes(StringTable.aal(39286))[0];

                    alarmTime = XmlConvert.ToDateTime(nd.InnerText, XmlDateTimeSerializationMode.Unspecified);
                }
            }
        }
        #endregion
    }
}
