/*
 * Holds the settings for probe type, Bluetooth mode and on-time, stop mode, humidity limits with
 * an alarm delay, and inspection range. The constructor picks a Standard probe, Bluetooth off with
 * an on-time of 10, stop by PDF or button, zero humidity values and the all-data range. Compare
 * checks all eight fields and stops at the first difference.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable()]
    public class ConfigurationSettingsCxBT
    {
        #region enums
        /// <summary>
        /// Off is 0 and FactoryDisabled is 3. BluetoothOnTime is kept whatever the mode, so two
        /// configurations with Bluetooth off still differ in Compare if their on-times differ.
        /// </summary>
        public enum BluetoothModeType { Off, AlwaysOn, ByButton, FactoryDisabled }
        /// <summary>
        /// This three-member type is separate from ConfigurationPDF.InspectionRangeTyp, which has
        /// only AllData. Both use 0 for AllData, but they are distinct types and converting between
        /// them needs an explicit cast.
        /// </summary>
        public enum InspectionRangeType { AllData, LastAlarmingOn, AllAlarmingOn }
        public enum ProbeType { Standard, DryIce, Cryo, InternalT, InternalTH }
        /// <summary>
        /// The default, PdfOrButton, is value 2, not 0, so a field left at its zero value would
        /// read as PdfOnly.
        /// </summary>
        public enum StopModeType { PdfOnly, ButtonOnly, PdfOrButton, BothButtons, StopDisabled }
        #endregion
        #region properties
        private ProbeType probe;
        private BluetoothModeType bluetoothMode;
        private int bluetoothOnTime;
        private StopModeType stopMode;
        /// <summary>
        /// The humidity limits default to 0.0, and no check here keeps the lower limit below the
        /// upper one.
        /// </summary>
        private double humidityUpperLimit;
        private double humidityLowerLimit;
        private int humidityAlarmDelay;
        private InspectionRangeType inspectionRange;
        #endregion
        #region constructor
        public ConfigurationSettingsCxBT()
        {
            probe = ProbeType.Standard;
            bluetoothMode = BluetoothModeType.Off;
            bluetoothOnTime = 10;
            stopMode = StopModeType.PdfOrButton;
            humidityAlarmDelay = 0;
            humidityUpperLimit = 0.0;
            humidityLowerLimit = 0.0;
            inspectionRange = InspectionRangeType.AllData;
        }
        #endregion
        #region methods
        #region public
        #region Probe
        public ProbeType Probe
        {
            get { return probe; }
            set { probe = value; }
        }
        #endregion
        #region BluetoothMode
        public BluetoothModeType BluetoothMode
        {
            get { return bluetoothMode; }
            set { bluetoothMode = value; }
        }
        #endregion
        #region BluetoothOnTime
        public int BluetoothOnTime
        {
            get { return bluetoothOnTime; }
            set { bluetoothOnTime = value; }
        }
        #endregion
        #region StopMode
        public StopModeType StopMode
        {
            get { return stopMode; }
            set { stopMode = value; }
        }
        #endregion
        #region HumidityUpperLimit
        public double HumidityUpperLimit
        {
            get { return humidityUpperLimit; }
            set { humidityUpperLimit = value; }
        }
        #endregion
        #region HumidityLowerLimit
        public double HumidityLowerLimit
        {
            get { return humidityLowerLimit; }
            set { humidityLowerLimit = value; }
        }
        #endregion
        #region HumidityAlarmDelay
        public int HumidityAlarmDelay
        {
            get { return humidityAlarmDelay; }
            set { humidityAlarmDelay = value; }
        }
        #endregion
        #region InspectionRange
        public InspectionRangeType InspectionRange
        {
            get { return inspectionRange; }
            set { inspectionRange = value; }
        }



        #endregion
        #region Functions
        #region Compare
        /// <summary>
        /// The alarm delay is checked before the limits even though it is declared after them; the
        /// order only decides which mismatch returns first. The limits use exact double equality,
        /// so NaN never matches. A null argument throws NullReferenceException.
        /// </summary>
        public bool Compare(ConfigurationSettingsCxBT DataToCompare)
        {
            if (Probe != DataToCompare.Probe)
                return false;
            if (BluetoothMode != DataToCompare.BluetoothMode)
                return false;
            if (BluetoothOnTime != DataToCompare.BluetoothOnTime)
                return false;
            if (StopMode != DataToCompare.StopMode)
                return false;
            if (HumidityAlarmDelay != DataToCompare.HumidityAlarmDelay)
                return false;
            if (HumidityUpperLimit != DataToCompare.HumidityUpperLimit)
                return false;
            if (HumidityLowerLimit != DataToCompare.HumidityLowerLimit)
                return false;
            if (InspectionRange != DataToCompare.InspectionRange)
                return false;
            return true;
        }
        #endregion
        #endregion

        #endregion
        #endregion
    }
}
