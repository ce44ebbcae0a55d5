using System;
using System.IO;

namespace FENRETOR.Libero.Dataset
{
    /// <summary>
    /// Settings for writing a CSV configuration report. Placeholders in the %Name% form are
    /// replaced when the report is written.
    /// </summary>
    [Serializable]
    public class SmartStartConfReport
    {
        // class enums
        public enum PathModeType
        {
            MyDocuments = 0,
            Desktop = 1,
            SetPath = 2
        }




        // variables
        private bool enabled;
        private string path;
        private PathModeType pathMode;
        private string subdirectories;
        private string filename;
        private string header;
        private string footer;
        private string content;
        private bool setReadOnly;
        private bool fileOverwrite;

        public SmartStartConfReport()
        {
            enabled = false;
            path = string.Empty;
            // Path is empty by default, so the location comes from PathMode, with the Desktop as
            // the base.
            pathMode = PathModeType.Desktop;
            subdirectories = "SmartStart Configuration Reports";
            // The report file name comes from the configuration date, so one file per day is
            // produced.
            filename = "%ConfigurationTime(\"yyyy-MM-dd\")%.csv";
            // Each field is quoted and separated by semicolons, so field values may contain
            // commas.
            content = "\"%LoggerID%\";" +
                "\"%ConfigurationTime(\"dd.MM.yyyy HH:mm:ss\")%\";" +
                "\"%ConfiguredFileName%\";" +
                "\"%ReportTitle%\";" +
                "\"%InfoField1%\";\"%InfoField2%\";\"%InfoField3%\";\"%InfoField4%\";\"%InfoField5%\";\"%InfoField6%\";\"%InfoField7%\";\"%InfoField8%\";" +
                "\"%InfoLine1%\";\"%InfoLine2%\";\"%InfoLine3%\";\"%InfoLine4%\";\"%InfoLine5%\";\"%InfoLine6%\";\"%InfoLine7%\";\"%InfoLine8%\";" +
                "\"%HiddenLine1%\";\"%HiddenLine2%\"";
            header = string.Empty;
            footer = string.Empty;
            // By default the report is made read-only and existing files are not overwritten.
            setReadOnly = true;
            fileOverwrite = false;
        }




		#region Class properties
        
		/// <summary>
		/// Save configuration report into file
		/// </summary>
		public bool Enabled
		{
			get
			{
				return enabled;
			}

			set
			{
				enabled = value;
			}
		}

		/// <summary>
		/// Absolute or relative path set to where the file will be saved
		/// </summary>
		public string Path
		{
			get
			{
				return path;
			}

			set
			{
				path = value;
			}
		}

        /// <summary>
        /// Mode of relative path
        /// </summary>
        public PathModeType PathMode
        {
            get
            {
                return pathMode;
            }

            set
            {
                pathMode = value;
            }
        }

		/// <summary>
		/// Subdirectories to save configuration report
		/// </summary>
		public string Subdirectories
		{
			get
			{
				return subdirectories;
			}

			set
			{
				subdirectories = value;
			}
		}

		/// <summary>
		/// Name of the file with the configuration report
		/// </summary>
		public string Filename
		{
			get
			{
				return filename;
			}

			set
			{
				filename = value;
			}
		}

		/// <summary>
		/// Header of the file with the configuration report
		/// </summary>
		public string Header
		{
			get
			{
				return header;
			}

			set
			{
				header = value;
			}
		}

		/// <summary>
		/// Footer of the file with the configuration report
		/// </summary>
		public string Footer
		{
			get
			{
				return footer;
			}

			set
			{
				footer = value;
			}
		}

		/// <summary>
		/// String in CSV format of the file with the configuration report
		/// </summary>
		public string Content
		{
			get
			{
				return content;
			}

			set
			{
				content = value;
			}
		}

		/// <summary>
		/// Set file is read only
		/// </summary>
		public bool SetReadOnly
		{
			get
			{
				return setReadOnly;
			}

			set
			{
				setReadOnly = value;
			}
		}

		/// <summary>
		/// Overwrite file with same name
		/// </summary>
		public bool FileOverwrite
		{
			get
			{
				return fileOverwrite;
			}

			set
			{
				fileOverwrite = value;
			}
		}        
		#endregion




		#region Class methods

		/// <summary>
		/// Every setting takes part in the comparison.
		/// </summary>
		public bool Compare(SmartStartConfReport DataToCompare)
		{
			if (Enabled != DataToCompare.Enabled) { return (false); }
			if (Content != DataToCompare.Content) { return (false); }
			if (Header != DataToCompare.Header) { return (false); }
			if (Footer != DataToCompare.Footer) { return (false); }
			if (Filename != DataToCompare.Filename) { return (false); }
			if (FileOverwrite != DataToCompare.FileOverwrite) { return (false); }
			if (Path != DataToCompare.Path) { return (false); }
			if (PathMode != DataToCompare.PathMode) { return (false); }
			if (SetReadOnly != DataToCompare.SetReadOnly) { return (false); }
			if (Subdirectories != DataToCompare.Subdirectories) { return (false); }
              
			return (true);
		}

		public SmartStartConfReport Clone()
		{
			return (SmartStartConfReport)MemberwiseClone();
		}


		#endregion
    }
}
