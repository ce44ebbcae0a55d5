/*
 * Enumerations shared across the viewer for file-add results, settings and view changes, chart
 * axis options, alarm and file-format states, worker cancellation and dialog button modes. Members
 * without an explicit value are numbered from 0 in declaration order, so inserting or reordering a
 * member shifts every later value. Several enums add aliases that reuse an existing member's
 * value, so at run time an alias and its target are the same value.
 */
using System;
using System.ComponentModel;

namespace FENRETOR.Viewer.Common
{
  #region Enum

  #region IModel

  public enum AddFromFileResult
  {
    Ok,
    Okismaster,
    Maxfilecounterror,
    Idalreadyinuseerror,
    Othererror
  }

  public enum Applicationsettingsprofilchangedtype
  {
    ViewTableShowZoneColors,
    ShowMemoType,
    ViewTableShowValueFlags,
    ShowLastTransitArrived,
    ChartBackColorView,
    CursorColor,
    ChartXAxisGridMode,
    ChartXAxisTimeUnit,
    ShowAlarmZones,
    CurrentTemperatureUnit,
    MakeTransitLineThick,
    AddProjectToRecentProjectList,
    ViewTableShowUnit
  }

  public enum CaseMissingPeriods
  {
    ShowManualEntries,
    DoNotConsider,
    // Other spellings used by the views.
    ManualEntry = ShowManualEntries,
    NotConsidered = DoNotConsider
  }

  public enum CaseMissingValues
  {
    IgnoreMissingValues,
    DoNotCalculate,
    // Other spellings used by the views.
    AggregationIgnoreMissingValues = IgnoreMissingValues,
    AggregationWhenMissingValues = DoNotCalculate
  }

  public enum ChartXAxisGridModeEnum
  {
    Automatically,
    OneDay,
    TwelveHour,
    SixHour,
    ThreeHour,
    OneHour,
    HalfHour
  }

  public enum ChartXAxisTimeUnitEnum
  {
    Day,
    Hour,
    Minute,
    Second,
    // Other spellings used by the views.
    Days = Day,
    Hours = Hour,
    Minutes = Minute,
    Seconds = Second
  }

  public enum DataViewChangeType
  {
    EnableXAxisGridSetting,
    EnableXAxisTimeUnitSetting,
    ViewSelectedChangeAtZoomUnsaved,
    ViewSelectedChangeAtOtherZoomThenUnsaved,
    HighlightedSeriesChanged,
    // Names the views use for these changes.
    XAxisGridSetting = EnableXAxisGridSetting,
    XAxisTimeUnitSetting = EnableXAxisTimeUnitSetting,
    /// <summary>
    /// Several names share one value here: Nothing, XAxisGridSetting and EnableXAxisGridSetting are
    /// all 0, while SensorSelection, DisplayedGraphZoom and ViewSelectedChangeAtZoomUnsaved are all
    /// 2. Comparing against any one of them matches the others, and ToString on such a value may
    /// return any of the names.
    /// </summary>
    Nothing = EnableXAxisGridSetting,
    ViewMarkerList = EnableXAxisTimeUnitSetting,
    SensorSelection = ViewSelectedChangeAtZoomUnsaved,
    ZoomHistory = ViewSelectedChangeAtOtherZoomThenUnsaved,
    SelectionMode = HighlightedSeriesChanged,
    DisplayedGraphZoom = ViewSelectedChangeAtZoomUnsaved
  }

  #endregion IModel

  #region ResourceApplication

  public enum AlarmHandlingSensorType
  {
    Temperature,
    Humidity
  }

  /// <summary>
  /// DeserializeColor parses the text before the first colon back into this enum by name, ignoring
  /// case, so renaming a member breaks strings that SerializeColor wrote under the old name.
  /// </summary>
  public enum ColorFormat
  {
    NamedColor,
    ARGBColor
  }

  #endregion ResourceApplication

  #region MeasurementFile

  public enum AlarmFlagEnum
  {
    Ok,
    Alarm,
    Unknown
  }

  public enum AlarmModeEnum
  {
    MinMax,
    Zones,
    Off,
    Unknown,
    // Other spellings used by the views.
    Single = MinMax,
    Multi = Zones,
    None = Off,
    AllZonesInRange = MinMax,
    ZonesAverageInRange = Zones,
    Disabled = Off,
    SingleLevel = MinMax,
    MultiLevel = Zones,
    Threshold = MinMax,
    Zone = Zones
  }

  public enum AlarmPrefixToFilenameEnum
  {
    No,
    Yes,
    Unknown
  }
  
  public enum AlarmStateEnum
  {
    Ok,
    Alarm,
    Unknown
  }

  public enum CalibrationStateEnum
  {
    None,
    Done,
    Unknown
  }

  public enum CoupledZone3And5Enum
  {
    No,
    Yes,
    Unknown
  }

  public enum DateFormatEnum
  {
    PeriodDDMMYYYY,
    SlashDDMMYYYY,
    DashYYYYMMDD,
    SlashMMDDYYYY,
    SlashMMMDDYYYY,
    PeriodDDMMMYYYY,
    Unknown
  }

  public enum DecimalSeparatorEnum
  {
    Point,
    Comma,
    Unknown
  }

  #endregion MeasurementFile

  #region BackgroundWorker

  public enum BackgroundWorkerCanceled
  {
    Notcanceled,
    Canceled
  }

  #endregion BackgroundWorker

  #region Dialogs

  public enum ButtonModeEnum
  {
    FullFunctionality,
    TransitArrivedNoStatistics,
    Disabled,
    TransitArrivedOnce,
    TransitArrivedOnceNoStatistics,
    StatisticsOnly,
    Unknown
  }

  #endregion Dialogs

  #endregion
}
