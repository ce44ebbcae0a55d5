namespace FENRETOR.Viewer.View.Report {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceFastReport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceFastReport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FENRETOR.Viewer.View.Report.ResourceFastReport", typeof(ResourceFastReport).Assembly);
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
        ///   Looks up the report template of the assessment report, one page per file (Assessment.frx).
        /// </summary>
        internal static byte[] ResourceBytes09 {
            get {
                object obj = ResourceManager.GetObject("ResourceBytes09", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the report template of the assessment report of joined files (AssessmentMultiGraph.frx).
        /// </summary>
        internal static byte[] ResourceBytes10 {
            get {
                object obj = ResourceManager.GetObject("ResourceBytes10", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the report template of the mapping report (Mapping.frx).
        /// </summary>
        internal static byte[] ResourceBytes11 {
            get {
                object obj = ResourceManager.GetObject("ResourceBytes11", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   Looks up the report template of the standard report (Standard.frx).
        /// </summary>
        internal static byte[] ResourceBytes12 {
            get {
                object obj = ResourceManager.GetObject("ResourceBytes12", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
