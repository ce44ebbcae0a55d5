namespace FENRETOR.Viewer.Model
{
	using System;
	using System.Xml;
	using FENRETOR.Viewer.Common;

	/// <summary>
	/// Read-only description of one report, filled by LoadFromXml. Until then Reset leaves the ID,
	/// checksum and line arrays null and the title and file name empty.
	/// </summary>
	public class Description : IDescription
	{
		#region Public members

		/// <summary>
		/// Initializes a new instance of the <see cref="Description"/> class.
		/// </summary>
		public Description() : base()
		{
			this.Reset();
		}

		#endregion

		#region IDescription Members

		/// <summary>
		/// Non-editable string that is read from the logger during profile generation.
		/// Uniquely identifies the logger configuration. Used to match logger values
		/// with a profile.
		/// </summary>
		public string ProfileChecksum { get { return this.m_ProfileChecksum; } }

		/// <summary>
		/// Non-editable string that is read from the logger during profile generation.
		/// Uniquely identifies the logger configuration. Used to match logger values
		/// with a profile.
		/// </summary>
		public string ProfileID { get { return this.m_ProfileID; } }

		/// <summary>
		/// Non-editable string that is read from the logger during profile generation.
		/// Used as a description header in the final report.
		/// </summary>
		public string ReportTitle { get { return this.m_ReportTitle; } }

		/// <summary>
		/// Editable lines of the description.
		/// </summary>
		public string[] InfoLines { get { return this.m_InfoLines; } }

		/// <summary>
		/// Editable lines of the description.
		/// </summary>
		public string[] InfoFields { get { return this.m_InfoFields; } }

		/// <summary>
		/// Non-Editable lines of the description.
		/// </summary>
		public string[] HiddenLines { get { return this.m_HiddenLines; } }

		/// <summary>
		/// Non-Editable file name of the report.
		/// </summary>
		public string FileName { get { return this.m_FileName; } }

		/// <summary>
		/// Non-Editable report number of the report.
		/// </summary>
		public int ReportNumber { get { return this.m_ReportNumber; } }

		#endregion

		#region Internal members

		internal void Reset()
		{
			this.m_ProfileChecksum = null;
			this.m_ProfileID = null;
			this.m_ReportTitle = string.Empty;
			this.m_InfoLines = null;
			this.m_InfoFields = null;
			this.m_HiddenLines = null;
			this.m_FileName = string.Empty;
			this.m_ReportNumber = 0;
		}

		/// <summary>
		/// Initialize out of viewer xml document
		/// </summary>
		/// <param name="viewerXmlDocument">
		/// The xml document with that data.
		/// </param>
		internal void LoadFromXml(XmlElement viewerXmlDocument)
		{
			// SelectNodes(...)[0] returns null when nothing matches, so a missing element fails on
			// the next dereference with a NullReferenceException rather than a clear error.
			XmlNode description = viewerXmlDocument.SelectNodes(StringTable.GetString(39715))[0];
			XmlNode formatVersion = description.SelectNodes(StringTable.GetString(39738))[0];
			// The value read here is compared against the same codes 57000 and 57100 that Device
			// treats as logger family codes.
			int vFormatVersion = XmlConvert.ToInt32(formatVersion.InnerText);
			XmlNode firmware = description.SelectNodes(StringTable.GetString(40311))[0];
			string[] fwParts = firmware.InnerText.Split('.');
			int fwMain = 0;
			int fwSub = 0;
			// Firmware is parsed as numbers only for code 57000. Any other code leaves fwMain and
			// fwSub at 0, so only the 57100 check below can enable the newer fields.
			if ((vFormatVersion == 57000))
			{
				// A firmware text without a dot makes fwParts[1] throw IndexOutOfRangeException. A
				// non-numeric part makes XmlConvert throw FormatException.
				fwMain = XmlConvert.ToInt32(fwParts[0]);
				fwSub = XmlConvert.ToInt32(fwParts[1]);
			}
			XmlNode data = viewerXmlDocument.SelectNodes(StringTable.GetString(40362))[0];

			// The same gate appears in Device, LoggingResults and LoggingResultSensor. It holds
			// for code 57100, or for firmware above 1.21, e.g. 1.22 or 2.00 but not 1.21. If it
			// fails, ProfileChecksum and ProfileID stay null.
			if ((vFormatVersion == 57100) || ((fwMain == 1) && (fwSub > 21)) || (fwMain > 1))
			{
				XmlNode checksum = data.SelectNodes(StringTable.GetString(40382))[0];
				this.m_ProfileChecksum = checksum.InnerText;

				XmlNode description_profile_id = data.SelectNodes(StringTable.GetString(33358))[0];
				this.m_ProfileID = description_profile_id.InnerText;
			}

			XmlNode report_title = data.SelectNodes(StringTable.GetString(33344))[0];
			this.m_ReportTitle = report_title.InnerText;

			XmlNodeList info_lines = data.SelectNodes(StringTable.GetString(33364));
			// Eight slots, filled by a 1-based index attribute. An index of 0 or above 8 throws
			// IndexOutOfRangeException. Lines that are absent stay null, and a duplicate index
			// overwrites the earlier line.
			this.m_InfoLines = new string[8];
			foreach (XmlNode node in info_lines)
			{
				int index = XmlConvert.ToInt32(node.Attributes[StringTable.GetString(39852)].Value) - 1;
				this.m_InfoLines[index] = node.InnerText;
			}

			// InfoFields and HiddenLines are only read for code 57100. For other codes they stay
			// null, not empty arrays.
			if ((vFormatVersion == 57100))
			{
				XmlNodeList info_fields = data.SelectNodes(StringTable.GetString(33389));
				this.m_InfoFields = new string[8];
				foreach (XmlNode node in info_fields)
				{
					int index = XmlConvert.ToInt32(node.Attributes[StringTable.GetString(39852)].Value) - 1;
					this.m_InfoFields[index] = node.InnerText;
				}


				XmlNodeList hidden_lines = data.SelectNodes(StringTable.GetString(33383));
				// HiddenLines has two slots, so only index attributes 1 and 2 are accepted.
				this.m_HiddenLines = new string[2];
				foreach (XmlNode node in hidden_lines)
				{
					int index = XmlConvert.ToInt32(node.Attributes[StringTable.GetString(39852)].Value) - 1;
					this.m_HiddenLines[index] = node.InnerText;
				}
			}

			XmlNode file_name = data.SelectNodes(StringTable.GetString(33402))[0];
			this.m_FileName = file_name.InnerText;
			XmlNode report_number = data.SelectNodes(StringTable.GetString(33395))[0];
			this.m_ReportNumber = XmlConvert.ToInt32(report_number.InnerText);
		}
		#endregion

		#region Member variables

		private string m_ProfileChecksum;
		private string m_ProfileID;
		private string m_ReportTitle;
		private string[] m_InfoLines;
		private string[] m_InfoFields;
		private string[] m_HiddenLines;
		private string m_FileName;
		private int m_ReportNumber;

		#endregion
	}
}
