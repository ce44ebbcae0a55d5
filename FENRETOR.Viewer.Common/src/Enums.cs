/*
 * Shared enumerations for logger and transit state, logging setup, alarm zones, chart and cursor
 * display, reports, time zones, and the result codes that IModelWritable returns from its save,
 * remove and rename operations. Every member is given an explicit number. Many enums list alias
 * members after a marker comment. An alias has the same number as its target, so the two compare
 * equal, cannot both be case labels in one switch, and Enum.ToString for that number may give back
 * either name. Wherever an Unknown member exists it has the highest number, not 0, so a field that
 * was never assigned holds the first named member rather than Unknown.
 */
namespace FENRETOR.Viewer.Common
{
    public enum InitialTransitStateEnum
    {
        Transit = 0,
        Arrived = 1,
        Unknown = 2,
    }

    public enum InspectionRangeEnum
    {
        AllData = 0,
        LastTransitArrived = 1,
        LastTransitArrivedAllGraphics = 2,
        Unknown = 3,
    }

    public enum IntervalZone
    {
        /// <summary>
        /// None takes 0, so each ZoneN member has the number N + 1: Zone3 is 4 and Zone7 is 8.
        /// ZoneNumber starts at ZoneZero = 0, so a number cast from one type to the other shifts by
        /// one: (IntervalZone)ZoneNumber.ZoneOne gives Zone0.
        /// </summary>
        None = 0,
        Zone0 = 1,
        Zone1 = 2,
        Zone2 = 3,
        Zone3 = 4,
        Zone4 = 5,
        Zone5 = 6,
        Zone6 = 7,
        Zone7 = 8
    }

    public enum LineThicknessSetting
    {
        LookAtMakeTransitLineThickSetting = 0,
        MakeBothYAxisLineThin = 1,
        MakeLeftYAxisLineWideForReport = 2
    }

    public enum LogModeEnum
    {
        Loop = 0,
        StartStop = 1,
        Unknown = 2,
    }

    public enum LogStateEnum
    {
        Start = 0,
        Delayed = 1,
        Logging = 2,
        Stop = 3,
        Unknown = 4,
    }

    public enum MultiGraphSettingEnum
    {
        Realtime = 0,
        JoinNow = 1,
        JoinEdit = 2,
        Overlay = 3
    }

    public enum PDFCustomizingEnum
    {
        CompleteReport = 0, // Default/Libero Professional
        HideAlarmConditions = 1, // Libero PR
        HideAlarmConditionsAlarmStatus = 2, // Libero SL
        HideAlarmConditionsAlarmStatusLoggingResults = 3, // Libero CL
        LiberoC = 4, // Libero C
        Unknown = 5 // To support future profiles and not to break the old software
    }

    public enum PaperSize
    {
        A4 = 0,
        Letter = 1
    }

    public enum PropertyEnum
    {
        Temperature = 0,
        RelativeHumidity = 1,
        Unknown = 2,
        // Other spellings used by the views.
        Humidity = RelativeHumidity
    }

    public enum RemoveFileResult
    {
        /// <summary>
        /// The three Ok-prefixed members hold 0 to 2 and the Error-prefixed ones 3 to 5.
        /// IModelWritable.RemoveFile returns one of these, and its list overload returns one per
        /// PDF ID.
        /// </summary>
        Ok = 0,
        Okmasterchanged = 1,
        Okmasterandtimezonechanged = 2,
        Errorismemberofsavedzoom = 3,
        Errornotinlist = 4,
        Error = 5
    }

    public enum RenameViewResult
    {
        Ok = 0,
        NameInUseForOtherView = 1,
        ProblemWhileRenamingView = 2,
        ViewToRenameNotInList = 3,
    }

    public enum ReportDataRangeType
    {
        CurrentChart = 0,
        Cursors = 1,
        // Other spellings used by the views.
        CURRENT_CHART = CurrentChart,
        /// <summary>
        /// VISIBLE_AXIS is an alias of Cursors, not of CurrentChart, so it stands for 1.
        /// </summary>
        VISIBLE_AXIS = Cursors
    }

    public enum ReportMappingMeasuringPointName
    {
        /// <summary>
        /// ReportTitle is 0 here but 1 in ReportMappingSortPDFBy, where UniquePDFID takes 0. Each
        /// name the two enums share is one higher there, so a number cast across lands on a
        /// different member: CommentRow1 is 3 here, and 3 in ReportMappingSortPDFBy is
        /// SystemFileName.
        /// </summary>
        ReportTitle = 0,
        PDFFileName = 1,
        SystemFileName = 2,
        CommentRow1 = 3,
        CommentRow2 = 4,
        CommentRow3 = 5,
        CommentRow4 = 6,
        CommentRow5 = 7,
        CommentRow6 = 8,
        CommentRow7 = 9,
        CommentRow8 = 10,
        // Other spellings used by the views.
        Comment1 = CommentRow1,
        Comment2 = CommentRow2,
        Comment3 = CommentRow3,
        Comment4 = CommentRow4,
        Comment5 = CommentRow5,
        Comment6 = CommentRow6,
        Comment7 = CommentRow7,
        Comment8 = CommentRow8
    }

    public enum ReportMappingSortPDFBy
    {
        UniquePDFID = 0,
        ReportTitle = 1,
        PDFFileName = 2,
        SystemFileName = 3,
        CommentRow1 = 4,
        CommentRow2 = 5,
        CommentRow3 = 6,
        CommentRow4 = 7,
        CommentRow5 = 8,
        CommentRow6 = 9,
        CommentRow7 = 10,
        CommentRow8 = 11,
        // Other spellings used by the views.
        Comment1 = CommentRow1,
        Comment2 = CommentRow2,
        Comment3 = CommentRow3,
        Comment4 = CommentRow4,
        Comment5 = CommentRow5,
        Comment6 = CommentRow6,
        Comment7 = CommentRow7,
        Comment8 = CommentRow8,
        /// <summary>
        /// This last alias gives the member numbered 0 a second name, so it is also the value of an
        /// unset field of this type.
        /// </summary>
        LiberoDefault = UniquePDFID
    }
    public enum ReportType
    {
        Standard = 0,
        Assessment = 1,
        Mapping = 2
    }

    public enum SaveAssessmentPackageResult
    {
        Ok = 0,
        Failed = 1,
        Usercanceled = 2,
        // Other spellings used by the views.
        Failure = Failed
    }

    public enum SaveProjectResult
    {
        Ok = 0,
        Failed = 1,
        Usercanceled = 2,
        // Other spellings used by the views.
        OK = Ok,
        Error = Failed,
        Cancel = Usercanceled
    }

    public enum SaveReportTemplateResult
    {
        Ok = 0,
        Failed = 1,
        Usercanceled = 2,
        // Other spellings used by the views.
        Error = Failed
    }

    public enum SaveZoomResult
    {
        Ok = 0,
        NameInUse = 1,
        MaxCountReached = 2
    }

    public enum ShowAlarmZonesEnum
    {
        None = 0,
        Lines = 1,
        Fill = 2
    }

    public enum ShowCursorSettingEnum
    {
        None = 0,
        One = 1,
        Two = 2,
        // Other spellings used by the views.
        NoCursor = None,
        OneCursor = One,
        TwoCursors = Two,
        /// <summary>
        /// TwoCursors and TwoCursorsColored both equal Two, so a stored value cannot tell them
        /// apart.
        /// </summary>
        TwoCursorsColored = Two
    }

    public enum ShowMemoType
    {
        AllViews = 0,
        CurrentView = 1,
        // Other spellings used by the views.
        ShowAllDataMemos = AllViews,
        ShowSpecificViewMemos = CurrentView
    }

    public enum ShowProfileIdonLCDEnum
    {
        No = 0,
        Yes = 1,
        Unknown = 2,
    }

    public enum ShowTableEnum
    {
        None = 0,
        Current = 1,
        All = 2
    }

    public enum StartDelayModeEnum
    {
        None = 0,
        Start = 1,
        Transit = 2,
        /// <summary>
        /// Both is 3, which is Start | Transit (1 | 2) as numbers; the enum has no Flags attribute,
        /// and 3 has its own name, so ToString gives Both.
        /// </summary>
        Both = 3,
        Unknown = 4,
    }

    public enum StartModeEnum
    {
        Immediately = 0,
        AfterKeyPressed = 1,
        Unknown = 2,
    }

    public enum TemperatureUnitEnum
    {
        Celsius = 0,
        Fahrenheit = 1,
        Unknown = 2,
    }

    public enum ThresholdModeEnum
    {
        /// <summary>
        /// Threshold Mode: Logger Configuration
        /// </summary>
        Master = 0,
        /// <summary>
        /// Threshold Mode: User defined
        /// </summary>
        Manual = 1,
        // Other spellings used by the views.
        Files = Master,
        /// <summary>
        /// Files, Logger and Device all equal Master (0), and Global equals Manual (1), so the type
        /// has only two distinct values and a switch on it can have at most two value cases.
        /// </summary>
        UserSpecified = Manual,
        Logger = Master,
        Device = Master,
        Global = Manual
    }

    public enum TimeFormatEnum
    {
        Hours24 = 0,
        Hours12 = 1,
        Unknown = 2
    }

    /// <summary>
    /// Use this enum and add/insert the time zone
    /// at the right place
    /// </summary>
    public enum TimeZoneEnum
    {
        /// <summary>
        /// Members run from 0 to 32 with no gap, one number per member. Inserting a member inside
        /// the run means renumbering each member after it, which changes the number of every later
        /// existing value.
        /// </summary>
        Minus12 = 0,
        Minus11 = 1,
        Minus10 = 2,
        Minus9 = 3,
        Minus8 = 4,
        Minus7 = 5,
        Minus6 = 6,
        Minus5 = 7,
        Minus4 = 8,
        Minus3_30 = 9,
        Minus3 = 10,
        Minus2 = 11,
        Minus1 = 12,
        UTC = 13,
        Plus1 = 14,
        Plus2 = 15,
        Plus3 = 16,
        Plus3_30 = 17,
        Plus4 = 18,
        Plus4_30 = 19,
        Plus5 = 20,
        Plus5_30 = 21,
        Plus5_45 = 22,
        Plus6 = 23,
        Plus6_30 = 24,
        Plus7 = 25,
        Plus8 = 26,
        Plus9 = 27,
        Plus9_30 = 28,
        Plus10 = 29,
        Plus11 = 30,
        Plus12 = 31,
        Plus13 = 32,
        // Other spellings used by the views.
        UTC00 = UTC,
        /// <summary>
        /// Each of the 33 values has exactly one alias with the same number: UTC00 for UTC, and a
        /// UTC-prefixed name for every other member.
        /// </summary>
        UTCMinus12 = Minus12,
        UTCMinus11 = Minus11,
        UTCMinus10 = Minus10,
        UTCMinus9 = Minus9,
        UTCMinus8 = Minus8,
        UTCMinus7 = Minus7,
        UTCMinus6 = Minus6,
        UTCMinus5 = Minus5,
        UTCMinus4 = Minus4,
        UTCMinus3_30 = Minus3_30,
        UTCMinus3 = Minus3,
        UTCMinus2 = Minus2,
        UTCMinus1 = Minus1,
        UTCPlus1 = Plus1,
        UTCPlus2 = Plus2,
        UTCPlus3 = Plus3,
        UTCPlus3_30 = Plus3_30,
        UTCPlus4 = Plus4,
        UTCPlus4_30 = Plus4_30,
        UTCPlus5 = Plus5,
        UTCPlus5_30 = Plus5_30,
        UTCPlus5_45 = Plus5_45,
        UTCPlus6 = Plus6,
        UTCPlus6_30 = Plus6_30,
        UTCPlus7 = Plus7,
        UTCPlus8 = Plus8,
        UTCPlus9 = Plus9,
        UTCPlus9_30 = Plus9_30,
        UTCPlus10 = Plus10,
        UTCPlus11 = Plus11,
        UTCPlus12 = Plus12,
        UTCPlus13 = Plus13
    }

    public enum TransitStateEnum
    {
        Transit = 0,
        Arrived = 1,
        Unknown = 2,
    }

    public enum YAxisSide
    {
        Leftyaxis = 0,
        Rightyaxis = 1,
        // Other spellings used by the views.
        Left = Leftyaxis,
        Right = Rightyaxis
    }

    public enum ZoneEnabledEnum
    {
        /// <summary>
        /// Yes is 0, so an unset field of this type reads as Yes (and Enabled), not as No or
        /// Unknown.
        /// </summary>
        Yes = 0,
        No = 1,
        Unknown = 2,
        // Other spellings used by the views.
        Enabled = Yes
    }

    public enum ZoneModeEnum
    {
        /// <summary>
        /// Velocity Limit
        /// </summary>
        Single = 0,
        /// <summary>
        /// Accumulating Limit
        /// </summary>
        Cumulative = 1,
        Unknown = 2,
    }

    public enum ZoneNumber
    {
        /// <summary>
        /// Values run 0 to 6 with no gap.
        /// IModelWritable.CreateNewAlarmHandlingSensorZoneUserSpecified takes one of them as its
        /// zoneNumber argument.
        /// </summary>
        ZoneZero = 0,
        ZoneOne = 1,
        ZoneTwo = 2,
        ZoneThree = 3,
        ZoneFive = 4,
        ZoneSix = 5,
        ZoneSeven = 6
    }

    public enum ZoomModeEnum
    {
        Automatic = 0,
        Preset = 1,
        Unknown = 2
    }
}
