/*
 * Holds settings for launching an external application with a command line, either immediately or
 * at shutdown, with an option about including the application path. It only stores values. Compare
 * checks all five settings, and Clone copies them.
 */
using System;
using System.IO;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class SmartStartLauncher
    {
        // class enums
        public enum ExecuteModeType
        {
            Immediately = 0,
            AtShutdown = 1
        }




        // variables
        private bool enabled;
        private string application;
        private string commandLine;
        private bool includeApplication;
        private ExecuteModeType executeMode;




		#region Constructors

		/// <summary>
		/// A new launcher is disabled, has an empty application and command line, and uses
		/// Immediately as its execute mode.
		/// </summary>
		public SmartStartLauncher()
		{
			enabled = false;
			application = string.Empty;
			commandLine = string.Empty;
			includeApplication = false;
			executeMode = ExecuteModeType.Immediately;
		}

		#endregion




		#region Class properties
        
		/// <summary>
		/// Plugin execution enabled or disabled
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
		/// Path to plugin application
		/// </summary>
		public string Application
		{
			get
			{
				return application;
			}

			set
			{
				application = value;
			}
		}

		/// <summary>
		/// Command line variables to plugin application
		/// </summary>
		public string CommandLine
		{
			get
			{
				return commandLine;
			}

			set
			{
				commandLine = value;
			}
		}

		/// <summary>
		/// Option - include application path in environment variable
		/// </summary>
		public bool IncludeApplication
		{
			get
			{
				return includeApplication;
			}

			set
			{
				includeApplication = value;
			}
		}

        /// <summary>
        /// Mode of plugin execution
        /// </summary>
        public ExecuteModeType ExecuteMode
        {
            get
            {
                return executeMode;
            }

            set
            {
                executeMode = value;
            }
        }
		#endregion




		#region Class methods

		/// <summary>
		/// DataToCompare must not be null. Strings are compared by value, so an empty string does
		/// not equal null.
		/// </summary>
		public bool Compare(SmartStartLauncher DataToCompare)
		{
			if (Enabled != DataToCompare.Enabled) { return (false); }
			if (Application != DataToCompare.Application) { return (false); }
			if (CommandLine != DataToCompare.CommandLine) { return (false); }
			if (IncludeApplication != DataToCompare.IncludeApplication) { return (false); }
			if (ExecuteMode != DataToCompare.ExecuteMode) { return (false); }

			return (true);
		}

		/// <summary>
		/// A memberwise copy gives an independent instance, because every field is a bool, an enum
		/// or a string.
		/// </summary>
		public SmartStartLauncher Clone()
		{
			return (SmartStartLauncher)MemberwiseClone();
		}

		#endregion
    }
}
