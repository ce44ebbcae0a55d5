using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
	/// <summary>
	/// Settings that may be stored in a report template which is saved after changing the threholds dialog presettings.
	/// This allows to "store" the settings and reuse them another time (e.g. to apply to another file).
	/// </summary>
	[Serializable]
    public class ThresholdSettings: AbsXMLStoring
	{
        /// <summary>
        /// Defaults to None in the constructor, so a fresh instance applies only the mode and no
        /// thresholds.
        /// </summary>
        private ThresholdModeEnum thresholdMode;

        private AlarmModeEnum alarmModeTemperature;
        private CoupledZone3And5Enum coupledZone3And5Temperature;
        private uint idTemperature;
        /// <summary>
        /// Stays null unless the mode was UserSpecified when GetDataFromApplication ran.
        /// </summary>
        private List<AlarmHandlingSensorZoneForSerialization> alarmHandlingSensorZonesTemperature;

        private AlarmModeEnum alarmModeHumidity;
        private CoupledZone3And5Enum coupledZone3And5Humidity;
        private uint idHumidity;
        private List<AlarmHandlingSensorZoneForSerialization> alarmHandlingSensorZonesHumidity;

        //Holds duration without alarm as ticks. Internal only: this value is serialized within the property "DurationWithoutAlarmTicks"
        private TimeSpan durationWithoutAlarm;
        private bool durationThresholdActive;
        //Holds duration max as ticks. Internal only: this value is serialized within the property "DurationMaxTicks"
        private TimeSpan durationMax;

        private bool mktThresholdActive;
        private double mktMin;
        private double mktMax;

		/// <summary>
		/// Only the mode is set; the zone lists stay null and the durations stay TimeSpan.Zero.
		/// </summary>
		public ThresholdSettings()
		{
            //initialize threshold mode with None
            thresholdMode = ThresholdModeEnum.Master;
		}

        /// <summary>
        /// As what type of upper and lower threshold handling behavior were the alarm thresholds specified - e.g. standard or user specified?
        /// </summary>
        public ThresholdModeEnum ThresholdMode
        {
            get { return thresholdMode; }
            set { thresholdMode = value; }
        }

        public AlarmModeEnum AlarmModeTemperature
        {
            get { return alarmModeTemperature; }
            set { alarmModeTemperature = value; }
        }

        public CoupledZone3And5Enum CoupledZone3And5Temperature
        {
            get { return coupledZone3And5Temperature; }
            set { coupledZone3And5Temperature = value; }
        }

        public uint IdTemperature
        {
            get { return idTemperature; }
            set { idTemperature = value; }
        }


        public List<AlarmHandlingSensorZoneForSerialization> AlarmHandlingSensorZonesTemperature
        {
            get { return alarmHandlingSensorZonesTemperature; }
            set { alarmHandlingSensorZonesTemperature = value; }
        }

        public AlarmModeEnum AlarmModeHumidity
        {
            get { return alarmModeHumidity; }
            set { alarmModeHumidity = value; }
        }

        public CoupledZone3And5Enum CoupledZone3And5Humidity
        {
            get { return coupledZone3And5Humidity; }
            set { coupledZone3And5Humidity = value; }
        }

        public uint IdHumidity
        {
            get { return idHumidity; }
            set { idHumidity = value; }
        }


        public List<AlarmHandlingSensorZoneForSerialization> AlarmHandlingSensorZonesHumidity
        {
            get { return alarmHandlingSensorZonesHumidity; }
            set { alarmHandlingSensorZonesHumidity = value; }
        }

        /// <summary>
        /// Duration since last alarm in order to generate an alarm (only applicable for multiple Zones)
        /// </summary>
        [XmlIgnore]
        public TimeSpan DurationWithoutAlarm
        {
            get { return durationWithoutAlarm; }
            set { durationWithoutAlarm = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: holds duration without alarm as ticks.
        /// </summary>
        [XmlElement("DurationWithoutAlarm")]
        public long DurationWithoutAlarmTicks
        {
            get { return durationWithoutAlarm.Ticks; }
            set { durationWithoutAlarm = new TimeSpan(value); }
        }

        /// <summary>
        /// Defines if the duration threshold alarm is active or not.
        /// </summary>
        public bool DurationThresholdActive
        {
            get { return durationThresholdActive; }
            set { durationThresholdActive = value; }
        }

        /// <summary>
        /// Max duration above threshmax
        /// </summary>
        [XmlIgnore]
        public TimeSpan DurationMax
        {
            get { return durationMax; }
            set { durationMax = value; }
        }

        /// <summary>
        /// Internal MapHelper class only: holds duration threshold alarm max as ticks.
        /// </summary>
        [XmlElement("DurationMax")]
        public long DurationMaxTicks
        {
            get { return durationMax.Ticks; }
            set { durationMax = new TimeSpan(value); }
        }

        /// <summary>
        /// Defines if the MKT alarm is active or not.
        /// </summary>
        public bool MktThresholdActive
        {
            get { return mktThresholdActive; }
            set { mktThresholdActive = value; }
        }

        public double MktMin
        {
            get { return mktMin; }
            set { mktMin = value; }
        }

        public double MktMax
        {
            get { return mktMax; }
            set { mktMax = value; }
        }

        //Implements get functionality of AbsXMLStoring.
        public override void GetDataFromApplication(IModel model)
        {
            //This is used to save the current set ups of threshold window while it is closed
            //Save settings of current "HarmonizedDynamicAlarmThresholds" in ModelHarmonized into properties
            thresholdMode = model.ThresholdMode;

            // Zone lists, MKT limits and the humidity block are captured only in UserSpecified
            // mode; otherwise the fields keep whatever they held before.
            if (model.ThresholdMode == ThresholdModeEnum.UserSpecified)
            {
                //AlarmHandlingAccordingToNFDAConfigurationTemperature
                alarmModeTemperature = model.UserSpecifiedTempThreshold.AlarmMode;

                coupledZone3And5Temperature = model.UserSpecifiedTempThreshold.CoupledZone3And5;
                idTemperature = model.UserSpecifiedTempThreshold.ID;

                alarmHandlingSensorZonesTemperature = new List<AlarmHandlingSensorZoneForSerialization>();

                //Go through all Sensor Zones
                foreach (ZoneNumber aZoneNumber in Enum.GetValues(typeof(ZoneNumber)))
                {
                    // One entry per ZoneNumber value in enum order, so the list always covers
                    // every zone, even disabled ones.
                    alarmHandlingSensorZonesTemperature.Add(new AlarmHandlingSensorZoneForSerialization(model.UserSpecifiedTempThreshold.GetAlarmHandlingSensorZoneByZoneNumber(aZoneNumber)));
                }

                // The null check comes first because AlarmOnMKT is nullable; .Value on a null
                // would throw.
                if (model.UserSpecifiedTempThreshold.AlarmOnMKT != null && model.UserSpecifiedTempThreshold.AlarmOnMKT.Value)
                {
                    //if the mkt alarm is actative
                    mktThresholdActive = model.UserSpecifiedTempThreshold.AlarmOnMKT.Value;
                    // Assumes both MKT thresholds have values whenever the MKT alarm is on; a null
                    // here throws InvalidOperationException.
                    mktMin = model.UserSpecifiedTempThreshold.MKTLowerThreshold.Value;
                    mktMax = model.UserSpecifiedTempThreshold.MKTUpperThreshold.Value;
                }
                else
                {
                    //if the MKT is "none" = inactive
                    mktThresholdActive = false;
                    // An inactive MKT alarm is written as 0/0 so that no limits from an earlier
                    // capture remain.
                    mktMin = 0;
                    mktMax = 0;
                }

                // Only the temperature duration is kept; the humidity sensor receives this same
                // value on load.
                durationWithoutAlarm = model.UserSpecifiedTempThreshold.DurationWithoutAlarm;

                //AlarmHandlingAccordingToNFDAConfigurationHumidity
                alarmModeHumidity = model.UserSpecifiedHumidityThreshold.AlarmMode;

                coupledZone3And5Humidity = model.UserSpecifiedHumidityThreshold.CoupledZone3And5;
                idHumidity = model.UserSpecifiedHumidityThreshold.ID;

                alarmHandlingSensorZonesHumidity = new List<AlarmHandlingSensorZoneForSerialization>();

                //Go through all Sensor Zones
                foreach (ZoneNumber aZoneNumber in Enum.GetValues(typeof(ZoneNumber)))
                {
                    alarmHandlingSensorZonesHumidity.Add(new AlarmHandlingSensorZoneForSerialization(model.UserSpecifiedHumidityThreshold.GetAlarmHandlingSensorZoneByZoneNumber(aZoneNumber)));
                }
            }

            //Default Value of alarm threshold duration are false and Max so that if no thresholds shall be saved in the reports the loading will facilitate these settings.
            durationThresholdActive = false; //property was "AlarmOnTransitDuration"
            // These are reset in every mode, so a template without a transit-duration alarm loads
            // as inactive with a zero limit.
            durationMax = TimeSpan.Zero; //property was "HarmonizedMaximumTransitDuration"

            //Load settings alarm threshold duration
            //Check if alarm is on
            if (model.UserSpecifiedAlarmHandling.AlarmOnTransitDuration != null)
                if (model.UserSpecifiedAlarmHandling.AlarmOnTransitDuration.Value)
                {
                    durationThresholdActive = model.UserSpecifiedAlarmHandling.AlarmOnTransitDuration.Value;
                    // Assumes MaximumTransitDuration has a value whenever the alarm is on.
                    durationMax = model.UserSpecifiedAlarmHandling.MaximumTransitDuration.Value;
                }
        }


        //Implements set functionality of AbsXMLStoring.
        public override void SetDataToApplication(FENRETOR.Viewer.Common.IModelWritable modelWritable)
        {
            // The mode is always applied; the thresholds below are only replaced when the mode is
            // UserSpecified.
            modelWritable.ThresholdMode = this.thresholdMode;

            if (this.thresholdMode == ThresholdModeEnum.UserSpecified)
            {
                //Create new temperature alarm handling (will replace current one)
                IAlarmHandlingSensorUserSpecified tempAlarmHandlingSensor = modelWritable.CreateNewAlarmHandlingSensorUserSpecified(alarmModeTemperature);

                #region load harmonized alarm threshold for temperature

                tempAlarmHandlingSensor.AlarmMode = this.alarmModeTemperature;
                tempAlarmHandlingSensor.CoupledZone3And5 = this.coupledZone3And5Temperature;
                tempAlarmHandlingSensor.DurationWithoutAlarm = this.durationWithoutAlarm;
                tempAlarmHandlingSensor.ID = this.idTemperature;

                List<IAlarmHandlingSensorZoneUserSpecified> alarmHandlingSensorZoneList = new List<IAlarmHandlingSensorZoneUserSpecified>();
                // Throws NullReferenceException if the template was saved without temperature
                // zones, for example one whose XML lacks the list.
                foreach (AlarmHandlingSensorZoneForSerialization alarmHandlingSensorZone in alarmHandlingSensorZonesTemperature)
                {
                    alarmHandlingSensorZoneList.Add(new AlarmHandlingSensorZoneUserSpecified(alarmHandlingSensorZone.ZoneNumber, alarmHandlingSensorZone.ZoneEnabled, alarmHandlingSensorZone.Threshold, alarmHandlingSensorZone.AllowedDuration, alarmHandlingSensorZone.UnlimitedViolationsAllowed, alarmHandlingSensorZone.AllowedViolations, alarmHandlingSensorZone.ZoneMode));
                }

                // The zones are merged into the list the new sensor already holds rather than
                // replacing it, so zones missing from the XML keep their initial settings.
                tempAlarmHandlingSensor.MergeToInitiatedAlarmHandlingSensorZoneList(alarmHandlingSensorZoneList);

                tempAlarmHandlingSensor.AlarmOnMKT = this.mktThresholdActive;
                tempAlarmHandlingSensor.MKTLowerThreshold = this.mktMin;
                tempAlarmHandlingSensor.MKTUpperThreshold = this.mktMax;

                //property modelWritable.UserSpecifiedTempThreshold implicitely handles if the new alarm handling is the same as the old one or not
                //and only informs if they differ
                modelWritable.UserSpecifiedTempThreshold = tempAlarmHandlingSensor;

                #endregion

                //Create new humidity alarm handling (will replace current one)
                IAlarmHandlingSensorUserSpecified humidityAlarmHandlingSensor = modelWritable.CreateNewAlarmHandlingSensorUserSpecified(alarmModeHumidity);

                #region load harmonized alarm threshold for humidity

                humidityAlarmHandlingSensor.AlarmMode = this.alarmModeHumidity;
                humidityAlarmHandlingSensor.CoupledZone3And5 = this.coupledZone3And5Humidity;
                // Reuses the temperature duration, because only one DurationWithoutAlarm is
                // serialized for both sensors.
                humidityAlarmHandlingSensor.DurationWithoutAlarm = this.durationWithoutAlarm;
                humidityAlarmHandlingSensor.ID = this.idHumidity;

                List<IAlarmHandlingSensorZoneUserSpecified> alarmHandlingSensorHumidityZoneList = new List<IAlarmHandlingSensorZoneUserSpecified>();
                // Same precondition as for temperature: the humidity list must be non-null.
                foreach (AlarmHandlingSensorZoneForSerialization alarmHandlingSensorZone in alarmHandlingSensorZonesHumidity)
                {
                    alarmHandlingSensorHumidityZoneList.Add(new AlarmHandlingSensorZoneUserSpecified(alarmHandlingSensorZone.ZoneNumber, alarmHandlingSensorZone.ZoneEnabled, alarmHandlingSensorZone.Threshold, alarmHandlingSensorZone.AllowedDuration, alarmHandlingSensorZone.UnlimitedViolationsAllowed, alarmHandlingSensorZone.AllowedViolations, alarmHandlingSensorZone.ZoneMode));
                }

                humidityAlarmHandlingSensor.MergeToInitiatedAlarmHandlingSensorZoneList(alarmHandlingSensorHumidityZoneList);

                //property modelWritable.UserSpecifiedHumidityThreshold implicitely handles if the new alarm handling is the same as the old one or not
                //and only informs if they differ
                modelWritable.UserSpecifiedHumidityThreshold = humidityAlarmHandlingSensor;

                #endregion

                //Load settings alarm handling
                IAlarmHandlingUserSpecified alarmHandling = new AlarmHandlingUserSpecified();

                // A fresh AlarmHandlingUserSpecified is built, so only the transit-duration fields
                // come from the template.
                alarmHandling.AlarmOnTransitDuration = durationThresholdActive;
                alarmHandling.MaximumTransitDuration = durationMax;

                //property modelWritable.UserSpecifiedAlarmHandling implicitely handles if the new alarm handling is the same as the old one or not
                //and only informs if they differ
                modelWritable.UserSpecifiedAlarmHandling = alarmHandling;
            }
        }
	}
}
