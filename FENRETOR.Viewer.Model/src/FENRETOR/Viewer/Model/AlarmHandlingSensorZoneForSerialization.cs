using System;
using FENRETOR.Viewer.Common;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// Serializable class for <see cref="FENRETOR.Viewer.Common.IAlarmHandlingSensorZone"/>.
    /// Only used because xml serialization of .net (even 2.0 version) cannot handle nullable types, thus it ignores all properties marked
    /// as Nullable-Type (and the elements indetail are all marked as Nullable-Type because our model is itself serializable i.e. accepts
    /// values as type initial -> system.Nullable'T'
    /// </summary>
    [Serializable]
    public class AlarmHandlingSensorZoneForSerialization
    {
        /// <summary>
        /// The fields are nullable to mirror the model interface; unset values are written as
        /// xsi:nil or omitted instead of as defaults.
        /// </summary>
        private Nullable<AlarmFlagEnum> alarmFlag;
        private Nullable<DateTime> alarmTime;
        private Nullable<TimeSpan> allowedDuration;
        private Nullable<uint> allowedViolations;
        private Nullable<TimeSpan> durationLastEvent;
        private Nullable<TimeSpan> durationTotal;
        private ZoneNumber zoneNumber;
        private Nullable<double> threshold;
        private Nullable<bool> unlimitedViolationsAllowed;
        private Nullable<uint> violationCounter;
        private ZoneEnabledEnum zoneEnabled;
        private Nullable<ZoneModeEnum> zoneMode;

        /// <summary>
        /// Required by the XML serializer; every nullable field starts out null.
        /// </summary>
        public AlarmHandlingSensorZoneForSerialization()
        {
        }

        /// <summary>
        /// Copies a snapshot of the zone, including runtime state such as AlarmFlag, AlarmTime and
        /// the counters, which the loader does not read back.
        /// </summary>
        public AlarmHandlingSensorZoneForSerialization(IAlarmHandlingSensorZone alarmHandlingSensorZone)
        {
            this.alarmFlag = alarmHandlingSensorZone.AlarmFlag;
            this.alarmTime = alarmHandlingSensorZone.AlarmTime;
            this.allowedDuration = alarmHandlingSensorZone.AllowedDuration;
            this.allowedViolations = alarmHandlingSensorZone.AllowedViolations;
            this.durationLastEvent = alarmHandlingSensorZone.DurationLastEvent;
            this.durationTotal = alarmHandlingSensorZone.DurationTotal;
            this.zoneNumber = alarmHandlingSensorZone.ZoneNumber;
            this.threshold = alarmHandlingSensorZone.Threshold;
            this.unlimitedViolationsAllowed = alarmHandlingSensorZone.UnlimitedViolationsAllowed;
            this.violationCounter = alarmHandlingSensorZone.ViolationCounter;
            this.zoneEnabled = alarmHandlingSensorZone.ZoneEnabled;
            this.zoneMode = alarmHandlingSensorZone.ZoneMode;
        }

        //NOTE for getter/setter behaviour:
        //Serializer for properties/fields of type "TimeSpan" is gone mad - for default Values (that are assigned when only Model is instantiated - e.g. when a new document is loaded unchanged data), a 1gb large xml file is generated (huge gap within it without any further data)
        //Therefore we just return ticks on serialization - and when deserializing we get ticks too and can convert it into type TimeSpan
        //This is also reasonable, because all TimeSpan elements in this class are Nullable, thus cannot directly be serialized by the .net xml serializer 

        public Nullable<AlarmFlagEnum> AlarmFlag
        {
            get { return alarmFlag; }
            set { alarmFlag = value; }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>: Date and time of the first alarm threshold violation where the threshold violation has already lasted for allowedDuration.
        /// </summary>
        /// <remarks>As the type here is defined as "DateTime" and is nullable - type system.DATETIMENULL of xml serializer will be used. This is what we want, as it is well defined. Further, it would not be possible to work with "type=Struct" (aka DateTime).
        /// To be more specific: There is a difference between first starting to exceed the threshold and being allowedDuration above before an alarm is created. See remarks in interface <see cref="IAlarmHandlingSensorZone"/> for further information.
        /// </remarks>
        public Nullable<DateTime> AlarmTime
        {
            get { return alarmTime; }
            set { alarmTime = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: As in <see cref="IAlarmHandlingSensorZone"/>: Duration for which it is ok to exceed the threshold (it will not be regarded as a threshold violation as long as the violation is shorter in duration than allowedDuration).
        /// </summary>
        [XmlIgnore]
        public Nullable<TimeSpan> AllowedDuration
        {
            get { return allowedDuration; }
            set { allowedDuration = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: holds "allowed duration" as ticks. Don't worry: Still only shown as string in GUI.
        /// </summary>
        [XmlElement("AllowedDuration")]
        public Nullable<long> AllowedDurationTicks
        {
            // A null duration stays null rather than becoming 0 ticks, so "not set" and "zero"
            // still differ after a round trip. Example: 1 minute = 600000000 ticks.
            get { return (allowedDuration != null && allowedDuration.HasValue) ? (Nullable<long>)allowedDuration.Value.Ticks : null; }
            // The reverse conversion: 10000000 ticks gives 1 second.
            set { allowedDuration = (value == null || !value.HasValue) ? null : (Nullable<TimeSpan>)new TimeSpan(value.Value); }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>: Maximum allowed number of threshold violations for an alarm to be generated. 
        /// </summary>
        public Nullable<uint> AllowedViolations
        {
            get { return allowedViolations; }
            set { allowedViolations = value; }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>: Indicates the duration of the last event.
        /// </summary>
        [XmlIgnore]
        public Nullable<TimeSpan> DurationLastEvent
        {
            get { return durationLastEvent; }
            set { durationLastEvent = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: holds duration of the last event as ticks. Don't worry: Still only shown as string in GUI.
        /// </summary>
        [XmlElement("DurationLastEvent")]
        public Nullable<long> DurationEventTicks
        {
            get { return (durationLastEvent != null && durationLastEvent.HasValue) ? (Nullable<long>)durationLastEvent.Value.Ticks : null; }
            // Same null-preserving conversion as AllowedDurationTicks.
            set { durationLastEvent = (value == null || !value.HasValue) ? null : (Nullable<TimeSpan>)new TimeSpan(value.Value); }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>: Duration of all threshold violations (regardless of interuptions by events of italics within range).
        /// Thus, this duration needs not to be continous - whenever the temperature goes into italics, this duration is reset. 
        /// </summary>
        [XmlIgnore]
        public Nullable<TimeSpan> DurationTotal
        {
            get { return durationTotal; }
            set { durationTotal = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: holds total duration as ticks. Don't worry: Still only shown as string in GUI.
        /// </summary>
        [XmlElement("DurationTotal")]
        public Nullable<long> DurationTotalTicks
        {
            get { return (durationTotal != null && durationTotal.HasValue) ? (Nullable<long>)durationTotal.Value.Ticks : null; }
            // Same null-preserving conversion as AllowedDurationTicks.
            set { durationTotal = (value == null || !value.HasValue) ? null : (Nullable<TimeSpan>)new TimeSpan(value.Value); }
        }
        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>:
        /// </summary>
        public ZoneNumber ZoneNumber
        {
            get { return zoneNumber; }
            set { zoneNumber = value; }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>:
        /// </summary>
        public Nullable<double> Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>:
        ///  Defines if an arbitrary number of alarms with the given tolerance parametrization may be generated or not.
        /// </summary>
        public Nullable<bool> UnlimitedViolationsAllowed
        {
            get { return unlimitedViolationsAllowed; }
            set { unlimitedViolationsAllowed = value; }
        }

        /// <summary>
        /// As in <see cref="IAlarmHandlingSensorZone"/>:
        /// </summary>
        public Nullable<uint> ViolationCounter
        {
            get { return violationCounter; }
            set { violationCounter = value; }
        }

        public ZoneEnabledEnum ZoneEnabled
        {
            get { return zoneEnabled; }
            set { zoneEnabled = value; }
        }

        public Nullable<ZoneModeEnum> ZoneMode
        {
            get { return zoneMode; }
            set { zoneMode = value; }
        }
    }
}
