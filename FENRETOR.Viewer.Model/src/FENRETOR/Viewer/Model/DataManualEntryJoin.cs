/*
 * Holds manually entered readings for one time span, kept per sensor ID in a list of
 * IManualDataSensor entries. Getters look a sensor up by ID and return NaN, an empty string or
 * Unknown when it is absent. The chart color getter falls back to a default color instead. Setters
 * change the found entry and then raise the internal ManualEntryChanged event with the OptionKind
 * that changed. One constructor seeds a temperature sensor with ID 1 and an optional humidity
 * sensor with ID 2, the two IDs GetUnitString knows; the other takes a ready list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FENRETOR.Viewer.Common;

#region Using Directives

#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// ManualEntryDataJoin represents a measure point with manual entered T/RH and state data for a specific measuring point onto an defined time axes.
  /// </summary>
  public class DataManualEntryJoin : IDataManualEntryJoin
  {
    /// <summary>
    /// Raised after every SetChartColor, SetEntryValue and SetEntryComment call, even one that
    /// names an unknown sensor. Property setters do not raise it.
    /// </summary>
    internal event EventHandler<DataChangedEventArgs> ManualEntryChanged;

    private DateTime _JoinStartTime;
    private DateTime _JoinEndTime;
    private List<IManualDataSensor> _ManualDataSensor;
    /// <summary>
    /// Fixed at construction and exposed through UniqueID, which has no setter.
    /// </summary>
    private readonly int _UniqueID;

    /// <summary>
    /// Constructor using isolated channel data.
    /// </summary>
    public DataManualEntryJoin(int uniqueID,
                               DateTime joinStartTime,
                               DateTime joinEndTime,
                               bool hasHumiditySensor)
    {
      _UniqueID = uniqueID;
      this._JoinStartTime = joinStartTime;
      this._JoinEndTime = joinEndTime;

      this._ManualDataSensor = new List<IManualDataSensor>();
      InsertManualUserSensorsData(hasHumiditySensor);
    }

    /// <summary>
    /// Constructor using a collection of data channels (sensors).
    /// </summary>
    public DataManualEntryJoin(int uniqueID,
                               DateTime joinStartTime,
                               DateTime joinEndTime,
                               List<IManualDataSensor> manualDataSensor)
    {
      _UniqueID = uniqueID;
      this._JoinStartTime = joinStartTime;
      this._JoinEndTime = joinEndTime;

      // Stores the caller's list itself, so later changes through either reference are seen by
      // both. No default sensors are added.
      this._ManualDataSensor = manualDataSensor;
    }

    /// <summary>
    /// Each sensor takes its color from ApplicationSettingsProfile.Instance.GetNextChartColor() in
    /// creation order, temperature first.
    /// </summary>
    private void InsertManualUserSensorsData(bool hasHumiditySensor)
    {
      //Default T/RH sensor data readings.
      const uint temperatureSensorID = 1;

      // Humidity sensor is optional.
      const uint humiditySensorID = 2;

      _ManualDataSensor.Add(
        new ManualDataSensor(temperatureSensorID, ApplicationSettingsProfile.Instance.GetNextChartColor()));

      if (hasHumiditySensor)
      {
        _ManualDataSensor.Add(
          new ManualDataSensor(humiditySensorID, ApplicationSettingsProfile.Instance.GetNextChartColor()));
      }
    }

    private void NotifyChildrenOfRangeChanged(OptionKind change)
    {
      // Copying the delegate to a local keeps the null check and the call on the same value, even
      // if a handler is removed in between.
      EventHandler<DataChangedEventArgs> handler = ManualEntryChanged;

      if (handler != null)
      {
        handler(this, new DataChangedEventArgs(change));
      }
    }

    #region Public properties

    public DateTime JoinStartTime
    {
      get
      {
        return _JoinStartTime;
      }
      set
      {
        _JoinStartTime = value;
      }
    }

    public DateTime JoinEndTime
    {
      get
      {
        return _JoinEndTime;
      }
      set
      {
        _JoinEndTime = value;
      }
    }

    /// <summary>
    /// End minus start with no ordering check, so the result is negative if the end is earlier. For
    /// example, 10:00 to 10:30 gives 30 minutes.
    /// </summary>
    public TimeSpan GetTime
    {
      get
      {
        return _JoinEndTime - _JoinStartTime;
      }
    }

    /// <summary>
    /// The setter replaces the whole list without raising ManualEntryChanged.
    /// </summary>
    public List<IManualDataSensor> SensorData
    {
      get
      {
        return _ManualDataSensor;
      }
      set
      {
        _ManualDataSensor = value;
      }
    }
    #endregion

    #region Public methods

    /// <summary>
    /// When the sensor is absent, falls back to the first configured default color. Only when that
    /// list is empty does it log an internal error and use black.
    /// </summary>
    public Color GetChartColor(uint sensorID)
    {
      IManualDataSensor foundManualDataSensor =
        this._ManualDataSensor.Find(delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        return foundManualDataSensor.ChartColor;
      }

      if (ApplicationSettingsProfile.Instance.DefaultChartColors.Length > 0)
      {
        return ApplicationSettingsProfile.Instance.DefaultChartColors[0];
      }

      ErrorHandler.LogInternalError("Next down Application settings available chart color list failure.");

      // Fallback chart color
      return Color.Black;
    }

    /// <summary>
    /// Unlike the value and comment setters, an unknown sensor ID is added as a new sensor with the
    /// given color instead of being logged.
    /// </summary>
    public void SetChartColor(uint sensorID, Color chartColor)
    {
      IManualDataSensor
        foundManualDataSensor = this._ManualDataSensor.Find(
          delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor == null)
      {
        this._ManualDataSensor.Add(new ManualDataSensor(sensorID, chartColor));
      } // Set chart color for an specific sensor to an new value
      else
      {
        foundManualDataSensor.ChartColor = chartColor;
      }

      NotifyChildrenOfRangeChanged(OptionKind.ChartColor);
    }

    /// <summary>
    /// NaN marks a missing sensor. A sensor that exists returns whatever its Value holds, even if
    /// no value was ever entered.
    /// </summary>
    public double GetEntryValue(uint sensorID)
    {
      double result = Double.NaN;

      IManualDataSensor foundManualDataSensor =
        this._ManualDataSensor.Find(delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        result = foundManualDataSensor.Value;
      }

      return result;
    }

    /// <summary>
    /// The change event is raised even when the sensor is unknown and only an error was logged.
    /// </summary>
    public void SetEntryValue(uint sensorID, double value)
    {
      IManualDataSensor
        foundManualDataSensor =
          this._ManualDataSensor.Find(delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        foundManualDataSensor.Value = value;
      }
      else
      {
        ErrorHandler.LogInternalError("Sensor unknown.");
      }

      NotifyChildrenOfRangeChanged(OptionKind.Info);
    }

    public string GetEntryComment(uint sensorID)
    {
      string result = string.Empty;

      IManualDataSensor foundManualDataSensor =
        this._ManualDataSensor.Find(delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        result = foundManualDataSensor.Statement;
      }

      return result;
    }

    public void SetEntryComment(uint sensorID, string comment)
    {
      IManualDataSensor
        foundManualDataSensor = this._ManualDataSensor.Find(delegate (
          IManualDataSensor other)
      { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        foundManualDataSensor.Statement = comment;
      }
      else
      {
        ErrorHandler.LogInternalError("Sensor unknown");
      }

      NotifyChildrenOfRangeChanged(OptionKind.Info);
    }

    /// <summary>
    /// Returns Unknown for an absent sensor, otherwise the sensor's own state.
    /// </summary>
    public HealtyEnum GetEntryState(uint sensorID)
    {
      HealtyEnum result = HealtyEnum.Unknown;

      IManualDataSensor foundManualDataSensor =
        this._ManualDataSensor.Find(delegate (IManualDataSensor other) { return other.SensorID == sensorID; });

      if (foundManualDataSensor != null)
      {
        result = foundManualDataSensor.State;
      }

      return result;
    }

    /// <summary>
    /// IDs 1 and 2 are the temperature and humidity IDs created by the first constructor. Any other
    /// ID yields an empty string.
    /// </summary>
    public string GetUnitString(uint sensorID)
    {
      string result = string.Empty;

      switch (sensorID)
      {
        // Temperature sensor
        case 1:
          {
            result = ApplicationSettingsProfile.Instance.CurrentTemperatureUnitString;
            break;
          }
        // Humidity sensor
        case 2:
          {
            result = ResourceApplication.UnitRelativeHumidity;
            break;
          }
      }

      return result;
    }

    public int UniqueID
    {
      get
      {
        return _UniqueID;
      }
    }
    #endregion
  }
}
