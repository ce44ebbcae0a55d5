namespace FENRETOR.Viewer.Common {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ResourceReportStandard {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceReportStandard() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Viewer.Common.ResourceReportStandard", typeof(ResourceReportStandard).Assembly);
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
        
        public static string AdditionalInformationCaption {
            get {
                return ResourceManager.GetString("AdditionalInformationCaption", resourceCulture);
            }
        }
        
        public static string AttachmentsPageCaption {
            get {
                return ResourceManager.GetString("AttachmentsPageCaption", resourceCulture);
            }
        }
        
        public static string AverageCaption {
            get {
                return ResourceManager.GetString("AverageCaption", resourceCulture);
            }
        }
        
        public static string DefaultTemplateFileName {
            get {
                return ResourceManager.GetString("DefaultTemplateFileName", resourceCulture);
            }
        }
        
        public static string FooterPage {
            get {
                return ResourceManager.GetString("FooterPage", resourceCulture);
            }
        }
        
        public static string HeaderText1Bold {
            get {
                return ResourceManager.GetString("HeaderText1Bold", resourceCulture);
            }
        }
        
        public static string HeaderText1Normal {
            get {
                return ResourceManager.GetString("HeaderText1Normal", resourceCulture);
            }
        }
        
        public static string HeaderText2 {
            get {
                return ResourceManager.GetString("HeaderText2", resourceCulture);
            }
        }
        
        public static string HeaderText2Join {
            get {
                return ResourceManager.GetString("HeaderText2Join", resourceCulture);
            }
        }
        
        public static string MarkerDateTimeCaption {
            get {
                return ResourceManager.GetString("MarkerDateTimeCaption", resourceCulture);
            }
        }
        
        public static string MarkerLabelCaption {
            get {
                return ResourceManager.GetString("MarkerLabelCaption", resourceCulture);
            }
        }
        
        public static string MarkerPdfId {
            get {
                return ResourceManager.GetString("MarkerPdfId", resourceCulture);
            }
        }
        
        public static string MarkerRemarksCaption {
            get {
                return ResourceManager.GetString("MarkerRemarksCaption", resourceCulture);
            }
        }
        
        public static string MarkerSensorId {
            get {
                return ResourceManager.GetString("MarkerSensorId", resourceCulture);
            }
        }
        
        public static string MarkerValueCaption {
            get {
                return ResourceManager.GetString("MarkerValueCaption", resourceCulture);
            }
        }
        
        public static string MemoDateTimeCaption {
            get {
                return ResourceManager.GetString("MemoDateTimeCaption", resourceCulture);
            }
        }
        
        public static string MemoRemarksCaption {
            get {
                return ResourceManager.GetString("MemoRemarksCaption", resourceCulture);
            }
        }
        
        public static string MemoUserCaption {
            get {
                return ResourceManager.GetString("MemoUserCaption", resourceCulture);
            }
        }
        
        public static string NotApplicable {
            get {
                return ResourceManager.GetString("NotApplicable", resourceCulture);
            }
        }
        
        public static string SensorUnitCaption {
            get {
                return ResourceManager.GetString("SensorUnitCaption", resourceCulture);
            }
        }
        
        public static string StatisticsActivationEnergyCaption {
            get {
                return ResourceManager.GetString("StatisticsActivationEnergyCaption", resourceCulture);
            }
        }
        
        public static string StatisticsAlarmCaption {
            get {
                return ResourceManager.GetString("StatisticsAlarmCaption", resourceCulture);
            }
        }
        
        public static string StatisticsAverageCaption {
            get {
                return ResourceManager.GetString("StatisticsAverageCaption", resourceCulture);
            }
        }
        
        public static string StatisticsCaption {
            get {
                return ResourceManager.GetString("StatisticsCaption", resourceCulture);
            }
        }
        
        public static string StatisticsHighestValueCaption {
            get {
                return ResourceManager.GetString("StatisticsHighestValueCaption", resourceCulture);
            }
        }
        
        public static string StatisticsLowestValueCaption {
            get {
                return ResourceManager.GetString("StatisticsLowestValueCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMaxThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsMaxThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMaxThresholdHumidityCaption {
            get {
                return ResourceManager.GetString("StatisticsMaxThresholdHumidityCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMaxThresholdTemperatureCaption {
            get {
                return ResourceManager.GetString("StatisticsMaxThresholdTemperatureCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMinThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsMinThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMinThresholdHumidityCaption {
            get {
                return ResourceManager.GetString("StatisticsMinThresholdHumidityCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMinThresholdTemperatureCaption {
            get {
                return ResourceManager.GetString("StatisticsMinThresholdTemperatureCaption", resourceCulture);
            }
        }
        
        public static string StatisticsMKTCaption {
            get {
                return ResourceManager.GetString("StatisticsMKTCaption", resourceCulture);
            }
        }
        
        public static string StatisticsPdfId {
            get {
                return ResourceManager.GetString("StatisticsPdfId", resourceCulture);
            }
        }
        
        public static string StatisticsRangeCaption {
            get {
                return ResourceManager.GetString("StatisticsRangeCaption", resourceCulture);
            }
        }
        
        public static string StatisticsSensorColorCaption {
            get {
                return ResourceManager.GetString("StatisticsSensorColorCaption", resourceCulture);
            }
        }
        
        public static string StatisticsSensorId {
            get {
                return ResourceManager.GetString("StatisticsSensorId", resourceCulture);
            }
        }
        
        public static string StatisticsStdDeviationCaption {
            get {
                return ResourceManager.GetString("StatisticsStdDeviationCaption", resourceCulture);
            }
        }
        
        public static string StatisticsTOutMinMaxCaption {
            get {
                return ResourceManager.GetString("StatisticsTOutMinMaxCaption", resourceCulture);
            }
        }
        
        public static string StatisticsTOutMinMaxCaptionZone {
            get {
                return ResourceManager.GetString("StatisticsTOutMinMaxCaptionZone", resourceCulture);
            }
        }
        
        public static string StatisticsTValGrMaxCaption {
            get {
                return ResourceManager.GetString("StatisticsTValGrMaxCaption", resourceCulture);
            }
        }
        
        public static string StatisticsTValGrMaxCaptionZone {
            get {
                return ResourceManager.GetString("StatisticsTValGrMaxCaptionZone", resourceCulture);
            }
        }
        
        public static string StatisticsTValSmMinCaption {
            get {
                return ResourceManager.GetString("StatisticsTValSmMinCaption", resourceCulture);
            }
        }
        
        public static string StatisticsTValSmMinCaptionZone {
            get {
                return ResourceManager.GetString("StatisticsTValSmMinCaptionZone", resourceCulture);
            }
        }
        
        public static string StatisticsTWithinMinMaxCaption {
            get {
                return ResourceManager.GetString("StatisticsTWithinMinMaxCaption", resourceCulture);
            }
        }
        
        public static string StatisticsTWithinMinMaxCaptionZone {
            get {
                return ResourceManager.GetString("StatisticsTWithinMinMaxCaptionZone", resourceCulture);
            }
        }
        
        public static string StatisticsVarianceCaption {
            get {
                return ResourceManager.GetString("StatisticsVarianceCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone0ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone0ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone1ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone1ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone2ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone2ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone3And5Coupled {
            get {
                return ResourceManager.GetString("StatisticsZone3And5Coupled", resourceCulture);
            }
        }
        
        public static string StatisticsZone3And5CoupledYes {
            get {
                return ResourceManager.GetString("StatisticsZone3And5CoupledYes", resourceCulture);
            }
        }
        
        public static string StatisticsZone3ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone3ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone5ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone5ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone6ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone6ThresholdCaption", resourceCulture);
            }
        }
        
        public static string StatisticsZone7ThresholdCaption {
            get {
                return ResourceManager.GetString("StatisticsZone7ThresholdCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesEnterdByCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesEnterdByCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesIDCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesIDCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesSectionCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesSectionCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesSensorIDCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesSensorIDCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesStatementCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesStatementCaption", resourceCulture);
            }
        }
        
        public static string UsedManualEntriesValueCaption {
            get {
                return ResourceManager.GetString("UsedManualEntriesValueCaption", resourceCulture);
            }
        }
        
        public static string UsedPDFReportFileNameCaption {
            get {
                return ResourceManager.GetString("UsedPDFReportFileNameCaption", resourceCulture);
            }
        }
        
        public static string UsedPDFReportLoggerIDCaption {
            get {
                return ResourceManager.GetString("UsedPDFReportLoggerIDCaption", resourceCulture);
            }
        }
        
        public static string UsedPDFReportPDFID {
            get {
                return ResourceManager.GetString("UsedPDFReportPDFID", resourceCulture);
            }
        }
        
        public static string UsedPDFReportReportIDCaption {
            get {
                return ResourceManager.GetString("UsedPDFReportReportIDCaption", resourceCulture);
            }
        }
        
        public static string UsedPDFReportSectionCaption {
            get {
                return ResourceManager.GetString("UsedPDFReportSectionCaption", resourceCulture);
            }
        }
        
        public static string ValueTableCaption {
            get {
                return ResourceManager.GetString("ValueTableCaption", resourceCulture);
            }
        }
        
        public static string ValueTableDateTimeCaption {
            get {
                return ResourceManager.GetString("ValueTableDateTimeCaption", resourceCulture);
            }
        }
        
        public static string ValueTableRowNumberCaption {
            get {
                return ResourceManager.GetString("ValueTableRowNumberCaption", resourceCulture);
            }
        }
        
        public static string ValueTableValueCaption {
            get {
                return ResourceManager.GetString("ValueTableValueCaption", resourceCulture);
            }
        }
    }
}
