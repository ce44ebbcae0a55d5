/*
 * A value count plus one IValuesSensor per sensor; GetSensorByID finds a sensor by its ID.
 */
using System.Collections.Generic;
using FENRETOR.Libero.DataConverter;

namespace FENRETOR.Viewer.Common
{
    public interface IValues
    {
        uint NumberOfValues { get; }
        List<IValuesSensor> ValuesSensorList { get; }
        IValuesSensor GetSensorByID(uint sensorID);
    }
}
