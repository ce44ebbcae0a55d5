/*
 * Reads the alarm section of a parsed report XML into an alarm state, optional transit-duration
 * settings and a list of per-sensor alarm objects, and exposes them read-only. ResetDefaults
 * returns every field to its unloaded state: the state becomes Alarm, and the sensor list and
 * duration values become null. LoadFromXml then fills these fields. The duration values stay null
 * unless the transit ID equals MaximumTransitDurationID. The sensor list stays null until a load,
 * so GetSensorByID needs LoadFromXml to have run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml;
using FENRETOR.Viewer.Common;

namespace FENRETOR.Viewer.Model
{
    public class AlarmHandling : IAlarmHandling
    {
        /// <summary>
        /// The duration type, maximum duration and duration alarm flag are read only for this
        /// transit ID; any other ID leaves those values untouched.
        /// </summary>
        private const int MaximumTransitDurationID = 57100;

        private AlarmStateEnum _alarmState;
        private List<IAlarmHandlingSensor> _alarmHandlingSensorList;
        private bool? _alarmOnTransitDuration;
        private TimeSpan? _maximumTransitDuration;
        private bool? _maximumTransitDurationAlarmFlag;

        public AlarmHandling()
            : base()
        {
            ResetDefaults();
        }

        internal void ResetDefaults()
        {
            // A never-loaded object therefore reports Alarm, not Ok.
            this._alarmState = AlarmStateEnum.Alarm;
            this._alarmHandlingSensorList = null;
            this._alarmOnTransitDuration = null;
            this._maximumTransitDuration = null;
            this._maximumTransitDurationAlarmFlag = null;
        }


        public AlarmStateEnum AlarmState { get { return _alarmState; } }
        public List<IAlarmHandlingSensor> AlarmHandlingSensorList { get { return _alarmHandlingSensorList; } }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "No user input reachs this message, and it will fail with a NegerativeReferenceException anyway, which would be more helpful, although the error message to the user is the same.")]
        internal void LoadFromXml(XmlElement xml)
        {
            // The Alarm element is looked up under the passed root; State, DurationType, the
            // duration values and the Sensor nodes are all read beneath it.
            XmlNode xdoc = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm", "Alarm", xml);

            XmlNode xmlNodeState = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm", "State", xdoc);
            // Both alarm texts map to Alarm, so the difference between a first-sensor alarm and an
            // all-sensors alarm is not kept; any other text throws.
            switch (xmlNodeState.InnerText)
            {
                case "NoAlarm":
                    this._alarmState = Common.AlarmStateEnum.Ok;
                    break;
                case "AlarmFirstSensor":
                    this._alarmState = Common.AlarmStateEnum.Alarm;
                    break;
                case "AlarmAllSensors":
                    this._alarmState = Common.AlarmStateEnum.Alarm;
                    break;
                default:
                    throw new InvalidOperationException("unknown AlarmState Enum");
            }

            // Transit is looked up under the root rather than under the Alarm element, and its
            // TransitID child belongs to a different namespace.
            XmlNode xmlNodeTransit = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm", "Transit", xml);
            XmlNode xmlNodeTransit_TransitID = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Common", "TransitID", xmlNodeTransit);
            // XmlConvert.ToInt32 throws a FormatException on text that is not an integer.
            int transitID = XmlConvert.ToInt32(xmlNodeTransit_TransitID.InnerText);

            if (transitID == MaximumTransitDurationID)
            {
                XmlNode xmlNodeTransit_DurationType = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm", "DurationType", xdoc);
                // Only a DurationType equal to AlarmHandlingConstants.DurationType_Transit sets
                // true; any other text, including empty text, sets false.
                if (xmlNodeTransit_DurationType.InnerText == AlarmHandlingConstants.DurationType_Transit)
                    _alarmOnTransitDuration = true;
                else _alarmOnTransitDuration = false;

                // When the flag is false, MaximumTransitDuration and
                // MaximumTransitDurationAlarmFlag keep the values they had before this call; only
                // ResetDefaults clears them.
                if (_alarmOnTransitDuration.Value && _alarmOnTransitDuration.HasValue)
                {
                    XmlNode xmlNodeTransit_MaximumDuration = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName(XMLConstants.AlarmXmlNameSpace, XMLConstants.AlarmXml_MaximumDuration, xdoc);
                    // The text is parsed as an XML Schema duration; for example, PT2H30M gives 2
                    // hours 30 minutes.
                    _maximumTransitDuration = XmlConvert.ToTimeSpan(xmlNodeTransit_MaximumDuration.InnerText);
                    XmlNode xmlNodeTransit_DurationAlarmFlag = Common.XMLHelper.GetNodeFromXmlElementByNamespaceAndLocalName(XMLConstants.AlarmXmlNameSpace, XMLConstants.AlarmXml_DurationAlarmFlag, xdoc);
                    // Only the exact text NoAlarm yields false; anything else, including an empty
                    // element, counts as an alarm.
                    if (xmlNodeTransit_DurationAlarmFlag.InnerText == "NoAlarm")
                        _maximumTransitDurationAlarmFlag = false;
                    else
                        _maximumTransitDurationAlarmFlag = true;
                }
            }

            XmlNodeList xmlNodeListSensors = Common.XMLHelper.GetNodesFromXmlElementByNamespaceAndLocalName("http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile/Alarm", "Sensor", xdoc);

            // A new list is built on every load and replaces any earlier one; with no Sensor nodes
            // the list is empty rather than null.
            _alarmHandlingSensorList = new List<IAlarmHandlingSensor>();
            foreach (XmlNode xmlNodeSensor in xmlNodeListSensors)
            {
                // Each sensor receives both its own node and the full root element.
                IAlarmHandlingSensor alarmHandlingSensor = new AlarmHandlingSensor(xmlNodeSensor, xml);
                _alarmHandlingSensorList.Add(alarmHandlingSensor);
            }
        }

        /// <summary>
        /// A linear search returns the first sensor with the given ID, or null when none matches; a
        /// later sensor with a duplicate ID is never returned.
        /// </summary>
        public IAlarmHandlingSensor GetSensorByID(uint sensorID)
        {
            foreach (IAlarmHandlingSensor alarmHandlingSensor in _alarmHandlingSensorList)
            {
                if (alarmHandlingSensor.ID == sensorID)
                    return alarmHandlingSensor;
            }
            return null;
        }

        public bool? AlarmOnTransitDuration
        {
            get { return this._alarmOnTransitDuration; }
        }

        public TimeSpan? MaximumTransitDuration
        {
            get { return this._maximumTransitDuration; }
        }


        public bool? MaximumTransitDurationAlarmFlag
        {
            get { return this._maximumTransitDurationAlarmFlag; }
        }

    }
}
