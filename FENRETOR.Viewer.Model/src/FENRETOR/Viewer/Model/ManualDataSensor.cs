#region Using Directives

using System;
using System.Drawing;
using FENRETOR.Viewer.Common;
#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// Manual Data entry sensor represents a component of an logged temperature, humidity (optional) and status sensor. Each sensor used to drawn a speeded data curve.
  /// </summary>
  /// <seealso cref="IManualDataSensor"/>
  public class ManualDataSensor : IManualDataSensor
  {
    #region Private and internal fields

    // Unique sensor ID
    private readonly uint _SensorID;

    // Healthy state
    private HealtyEnum _State;

    // Co. T/RH value/state of an sensor
    private double _Value;

    // User comment
    private string _Statement;

    private Color _ChartColor;

    // Date, Time of the record
    private string _EnteredDate = String.Empty;

    // User name
    private string _EnteredUser = String.Empty;

    #endregion

    #region Construction and destruction

    /// <summary>
    /// Manual data entry sensor constructor
    /// </summary>
    public ManualDataSensor(uint sensorID, Color color)
    {
      _ChartColor = color;
      _SensorID = sensorID;
      // float.MaxValue marks a sensor with no entered value. Value, the constructors and the
      // setters all test against this marker.
      _Value = float.MaxValue;
      _State = HealtyEnum.Unknown; // Set to an default value
    }

    /// <summary>
    /// Manual data entry sensor constructor with preset values
    /// </summary>
    public ManualDataSensor(uint sensorID,
                            double value,
                            string statement,
                            Color color,
                            string timeStamp,
                            string user)
    {
      _SensorID = sensorID;
      _Value = value;

      // Only the marker value sets Breaking here. For any other value, State keeps the enum's
      // default member.
      if (value == float.MaxValue)
      {
        _State = HealtyEnum.Unknown; // Set to an default value
      }

      _Statement = statement;
      _ChartColor = color;
      _EnteredDate = timeStamp;
      _EnteredUser = user;
    }
    #endregion

    #region Public Properties

    public uint SensorID
    {
      get
      {
        return _SensorID;
      }
    }

    public HealtyEnum State
    {
      get
      {
        return _State;
      }
    }

    public double Value
    {
      get
      {
        return _Value;
      }
      set
      {
        // A real value marks the sensor Healthy and stamps the current user and time. Assigning
        // the marker resets the sensor to empty.
        if (value != float.MaxValue)
        {
          _Value = value;
          _State = HealtyEnum.Ok;

          // Set timestamp and user name
          SetNewUserAndTimeStampInformation();
        }
        else
        {
          _Value = value;
          _State = HealtyEnum.Unknown; // Set to an default value
          _EnteredDate = String.Empty;
          _EnteredUser = String.Empty;
        }
      }
    }

    public string Statement
    {
      get
      {
        return _Statement;
      }
      set
      {
        _Statement = value;

        // A non-empty comment stamps user and time only while no value has been entered. A comment
        // on a Healthy sensor keeps the stamp from its value.
        if (State != HealtyEnum.Unknown || value == String.Empty)
        {
          return;
        }

        // Set timestamp and user name
        SetNewUserAndTimeStampInformation();
      }
    }

    public Color ChartColor
    {
      get
      {
        return _ChartColor;
      }
      set
      {
        _ChartColor = value;
      }
    }

    public string EnteredUser
    {
      get
      {
        return _EnteredUser;
      }
    }

    public string EnteredDate
    {
      get
      {
        return _EnteredDate;
      }
    }

    #endregion

    private void SetNewUserAndTimeStampInformation()
    {
      DateTime nowLocal = DateTime.Now;
      DateTime nowUtc = nowLocal.ToUniversalTime();
      // Local time minus UTC gives the zone offset. Example: UTC+5:30 yields "+05:30h".
      TimeSpan offsetTimeSpan = nowLocal - nowUtc;

      string offsetSignStr;

      if (offsetTimeSpan.TotalHours >= 0)
      {
        offsetSignStr = "+";
      }
      else
      {
        // A negative offset already carries its own sign from Hours. Example: UTC-3:30 yields
        // "-03:30h", because the minutes use Abs.
        offsetSignStr = "";
      }

      string offsetStr =
        offsetSignStr + offsetTimeSpan.Hours.ToString("00", System.Globalization.CultureInfo.CurrentCulture) +
        ":" + Math.Abs(offsetTimeSpan.Minutes).ToString("00", System.Globalization.CultureInfo.CurrentCulture) +
        "h";

      _EnteredDate = DateTime.Now.ToString(ApplicationGlobals.DateAndTimeFormat,
                                           System.Globalization.CultureInfo.CurrentCulture) + offsetStr;

      _EnteredUser = StaticHelperMethods.GetCurrentMachineAndUserName();
    }
  }
}
