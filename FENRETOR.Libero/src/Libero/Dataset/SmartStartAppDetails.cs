using System;

namespace FENRETOR.Libero.Dataset {
	/// <summary>
	/// Summary description for SmartStartAppDetails.
	/// </summary>
	[Serializable]
	public class SmartStartAppDetails {
		/// <summary>
		/// Only WindowTitle has a non-empty default; every other field starts empty, false or at
		/// the far-future expiry set in the constructor.
		/// </summary>
		private string windowTitle;
		private string language;
		private bool executionPasswordEnabled;
		private string executionPassword;
		private bool expiryDateEnabled;
		private DateTime expiryDate;
		private string filename;

		public SmartStartAppDetails() {
			windowTitle = "LIBERO SmartStart";
			language = String.Empty;
			executionPasswordEnabled = false;
			executionPassword = String.Empty;
			expiryDateEnabled = false;
			// The expiry is set far in the future, so it does not stop a run if ExpiryDateEnabled
			// is switched on without a date being chosen.
			expiryDate = new DateTime (2999, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			filename = String.Empty;
		}

		public String WindowTitle {
			get { return windowTitle; }
			set { windowTitle = value; }
		}

		public String Language {
			get { return language; }
			set { language = value; }
		}
		public bool ExecutionPasswordEnabled {
			get { return executionPasswordEnabled; }
			set { executionPasswordEnabled = value; }
		}

		public String ExecutionPassword {
			get { return executionPassword; }
			set { executionPassword = value; }
		}

		public bool ExpiryDateEnabled {
			get { return expiryDateEnabled; }
			set { expiryDateEnabled = value; }
		}
		public DateTime ExpiryDate {
			get { return expiryDate; }
			set { expiryDate = value; }
		}

		public String Filename {
			get { return filename; }
			set { filename = value; }
		}

		/// <summary>
		/// Method used to compare the data from an object with the corresponding values
		/// from the current item
		/// </summary>
		/// <param name="DataToCompare">The SmartStartAppDetails data, to compare against</param>
		/// <returns>true if the values are the same, false if different</returns>
		public bool Compare (SmartStartAppDetails DataToCompare) {
			// Fields are checked in declaration order and the first difference returns false.
			// DateTime equality compares ticks only, so two expiry dates that differ only in Kind
			// count as equal.
			if (WindowTitle != DataToCompare.WindowTitle)
				return false;
			if (Language != DataToCompare.Language)
				return false;
			if (ExecutionPasswordEnabled != DataToCompare.ExecutionPasswordEnabled)
				return false;
			if (ExecutionPassword != DataToCompare.ExecutionPassword)
				return false;
			if (ExpiryDateEnabled != DataToCompare.ExpiryDateEnabled)
				return false;
			if (ExpiryDate != DataToCompare.ExpiryDate)
				return false;
			if (Filename != DataToCompare.Filename)
				return false;
			return true;
		}

		public SmartStartAppDetails Clone () {
			// all fields are immutable values, a shallow copy is a full copy
			SmartStartAppDetails newObject = (SmartStartAppDetails) MemberwiseClone();
			return newObject;
		}
	}
}
