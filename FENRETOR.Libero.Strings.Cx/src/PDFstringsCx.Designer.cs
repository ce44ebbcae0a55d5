namespace FENRETOR.Libero.Strings {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  public class PDFstringsCx {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal PDFstringsCx() {
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Libero.Strings.PDFstringsCx", typeof(PDFstringsCx).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    public static string szAbbrHumidityUnit {
      get {
        return ResourceManager.GetString("szAbbrHumidityUnit", resourceCulture);
      }
    }
    
    public static string szAbbrMonthApril {
      get {
        return ResourceManager.GetString("szAbbrMonthApril", resourceCulture);
      }
    }
    
    public static string szAbbrMonthAugust {
      get {
        return ResourceManager.GetString("szAbbrMonthAugust", resourceCulture);
      }
    }
    
    public static string szAbbrMonthDecember {
      get {
        return ResourceManager.GetString("szAbbrMonthDecember", resourceCulture);
      }
    }
    
    public static string szAbbrMonthFebruary {
      get {
        return ResourceManager.GetString("szAbbrMonthFebruary", resourceCulture);
      }
    }
    
    public static string szAbbrMonthJanuary {
      get {
        return ResourceManager.GetString("szAbbrMonthJanuary", resourceCulture);
      }
    }
    
    public static string szAbbrMonthJuly {
      get {
        return ResourceManager.GetString("szAbbrMonthJuly", resourceCulture);
      }
    }
    
    public static string szAbbrMonthJune {
      get {
        return ResourceManager.GetString("szAbbrMonthJune", resourceCulture);
      }
    }
    
    public static string szAbbrMonthMarch {
      get {
        return ResourceManager.GetString("szAbbrMonthMarch", resourceCulture);
      }
    }
    
    public static string szAbbrMonthMay {
      get {
        return ResourceManager.GetString("szAbbrMonthMay", resourceCulture);
      }
    }
    
    public static string szAbbrMonthNovember {
      get {
        return ResourceManager.GetString("szAbbrMonthNovember", resourceCulture);
      }
    }
    
    public static string szAbbrMonthOctober {
      get {
        return ResourceManager.GetString("szAbbrMonthOctober", resourceCulture);
      }
    }
    
    public static string szAbbrMonthSeptember {
      get {
        return ResourceManager.GetString("szAbbrMonthSeptember", resourceCulture);
      }
    }
    
    public static string szAbbrNotAvailable {
      get {
        return ResourceManager.GetString("szAbbrNotAvailable", resourceCulture);
      }
    }
    
    public static string szAbbrUnlimitedViolations {
      get {
        return ResourceManager.GetString("szAbbrUnlimitedViolations", resourceCulture);
      }
    }
    
    public static string szAlarmAt {
      get {
        return ResourceManager.GetString("szAlarmAt", resourceCulture);
      }
    }
    
    public static string szAlarmIndicatorAlarm {
      get {
        return ResourceManager.GetString("szAlarmIndicatorAlarm", resourceCulture);
      }
    }
    
    public static string szAlarmIndicatorOk {
      get {
        return ResourceManager.GetString("szAlarmIndicatorOk", resourceCulture);
      }
    }
    
    public static string szAlarmingOffAt {
      get {
        return ResourceManager.GetString("szAlarmingOffAt", resourceCulture);
      }
    }
    
    public static string szAlarmingOn {
      get {
        return ResourceManager.GetString("szAlarmingOn", resourceCulture);
      }
    }
    
    public static string szAlarmingOnAt {
      get {
        return ResourceManager.GetString("szAlarmingOnAt", resourceCulture);
      }
    }
    
    public static string szAlarmOFF {
      get {
        return ResourceManager.GetString("szAlarmOFF", resourceCulture);
      }
    }
    
    public static string szAllData {
      get {
        return ResourceManager.GetString("szAllData", resourceCulture);
      }
    }
    
    public static string szAllowedDuration {
      get {
        return ResourceManager.GetString("szAllowedDuration", resourceCulture);
      }
    }
    
    public static string szArrivedAt {
      get {
        return ResourceManager.GetString("szArrivedAt", resourceCulture);
      }
    }
    
    public static string szAverageHumidity {
      get {
        return ResourceManager.GetString("szAverageHumidity", resourceCulture);
      }
    }
    
    public static string szAverageTemperature {
      get {
        return ResourceManager.GetString("szAverageTemperature", resourceCulture);
      }
    }
    
    public static string szBelow {
      get {
        return ResourceManager.GetString("szBelow", resourceCulture);
      }
    }
    
    public static string szChecksum {
      get {
        return ResourceManager.GetString("szChecksum", resourceCulture);
      }
    }
    
    public static string szConfiguredBy {
      get {
        return ResourceManager.GetString("szConfiguredBy", resourceCulture);
      }
    }
    
    public static string szCumulativeEvent {
      get {
        return ResourceManager.GetString("szCumulativeEvent", resourceCulture);
      }
    }
    
    public static string szCurrentState {
      get {
        return ResourceManager.GetString("szCurrentState", resourceCulture);
      }
    }
    
    public static string szDataInGraph {
      get {
        return ResourceManager.GetString("szDataInGraph", resourceCulture);
      }
    }
    
    public static string szDeviceError {
      get {
        return ResourceManager.GetString("szDeviceError", resourceCulture);
      }
    }
    
    public static string szDeviceNotStarted {
      get {
        return ResourceManager.GetString("szDeviceNotStarted", resourceCulture);
      }
    }
    
    public static string szDeviceStart {
      get {
        return ResourceManager.GetString("szDeviceStart", resourceCulture);
      }
    }
    
    public static string szDuration {
      get {
        return ResourceManager.GetString("szDuration", resourceCulture);
      }
    }
    
    public static string szDuringAlarmingOn {
      get {
        return ResourceManager.GetString("szDuringAlarmingOn", resourceCulture);
      }
    }
    
    public static string szEventDate {
      get {
        return ResourceManager.GetString("szEventDate", resourceCulture);
      }
    }
    
    public static string szEventMsg1 {
      get {
        return ResourceManager.GetString("szEventMsg1", resourceCulture);
      }
    }
    
    public static string szEventMsg2 {
      get {
        return ResourceManager.GetString("szEventMsg2", resourceCulture);
      }
    }
    
    public static string szEventNumber {
      get {
        return ResourceManager.GetString("szEventNumber", resourceCulture);
      }
    }
    
    public static string szEventReason {
      get {
        return ResourceManager.GetString("szEventReason", resourceCulture);
      }
    }
    
    public static string szEventReasonAlarm001 {
      get {
        return ResourceManager.GetString("szEventReasonAlarm001", resourceCulture);
      }
    }
    
    public static string szEventReasonAlarm002 {
      get {
        return ResourceManager.GetString("szEventReasonAlarm002", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo301 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo301", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo302 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo302", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo303 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo303", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo304 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo304", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo305 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo305", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo306 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo306", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo307 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo307", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo308 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo308", resourceCulture);
      }
    }
    
    public static string szEventReasonAppInfo309 {
      get {
        return ResourceManager.GetString("szEventReasonAppInfo309", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo201 {
      get {
        return ResourceManager.GetString("szEventReasonInfo201", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo202 {
      get {
        return ResourceManager.GetString("szEventReasonInfo202", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo203 {
      get {
        return ResourceManager.GetString("szEventReasonInfo203", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo204 {
      get {
        return ResourceManager.GetString("szEventReasonInfo204", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo205 {
      get {
        return ResourceManager.GetString("szEventReasonInfo205", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo206 {
      get {
        return ResourceManager.GetString("szEventReasonInfo206", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo207 {
      get {
        return ResourceManager.GetString("szEventReasonInfo207", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo208 {
      get {
        return ResourceManager.GetString("szEventReasonInfo208", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo209 {
      get {
        return ResourceManager.GetString("szEventReasonInfo209", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo210 {
      get {
        return ResourceManager.GetString("szEventReasonInfo210", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo211 {
      get {
        return ResourceManager.GetString("szEventReasonInfo211", resourceCulture);
      }
    }
    
    public static string szEventReasonInfo212 {
      get {
        return ResourceManager.GetString("szEventReasonInfo212", resourceCulture);
      }
    }
    
    public static string szEventReasonWarning101 {
      get {
        return ResourceManager.GetString("szEventReasonWarning101", resourceCulture);
      }
    }
    
    public static string szEventType {
      get {
        return ResourceManager.GetString("szEventType", resourceCulture);
      }
    }
    
    public static string szEventTypeAlarm {
      get {
        return ResourceManager.GetString("szEventTypeAlarm", resourceCulture);
      }
    }
    
    public static string szEventTypeInfo {
      get {
        return ResourceManager.GetString("szEventTypeInfo", resourceCulture);
      }
    }
    
    public static string szEventTypeWarning {
      get {
        return ResourceManager.GetString("szEventTypeWarning", resourceCulture);
      }
    }
    
    public static string szFileCreated {
      get {
        return ResourceManager.GetString("szFileCreated", resourceCulture);
      }
    }
    
    public static string szHeadlineAddInfo {
      get {
        return ResourceManager.GetString("szHeadlineAddInfo", resourceCulture);
      }
    }
    
    public static string szHeadlineAlarmConditions {
      get {
        return ResourceManager.GetString("szHeadlineAlarmConditions", resourceCulture);
      }
    }
    
    public static string szHeadlineAlarmZone {
      get {
        return ResourceManager.GetString("szHeadlineAlarmZone", resourceCulture);
      }
    }
    
    public static string szHeadlineAllowedTime {
      get {
        return ResourceManager.GetString("szHeadlineAllowedTime", resourceCulture);
      }
    }
    
    public static string szHeadlineConfig {
      get {
        return ResourceManager.GetString("szHeadlineConfig", resourceCulture);
      }
    }
    
    public static string szHeadlineLoggingResults {
      get {
        return ResourceManager.GetString("szHeadlineLoggingResults", resourceCulture);
      }
    }
    
    public static string szHeadlineLongestExcursion {
      get {
        return ResourceManager.GetString("szHeadlineLongestExcursion", resourceCulture);
      }
    }
    
    public static string szHeadlineMKT {
      get {
        return ResourceManager.GetString("szHeadlineMKT", resourceCulture);
      }
    }
    
    public static string szHeadlineNoExcursion {
      get {
        return ResourceManager.GetString("szHeadlineNoExcursion", resourceCulture);
      }
    }
    
    public static string szHeadlineStatus {
      get {
        return ResourceManager.GetString("szHeadlineStatus", resourceCulture);
      }
    }
    
    public static string szHeadlineTotalTime {
      get {
        return ResourceManager.GetString("szHeadlineTotalTime", resourceCulture);
      }
    }
    
    public static string szHiddenAlarm {
      get {
        return ResourceManager.GetString("szHiddenAlarm", resourceCulture);
      }
    }
    
    public static string szHiddenAlarmConditions {
      get {
        return ResourceManager.GetString("szHiddenAlarmConditions", resourceCulture);
      }
    }
    
    public static string szHiddenResults {
      get {
        return ResourceManager.GetString("szHiddenResults", resourceCulture);
      }
    }
    
    public static string szHighestHumidity {
      get {
        return ResourceManager.GetString("szHighestHumidity", resourceCulture);
      }
    }
    
    public static string szHighestTemperature {
      get {
        return ResourceManager.GetString("szHighestTemperature", resourceCulture);
      }
    }
    
    public static string szInspectionRange {
      get {
        return ResourceManager.GetString("szInspectionRange", resourceCulture);
      }
    }
    
    public static string szLoggerID {
      get {
        return ResourceManager.GetString("szLoggerID", resourceCulture);
      }
    }
    
    public static string szLoggingStart {
      get {
        return ResourceManager.GetString("szLoggingStart", resourceCulture);
      }
    }
    
    public static string szLogInterval {
      get {
        return ResourceManager.GetString("szLogInterval", resourceCulture);
      }
    }
    
    public static string szLogMode {
      get {
        return ResourceManager.GetString("szLogMode", resourceCulture);
      }
    }
    
    public static string szLoop {
      get {
        return ResourceManager.GetString("szLoop", resourceCulture);
      }
    }
    
    public static string szLowestHumidity {
      get {
        return ResourceManager.GetString("szLowestHumidity", resourceCulture);
      }
    }
    
    public static string szLowestTemperature {
      get {
        return ResourceManager.GetString("szLowestTemperature", resourceCulture);
      }
    }
    
    public static string szMaxLast {
      get {
        return ResourceManager.GetString("szMaxLast", resourceCulture);
      }
    }
    
    public static string szMKT {
      get {
        return ResourceManager.GetString("szMKT", resourceCulture);
      }
    }
    
    public static string szMKTLower {
      get {
        return ResourceManager.GetString("szMKTLower", resourceCulture);
      }
    }
    
    public static string szMKTUpper {
      get {
        return ResourceManager.GetString("szMKTUpper", resourceCulture);
      }
    }
    
    public static string szMore {
      get {
        return ResourceManager.GetString("szMore", resourceCulture);
      }
    }
    
    public static string szNoAlarm {
      get {
        return ResourceManager.GetString("szNoAlarm", resourceCulture);
      }
    }
    
    public static string szNone {
      get {
        return ResourceManager.GetString("szNone", resourceCulture);
      }
    }
    
    public static string szOver {
      get {
        return ResourceManager.GetString("szOver", resourceCulture);
      }
    }
    
    public static string szPageOf {
      get {
        return ResourceManager.GetString("szPageOf", resourceCulture);
      }
    }
    
    public static string szPDFfooter {
      get {
        return ResourceManager.GetString("szPDFfooter", resourceCulture);
      }
    }
    
    public static string szPDFheader {
      get {
        return ResourceManager.GetString("szPDFheader", resourceCulture);
      }
    }
    
    public static string szRemainingBattery {
      get {
        return ResourceManager.GetString("szRemainingBattery", resourceCulture);
      }
    }
    
    public static string szRunning {
      get {
        return ResourceManager.GetString("szRunning", resourceCulture);
      }
    }
    
    public static string szSinceLastAlarmingOn {
      get {
        return ResourceManager.GetString("szSinceLastAlarmingOn", resourceCulture);
      }
    }
    
    public static string szSingleEvent {
      get {
        return ResourceManager.GetString("szSingleEvent", resourceCulture);
      }
    }
    
    public static string szStartDelay {
      get {
        return ResourceManager.GetString("szStartDelay", resourceCulture);
      }
    }
    
    public static string szStartStop {
      get {
        return ResourceManager.GetString("szStartStop", resourceCulture);
      }
    }
    
    public static string szStatusAlarm {
      get {
        return ResourceManager.GetString("szStatusAlarm", resourceCulture);
      }
    }
    
    public static string szStatusOk {
      get {
        return ResourceManager.GetString("szStatusOk", resourceCulture);
      }
    }
    
    public static string szStop {
      get {
        return ResourceManager.GetString("szStop", resourceCulture);
      }
    }
    
    public static string szStopCalibration {
      get {
        return ResourceManager.GetString("szStopCalibration", resourceCulture);
      }
    }
    
    public static string szTimeBase {
      get {
        return ResourceManager.GetString("szTimeBase", resourceCulture);
      }
    }
    
    public static string szTimeUnitDays {
      get {
        return ResourceManager.GetString("szTimeUnitDays", resourceCulture);
      }
    }
    
    public static string szTimeUnitHours {
      get {
        return ResourceManager.GetString("szTimeUnitHours", resourceCulture);
      }
    }
    
    public static string szTimeUnitMinutes {
      get {
        return ResourceManager.GetString("szTimeUnitMinutes", resourceCulture);
      }
    }
    
    public static string szTimeUnitSeconds {
      get {
        return ResourceManager.GetString("szTimeUnitSeconds", resourceCulture);
      }
    }
    
    public static string szTimeUnitYears {
      get {
        return ResourceManager.GetString("szTimeUnitYears", resourceCulture);
      }
    }
    
    public static string szTo {
      get {
        return ResourceManager.GetString("szTo", resourceCulture);
      }
    }
    
    public static string szType {
      get {
        return ResourceManager.GetString("szType", resourceCulture);
      }
    }
    
    public static string szUnderlinedInGraph {
      get {
        return ResourceManager.GetString("szUnderlinedInGraph", resourceCulture);
      }
    }
    
    public static string szUTC {
      get {
        return ResourceManager.GetString("szUTC", resourceCulture);
      }
    }
    
    public static string szWarning {
      get {
        return ResourceManager.GetString("szWarning", resourceCulture);
      }
    }
    
    public static string szWWW {
      get {
        return ResourceManager.GetString("szWWW", resourceCulture);
      }
    }
    
    public static string szZoneCoupled {
      get {
        return ResourceManager.GetString("szZoneCoupled", resourceCulture);
      }
    }
    
    public static string szZoneGood {
      get {
        return ResourceManager.GetString("szZoneGood", resourceCulture);
      }
    }
    
    public static string szZoneLower {
      get {
        return ResourceManager.GetString("szZoneLower", resourceCulture);
      }
    }
    
    public static string szZoneLowerHumidity {
      get {
        return ResourceManager.GetString("szZoneLowerHumidity", resourceCulture);
      }
    }
    
    public static string szZoneUpper {
      get {
        return ResourceManager.GetString("szZoneUpper", resourceCulture);
      }
    }
    
    public static string szZoneUpperHumidity {
      get {
        return ResourceManager.GetString("szZoneUpperHumidity", resourceCulture);
      }
    }
  }
}
