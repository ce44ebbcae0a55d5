using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;

#region Using Directives

#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// Represents alarm flags and time measurement for a detected alarms regarding cold-chain, maximum transit duration and threshold violation details for one sensor.
  /// </summary>
  /// <seealso cref="IAlarmHandlingUserSpecified"/>
  public class AlarmHandlingUserSpecified : IAlarmHandlingUserSpecified
  {
    #region Private And Internal Fields

    /// <summary>
    /// The three fields stay null when the parameterless constructor is used.
    /// </summary>
    private bool? _AlarmOnTransitDuration;
    private TimeSpan? _MaximumTransitDuration;
    private bool? _MaximumTransitDurationAlarmFlag;
    #endregion

    #region Construction And Destruction

    public AlarmHandlingUserSpecified()
    {
    }

    /// <summary>
    /// Copies the three transit-duration values. Per-sensor data is not copied.
    /// </summary>
    public AlarmHandlingUserSpecified(IAlarmHandling alarmHandlingToCopy)
    {
      this._AlarmOnTransitDuration = alarmHandlingToCopy.AlarmOnTransitDuration;
      this._MaximumTransitDuration = alarmHandlingToCopy.MaximumTransitDuration;
      this._MaximumTransitDurationAlarmFlag =
        alarmHandlingToCopy.MaximumTransitDurationAlarmFlag;
    }
    #endregion

    #region Public Properties
    /// <exception cref="InvalidOperationException">Corresponding IAlarmHandlingSensorUserSpecified object is created without available ALT data</exception>

    public AlarmStateEnum AlarmState
    {
      get
      {
        // This object carries no per-sensor alarm state. Callers must check that the live feature
        // is active before reading this.
        throw new InvalidOperationException("Use with enabled feature ALT/FENRETORCollect.");
      }
    }

    /// <exception cref="InvalidOperationException">Corresponding IAlarmHandlingSensorUserSpecified object is created without available ALT data</exception>
    public List<IAlarmHandlingSensor> AlarmHandlingSensorList
    {
      get
      {
        throw new InvalidOperationException("Use with enabled feature ALT/FENRETORCollect.");
      }
    }

    /// <exception cref="InvalidOperationException">Corresponding IAlarmHandlingSensorUserSpecified object is created without available ALT data</exception>
    public IAlarmHandlingSensor GetSensorByID(uint sensorID)
    {
      // Always throws, whatever ID is passed.
      throw new InvalidOperationException("Use with enabled feature ALT/FENRETORCollect.");
    }

    public bool? AlarmOnTransitDuration
    {
      get
      {
        return _AlarmOnTransitDuration;
      }
      set
      {
        _AlarmOnTransitDuration = value;
      }
    }

    public TimeSpan? MaximumTransitDuration
    {
      get
      {
        return _MaximumTransitDuration;
      }
      set
      {
        _MaximumTransitDuration = value;
      }
    }

    /// <summary>
    /// This property is read-only. The flag can only be set by copying it from an existing
    /// IAlarmHandling.
    /// </summary>
    public bool? MaximumTransitDurationAlarmFlag
    {
      get
      {
        return _MaximumTransitDurationAlarmFlag;
      }
    }
    #endregion
  }
}
