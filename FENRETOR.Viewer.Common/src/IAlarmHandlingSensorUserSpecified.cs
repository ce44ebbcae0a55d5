/*
 * Editable form of IAlarmHandlingSensor: each setting is re-declared with new and given a setter,
 * so code holding this interface can write what base readers only read.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    public interface IAlarmHandlingSensorUserSpecified : IAlarmHandlingSensor
    {
        new uint ID { get; set; }
        new bool? AlarmOnMKT { get; set; }
        new AlarmModeEnum AlarmMode { get; set; }
        new CoupledZone3And5Enum CoupledZone3And5 { get; set; }
        new TimeSpan DurationWithoutAlarm { get; set; }

        new double? MKTUpperThreshold { get; set; }
        new double? MKTLowerThreshold { get; set; }

        /// <summary>
        /// Merges the given user-specified zones into this sensor's zone list.
        /// </summary>
        void MergeToInitiatedAlarmHandlingSensorZoneList(List<IAlarmHandlingSensorZoneUserSpecified> alarmHandlingSensorZoneUserSpecifiedList);

    }
}
