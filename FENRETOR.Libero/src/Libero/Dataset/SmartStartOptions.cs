/*
 * Keeps general SmartStart settings: a plugin timeout, a file-checksum flag, messages for plugin
 * success and failure, and five generic options. The timeout is stored in milliseconds but exposed
 * in whole seconds, and Compare goes through that seconds view. Clone copies memberwise, which
 * yields an independent instance because every field is a value type or a string.
 */
using System;

namespace FENRETOR.Libero.Dataset
{
    [Serializable]
    public class SmartStartOptions
    {
		#region Constructors

		public SmartStartOptions()
		{
			// This is stored directly in milliseconds, so the default reads back as 5 through
			// PluginTimeout.
			pluginTimeout = 5000;
			addFileChecksum = false;
			pluginSuccessMessage = string.Empty;
			pluginFailedMessage = string.Empty;
			option1 = string.Empty;
			option2 = string.Empty;
			option3 = string.Empty;
			option4 = false;
			option5 = false;
		}

		#endregion




		#region Class methods

		public SmartStartOptions Clone()
		{
			return (SmartStartOptions)MemberwiseClone();
		}

		#endregion




		#region Class variables

		// variables
		private int pluginTimeout;
		private bool addFileChecksum;
        private string pluginSuccessMessage;
        private string pluginFailedMessage;
		private string option1;
		private string option2;
		private string option3;
		private bool option4;
		private bool option5;

		#endregion




		#region Class properties
        
		/// <summary>
		/// Timeout of plugin execution in seconds
		/// </summary>
		public int PluginTimeout
		{
			get
			{
                // Integer division truncates, so a stored 5999 would read as 5.
                return pluginTimeout / 1000;  // return in seconds
			}

			set
			{
                // Setting 3 stores 3000. In the default unchecked context, values above 2147483
                // seconds overflow the int and wrap around.
                pluginTimeout = value * 1000;  // save as miliseconds
			}
		}

		/// <summary>
		/// Add checksum to the file
		/// </summary>
		public bool AddFileChecksum
		{
			get
			{
				return addFileChecksum;
			}

			set
			{
				addFileChecksum = value;
			}
		}

        /// <summary>
        /// Message to show, when plugin is executed successfully
        /// </summary>
        public string PluginSuccessMessage
        {
            get
            {
                return pluginSuccessMessage;
            }

            set
            {
                pluginSuccessMessage = value;
            }
        }

        /// <summary>
        /// Message to show, when plugin is executed unsuccessfully
        /// </summary>
        public string PluginFailedMessage
        {
            get
            {
                return pluginFailedMessage;
            }

            set
            {
                pluginFailedMessage = value;
            }
        }

        /// <summary>
		/// Option 1
		/// </summary>
		public string Option1
		{
			get
			{
				return option1;
			}

			set
			{
				option1 = value;
			}
		}

		/// <summary>
		/// Option 2
		/// </summary>
		public string Option2
		{
			get
			{
				return option2;
			}

			set
			{
				option2 = value;
			}
		}

		/// <summary>
		/// Option 3
		/// </summary>
		public string Option3
		{
			get
			{
				return option3;
			}

			set
			{
				option3 = value;
			}
		}

		/// <summary>
		/// Option 4
		/// </summary>
		public bool Option4
		{
			get
			{
				return option4;
			}

			set
			{
				option4 = value;
			}
		}

		/// <summary>
		/// Option 5
		/// </summary>
		public bool Option5
		{
			get
			{
				return option5;
			}

			set
			{
				option5 = value;
			}
		}




		#endregion




		#region Class methods

		/// <summary>
		/// Every option takes part in the comparison.
		/// </summary>
		public bool Compare(SmartStartOptions DataToCompare)
		{
			// The timeout is compared in seconds, so stored millisecond values within the same
			// whole second, such as 5000 and 5999, count as equal.
			if (PluginTimeout != DataToCompare.PluginTimeout) { return (false); }
			if (AddFileChecksum != DataToCompare.AddFileChecksum) { return (false); }
			if (PluginSuccessMessage != DataToCompare.PluginSuccessMessage) { return (false); }
			if (PluginFailedMessage != DataToCompare.PluginFailedMessage) { return (false); }
			// The generic string options compare by value, and a null string equals only another
			// null.
			if (Option1 != DataToCompare.Option1) { return (false); }
			if (Option2 != DataToCompare.Option2) { return (false); }
			if (Option3 != DataToCompare.Option3) { return (false); }
			if (Option4 != DataToCompare.Option4) { return (false); }
			if (Option5 != DataToCompare.Option5) { return (false); }

			return (true);
		}

		#endregion
    }
}
