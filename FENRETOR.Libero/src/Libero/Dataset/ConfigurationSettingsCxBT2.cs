/*
 * Holds a set of logger options: two advertising flags, two numbered advertising options with two
 * numbered texts, an alarming-on-delay flag, a start time, an expiry month count and a flag that
 * hides the event report. The constructor gives every field a fixed default, so a new instance has
 * no null text and a zero expiry. Compare checks the fields one after another with plain equality
 * and returns false at the first difference.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class ConfigurationSettingsCxBT2
    {
        private Boolean advertisingAlarmStatus;
        private Boolean advertisingLastValue;
        private Boolean advertisingOption1;
        private Boolean advertisingOption2;
        private string advertisingText1;
        private string advertisingText2;        

        private bool alarmingOnDelay;
        private DateTime startAtTime;

        /// <summary>
        /// Counted in whole months. The constructor starts it at zero.
        /// </summary>
        private int expiryInMonth;
        private bool hideEventReport;

        public ConfigurationSettingsCxBT2()
        {
            this.advertisingAlarmStatus = false;
            this.advertisingLastValue = false;
            this.advertisingOption1 = false;
            // The texts start as empty strings rather than null, so two fresh instances compare
            // equal on them.
            this.advertisingText1 = string.Empty;
            this.advertisingOption2 = false;
            this.advertisingText2 = string.Empty;            

            this.alarmingOnDelay = false;
            // The default start time is a fixed UTC instant, so two freshly built instances
            // compare equal on StartAtTime. DateTime equality compares ticks only, so a value with
            // the same ticks but a different Kind also counts as equal.
            this.startAtTime = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            this.expiryInMonth = 0;
            this.hideEventReport = false;
        }

        public Boolean AdvertisingAlarmStatus
        {
            get { return advertisingAlarmStatus; }
            set { advertisingAlarmStatus = value; }
        }

        public Boolean AdvertisingLastValue
        {
            get { return advertisingLastValue; }
            set { advertisingLastValue = value; }
        }

        public Boolean AdvertisingOption1
        {
            get { return advertisingOption1; }
            set { advertisingOption1 = value; }
        }

        public Boolean AdvertisingOption2
        {
            get { return advertisingOption2; }
            set { advertisingOption2 = value; }
        }

        public string AdvertisingText1
        {
            get { return advertisingText1; }
            set { advertisingText1 = value; }
        }

        public string AdvertisingText2
        {
            get { return advertisingText2; }
            set { advertisingText2 = value; }
        }

        public bool AlarmingOnDelay
        {
            get { return this.alarmingOnDelay; }
            set { this.alarmingOnDelay = value; }
        }

        public DateTime StartAtTime
        {
            get { return this.startAtTime; }
            set { this.startAtTime = value; }
        }

        public int ExpiryInMonth
        {
            get { return this.expiryInMonth; }
            set { this.expiryInMonth = value; }
        }

        public bool HideEventReport
        {
            get { return this.hideEventReport; }
            set { this.hideEventReport = value; }
        }

        /// <summary>
        /// DataToCompare must not be null, since its properties are read without a check. The two
        /// texts are compared with string ==, which compares content, is case-sensitive, and treats
        /// null as equal only to null.
        /// </summary>
        public bool Compare(ConfigurationSettingsCxBT2 DataToCompare)
        {
            if (this.AdvertisingAlarmStatus != DataToCompare.AdvertisingAlarmStatus)
            {
                return false;
            }
            if (this.AdvertisingLastValue != DataToCompare.AdvertisingLastValue)
            {
                return false;
            }
            if (this.AdvertisingOption1 != DataToCompare.AdvertisingOption1)
            {
                return false;
            }
            if (this.AdvertisingOption2 != DataToCompare.AdvertisingOption2)
            {
                return false;
            }
            if (this.AdvertisingText1 != DataToCompare.AdvertisingText1)
            {
                return false;
            }
            if (this.AdvertisingText2 != DataToCompare.AdvertisingText2)
            {
                return false;
            }
            if (this.AlarmingOnDelay != DataToCompare.AlarmingOnDelay)
            {
                return false;
            }
            if (this.StartAtTime != DataToCompare.StartAtTime)
            {
                return false;
            }
            if (this.HideEventReport != DataToCompare.HideEventReport)
            {
                return false;
            }
            return true;
        }
    }
}
