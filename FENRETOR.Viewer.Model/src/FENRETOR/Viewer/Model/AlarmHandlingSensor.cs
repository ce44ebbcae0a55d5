/*
 * Holds one sensor's alarm configuration, either read from XML or built as a default from an alarm
 * mode alone. The XML constructor reads the sensor node's ID, alarm mode, zone 3 and 5 coupling
 * and duration without alarm. It then builds a zone list that starts with one disabled placeholder
 * per ZoneNumber value, and each parsed zone replaces the placeholder with the same number. MKT
 * settings are read only when a logger model value found under the separate root node equals
 * 57100. Otherwise they keep their null defaults. Callers look up zones by number or ask for the
 * lowest and highest threshold among enabled zones.
 */
using System;
using System.Collections.Generic;

using FENRETOR.Viewer.Common;
using System.Xml;

namespace FENRETOR.Viewer.Model
{
    /// <summary>
    /// represents an alarm handling sensor
    /// </summary>
    public class AlarmHandlingSensor : IAlarmHandlingSensor
    {
        /// <summary>
        /// Stays 0 for sensors built from an alarm mode alone; only the XML path assigns it.
        /// </summary>
        private UInt32 id = 0;

        private AlarmModeEnum alarmMode;
        private CoupledZone3And5Enum coupledZone3And5;
        private TimeSpan durationWithoutAlarm;
        /// <summary>
        /// The MKT fields have three states: null when the mode-only constructor was used or the
        /// logger model check was not met, parsed values when MKT alarming is on, and false or 0
        /// when it is off.
        /// </summary>
        private Boolean? alarmOnMKT;
        private Boolean? mktUpperThresholdAlarmFlag;
        private Boolean? mktLowerThresholdAlarmFlag;
        private Double? mktUpperThreshold;
        private Double? mktLowerThreshold;
        /// <summary>
        /// After either constructor has run, this holds one entry per value returned by
        /// Enum.GetValues for ZoneNumber. Parsed zones replace entries and are never appended, so
        /// the count does not change.
        /// </summary>
        private List<IAlarmHandlingSensorZone> alarmHandlingSensorZoneList;

        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmHandlingSensor"/> class.
        /// </summary>
        /// <param name="alarmMode">The alarm mode.</param>
        public AlarmHandlingSensor(AlarmModeEnum alarmMode)
        {
            // Only the mode comes from the caller; coupling and duration keep their type defaults,
            // and the zone list is filled with disabled placeholders.
            this.alarmMode = alarmMode;
            this.alarmOnMKT = null;
            this.mktLowerThreshold = null;
            this.mktUpperThreshold = null;
            this.mktUpperThresholdAlarmFlag = null;
            this.mktLowerThresholdAlarmFlag = null;

            InitAlarmHandlingSensorZoneListNoFlags();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AlarmHandlingSensor"/> class.
        /// </summary>
        /// <param name="nodeSensor">The node sensor.</param>
        /// <param name="root">The root node.</param>
        public AlarmHandlingSensor(XmlNode nodeSensor, XmlNode root)
        {
            // The root node is needed besides the sensor node because the logger model that
            // decides whether MKT settings are read sits outside the sensor.
            InflateByXmlNode(nodeSensor, root);
        }
        #region properties
        /// <summary>
        /// Gets the node ID.
        /// </summary>
        
        public UInt32 ID
        {
            get { return id; }
        }


        /// <summary>
        /// Gets the alarm mode.
        /// </summary>
        public AlarmModeEnum AlarmMode
        {
            get { return alarmMode; }
        }


        /// <summary>
        /// Gets the coupled zone3 and 5.
        /// </summary>
        public CoupledZone3And5Enum CoupledZone3And5
        {
            get { return coupledZone3And5; }
        }


        /// <summary>
        /// Gets the duration without alarm.
        /// </summary>
        public TimeSpan DurationWithoutAlarm
        {
            get { return durationWithoutAlarm; }
        }


        /// <summary>
        /// Gets the alarm on MKT.
        /// </summary>
        public Boolean? AlarmOnMKT
        {
            get { return alarmOnMKT; }
        }


        /// <summary>
        /// Gets the MKT upper threshold alarm flag.
        /// </summary>
        public Boolean? MKTUpperThresholdAlarmFlag
        {
            get { return mktUpperThresholdAlarmFlag; }
        }


        /// <summary>
        /// Gets the MKT lower threshold alarm flag.
        /// </summary>
        public Boolean? MKTLowerThresholdAlarmFlag
        {
            get { return mktLowerThresholdAlarmFlag; }
        }


        /// <summary>
        /// Gets the MKT upper threshold.
        /// </summary>
        public Double? MKTUpperThreshold
        {
            get { return mktUpperThreshold; }
        }


        /// <summary>
        /// Gets the MKT lower threshold.
        /// </summary>
        public Double? MKTLowerThreshold
        {
            get { return mktLowerThreshold; }
        }
        #endregion
        #region InflaterEngine
        private void InflateByXmlNode(XmlNode nodeSensor, XmlNode root)
        {
            XmlNode nodeAlarmMode;
            XmlNode nodeCoupledZone3And5;
            XmlNode nodeDurationWithoutAlarm;
            XmlNodeList nodeSensorZoneList;
            

            // The ID is parsed first but assigned last; a missing attribute yields null from the
            // attribute indexer and so a NullReferenceException before anything else is read.
            UInt32 tmpId = XmlConvert.ToUInt32(nodeSensor.Attributes[StringTable.aal(39852)].Value);


            // Only the first matching child is used; with no match the XmlNodeList indexer returns
            // null and reading InnerText throws. Text matching none of the four accepted values
            // throws InvalidOperationException, so no unrecognised mode is ever stored.
            nodeAlarmMode = nodeSensor.SelectNodes(StringTable.aal(39855))[0];

            if (nodeAlarmMode.InnerText == StringTable.aal(39841))
            {
                alarmMode = AlarmModeEnum.MinMax;
            }
            else if (nodeAlarmMode.InnerText == StringTable.aal(39864))
            {
                alarmMode = AlarmModeEnum.Zones;
            }
            else if (nodeAlarmMode.InnerText == StringTable.aal(39862))
            {
                alarmMode = AlarmModeEnum.Disabled;
            }
            else if (nodeAlarmMode.InnerText == StringTable.aal(39723))
            {
                alarmMode = AlarmModeEnum.Unknown;
            }
            else
            {
                throw new InvalidOperationException(StringTable.aal(37947));
            }


            // The coupling text follows the same rule: one of three accepted texts, anything else
            // throws.
            nodeCoupledZone3And5 = nodeSensor.SelectNodes(StringTable.aal(39858))[0];

            if (nodeCoupledZone3And5.InnerText == StringTable.aal(38979))
            {
                coupledZone3And5 = CoupledZone3And5Enum.No;
            }
            else if (nodeCoupledZone3And5.InnerText == StringTable.aal(39890))
            {
                coupledZone3And5 = CoupledZone3And5Enum.Unknown;
            }
            else if (nodeCoupledZone3And5.InnerText == StringTable.aal(39723))
            {
                coupledZone3And5 = CoupledZone3And5Enum.Yes;
            }
            else
            {
                throw new InvalidOperationException(StringTable.aal(37947));
            }
            
            
            nodeDurationWithoutAlarm = nodeSensor.SelectNodes(StringTable.aal(39006))[0];
                
            // XmlConvert.ToTimeSpan expects an xsd:duration, so text such as PT2H30M gives 2 hours
            // 30 minutes; other formats throw FormatException.
            durationWithoutAlarm = XmlConvert.ToTimeSpan(nodeDurationWithoutAlarm.InnerText);




            // Every matching zone child is taken in document order; an empty result leaves all
            // placeholders in place.
            nodeSensorZoneList = nodeSensor.SelectNodes(StringTable.aal(39019));
 
            // initialize variables
            InitAlarmHandlingSensorZoneListNoFlags();


            // The placeholders must already exist here, because the update only overwrites an
            // entry with the same zone number. If two nodes carry the same number, the later one
            // wins.
            foreach (XmlNode nodeSensorZone in nodeSensorZoneList)
            {
                IAlarmHandlingSensorZone tmpAlarmHandlingSensorZone = new AlarmHandlingSensorZone(nodeSensorZone);

                UpdateAlarmHandlingSensorZoneList(ref tmpAlarmHandlingSensorZone);
                
            }

            // The logger model is read from a base node under the document root rather than from
            // the sensor, so the same sensor node can be read differently depending on its
            // document.
            XmlNode nodeBase = root.SelectNodes(StringTable.aal(39715))[0];

            XmlNode nodeLoggerModel = nodeBase.SelectNodes(StringTable.aal(39738))[0];

            Int32 loggerModel = XmlConvert.ToInt32(nodeLoggerModel.InnerText);

            // For any other model value the five MKT fields keep their null defaults.
            if (loggerModel == 57100)
            {

                XmlNode nodeAlarmOnMKT = nodeSensor.SelectNodes(StringTable.aal(39008))[0];

                // Any text other than the single matched value counts as false, so this step never
                // throws.
                if (nodeAlarmOnMKT.InnerText == StringTable.aal(39890))
                {
                    alarmOnMKT = true;
                }
                else
                {
                    alarmOnMKT = false;
                }


                // Flags and thresholds are parsed only when MKT alarming is on. Each flag is false
                // when its node holds the one matched text and true for any other text.
                if (alarmOnMKT == true)
                {
                    XmlNode nodeMKTUpperThreshold = nodeSensor.SelectNodes(StringTable.aal(39035))[0];

                    if (nodeMKTUpperThreshold.InnerText == StringTable.aal(39698))
                    {
                        mktUpperThresholdAlarmFlag = false;
                    }
                    else
                    {
                        mktUpperThresholdAlarmFlag = true;
                    }

                    XmlNode nodeMKTLowerThreshold = nodeSensor.SelectNodes(StringTable.aal(38942))[0];

                    if (nodeMKTLowerThreshold.InnerText == StringTable.aal(39698))
                    {
                        mktLowerThresholdAlarmFlag = false;
                    }
                    else
                    {
                        mktLowerThresholdAlarmFlag = true;
                    }



                    XmlNode nodeMKTUpperThresh = nodeSensor.SelectNodes(StringTable.aal(38945))[0];

                    mktUpperThreshold = XmlConvert.ToDouble(nodeMKTUpperThresh.InnerText);


                    XmlNode nodeMKTLowerThresh = nodeSensor.SelectNodes(StringTable.aal(38963))[0];

                    mktLowerThreshold = XmlConvert.ToDouble(nodeMKTLowerThresh.InnerText);


                }
                else
                {
                    // With MKT alarming off, the flags become false and the thresholds 0 rather
                    // than null. This lets callers tell a setting that is switched off from one
                    // that was never read.
                    mktUpperThresholdAlarmFlag = false;
                    mktLowerThresholdAlarmFlag = false;
                    mktUpperThreshold = 0;
                    mktLowerThreshold = 0;

                }

            }

            // finally set them after parsing everything
            this.id = tmpId;

        }
        #endregion
        #region methods
        /// <summary>
        /// Creates a new list and discards any earlier one. Each placeholder is not enabled, with
        /// threshold 0, zero duration, unlimited violations, 0 allowed violations and single mode.
        /// </summary>
        private void InitAlarmHandlingSensorZoneListNoFlags()
        {
            alarmHandlingSensorZoneList = new List<IAlarmHandlingSensorZone>();

            foreach (ZoneNumber zn in Enum.GetValues(typeof(ZoneNumber)))
            {
                this.alarmHandlingSensorZoneList.Add(new AlarmHandlingSensorZone(zn, ZoneEnabledEnum.No, 0, TimeSpan.Zero, true, 0, ZoneModeEnum.Single));
            }
        }


        /// <summary>
        /// Replaces the zone with the same zone number in the alarm handling sensor zone list.
        /// </summary>
        /// <param name="alarmHandlingSensorZone">The alarm handling sensor zone.</param>
        private void UpdateAlarmHandlingSensorZoneList(ref IAlarmHandlingSensorZone alarmHandlingSensorZone)
        {
            // Finds the first entry with the same zone number and writes the new zone at that
            // index. With no match the list stays unchanged and the given zone is dropped.
            Int32? tmpInd = null;

            foreach (var x in alarmHandlingSensorZoneList)
            {
                IAlarmHandlingSensorZone ahsz = (IAlarmHandlingSensorZone)x;

                if (ahsz.ZoneNumber == alarmHandlingSensorZone.ZoneNumber)
                {
                    tmpInd = alarmHandlingSensorZoneList.IndexOf(ahsz);
                    break;
                }
            }

            if (tmpInd != null)
                this.alarmHandlingSensorZoneList[tmpInd.Value] = alarmHandlingSensorZone;
        }


        /// <summary>
        /// Gets the alarm handling sensor zone by zone number.
        /// </summary>
        /// <param name="zoneNumber">The zone number.</param>
        /// <returns></returns>
        public IAlarmHandlingSensorZone GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber zoneNumber)
        {
            // Linear search that returns the first entry with the requested number, or null when
            // none matches.
            foreach (var x in alarmHandlingSensorZoneList)
            {
                IAlarmHandlingSensorZone ahsz = (IAlarmHandlingSensorZone)x;

                if (ahsz.ZoneNumber == zoneNumber)
                {
                    return ahsz;
                }
            }

            return null;
        }


        /// <summary>
        /// Gets the lowermost and topmost thresholds.
        /// </summary>
        /// <param name="minThreshold">The minimum threshold.</param>
        /// <param name="maxThreshold">The maximum threshold.</param>
        public void GetTopAndLowermostThresholds(out Double? minThreshold, out Double? maxThreshold)
        {
            // Both outputs start null and stay null when the mode is Disabled or Unknown, or when
            // no zone is enabled.
            minThreshold = null;
            maxThreshold = null;


            if (AlarmMode != AlarmModeEnum.Disabled)
            {
                if (AlarmMode != AlarmModeEnum.Unknown)
                {

                    foreach (var x in alarmHandlingSensorZoneList)
                    {
                        IAlarmHandlingSensorZone ahsz = (IAlarmHandlingSensorZone)x;

                        // Only zones whose ZoneEnabled is Enabled count, so placeholders, which
                        // are set to No, never contribute their threshold of 0. Example: enabled
                        // thresholds 8, -5 and 2 give a minimum of -5 and a maximum of 8.
                        if (ahsz.ZoneEnabled == ZoneEnabledEnum.Enabled)
                        {
                            if ((minThreshold == null) || (minThreshold.Value > ahsz.Threshold))
                            {
                                minThreshold = ahsz.Threshold;
                            }

                            if ((maxThreshold == null) || (maxThreshold < ahsz.Threshold))
                            {
                                maxThreshold = ahsz.Threshold;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
