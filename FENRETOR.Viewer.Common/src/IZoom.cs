using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// A saved chart view: time range, both Y axis ranges and the sensors shown.
    /// </summary>
    public interface IZoom
    {
        String Name { get; set; }

        DateTime XMin { get; }

        DateTime XMax { get; }

        /// <summary>
        /// The left Y axis is temperature, so its limits are converted to the requested unit; the
        /// right axis limits are returned unconverted.
        /// </summary>
        double GetYMinAsUnit(TemperatureUnitEnum temperatureUnit);

        double GetYMaxAsUnit(TemperatureUnitEnum temperatureUnit);

        double Y2Min { get; }

        double Y2Max { get; }

        /// <summary>
        /// Key: ID of PDF
        /// Value: Dictionary: Key: Sensor ID, Value: selected: true/false
        /// </summary>
        Dictionary<int, Dictionary<uint, bool>> SelectedSensorsPerPDF { get; }
    }
}
