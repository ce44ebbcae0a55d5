namespace FENRETOR.Viewer.Common {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResourceApplication {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceApplication() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Viewer.Common.ResourceApplication", typeof(ResourceApplication).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActivationAssistantDialogCaption {
            get {
                return ResourceManager.GetString("ActivationAssistantDialogCaption", resourceCulture);
            }
        }
        
        public static string ActivationCouldNotReachServer {
            get {
                return ResourceManager.GetString("ActivationCouldNotReachServer", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyButtonBack {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyButtonBack", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyButtonCancel {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyButtonCancel", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyButtonNext {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyButtonNext", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyCreateButton {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyCreateButton", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyCreateHelpText {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyCreateHelpText", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyCreateTitle {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyCreateTitle", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyHelpTextActivateNow {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyHelpTextActivateNow", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyHelpTextContinueWork {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyHelpTextContinueWork", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyImportButton {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyImportButton", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyImportHelpText {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyImportHelpText", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyImportTitle {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyImportTitle", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyRadioEmail {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyRadioEmail", resourceCulture);
            }
        }
        
        public static string ActivationDialogActivateKeyRadioOnline {
            get {
                return ResourceManager.GetString("ActivationDialogActivateKeyRadioOnline", resourceCulture);
            }
        }
        
        public static string ActivationError {
            get {
                return ResourceManager.GetString("ActivationError", resourceCulture);
            }
        }
        
        public static string ActivationKeyInvalidOrBlocked {
            get {
                return ResourceManager.GetString("ActivationKeyInvalidOrBlocked", resourceCulture);
            }
        }
        
        public static string ActivationLicenseFileNotValid {
            get {
                return ResourceManager.GetString("ActivationLicenseFileNotValid", resourceCulture);
            }
        }
        
        public static string ActivationSuccesful {
            get {
                return ResourceManager.GetString("ActivationSuccesful", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Add16 {
            get {
                object obj = ResourceManager.GetObject("Add16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string AddingMultigraphDataPointsFailed {
            get {
                return ResourceManager.GetString("AddingMultigraphDataPointsFailed", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment1 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment1", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment2 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment2", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment3 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment3", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment4 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment4", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment5 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment5", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment6 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment6", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment7 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment7", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewComment8 {
            get {
                return ResourceManager.GetString("AnalyseMappingViewComment8", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewPDFFileName {
            get {
                return ResourceManager.GetString("AnalyseMappingViewPDFFileName", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewReportTitle {
            get {
                return ResourceManager.GetString("AnalyseMappingViewReportTitle", resourceCulture);
            }
        }
        
        public static string AnalyseMappingViewSystemFileName {
            get {
                return ResourceManager.GetString("AnalyseMappingViewSystemFileName", resourceCulture);
            }
        }
        
        public static string ApplicationFormText {
            get {
                return ResourceManager.GetString("ApplicationFormText", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsMissingPeriodsDoNotConsider {
            get {
                return ResourceManager.GetString("ApplicationSettingsMissingPeriodsDoNotConsider", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsMissingPeriodsShowManualEntries {
            get {
                return ResourceManager.GetString("ApplicationSettingsMissingPeriodsShowManualEntries", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsMissingValuesIgnoreMissingValues {
            get {
                return ResourceManager.GetString("ApplicationSettingsMissingValuesIgnoreMissingValues", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsMissingValuesNotCalculate {
            get {
                return ResourceManager.GetString("ApplicationSettingsMissingValuesNotCalculate", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsPaperSizeA4 {
            get {
                return ResourceManager.GetString("ApplicationSettingsPaperSizeA4", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsPaperSizeLetter {
            get {
                return ResourceManager.GetString("ApplicationSettingsPaperSizeLetter", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsPasswordListColumnDescription {
            get {
                return ResourceManager.GetString("ApplicationSettingsPasswordListColumnDescription", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsPasswordListColumnPassword {
            get {
                return ResourceManager.GetString("ApplicationSettingsPasswordListColumnPassword", resourceCulture);
            }
        }
        
        public static string ApplicationSettingsPasswordListRemovePassword {
            get {
                return ResourceManager.GetString("ApplicationSettingsPasswordListRemovePassword", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Arrow2DownBlue16 {
            get {
                object obj = ResourceManager.GetObject("Arrow2DownBlue16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap Arrow2UpBlue16 {
            get {
                object obj = ResourceManager.GetObject("Arrow2UpBlue16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ChartStatusBarPrefixAddMarker {
            get {
                return ResourceManager.GetString("ChartStatusBarPrefixAddMarker", resourceCulture);
            }
        }
        
        public static string ChartStatusBarPrefixMoveChartFirstPoint {
            get {
                return ResourceManager.GetString("ChartStatusBarPrefixMoveChartFirstPoint", resourceCulture);
            }
        }
        
        public static string ChartStatusBarPrefixMoveChartSecondPoint {
            get {
                return ResourceManager.GetString("ChartStatusBarPrefixMoveChartSecondPoint", resourceCulture);
            }
        }
        
        public static string ChartStatusBarPrefixZoomFirstPoint {
            get {
                return ResourceManager.GetString("ChartStatusBarPrefixZoomFirstPoint", resourceCulture);
            }
        }
        
        public static string ChartStatusBarPrefixZoomSecondPoint {
            get {
                return ResourceManager.GetString("ChartStatusBarPrefixZoomSecondPoint", resourceCulture);
            }
        }
        
        public static string ChartXAxisLabelDateTime {
            get {
                return ResourceManager.GetString("ChartXAxisLabelDateTime", resourceCulture);
            }
        }
        
        public static string ChartXAxisLabelDays {
            get {
                return ResourceManager.GetString("ChartXAxisLabelDays", resourceCulture);
            }
        }
        
        public static string ChartXAxisLabelHours {
            get {
                return ResourceManager.GetString("ChartXAxisLabelHours", resourceCulture);
            }
        }
        
        public static string ChartXAxisLabelMinutes {
            get {
                return ResourceManager.GetString("ChartXAxisLabelMinutes", resourceCulture);
            }
        }
        
        public static string ChartXAxisLabelSeconds {
            get {
                return ResourceManager.GetString("ChartXAxisLabelSeconds", resourceCulture);
            }
        }
        
        public static string ChartYAxisLabelTempCelsius {
            get {
                return ResourceManager.GetString("ChartYAxisLabelTempCelsius", resourceCulture);
            }
        }
        
        public static string CurrentZoomSettingName {
            get {
                return ResourceManager.GetString("CurrentZoomSettingName", resourceCulture);
            }
        }
        
        public static string DataMarkerLabelValue {
            get {
                return ResourceManager.GetString("DataMarkerLabelValue", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap Delete16 {
            get {
                object obj = ResourceManager.GetObject("Delete16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string DialogMarkerTextLargerThanMax {
            get {
                return ResourceManager.GetString("DialogMarkerTextLargerThanMax", resourceCulture);
            }
        }
        
        public static string DialogMinMktLowerMaxMkt {
            get {
                return ResourceManager.GetString("DialogMinMktLowerMaxMkt", resourceCulture);
            }
        }
        
        public static string DialogThresholdRangeInvalidValue {
            get {
                return ResourceManager.GetString("DialogThresholdRangeInvalidValue", resourceCulture);
            }
        }
        
        public static string DialogThresholdRangeLowerBiggerUpper {
            get {
                return ResourceManager.GetString("DialogThresholdRangeLowerBiggerUpper", resourceCulture);
            }
        }
        
        public static string DialogThresholdRangePar1BiggerPar2 {
            get {
                return ResourceManager.GetString("DialogThresholdRangePar1BiggerPar2", resourceCulture);
            }
        }
        
        public static string DialogViewTableAskBeforeSelectAll {
            get {
                return ResourceManager.GetString("DialogViewTableAskBeforeSelectAll", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap elproviewer_table_joinEditing {
            get {
                object obj = ResourceManager.GetObject("elproviewer_table_joinEditing", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap elproviewer_table_joinPreview {
            get {
                object obj = ResourceManager.GetObject("elproviewer_table_joinPreview", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ErroCouldNotEvaluateInstalledLanguages {
            get {
                return ResourceManager.GetString("ErroCouldNotEvaluateInstalledLanguages", resourceCulture);
            }
        }
        
        public static string ErrorCantUseDomainKeyNotInDomain {
            get {
                return ResourceManager.GetString("ErrorCantUseDomainKeyNotInDomain", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotAddNewPasswortToList {
            get {
                return ResourceManager.GetString("ErrorCouldNotAddNewPasswortToList", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotLoadImageForReportLogo {
            get {
                return ResourceManager.GetString("ErrorCouldNotLoadImageForReportLogo", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotOpenApplicatinSettingsFile {
            get {
                return ResourceManager.GetString("ErrorCouldNotOpenApplicatinSettingsFile", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotOpenProjectFile {
            get {
                return ResourceManager.GetString("ErrorCouldNotOpenProjectFile", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotPerformClickDataTableAction {
            get {
                return ResourceManager.GetString("ErrorCouldNotPerformClickDataTableAction", resourceCulture);
            }
        }
        
        public static string ErrorCouldNotSaveApplicationSettingsFile {
            get {
                return ResourceManager.GetString("ErrorCouldNotSaveApplicationSettingsFile", resourceCulture);
            }
        }
        
        public static string ErrorDialogThresholdRangeInvalidAlarmDelayInput {
            get {
                return ResourceManager.GetString("ErrorDialogThresholdRangeInvalidAlarmDelayInput", resourceCulture);
            }
        }
        
        public static string ErrorMaxCountSelectedPDF {
            get {
                return ResourceManager.GetString("ErrorMaxCountSelectedPDF", resourceCulture);
            }
        }
        
        public static string ErrorMaxCountSelectedPDFBasic {
            get {
                return ResourceManager.GetString("ErrorMaxCountSelectedPDFBasic", resourceCulture);
            }
        }
        
        public static string ErrorMultiGraphOffsetProduceDateTimeOutOfRange {
            get {
                return ResourceManager.GetString("ErrorMultiGraphOffsetProduceDateTimeOutOfRange", resourceCulture);
            }
        }
        
        public static string ErrorNotSupportedProjectFile {
            get {
                return ResourceManager.GetString("ErrorNotSupportedProjectFile", resourceCulture);
            }
        }
        
        public static string ErrorNotSupportedReportTemplate {
            get {
                return ResourceManager.GetString("ErrorNotSupportedReportTemplate", resourceCulture);
            }
        }
        
        public static string ErrorOpenProjectFile {
            get {
                return ResourceManager.GetString("ErrorOpenProjectFile", resourceCulture);
            }
        }
        
        public static string ErrorOpenReportTemplateFile {
            get {
                return ResourceManager.GetString("ErrorOpenReportTemplateFile", resourceCulture);
            }
        }
        
        public static string ErrorOutOfMemoryGeneralText {
            get {
                return ResourceManager.GetString("ErrorOutOfMemoryGeneralText", resourceCulture);
            }
        }
        
        public static string ErrorOutOfMemoryWhileGeneratingFastReport {
            get {
                return ResourceManager.GetString("ErrorOutOfMemoryWhileGeneratingFastReport", resourceCulture);
            }
        }
        
        public static string ErrorPdfIDAlreadyInUseCouldNotLoadPDF {
            get {
                return ResourceManager.GetString("ErrorPdfIDAlreadyInUseCouldNotLoadPDF", resourceCulture);
            }
        }
        
        public static string ErrorReadPDF {
            get {
                return ResourceManager.GetString("ErrorReadPDF", resourceCulture);
            }
        }
        
        public static string ErrorReadPDFFileNameParamFilename {
            get {
                return ResourceManager.GetString("ErrorReadPDFFileNameParamFilename", resourceCulture);
            }
        }
        
        public static string ErrorReadReportTemplate {
            get {
                return ResourceManager.GetString("ErrorReadReportTemplate", resourceCulture);
            }
        }
        
        public static string ErrorReportTypeNotInstalledForThisViewerEdition {
            get {
                return ResourceManager.GetString("ErrorReportTypeNotInstalledForThisViewerEdition", resourceCulture);
            }
        }
        
        public static string ErrorSaveAssessmentPackage {
            get {
                return ResourceManager.GetString("ErrorSaveAssessmentPackage", resourceCulture);
            }
        }
        
        public static string ErrorSaveProjectFile {
            get {
                return ResourceManager.GetString("ErrorSaveProjectFile", resourceCulture);
            }
        }
        
        public static string ErrorSaveReportTemplateFile {
            get {
                return ResourceManager.GetString("ErrorSaveReportTemplateFile", resourceCulture);
            }
        }
        
        public static string ErrorSetDataRangeNotInCurrentOptionsList {
            get {
                return ResourceManager.GetString("ErrorSetDataRangeNotInCurrentOptionsList", resourceCulture);
            }
        }
        
        public static string ErrorTryRemovePDF {
            get {
                return ResourceManager.GetString("ErrorTryRemovePDF", resourceCulture);
            }
        }
        
        public static string ErrorTryRemovePDFIDMemberOfSavedZoom {
            get {
                return ResourceManager.GetString("ErrorTryRemovePDFIDMemberOfSavedZoom", resourceCulture);
            }
        }
        
        public static string ErrorWhileGeneratingFastReport {
            get {
                return ResourceManager.GetString("ErrorWhileGeneratingFastReport", resourceCulture);
            }
        }
        
        public static string ErrorViewNameInUse {
            get {
                return ResourceManager.GetString("ErrorViewNameInUse", resourceCulture);
            }
        }
        
        public static string ErrorZoomToOpenNotInList {
            get {
                return ResourceManager.GetString("ErrorZoomToOpenNotInList", resourceCulture);
            }
        }
        
        public static string ExceptionEnumOutOfRange {
            get {
                return ResourceManager.GetString("ExceptionEnumOutOfRange", resourceCulture);
            }
        }
        
        public static string ExceptionPDFIDNotContainedInDictionary {
            get {
                return ResourceManager.GetString("ExceptionPDFIDNotContainedInDictionary", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap FenretorLogoForReport {
            get {
                object obj = ResourceManager.GetObject("FenretorLogoForReport", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Icon fenretorVIEWER {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fenretorVIEWER_Table_DeleteMarker {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Table_DeleteMarker", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fenretorVIEWER_Table_DeleteMemo {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Table_DeleteMemo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fenretorVIEWER_Table_HighlightOff {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Table_HighlightOff", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fenretorVIEWER_Table_HighlightOn {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Table_HighlightOn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static global::System.Drawing.Bitmap fenretorVIEWER_Table_RemoveFile {
            get {
                object obj = ResourceManager.GetObject("fenretorVIEWER_Table_RemoveFile", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string FenretorViewerFileIndex {
            get {
                return ResourceManager.GetString("FenretorViewerFileIndex", resourceCulture);
            }
        }
        
        public static string FenretorViewerSensorID {
            get {
                return ResourceManager.GetString("FenretorViewerSensorID", resourceCulture);
            }
        }
        
        public static string FileIndex {
            get {
                return ResourceManager.GetString("FileIndex", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameAddLiberoManagerPackage {
            get {
                return ResourceManager.GetString("FormProgressOperationNameAddLiberoManagerPackage", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameAddPDF {
            get {
                return ResourceManager.GetString("FormProgressOperationNameAddPDF", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameExportToLM {
            get {
                return ResourceManager.GetString("FormProgressOperationNameExportToLM", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameLoadProject {
            get {
                return ResourceManager.GetString("FormProgressOperationNameLoadProject", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameRemovePDF {
            get {
                return ResourceManager.GetString("FormProgressOperationNameRemovePDF", resourceCulture);
            }
        }
        
        public static string FormProgressOperationNameSaveProject {
            get {
                return ResourceManager.GetString("FormProgressOperationNameSaveProject", resourceCulture);
            }
        }
        
        public static string GeneralMessageBoxTitle {
            get {
                return ResourceManager.GetString("GeneralMessageBoxTitle", resourceCulture);
            }
        }
        
        public static string InfoCantAddMoreMarker {
            get {
                return ResourceManager.GetString("InfoCantAddMoreMarker", resourceCulture);
            }
        }
        
        public static string InfoNoCoordToEvaluate {
            get {
                return ResourceManager.GetString("InfoNoCoordToEvaluate", resourceCulture);
            }
        }
        
        public static string InternalErrorCouldNotEraseTestDate {
            get {
                return ResourceManager.GetString("InternalErrorCouldNotEraseTestDate", resourceCulture);
            }
        }
        
        public static string InternalErrorCouldNotLoadInstallationCode {
            get {
                return ResourceManager.GetString("InternalErrorCouldNotLoadInstallationCode", resourceCulture);
            }
        }
        
        public static string InternalErrorLicenseInstallResultRangeExceeded {
            get {
                return ResourceManager.GetString("InternalErrorLicenseInstallResultRangeExceeded", resourceCulture);
            }
        }
        
        public static string InternalErrorTemplateMergedDataLogfileNotExistInDataSet {
            get {
                return ResourceManager.GetString("InternalErrorTemplateMergedDataLogfileNotExistInDataSet", resourceCulture);
            }
        }
        
        public static string LegendTransitStateNo {
            get {
                return ResourceManager.GetString("LegendTransitStateNo", resourceCulture);
            }
        }
        
        public static string LegendTransitStateYes {
            get {
                return ResourceManager.GetString("LegendTransitStateYes", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnAlarmState {
            get {
                return ResourceManager.GetString("LiberoFileColumnAlarmState", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnColor {
            get {
                return ResourceManager.GetString("LiberoFileColumnColor", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnConfiguredFileName {
            get {
                return ResourceManager.GetString("LiberoFileColumnConfiguredFileName", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnFileName {
            get {
                return ResourceManager.GetString("LiberoFileColumnFileName", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnHiddenInfoLine1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnHiddenInfoLine1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnHiddenInfoLine2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnHiddenInfoLine2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnHighlight {
            get {
                return ResourceManager.GetString("LiberoFileColumnHighlight", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField3 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField3", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField4 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField4", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField5 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField5", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField6 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField6", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField7 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField7", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoField8 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoField8", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine3 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine3", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine4 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine4", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine5 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine5", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine6 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine6", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine7 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine7", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnInfoLine8 {
            get {
                return ResourceManager.GetString("LiberoFileColumnInfoLine8", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLeftCursorDateTime {
            get {
                return ResourceManager.GetString("LiberoFileColumnLeftCursorDateTime", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLeftCursorTimeSpan {
            get {
                return ResourceManager.GetString("LiberoFileColumnLeftCursorTimeSpan", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLeftCursorTransit {
            get {
                return ResourceManager.GetString("LiberoFileColumnLeftCursorTransit", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLeftCursorValue {
            get {
                return ResourceManager.GetString("LiberoFileColumnLeftCursorValue", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmConfiguredFileName {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmConfiguredFileName", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine10 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine10", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine11 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine11", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine12 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine12", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine13 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine13", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine14 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine14", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine15 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine15", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine16 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine16", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine17 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine17", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine18 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine18", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine19 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine19", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine20 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine20", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine3 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine3", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine4 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine4", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine5 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine5", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine6 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine6", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine7 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine7", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine8 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine8", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmCustomLine9 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmCustomLine9", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmHiddenInfoLine1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmHiddenInfoLine1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmHiddenInfoLine2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmHiddenInfoLine2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField3 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField3", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField4 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField4", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField5 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField5", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField6 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField6", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField7 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField7", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoField8 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoField8", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine1 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine1", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine2 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine2", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine3 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine3", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine4 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine4", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine5 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine5", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine6 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine6", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine7 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine7", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmInfoLine8 {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmInfoLine8", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLmReportTitle {
            get {
                return ResourceManager.GetString("LiberoFileColumnLmReportTitle", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnLoggerID {
            get {
                return ResourceManager.GetString("LiberoFileColumnLoggerID", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnOriginalRepNo {
            get {
                return ResourceManager.GetString("LiberoFileColumnOriginalRepNo", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnPath {
            get {
                return ResourceManager.GetString("LiberoFileColumnPath", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnRemove {
            get {
                return ResourceManager.GetString("LiberoFileColumnRemove", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnReportTitle {
            get {
                return ResourceManager.GetString("LiberoFileColumnReportTitle", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnRightCursorDateTime {
            get {
                return ResourceManager.GetString("LiberoFileColumnRightCursorDateTime", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnRightCursorTimeSpan {
            get {
                return ResourceManager.GetString("LiberoFileColumnRightCursorTimeSpan", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnRightCursorTransit {
            get {
                return ResourceManager.GetString("LiberoFileColumnRightCursorTransit", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnRightCursorValue {
            get {
                return ResourceManager.GetString("LiberoFileColumnRightCursorValue", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnSelected {
            get {
                return ResourceManager.GetString("LiberoFileColumnSelected", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnSelectedSensor {
            get {
                return ResourceManager.GetString("LiberoFileColumnSelectedSensor", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnSensorID {
            get {
                return ResourceManager.GetString("LiberoFileColumnSensorID", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnSensorUnit {
            get {
                return ResourceManager.GetString("LiberoFileColumnSensorUnit", resourceCulture);
            }
        }
        
        public static string LiberoFileColumnUnit {
            get {
                return ResourceManager.GetString("LiberoFileColumnUnit", resourceCulture);
            }
        }
        
        public static string LoadReportLogoImageFilter {
            get {
                return ResourceManager.GetString("LoadReportLogoImageFilter", resourceCulture);
            }
        }
        
        public static string LogErrorTable {
            get {
                return ResourceManager.GetString("LogErrorTable", resourceCulture);
            }
        }
        
        public static string MemoColumnAddDelete {
            get {
                return ResourceManager.GetString("MemoColumnAddDelete", resourceCulture);
            }
        }
        
        public static string MemoColumnDateTime {
            get {
                return ResourceManager.GetString("MemoColumnDateTime", resourceCulture);
            }
        }
        
        public static string MemoColumnText {
            get {
                return ResourceManager.GetString("MemoColumnText", resourceCulture);
            }
        }
        
        public static string MemoColumnUser {
            get {
                return ResourceManager.GetString("MemoColumnUser", resourceCulture);
            }
        }
        
        public static string MemoColumnViewName {
            get {
                return ResourceManager.GetString("MemoColumnViewName", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap MoveHorizontal16 {
            get {
                object obj = ResourceManager.GetObject("MoveHorizontal16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string NewProjectName {
            get {
                return ResourceManager.GetString("NewProjectName", resourceCulture);
            }
        }
        
        public static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable", resourceCulture);
            }
        }
        
        public static string QuestionWantDeleteAllMarkedMemoEntry {
            get {
                return ResourceManager.GetString("QuestionWantDeleteAllMarkedMemoEntry", resourceCulture);
            }
        }
        
        public static string QuestionWantDeleteMarker {
            get {
                return ResourceManager.GetString("QuestionWantDeleteMarker", resourceCulture);
            }
        }
        
        public static string QuestionWantDeleteMemoEntry {
            get {
                return ResourceManager.GetString("QuestionWantDeleteMemoEntry", resourceCulture);
            }
        }
        
        public static string QuestionWantRemoveAllMarkedPDFFiles {
            get {
                return ResourceManager.GetString("QuestionWantRemoveAllMarkedPDFFiles", resourceCulture);
            }
        }
        
        public static string QuestionWantRemovePDFFiles {
            get {
                return ResourceManager.GetString("QuestionWantRemovePDFFiles", resourceCulture);
            }
        }
        
        public static string QuestionWantSaveCurrentProjectBeforeCont {
            get {
                return ResourceManager.GetString("QuestionWantSaveCurrentProjectBeforeCont", resourceCulture);
            }
        }
        
        public static string QuestionWantSaveCurrentProjectToOtherNameBeforeCont {
            get {
                return ResourceManager.GetString("QuestionWantSaveCurrentProjectToOtherNameBeforeCont", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap ReportAlarm {
            get {
                object obj = ResourceManager.GetObject("ReportAlarm", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ReportEditorFileFilterFormat {
            get {
                return ResourceManager.GetString("ReportEditorFileFilterFormat", resourceCulture);
            }
        }
        
        public static string ReportFormText {
            get {
                return ResourceManager.GetString("ReportFormText", resourceCulture);
            }
        }
        
        public static string ReportMappingUserKVAddRemove {
            get {
                return ResourceManager.GetString("ReportMappingUserKVAddRemove", resourceCulture);
            }
        }
        
        public static string ReportMappingUserKVKeys {
            get {
                return ResourceManager.GetString("ReportMappingUserKVKeys", resourceCulture);
            }
        }
        
        public static string ReportMappingUserKVValues {
            get {
                return ResourceManager.GetString("ReportMappingUserKVValues", resourceCulture);
            }
        }
        
        public static string ReportNotAvailable {
            get {
                return ResourceManager.GetString("ReportNotAvailable", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap ReportOK {
            get {
                object obj = ResourceManager.GetObject("ReportOK", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string ReportSettingsTreeAttachment {
            get {
                return ResourceManager.GetString("ReportSettingsTreeAttachment", resourceCulture);
            }
        }
        
        public static string ReportSettingsTreeGeneral {
            get {
                return ResourceManager.GetString("ReportSettingsTreeGeneral", resourceCulture);
            }
        }
        
        public static string ReportSettingsTreeThreshold {
            get {
                return ResourceManager.GetString("ReportSettingsTreeThreshold", resourceCulture);
            }
        }
        
        public static string ReportStandardSelectedViewTableDown {
            get {
                return ResourceManager.GetString("ReportStandardSelectedViewTableDown", resourceCulture);
            }
        }
        
        public static string ReportStandardSelectedViewTableSelected {
            get {
                return ResourceManager.GetString("ReportStandardSelectedViewTableSelected", resourceCulture);
            }
        }
        
        public static string ReportStandardSelectedViewTableUp {
            get {
                return ResourceManager.GetString("ReportStandardSelectedViewTableUp", resourceCulture);
            }
        }
        
        public static string ReportStandardSelectedViewTableViewName {
            get {
                return ResourceManager.GetString("ReportStandardSelectedViewTableViewName", resourceCulture);
            }
        }
        
        public static string ReportTemplateLoadsDifferentType {
            get {
                return ResourceManager.GetString("ReportTemplateLoadsDifferentType", resourceCulture);
            }
        }
        
        public static string ReportTypeAssessment {
            get {
                return ResourceManager.GetString("ReportTypeAssessment", resourceCulture);
            }
        }
        
        public static string ReportTypeMapping {
            get {
                return ResourceManager.GetString("ReportTypeMapping", resourceCulture);
            }
        }
        
        public static string ReportTypeStandard {
            get {
                return ResourceManager.GetString("ReportTypeStandard", resourceCulture);
            }
        }
        
        public static string ReportZoomNameCurrentChart {
            get {
                return ResourceManager.GetString("ReportZoomNameCurrentChart", resourceCulture);
            }
        }
        
        public static string ReportZoomNameOverview {
            get {
                return ResourceManager.GetString("ReportZoomNameOverview", resourceCulture);
            }
        }
        
        public static string SaveForLMFPackageText {
            get {
                return ResourceManager.GetString("SaveForLMFPackageText", resourceCulture);
            }
        }
        
        public static string SaveForLMFPackageTooltip {
            get {
                return ResourceManager.GetString("SaveForLMFPackageTooltip", resourceCulture);
            }
        }
        
        public static string SaveLMPackageFilter {
            get {
                return ResourceManager.GetString("SaveLMPackageFilter", resourceCulture);
            }
        }
        
        public static string SaveProjectFileFilter {
            get {
                return ResourceManager.GetString("SaveProjectFileFilter", resourceCulture);
            }
        }
        
        public static string SaveReportTemplateFileFilter {
            get {
                return ResourceManager.GetString("SaveReportTemplateFileFilter", resourceCulture);
            }
        }
        
        public static string StandardReportColumnSensorID {
            get {
                return ResourceManager.GetString("StandardReportColumnSensorID", resourceCulture);
            }
        }
        
        public static string TableViewDateTime {
            get {
                return ResourceManager.GetString("TableViewDateTime", resourceCulture);
            }
        }
        
        public static string TableViewTimeSpan {
            get {
                return ResourceManager.GetString("TableViewTimeSpan", resourceCulture);
            }
        }
        
        public static string TableViewValueFlagAlarm {
            get {
                return ResourceManager.GetString("TableViewValueFlagAlarm", resourceCulture);
            }
        }
        
        public static string TableViewValueFlagTransit {
            get {
                return ResourceManager.GetString("TableViewValueFlagTransit", resourceCulture);
            }
        }
        
        public static string TimeBasedMarker {
            get {
                return ResourceManager.GetString("TimeBasedMarker", resourceCulture);
            }
        }
        
        public static string UnitDay {
            get {
                return ResourceManager.GetString("UnitDay", resourceCulture);
            }
        }
        
        public static string UnitHour {
            get {
                return ResourceManager.GetString("UnitHour", resourceCulture);
            }
        }
        
        public static string UnitMinute {
            get {
                return ResourceManager.GetString("UnitMinute", resourceCulture);
            }
        }
        
        public static string UnitMKTActivationEnergy {
            get {
                return ResourceManager.GetString("UnitMKTActivationEnergy", resourceCulture);
            }
        }
        
        public static string UnitRelativeHumidity {
            get {
                return ResourceManager.GetString("UnitRelativeHumidity", resourceCulture);
            }
        }
        
        public static string UnitSecond {
            get {
                return ResourceManager.GetString("UnitSecond", resourceCulture);
            }
        }
        
        public static string UnitTemperatureCelsius {
            get {
                return ResourceManager.GetString("UnitTemperatureCelsius", resourceCulture);
            }
        }
        
        public static string UnitTemperatureFahrenheit {
            get {
                return ResourceManager.GetString("UnitTemperatureFahrenheit", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone1 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone1", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone2 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone2", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone3 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone3", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone4 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone4", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone5 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone5", resourceCulture);
            }
        }
        
        public static string UserControlThresholdZone6 {
            get {
                return ResourceManager.GetString("UserControlThresholdZone6", resourceCulture);
            }
        }
        
        public static string ViewChartLegendComment {
            get {
                return ResourceManager.GetString("ViewChartLegendComment", resourceCulture);
            }
        }
        
        public static string ViewChartLegendDown {
            get {
                return ResourceManager.GetString("ViewChartLegendDown", resourceCulture);
            }
        }
        
        public static string ViewChartLegendEndTime {
            get {
                return ResourceManager.GetString("ViewChartLegendEndTime", resourceCulture);
            }
        }
        
        public static string ViewChartLegendMove {
            get {
                return ResourceManager.GetString("ViewChartLegendMove", resourceCulture);
            }
        }
        
        public static string ViewChartLegendSetEndTime {
            get {
                return ResourceManager.GetString("ViewChartLegendSetEndTime", resourceCulture);
            }
        }
        
        public static string ViewChartLegendSetStartTime {
            get {
                return ResourceManager.GetString("ViewChartLegendSetStartTime", resourceCulture);
            }
        }
        
        public static string ViewChartLegendStartTime {
            get {
                return ResourceManager.GetString("ViewChartLegendStartTime", resourceCulture);
            }
        }
        
        public static string ViewChartLegendToggleEditing {
            get {
                return ResourceManager.GetString("ViewChartLegendToggleEditing", resourceCulture);
            }
        }
        
        public static string ViewChartLegendTogglePreview {
            get {
                return ResourceManager.GetString("ViewChartLegendTogglePreview", resourceCulture);
            }
        }
        
        public static string ViewChartLegendUp {
            get {
                return ResourceManager.GetString("ViewChartLegendUp", resourceCulture);
            }
        }
        
        public static string ViewChartLegendValue {
            get {
                return ResourceManager.GetString("ViewChartLegendValue", resourceCulture);
            }
        }
        
        public static string ViewChartLegendYLeft {
            get {
                return ResourceManager.GetString("ViewChartLegendYLeft", resourceCulture);
            }
        }
        
        public static string ViewChartLegendYLeftRight {
            get {
                return ResourceManager.GetString("ViewChartLegendYLeftRight", resourceCulture);
            }
        }
        
        public static string ViewChartLegendYRight {
            get {
                return ResourceManager.GetString("ViewChartLegendYRight", resourceCulture);
            }
        }
        
        public static string ViewerEditionBasic {
            get {
                return ResourceManager.GetString("ViewerEditionBasic", resourceCulture);
            }
        }
        
        public static string ViewerEditionBasicDomain {
            get {
                return ResourceManager.GetString("ViewerEditionBasicDomain", resourceCulture);
            }
        }
        
        public static string ViewerEditionFenretorGroup {
            get {
                return ResourceManager.GetString("ViewerEditionFenretorGroup", resourceCulture);
            }
        }
        
        public static string ViewerEditionFenretorGroupDomain {
            get {
                return ResourceManager.GetString("ViewerEditionFenretorGroupDomain", resourceCulture);
            }
        }
        
        public static string ViewerEditionProfessional {
            get {
                return ResourceManager.GetString("ViewerEditionProfessional", resourceCulture);
            }
        }
        
        public static string ViewerEditionProfessionalDomain {
            get {
                return ResourceManager.GetString("ViewerEditionProfessionalDomain", resourceCulture);
            }
        }
        
        public static string ViewerPdfIDNotInList {
            get {
                return ResourceManager.GetString("ViewerPdfIDNotInList", resourceCulture);
            }
        }
        
        public static string ViewMarkerComment {
            get {
                return ResourceManager.GetString("ViewMarkerComment", resourceCulture);
            }
        }
        
        public static string ViewMarkerDateTime {
            get {
                return ResourceManager.GetString("ViewMarkerDateTime", resourceCulture);
            }
        }
        
        public static string ViewMarkerDelete {
            get {
                return ResourceManager.GetString("ViewMarkerDelete", resourceCulture);
            }
        }
        
        public static string ViewMarkerFileName {
            get {
                return ResourceManager.GetString("ViewMarkerFileName", resourceCulture);
            }
        }
        
        public static string ViewMarkerLabel {
            get {
                return ResourceManager.GetString("ViewMarkerLabel", resourceCulture);
            }
        }
        
        public static string ViewMarkerValue {
            get {
                return ResourceManager.GetString("ViewMarkerValue", resourceCulture);
            }
        }
        
        public static string WarningCantSortby {
            get {
                return ResourceManager.GetString("WarningCantSortby", resourceCulture);
            }
        }
        
        public static string WarningDifferentActivationEngery {
            get {
                return ResourceManager.GetString("WarningDifferentActivationEngery", resourceCulture);
            }
        }
        
        public static string WarningJustOnePDFActive {
            get {
                return ResourceManager.GetString("WarningJustOnePDFActive", resourceCulture);
            }
        }
        
        public static string WarningMoreThanMaxPDFActive {
            get {
                return ResourceManager.GetString("WarningMoreThanMaxPDFActive", resourceCulture);
            }
        }
        
        public static string WarningNCValues {
            get {
                return ResourceManager.GetString("WarningNCValues", resourceCulture);
            }
        }
        
        public static string WarningOverlayOffsetsSetsGraphOutOffDateTimeRange {
            get {
                return ResourceManager.GetString("WarningOverlayOffsetsSetsGraphOutOffDateTimeRange", resourceCulture);
            }
        }
        
        public static string WarningSetDataRangeTypeToCursorsButCursorSettingNotTwo {
            get {
                return ResourceManager.GetString("WarningSetDataRangeTypeToCursorsButCursorSettingNotTwo", resourceCulture);
            }
        }
        
        public static string WarningSettingsLabelRadiusToSmall {
            get {
                return ResourceManager.GetString("WarningSettingsLabelRadiusToSmall", resourceCulture);
            }
        }
        
        public static string ZoomFree {
            get {
                return ResourceManager.GetString("ZoomFree", resourceCulture);
            }
        }
        
        public static string ZoomNameAllData {
            get {
                return ResourceManager.GetString("ZoomNameAllData", resourceCulture);
            }
        }
        
        public static string ZoomOff {
            get {
                return ResourceManager.GetString("ZoomOff", resourceCulture);
            }
        }
        
        public static string DataFromPC {
            get {
                return ResourceManager.GetString("DataFromPC", resourceCulture);
            }
        }
        
        public static string UTCOffsetHeader {
            get {
                return ResourceManager.GetString("UTCOffsetHeader", resourceCulture);
            }
        }
        
        public static string UTCAlarmHeader {
            get {
                return ResourceManager.GetString("UTCAlarmHeader", resourceCulture);
            }
        }
        
        public static string TimeZoneHeader {
            get {
                return ResourceManager.GetString("TimeZoneHeader", resourceCulture);
            }
        }
        
        public static string DSTHeader {
            get {
                return ResourceManager.GetString("DSTHeader", resourceCulture);
            }
        }
        
        public static string StartHeader {
            get {
                return ResourceManager.GetString("StartHeader", resourceCulture);
            }
        }
        
        public static string StopHeader {
            get {
                return ResourceManager.GetString("StopHeader", resourceCulture);
            }
        }
        
        public static string FENRETORViewerHeader {
            get {
                return ResourceManager.GetString("FENRETORViewerHeader", resourceCulture);
            }
        }
        
        public static string LiberoManagerHeader {
            get {
                return ResourceManager.GetString("LiberoManagerHeader", resourceCulture);
            }
        }
        
        public static string UTCStart {
            get {
                return ResourceManager.GetString("UTCStart", resourceCulture);
            }
        }
        
        public static string UTCStop {
            get {
                return ResourceManager.GetString("UTCStop", resourceCulture);
            }
        }
        
        public static string TZStart {
            get {
                return ResourceManager.GetString("TZStart", resourceCulture);
            }
        }
        
        public static string TZStop {
            get {
                return ResourceManager.GetString("TZStop", resourceCulture);
            }
        }
        
        public static string DSTStart {
            get {
                return ResourceManager.GetString("DSTStart", resourceCulture);
            }
        }
        
        public static string DSTStop {
            get {
                return ResourceManager.GetString("DSTStop", resourceCulture);
            }
        }
        
        public static string FENRETORViewerPDFFilename {
            get {
                return ResourceManager.GetString("FENRETORViewerPDFFilename", resourceCulture);
            }
        }
        
        public static string FENRETORViewerPDFFilepath {
            get {
                return ResourceManager.GetString("FENRETORViewerPDFFilepath", resourceCulture);
            }
        }
        
        public static string FENRETORViewerReportNumber {
            get {
                return ResourceManager.GetString("FENRETORViewerReportNumber", resourceCulture);
            }
        }
        
        public static string FENRETORViewerAlarmState {
            get {
                return ResourceManager.GetString("FENRETORViewerAlarmState", resourceCulture);
            }
        }
        
        public static string FENRETORViewerReportTitle {
            get {
                return ResourceManager.GetString("FENRETORViewerReportTitle", resourceCulture);
            }
        }
        
        public static string FENRETORViewerReportLayoutTitle {
            get {
                return ResourceManager.GetString("FENRETORViewerReportLayoutTitle", resourceCulture);
            }
        }
        
        public static string FENRETORViewerCreatedBy {
            get {
                return ResourceManager.GetString("FENRETORViewerCreatedBy", resourceCulture);
            }
        }
        
        public static string FENRETORViewerCreatedOn {
            get {
                return ResourceManager.GetString("FENRETORViewerCreatedOn", resourceCulture);
            }
        }
        
        public static string FENRETORViewerScheduledOn {
            get {
                return ResourceManager.GetString("FENRETORViewerScheduledOn", resourceCulture);
            }
        }
        
        public static string FENRETORViewerWithAuthority {
            get {
                return ResourceManager.GetString("FENRETORViewerWithAuthority", resourceCulture);
            }
        }
        
        public static string FENRETORViewerWithSignature {
            get {
                return ResourceManager.GetString("FENRETORViewerWithSignature", resourceCulture);
            }
        }
        
        public static string FENRETORViewerUTCOffset {
            get {
                return ResourceManager.GetString("FENRETORViewerUTCOffset", resourceCulture);
            }
        }
        
        public static string FENRETORViewerDST {
            get {
                return ResourceManager.GetString("FENRETORViewerDST", resourceCulture);
            }
        }
        
        public static string FENRETORViewerUTCAlarm {
            get {
                return ResourceManager.GetString("FENRETORViewerUTCAlarm", resourceCulture);
            }
        }
        
        public static string FENRETORViewerTZ {
            get {
                return ResourceManager.GetString("FENRETORViewerTZ", resourceCulture);
            }
        }
        
        public static string FENRETORViewerDSTAlarm {
            get {
                return ResourceManager.GetString("FENRETORViewerDSTAlarm", resourceCulture);
            }
        }
        
        public static string LMLoggerID {
            get {
                return ResourceManager.GetString("LMLoggerID", resourceCulture);
            }
        }
        
        public static string LMRecords {
            get {
                return ResourceManager.GetString("LMRecords", resourceCulture);
            }
        }
        
        public static string LMAlarmState {
            get {
                return ResourceManager.GetString("LMAlarmState", resourceCulture);
            }
        }
        
        public static string LMStart1 {
            get {
                return ResourceManager.GetString("LMStart1", resourceCulture);
            }
        }
        
        public static string LMInterval1 {
            get {
                return ResourceManager.GetString("LMInterval1", resourceCulture);
            }
        }
        
        public static string LMReps1 {
            get {
                return ResourceManager.GetString("LMReps1", resourceCulture);
            }
        }
        
        public static string LMStart2 {
            get {
                return ResourceManager.GetString("LMStart2", resourceCulture);
            }
        }
        
        public static string LMInterval2 {
            get {
                return ResourceManager.GetString("LMInterval2", resourceCulture);
            }
        }
        
        public static string LMReps2 {
            get {
                return ResourceManager.GetString("LMReps2", resourceCulture);
            }
        }
        
        public static string LMCHLParam {
            get {
                return ResourceManager.GetString("LMCHLParam", resourceCulture);
            }
        }
    }
}
