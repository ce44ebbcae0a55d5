/*
 * Manually entered join data between a start and an end time. Each sensor, addressed by ID, has a
 * value, a comment, a chart color, a health state and a unit text, reached through paired get and
 * set methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FENRETOR.Viewer.Common
{
    public interface IDataManualEntryJoin
    {
        int UniqueID { get; }

        /// <summary>
        /// Start and end can be set separately, and nothing in this interface keeps start before
        /// end.
        /// </summary>
        DateTime JoinEndTime { get; set;}
        DateTime JoinStartTime { get; set;}
        List<IManualDataSensor> SensorData { get; set;}

        /// <summary>
        /// The JoinTime zwischen Start und Ende der MPJ
        /// </summary>
        /// <returns></returns>
        TimeSpan GetTime { get; }

        void SetChartColor(uint sensorID, Color chartColor);
        Color GetChartColor(uint sensorID);
        void SetEntryValue(uint sensorID, double value);
        double GetEntryValue (uint sensorID);
        void SetEntryComment(uint sensorID, string comment);
        string GetEntryComment(uint sensorID);
        HealtyEnum GetEntryState(uint sensorID);

        string GetUnitString(uint sensorID);
    }
}
