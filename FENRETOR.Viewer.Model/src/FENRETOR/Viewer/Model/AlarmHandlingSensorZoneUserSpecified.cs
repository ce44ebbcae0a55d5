/*
 * Holds one alarm zone's settings and measured values as plain get/set data, with no checks
 * between fields. The constructor fills only the configuration part: zone number, enabled flag,
 * threshold, allowed duration, violations and zone mode. The measured part (last and total
 * violation duration, violation counter, alarm flag and alarm time) starts null and changes only
 * through its setters.
 */
#region Using Directives

using System;
using FENRETOR.Viewer.Common;

#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// Represents alarm flags and zone duration measurement for a detected threshold violation stored for specific threshold (aggregation) violation zone (all except over-/under- and absolute-violation reflecting the alarm state in devices).
  /// </summary>
  /// <seealso cref="IAlarmHandlingSensorZone"/>
  public class AlarmHandlingSensorZoneUserSpecified : IAlarmHandlingSensorZoneUserSpecified
  {
    #region Private And Internal Fields

    /// <summary>
    /// The owning sensor's lookup and merge find this zone by this key. Changing it through the
    /// setter makes the entry match a different zone number in those searches.
    /// </summary>
    private ZoneNumber _ZoneNumber;
    private ZoneEnabledEnum _ZoneEnabled;
    /// <summary>
    /// Null is allowed. The owning sensor's min/max scan never lets a null threshold replace a
    /// value that is already set.
    /// </summary>
    private double? _Threshold;
    private TimeSpan? _AllowedDuration;
    private bool? _UnlimitedViolationsAllowed;
    private uint? _AllowedViolations;
    private ZoneModeEnum? _ZoneMode;

    /// <summary>
    /// The measured fields below are not set by the constructor and read null until assigned.
    /// </summary>
    private TimeSpan? _DurationLastEvent;
    private TimeSpan? _DurationTotal;
    private uint? _ViolationCounter;
    private AlarmFlagEnum? _AlarmFlag;
    private DateTime? _AlarmTime;

    #endregion

    #region Construction And Destruction

    /// <summary>
    /// Copies each argument as given, with no range checks, so nulls and a zero threshold are kept.
    /// For a default zone the owning sensor passes disabled, 0, TimeSpan.Zero, true, 0 and
    /// Cumulative.
    /// </summary>
    public AlarmHandlingSensorZoneUserSpecified(ZoneNumber zoneNumber,
                                                ZoneEnabledEnum zoneEnabled,
                                                double? threshold,
                                                TimeSpan? allowedDuration,
                                                bool? unlimitedViolationAllowed,
                                                uint? allowedViolations,
                                                ZoneModeEnum? zoneMode)
    {
      this._ZoneNumber = zoneNumber;
      this._ZoneEnabled = zoneEnabled;
      this._Threshold = threshold;
      this._AllowedDuration = allowedDuration;
      this._UnlimitedViolationsAllowed = unlimitedViolationAllowed;
      this._AllowedViolations = allowedViolations;
      this._ZoneMode = zoneMode;
    }

    #endregion
    #region Public Properties

    public ZoneNumber ZoneNumber
    {
      get
      {
        return _ZoneNumber;
      }
      set
      {
        _ZoneNumber = value;
      }
    }

    public ZoneEnabledEnum ZoneEnabled
    {
      get
      {
        return _ZoneEnabled;
      }
      set
      {
        _ZoneEnabled = value;
      }
    }

    public double? Threshold
    {
      get
      {
        return _Threshold;
      }
      set
      {
        _Threshold = value;
      }
    }

    public TimeSpan? AllowedDuration
    {
      get
      {
        return _AllowedDuration;
      }
      set
      {
        _AllowedDuration = value;
      }
    }

    public bool? UnlimitedViolationsAllowed
    {
      get
      {
        return _UnlimitedViolationsAllowed;
      }
      set
      {
        _UnlimitedViolationsAllowed = value;
      }
    }

    /// <summary>
    /// Stored independently of UnlimitedViolationsAllowed; nothing here ties the two together.
    /// </summary>
    public uint? AllowedViolations
    {
      get
      {
        return _AllowedViolations;
      }
      set
      {
        _AllowedViolations = value;
      }
    }

    public ZoneModeEnum? ZoneMode
    {
      get
      {
        return _ZoneMode;
      }
      set
      {
        _ZoneMode = value;
      }
    }


    public TimeSpan? DurationLastEvent
    {
      get
      {
        return _DurationLastEvent;
      }
      set
      {
        _DurationLastEvent = value;
      }
    }

    public TimeSpan? DurationTotal
    {
      get
      {
        return _DurationTotal;
      }
      set
      {
        _DurationTotal = value;
      }
    }

    public uint? ViolationCounter
    {
      get
      {
        return _ViolationCounter;
      }
      set
      {
        _ViolationCounter = value;
      }
    }

    public AlarmFlagEnum? AlarmFlag
    {
      get
      {
        return _AlarmFlag;
      }
      set
      {
        _AlarmFlag = value;
      }
    }

    public DateTime? AlarmTime
    {
      get
      {
        return _AlarmTime;
      }
      set
      {
        _AlarmTime = value;
      }
    }
    #endregion
  }
}
