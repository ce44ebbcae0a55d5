namespace FENRETOR.Viewer.Model
{
	using System;
	using System.Xml;
	using FENRETOR.Viewer.Common;

	/// <summary>
	/// Device details and health read from the report's device section. LoadFromXml throws
	/// InvalidOperationException on any state text it does not recognise.
	/// </summary>
	public class Device : IDevice
	{
		#region Public members

		/// <summary>
		/// Initializes a new instance of the <see cref="Device"/> class.
		/// </summary>
		public Device() : base()
		{
			this.Reset();
		}

		#endregion

		#region IDevice Members

		/// <summary>
		///  Device ID like LIBERO when the logger is an L-type, for example.
		/// </summary>
		public string LoggerFamily { get { return this.m_LoggerFamily; } }

		/// <summary>
		/// Numeric code of the logger family.
		/// </summary>
		public uint LoggerFamilyCode { get { return this.m_LoggerFamilyCode; } }

		/// <summary>
		///  e.g. L-21-W, information about logger type of the logger
		/// the logger type is something like the full ordering number without some stuff, which is not relevant any more, like
		/// language or clip. The logger type is filled on 10 spaces. e.g. LIBERO-10-X
		/// </summary>
		public string LoggerType { get { return this.m_Loggertype; } }

		/// <summary>
		/// e.g. 21, Internal artikelnummer of the logger without language,protection and display
		/// </summary>
		public uint LoggerTypeCode { get { return this.m_LoggerTypeCode; } }

		/// <summary>
		///  e.g. 172687365283
		/// </summary>
		public ulong LoggerID { get { return this.m_LoggerID; } }

		/// <summary>
		/// The remaining battery time.
		/// </summary>
		public TimeSpan RemainingBattery { get { return this.m_RemainingBattery; } }

		/// <summary>
		/// Dangerous!! better to look to ILoggingResults!
		/// </summary>
		public LogStateEnum LogState { get { return this.m_LogState; } }

		public TransitStateEnum CurrentTransitState { get { return this.m_CurrentTransitState; } }

		/// <summary>
		/// e.g. 2 for version 2.09
		/// </summary>
		public string FirmwareVersionMain { get { return this.m_FirmwareVersionMain; } }

		/// <summary>
		/// e.g. 09 for version 2.09
		/// </summary>
		public string FirmwareVersionSub { get { return this.m_FirmwareVersionSub; } }

		/// <summary>
		/// Same time as production time on the label
		/// </summary>
		public DateTime FactoryInitialization { get { return this.m_FactoryInitialization; } }

		public HealtyEnum? Healthy { get { return this.m_Healthy; } }

		#endregion

		#region Internal members

		internal void Reset()
		{
			this.m_LoggerFamily = string.Empty;
			this.m_LoggerFamilyCode = 0;
			this.m_Loggertype = string.Empty;
			this.m_LoggerTypeCode = 0;
			this.m_LoggerID = 0;
			this.m_RemainingBattery = TimeSpan.Zero;
			// Before loading, the defaults are Stopping and Unknown, not a "none" value.
			this.m_LogState = (LogStateEnum)LogStateEnum.Unknown;
			this.m_CurrentTransitState = (TransitStateEnum)TransitStateEnum.Unknown;
			this.m_FirmwareVersionMain = string.Empty;
			this.m_FirmwareVersionSub = string.Empty;
			this.m_FactoryInitialization = DateTime.MinValue;
			this.m_Healthy = null;
		}

		/// <summary>
		/// Initialize out of viewer xml document
		/// </summary>
		/// <param name="viewerXmlDocument">
		/// The xml document with that data.
		/// </param>
		internal void LoadFromXml(XmlElement viewerXmlDocument)
		{
			XmlNode device = viewerXmlDocument.SelectNodes(StringTable.GetString(39715))[0];
			XmlNode device_family = device.SelectNodes(StringTable.GetString(33280))[0];
			this.m_LoggerFamily = device_family.InnerText;

			XmlNode family_code = device.SelectNodes(StringTable.GetString(39738))[0];
			this.m_LoggerFamilyCode = XmlConvert.ToUInt32(family_code.InnerText);

			XmlNode device_type = device.SelectNodes(StringTable.GetString(33301))[0];
			this.m_Loggertype = device_type.InnerText;

			XmlNode type_code = device.SelectNodes(StringTable.GetString(33320))[0];
			this.m_LoggerTypeCode = XmlConvert.ToUInt32(type_code.InnerText);

			XmlNode logger_id = device.SelectNodes(StringTable.GetString(33343))[0];
			this.m_LoggerID = XmlConvert.ToUInt64(logger_id.InnerText);

			XmlNode battery = device.SelectNodes(StringTable.GetString(33328))[0];
			this.m_RemainingBattery = XmlConvert.ToTimeSpan(battery.InnerText);

			XmlNode logstate = device.SelectNodes(StringTable.GetString(33473))[0];
			string logstate_text = logstate.InnerText;
			// Each state is matched by exact, case-sensitive string comparison against the table
			// entries. Unknown text throws instead of falling back to a default.
			if (logstate_text == StringTable.GetString(33498))
			{
				this.m_LogState = LogStateEnum.Logging;
			}
			else if (logstate_text == StringTable.GetString(33490))
			{
				this.m_LogState = LogStateEnum.Stop;
			}
			else if (logstate_text == StringTable.GetString(40586))
			{
				this.m_LogState = LogStateEnum.Start;
			}
			else if (logstate_text == StringTable.GetString(33514))
			{
				this.m_LogState = LogStateEnum.Delayed;
			}
			else if (logstate_text == StringTable.GetString(39723))
			{
				// The same table entry 39723 also maps to TransitStateEnum.Unknown and
				// HealtyEnum.Unknown below.
				this.m_LogState = LogStateEnum.Unknown;
			}
			else
			{
				throw new InvalidOperationException(StringTable.GetString(37947));
			}

			XmlNode transit_state = device.SelectNodes(StringTable.GetString(33511))[0];
			string transit_text = transit_state.InnerText;
			if (transit_text == StringTable.GetString(40576))
			{
				this.m_CurrentTransitState = (TransitStateEnum)TransitStateEnum.Transit;
			}
			else if (transit_text == StringTable.GetString(40612))
			{
				this.m_CurrentTransitState = (TransitStateEnum)TransitStateEnum.Arrived;
			}
			else if (transit_text == StringTable.GetString(39723))
			{
				this.m_CurrentTransitState = (TransitStateEnum)TransitStateEnum.Unknown;
			}
			else
			{
				throw new InvalidOperationException(StringTable.GetString(37947));
			}

			int fwMain = 0;
			int fwSub = 0;

			XmlNode firmware = device.SelectNodes(StringTable.GetString(40311))[0];
			string[] fwParts = firmware.InnerText.Split('.');
			// A firmware text without a dot throws here for every family, not only for 57000.
			this.m_FirmwareVersionMain = fwParts[0];
			this.m_FirmwareVersionSub = fwParts[1];

			// For 57000 the parts are parsed before the main part gets its prefix. After the
			// prefix FirmwareVersionMain is no longer numeric.
			if (this.m_LoggerFamilyCode == 57000)
			{
				fwMain = XmlConvert.ToInt32(this.m_FirmwareVersionMain);
				fwSub = XmlConvert.ToInt32(this.m_FirmwareVersionSub);
				this.m_FirmwareVersionMain = StringTable.GetString(33523) + this.m_FirmwareVersionMain;
			}
			else if (this.m_LoggerFamilyCode == 57100)
			{
				// This reassigns the unchanged main part, so 57100 keeps it as read.
				this.m_FirmwareVersionMain = fwParts[0];
			}

			XmlNode factory_init_with_tz = device.SelectNodes(StringTable.GetString(33421))[0];
			// Factory initialisation is optional here. Without it the property stays
			// DateTime.MinValue.
			if (factory_init_with_tz != null)
			{
				this.m_FactoryInitialization = XmlConvert.ToDateTime(factory_init_with_tz.InnerText, XmlDateTimeSerializationMode.Unspecified);
			}

			// Healthy stays null when this gate fails, which tells a caller that health was not
			// reported, as opposed to Unavailable.
			if ((this.m_LoggerFamilyCode == 57100) || ((fwMain == 1) && (fwSub > 21)) || (fwMain > 1))
			{
				XmlNode health = device.SelectNodes(StringTable.GetString(33435))[0];
				string health_text = health.InnerText;
				if (health_text == StringTable.GetString(39698))
				{
					this.m_Healthy = HealtyEnum.Ok;
				}
				else if (health_text == StringTable.GetString(33427))
				{
					this.m_Healthy = HealtyEnum.DeviceError;
				}
				else if (health_text == StringTable.GetString(33447))
				{
					this.m_Healthy = HealtyEnum.SEValues;
				}
				else if (health_text == StringTable.GetString(33464))
				{
					this.m_Healthy = HealtyEnum.AllDataNC;
				}
				else if (health_text == StringTable.GetString(39723))
				{
					this.m_Healthy = HealtyEnum.Unknown;
				}
				else
				{
					throw new InvalidOperationException(StringTable.GetString(37947));
				}
			}
		}
		#endregion

		#region Member variables

		private string m_LoggerFamily;
		private uint m_LoggerFamilyCode;
		private string m_Loggertype;
		private uint m_LoggerTypeCode;
		private ulong m_LoggerID;
		private TimeSpan m_RemainingBattery;
		private LogStateEnum m_LogState;
		private TransitStateEnum m_CurrentTransitState;
		private string m_FirmwareVersionMain;
		private string m_FirmwareVersionSub;
		private DateTime m_FactoryInitialization;
		private HealtyEnum? m_Healthy;

		#endregion
	}
}
