/*
 * Holds a logger's alarm setup: a mode chosen from Thresholds, Zones or Off, a zone-coupling flag,
 * and a fixed table of ZoneData entries. The constructor fills every slot of that table, so no
 * entry starts null and a new instance starts with alarming Off. Compare checks the mode, then the
 * coupling flag, then each zone in index order, and returns false at the first difference.
 */
using FENRETOR.Libero.Dataset;
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class ConfigurationAlarm
    {
        public enum AlarmModeType
        {
            Thresholds = 0,
            Zones = 1,
            Off = 2,
        }

        private AlarmModeType alarmMode;
        private bool zoneCoupled;
        private ZoneData[] zone;
        /// <summary>
        /// Length of the zone table built by the constructor and the number of entries Compare
        /// reads. A Zone array assigned from outside must hold at least this many entries on both
        /// sides, or Compare throws IndexOutOfRangeException.
        /// </summary>
        private const int MaxZones = 7;

        public ConfigurationAlarm()
        {
            this.alarmMode = AlarmModeType.Off;
            this.zoneCoupled = false;
            this.zone = new ZoneData[MaxZones];
            for (int i = 0; i < MaxZones; i++)
            {
                this.zone[i] = new ZoneData();
            }
        }

        public AlarmModeType AlarmMode
        {
            get { return alarmMode; }
            set { alarmMode = value; }
        }

        public bool ZoneCoupled
        {
            get { return zoneCoupled; }
            set { zoneCoupled = value; }
        }

        public ZoneData[] Zone
        {
            get { return zone; }
            set { zone = value; }
        }

        /// <summary>
        /// DataToCompare must not be null, because its properties are read without a check. Zone
        /// equality is decided by ZoneData.Compare, not by reference.
        /// </summary>
        public bool Compare(ConfigurationAlarm DataToCompare)
        {
            if (this.AlarmMode != DataToCompare.AlarmMode)
            {
                return false;
            }
            if (this.ZoneCoupled != DataToCompare.ZoneCoupled)
            {
                return false;
            }
            for (int i = 0; i < MaxZones; i++)
            {
                if (!this.Zone[i].Compare(DataToCompare.Zone[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
