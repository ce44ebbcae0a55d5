/*
 * Holds one sensor's user-chosen alarm configuration: alarm mode, zone 3/5 coupling, duration
 * without alarm, MKT settings and a list of per-zone settings. It can be built in two ways. One
 * way starts from defaults and a given alarm mode. The other copies an existing
 * IAlarmHandlingSensor and rebuilds its zones as new AlarmHandlingSensorZoneUserSpecified objects.
 * Both ways fill the zone list with one entry per ZoneNumber value, and
 * MergeToInitiatedAlarmHandlingSensorZoneList rebuilds it the same way before laying saved zones
 * over it. Zone lookups by number and the min/max threshold scan then work over that set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;

#endregion

namespace FENRETOR.Viewer.Model
{
  /// <summary>
  /// Specify Alarm-Handling For An Sensor Chosen By User (On File).
  /// </summary>
  /// <seealso cref="IAlarmHandlingSensorUserSpecified"/>
  public class AlarmHandlingSensorUserSpecified : IAlarmHandlingSensorUserSpecified
  {
    #region Private And Internal Fields

    private uint _ID;
    private AlarmModeEnum _AlarmMode;
    private CoupledZone3And5Enum _CoupledZone3And5;
    private TimeSpan _DurationWithoutAlarm;
    private bool? _AlarmOnMKT;
    private bool? _MKTUpperThresholdAlarmFlag;
    private bool? _MKTLowerThresholdAlarmFlag;
    private double? _MKTUpperThreshold;
    private double? _MKTLowerThreshold;
    /// <summary>
    /// After either constructor this holds one entry per ZoneNumber value. The merge replaces
    /// entries in place rather than appending, so that count is kept.
    /// </summary>
    private List<IAlarmHandlingSensorZoneUserSpecified> _AlarmHandlingSensorZoneUserSpecifiedList;

    #endregion
    #region Private And Internal Methods

    /// <summary>
    /// Appends rather than replaces, so it must only run on an empty list. The first constructor
    /// calls it on a fresh list and the merge calls it right after Clear; anywhere else each zone
    /// number would appear twice. Every zone starts disabled, so GetTopAndLowermostThresholds
    /// ignores it until it is enabled.
    /// </summary>
    private void CreateDefaultAlarmHandlingSensorZoneList()
    {
      foreach (ZoneNumber zoneNumber in Enum.GetValues(typeof(ZoneNumber)))
      {
        // Add Zone as a default value
        _AlarmHandlingSensorZoneUserSpecifiedList.Add(new AlarmHandlingSensorZoneUserSpecified(zoneNumber,
                                                                                               ZoneEnabledEnum.No, // Default value
                                                                                               0, // Default value
                                                                                               TimeSpan.Zero, // Default value
                                                                                               true, // Default value
                                                                                               0, // Default value
                                                                                               ZoneModeEnum.Cumulative)); // Default value
      }
    }

    /// <summary>
    /// Builds new zone objects rather than sharing the source's, so later edits here leave the
    /// source sensor untouched. The source must return a zone for each ZoneNumber value, because
    /// the lookup result is read without a null check.
    /// </summary>
    private List<IAlarmHandlingSensorZoneUserSpecified> CreateUserSpecificAlarmHandlingSensorZoneList(
      IAlarmHandlingSensor alarmHandlingSensor)
    {
      List<IAlarmHandlingSensorZoneUserSpecified>
        alarmHandlingSensorZoneUserSpecifiedList =
          new List<IAlarmHandlingSensorZoneUserSpecified>();

      foreach (ZoneNumber zoneNumber in Enum.GetValues(typeof(ZoneNumber)))
      {
        IAlarmHandlingSensorZone alarmHandlingSensorZone =
          alarmHandlingSensor.GetAlarmHandlingSensorZoneByZoneNumber(zoneNumber);

        AlarmHandlingSensorZoneUserSpecified alarmHandlingSensorZoneUserSpecified =
          new AlarmHandlingSensorZoneUserSpecified(alarmHandlingSensorZone.ZoneNumber,
                                                   alarmHandlingSensorZone.ZoneEnabled,
                                                   alarmHandlingSensorZone.Threshold,
                                                   alarmHandlingSensorZone.AllowedDuration,
                                                   alarmHandlingSensorZone.UnlimitedViolationsAllowed,
                                                   alarmHandlingSensorZone.AllowedViolations,
                                                   alarmHandlingSensorZone.ZoneMode);

        alarmHandlingSensorZoneUserSpecifiedList.Add(alarmHandlingSensorZoneUserSpecified);
      }

      return alarmHandlingSensorZoneUserSpecifiedList;
    }
    #endregion
    #region Construction And Destruction

    /// <summary>
    ///  Used by ALT/FENRETORCollect to create an IAlarmHandlingSensorUserSpecified during the startup process (when there is no useful
    ///  IAlarmHandlingSensor present).
    /// </summary>
    public AlarmHandlingSensorUserSpecified(AlarmModeEnum alarmModeEnum)
    {
      _ID = 0; // Default values/Impossible ID
      _AlarmMode = alarmModeEnum; // Send by ALT
      _CoupledZone3And5 = CoupledZone3And5Enum.No; // Default value
      _DurationWithoutAlarm = TimeSpan.Zero; // Default value
      // AlarmOnMKT and both MKT thresholds are not assigned in this constructor and keep their
      // default null.
      _AlarmHandlingSensorZoneUserSpecifiedList =
        new List<IAlarmHandlingSensorZoneUserSpecified>();

      // Fill list with default values
      this.CreateDefaultAlarmHandlingSensorZoneList();

      this._MKTUpperThresholdAlarmFlag = null; // Default value
      this._MKTLowerThresholdAlarmFlag = null; // Default value
    }

    /// <summary>
    /// Used in ViewerApp to save the Alarm-Handling chosen by user into device catalogue/database.
    /// </summary>
    public AlarmHandlingSensorUserSpecified(IAlarmHandlingSensor alarmHandlingSensor)
    {
      // Every value is copied as-is from the source, including nulls in the nullable MKT fields.
      _ID = alarmHandlingSensor.ID;
      _AlarmMode = alarmHandlingSensor.AlarmMode;
      _CoupledZone3And5 = alarmHandlingSensor.CoupledZone3And5;
      _DurationWithoutAlarm = alarmHandlingSensor.DurationWithoutAlarm;
      _AlarmHandlingSensorZoneUserSpecifiedList =
        this.CreateUserSpecificAlarmHandlingSensorZoneList(alarmHandlingSensor);
      _AlarmOnMKT = alarmHandlingSensor.AlarmOnMKT;
      _MKTLowerThreshold = alarmHandlingSensor.MKTLowerThreshold;
      _MKTUpperThreshold = alarmHandlingSensor.MKTUpperThreshold;
      _MKTLowerThresholdAlarmFlag = alarmHandlingSensor.MKTLowerThresholdAlarmFlag;
      _MKTUpperThresholdAlarmFlag = alarmHandlingSensor.MKTUpperThresholdAlarmFlag;
    }
    #endregion
    #region Public Properties

    public uint ID
    {
      get
      {
        return _ID;
      }
      set
      {
        _ID = value;
      }
    }

    public AlarmModeEnum AlarmMode
    {
      get
      {
        return _AlarmMode;
      }
      set
      {
        _AlarmMode = value;
      }
    }

    public CoupledZone3And5Enum CoupledZone3And5
    {
      get
      {
        return _CoupledZone3And5;
      }
      set
      {
        _CoupledZone3And5 = value;
      }
    }

    public TimeSpan DurationWithoutAlarm
    {
      get
      {
        return _DurationWithoutAlarm;
      }
      set
      {
        _DurationWithoutAlarm = value;
      }
    }

    public bool? AlarmOnMKT
    {
      get
      {
        return _AlarmOnMKT;
      }
      set
      {
        _AlarmOnMKT = value;
      }
    }

    /// <summary>
    /// Read-only, like MKTLowerThresholdAlarmFlag. Both are set only by the constructor that copies
    /// an IAlarmHandlingSensor and stay null after the other one.
    /// </summary>
    public bool? MKTUpperThresholdAlarmFlag
    {
      get
      {
        return _MKTUpperThresholdAlarmFlag;
      }
    }

    public bool? MKTLowerThresholdAlarmFlag
    {
      get
      {
        return _MKTLowerThresholdAlarmFlag;
      }
    }

    public double? MKTUpperThreshold
    {
      get
      {
        return _MKTUpperThreshold;
      }
      set
      {
        _MKTUpperThreshold = value;
      }
    }

    public double? MKTLowerThreshold
    {
      get
      {
        return _MKTLowerThreshold;
      }
      set
      {
        _MKTLowerThreshold = value;
      }
    }
    #endregion
    #region Public Methods

    /// <summary>
    /// Linear search that returns the first entry whose zone number matches, or null if none does.
    /// The loop variable is the concrete class, so each entry must be an
    /// AlarmHandlingSensorZoneUserSpecified for the foreach cast to succeed. Entries placed by the
    /// merge are the caller's own objects.
    /// </summary>
    public IAlarmHandlingSensorZone GetAlarmHandlingSensorZoneByZoneNumber(ZoneNumber zoneNumber)
    {
      foreach (AlarmHandlingSensorZoneUserSpecified current in _AlarmHandlingSensorZoneUserSpecifiedList)
      {
        if (current.ZoneNumber == zoneNumber)
        {
          return current;
        }
      }

      return null;
    }

    /// <summary>
    /// Both outputs stay null when the mode is neither MinMax nor Zones, or when no zone is
    /// enabled. Nullable comparisons decide the rest: a null threshold never replaces a set minimum
    /// or maximum, and it is kept only if no later enabled zone has a value. Example: enabled
    /// thresholds 8, 2, 5 move min 8→2→2 and leave max at 8, since neither 2 nor 5 is above it, so
    /// the result is min 2, max 8.
    /// </summary>
    public void GetTopAndLowermostThresholds(out double? minThreshold, out double? maxThreshold)
    {
      minThreshold = null;
      maxThreshold = null;

      // Min/max available only for temperature alarms
      if (_AlarmMode != AlarmModeEnum.MinMax &&
          _AlarmMode != AlarmModeEnum.Zones)
      {
        return;
      }

      foreach (IAlarmHandlingSensorZone current in _AlarmHandlingSensorZoneUserSpecifiedList)
      {
        // Only enable zones deliver minimum/maximum thresholds
        if (current.ZoneEnabled == ZoneEnabledEnum.No)
        {
          continue;
        }

        // The null test seeds the minimum from the first enabled zone; after that only a lower
        // threshold replaces it.
        if (minThreshold == null || minThreshold > current.Threshold)
        {
          minThreshold = current.Threshold;
        }

        // Skips when a maximum already exists and this threshold is not above it. Equal values and
        // a null threshold both skip here.
        if (maxThreshold != null && !(maxThreshold < current.Threshold))
        {
          continue;
        }

        maxThreshold = current.Threshold;
      }
    }

    /// <summary>
    /// Clear must run before the defaults are created, because creation appends. Each saved zone
    /// then overwrites the default that has the same zone number. A saved zone whose number matches
    /// no entry is dropped. For duplicates the last one wins, because the earlier replacement still
    /// carries that zone number and is found again.
    /// </summary>
    public void MergeToInitiatedAlarmHandlingSensorZoneList(
      List<IAlarmHandlingSensorZoneUserSpecified>
        alarmHandlingSensorZoneUserSpecifiedList)
    {
      // First add default zone configuration to the ALT/FENRETORCollect live view.
      // Default zone configuration values will be filled if an existing configuration couldn't be found for a feature zone.
      _AlarmHandlingSensorZoneUserSpecifiedList.Clear();
      this.CreateDefaultAlarmHandlingSensorZoneList();

      // Fill the live view with already saved user defined alarm /handling zone configuration
      foreach (IAlarmHandlingSensorZoneUserSpecified current in
        alarmHandlingSensorZoneUserSpecifiedList)
      {
        this.UpdateUserSpecifiedZoneInLiveView(current);
      }
    }

    /// <summary>
    /// Swaps the given object itself into the list, not a copy, at the position of the first entry
    /// with the same zone number. With no match the list is left unchanged.
    /// </summary>
    private void UpdateUserSpecifiedZoneInLiveView(IAlarmHandlingSensorZoneUserSpecified alarmHandlingSensorZoneUserSpecified)
    {
      int? indexOfDefaultZoneConfiguration = null;
      
      foreach (IAlarmHandlingSensorZoneUserSpecified current in _AlarmHandlingSensorZoneUserSpecifiedList)
      {
        if (current.ZoneNumber != alarmHandlingSensorZoneUserSpecified.ZoneNumber)
        {
          continue;
        }

        // The item comes from this same list, so IndexOf finds its position.
        indexOfDefaultZoneConfiguration = _AlarmHandlingSensorZoneUserSpecifiedList.IndexOf(current);
        break;
      }

      if (indexOfDefaultZoneConfiguration == null)
      {
        return;
      }

      // Overwrite the default zone configuration with user specified zone configuration.
      _AlarmHandlingSensorZoneUserSpecifiedList[(int) indexOfDefaultZoneConfiguration] =
        alarmHandlingSensorZoneUserSpecified;
    }
    #endregion
  }
}
