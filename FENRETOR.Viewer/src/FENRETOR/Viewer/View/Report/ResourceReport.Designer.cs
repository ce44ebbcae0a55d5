namespace FENRETOR.Viewer.View.Report {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceReport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Viewer.View.Report.ResourceReport", typeof(ResourceReport).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UniqueID.
        /// </summary>
        internal static string DataColumnAssessmentItemConfigurationSettings {
            get {
                return ResourceManager.GetString("DataColumnAssessmentItemConfigurationSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssessmentID.
        /// </summary>
        internal static string DataColumnAssessmentItemDataFile {
            get {
                return ResourceManager.GetString("DataColumnAssessmentItemDataFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image.
        /// </summary>
        internal static string DataColumnChartImage {
            get {
                return ResourceManager.GetString("DataColumnChartImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UniqueID.
        /// </summary>
        internal static string DataColumnPdfId {
            get {
                return ResourceManager.GetString("DataColumnPdfId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LegendUserControlProperties.
        /// </summary>
        internal static string DataTableLegendUserControlProperties {
            get {
                return ResourceManager.GetString("DataTableLegendUserControlProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDFData.
        /// </summary>
        internal static string DataTableSavedMergedPdfDetails {
            get {
                return ResourceManager.GetString("DataTableSavedMergedPdfDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PDFData.
        /// </summary>
        internal static string DataTableSavedPdfDetails {
            get {
                return ResourceManager.GetString("DataTableSavedPdfDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShowCurrentChart.
        /// </summary>
        internal static string ElementPDFGraphDatalog {
            get {
                return ResourceManager.GetString("ElementPDFGraphDatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectedDataChanged.
        /// </summary>
        internal static string ElementPDFGraphSelectedDataChanged {
            get {
                return ResourceManager.GetString("ElementPDFGraphSelectedDataChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SelectedZoomNames.
        /// </summary>
        internal static string ElementPDFGraphVisibilityElements {
            get {
                return ResourceManager.GetString("ElementPDFGraphVisibilityElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order.
        /// </summary>
        internal static string LegendColumnsSortOrder {
            get {
                return ResourceManager.GetString("LegendColumnsSortOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AssessmentReportDataName.
        /// </summary>
        internal static string ParameterAssessmentReportDataName {
            get {
                return ResourceManager.GetString("ParameterAssessmentReportDataName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PictureChart.
        /// </summary>
        internal static string PictureObjectChart {
            get {
                return ResourceManager.GetString("PictureObjectChart", resourceCulture);
            }
        }
    }
}
