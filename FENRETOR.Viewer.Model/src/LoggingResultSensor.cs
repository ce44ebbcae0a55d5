/*
 * Builds the statistics of one sensor from one XML node. The constructor hands the node to
 * InitFromXmlNode, which fills every field once, and the properties only return them. The nullable
 * fields stay null when the availability flag is false, when their child node is absent, or when
 * the version gate fails.
 */
using System;
using System.Xml;
using FENRETOR.Viewer.Common;

internal class LoggingResultSensor : ILoggingResultSensor
{

	public LoggingResultSensor(XmlNode node)
	{
		InitFromXmlNode(node);
	}

	#region ILoggingResultSensor Members

	public uint ID { get { return m_ID; } }
	public double? HighestValue { get { return m_HighestValue; } }
	public DateTime? HighestValueTime { get { return m_HighestValueTime; } }
	public double? LowestValue { get { return m_LowestValue; } }
	public DateTime? LowestValueTime { get { return m_LowestValueTime; } }
	public double? AverageValue { get { return m_AverageValue; } }
	public double? MKT { get { return m_MKT; } }

	private void InitFromXmlNode(XmlNode node)
	{

		this.m_ID = XmlConvert.ToUInt32(node.Attributes[StringTable.GetString(39852)].Value);
		XmlNode data = node.SelectNodes(StringTable.GetString(33731))[0];
		XmlNode result_available = data.SelectNodes(StringTable.GetString(33590))[0];
		// Values are read only when this flag in the data node is true; otherwise every nullable
		// field keeps null.
		if (XmlConvert.ToBoolean(result_available.InnerText))
		{


			// SelectNodes(...)[0] gives null when nothing matches, so each value is set only if
			// its node exists. The one variable is reused for highest, lowest and average.
			XmlNode highest = node.SelectNodes(StringTable.GetString(33758))[0];
			if (highest != null)
			{
				this.m_HighestValue = XmlConvert.ToDouble(highest.InnerText);
			}
			highest = node.SelectNodes(StringTable.GetString(33747))[0];
			if (highest != null)
			{
				this.m_LowestValue = XmlConvert.ToDouble(highest.InnerText);

			}
			highest = node.SelectNodes(StringTable.GetString(33767))[0];
			if (highest != null)
			{
				this.m_AverageValue = XmlConvert.ToDouble(highest.InnerText);
			}

			// Family code and firmware come from a device node two data levels below the sensor
			// node.
			XmlNode inner_data = data.SelectNodes(StringTable.GetString(33731))[0];
			XmlNode device = inner_data.SelectNodes(StringTable.GetString(39715))[0];
			XmlNode family_code = device.SelectNodes(StringTable.GetString(39738))[0];

			int loggerFamilyCode = XmlConvert.ToInt32(family_code.InnerText);

			XmlNode firmware = device.SelectNodes(StringTable.GetString(40311))[0];
			string[] fwParts = firmware.InnerText.Split('.');
			int fwMain = 0;
			int fwSub = 0;
			// Firmware is parsed only for family code 57000; for other codes fwMain and fwSub stay
			// 0.
			if ((loggerFamilyCode == 57000))
			{
				fwMain = XmlConvert.ToInt32(fwParts[0]);
				fwSub = XmlConvert.ToInt32(fwParts[1]);
			}
			// Read for code 57100 or firmware above 1.21: "1.22" passes (22 > 21), "1.21" fails,
			// "2.05" passes through fwMain > 1.
			if ((loggerFamilyCode == 57100) || ((fwMain == 1) && (fwSub > 21)) || (fwMain > 1))
			{
				highest = node.SelectNodes(StringTable.GetString(33780))[0];
				if (highest != null)
				{
					m_HighestValueTime = XmlConvert.ToDateTime(highest.InnerText, XmlDateTimeSerializationMode.Unspecified);
				}
				highest = node.SelectNodes(StringTable.GetString(33669))[0];
				if (highest != null)
				{
					m_LowestValueTime = XmlConvert.ToDateTime(highest.InnerText, XmlDateTimeSerializationMode.Unspecified);
				}
				highest = node.SelectNodes(StringTable.GetString(33685))[0];
				if (highest != null)
				{
					this.m_MKT = XmlConvert.ToDouble(highest.InnerText);
				}
			}
		}

	}
	#endregion

	#region Member variables

	private uint m_ID;
	private double? m_HighestValue;
	private DateTime? m_HighestValueTime;
	private double? m_LowestValue;
	private DateTime? m_LowestValueTime;
	private double? m_AverageValue;
	private double? m_MKT;

	#endregion
}
