using System;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
	/// <summary>
	/// Class allowing the storage of an arbitrary key - value pair for storing user properties.
	/// </summary>
	[Serializable]
	public class UserKeyValue
	{
		private string key;
		private string val;

		/// <summary>
		/// Defaults to empty strings so a deserialized entry with missing elements still has
		/// non-null Key and Val.
		/// </summary>
		public UserKeyValue()
		{   
			this.key = String.Empty;
			this.val = String.Empty;
		}

		/// <summary>
		/// Stores the arguments as given; null is not replaced by an empty string here.
		/// </summary>
		public UserKeyValue(string key, string val)
		{
			this.key = key;
			this.val = val;
		}

		public string Key
		{
			get { return key; }
			set { key = value; }
		}
		public string Val
		{
			get { return val; }
			set { val = value; }
		}
	}
}
