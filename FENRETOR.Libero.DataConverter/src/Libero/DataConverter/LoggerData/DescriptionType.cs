namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class DescriptionType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		public DescriptionType(System.Xml.XmlDocument doc) : base(doc)
		{
			MyInit();
		}
		public DescriptionType(System.Xml.XmlNode node) : base(node)
		{
			MyInit();
		}
		public DescriptionType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node)
		{
			MyInit();
		}
		public DescriptionType(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string nsURI, string name, string prefix) : base(doc, nsURI, name, prefix)
		{
			MyInit();
		}
		public override void AdjustPrefix()
		{
			System.Xml.XmlNode curNode;
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
				new FENRETOR.Libero.DataConverter.LoggerData.InfoLineType(curNode).AdjustPrefix();
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
				new FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType(curNode).AdjustPrefix();
			}
			for (curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine"); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine", curNode))
			{
				FENRETOR.Libero.DataConverter.Altova.Xml.Node.InternalAdjustPrefix(curNode, true);
				new FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType(curNode).AdjustPrefix();
			}
		}
		public void SetXsiType()
		{
			System.Xml.XmlElement elem = (System.Xml.XmlElement)domNode;
			elem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "LoggerData:DescriptionType");
		}
		public static int GetProfileChecksumMinCount()
		{
			return 0;
		}
		public static int ProfileChecksumMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetProfileChecksumMaxCount()
		{
			return 1;
		}
		public static int ProfileChecksumMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetProfileChecksumCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum");
		}
		public int ProfileChecksumCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum");
			}
		}
		public bool HasProfileChecksum()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewProfileChecksum()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileChecksumAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", index)));
		}
		public System.Xml.XmlNode GetStartingProfileChecksumCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum");
		}
		public System.Xml.XmlNode GetAdvancedProfileChecksumCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileChecksumValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileChecksum()
		{
			return GetProfileChecksumAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString ProfileChecksum
		{
			get
			{
				return GetProfileChecksumAt(0);
			}
		}
		public void RemoveProfileChecksumAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", index);
		}
		public void RemoveProfileChecksum()
		{
			RemoveProfileChecksumAt(0);
		}
		public System.Xml.XmlNode AddProfileChecksum(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", newValue.ToString());
			return null;
		}
		public void InsertProfileChecksumAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", index, newValue.ToString());
		}
		public void ReplaceProfileChecksumAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileChecksum", index, newValue.ToString());
		}

		public static int GetProfileIDMinCount()
		{
			return 0;
		}
		public static int ProfileIDMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetProfileIDMaxCount()
		{
			return 1;
		}
		public static int ProfileIDMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetProfileIDCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID");
		}
		public int ProfileIDCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID");
			}
		}
		public bool HasProfileID()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewProfileID()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileIDAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", index)));
		}
		public System.Xml.XmlNode GetStartingProfileIDCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID");
		}
		public System.Xml.XmlNode GetAdvancedProfileIDCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileIDValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetProfileID()
		{
			return GetProfileIDAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString ProfileID
		{
			get
			{
				return GetProfileIDAt(0);
			}
		}
		public void RemoveProfileIDAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", index);
		}
		public void RemoveProfileID()
		{
			RemoveProfileIDAt(0);
		}
		public System.Xml.XmlNode AddProfileID(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", newValue.ToString());
			return null;
		}
		public void InsertProfileIDAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", index, newValue.ToString());
		}
		public void ReplaceProfileIDAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ProfileID", index, newValue.ToString());
		}
		public static int GetReportTitleMinCount()
		{
			return 1;
		}
		public static int ReportTitleMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetReportTitleMaxCount()
		{
			return 1;
		}
		public static int ReportTitleMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetReportTitleCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle");
		}
		public int ReportTitleCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle");
			}
		}
		public bool HasReportTitle()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewReportTitle()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetReportTitleAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", index)));
		}
		public System.Xml.XmlNode GetStartingReportTitleCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle");
		}
		public System.Xml.XmlNode GetAdvancedReportTitleCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetReportTitleValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetReportTitle()
		{
			return GetReportTitleAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString ReportTitle
		{
			get
			{
				return GetReportTitleAt(0);
			}
		}
		public void RemoveReportTitleAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", index);
		}
		public void RemoveReportTitle()
		{
			RemoveReportTitleAt(0);
		}
		public System.Xml.XmlNode AddReportTitle(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", newValue.ToString());
			return null;
		}
		public void InsertReportTitleAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", index, newValue.ToString());
		}
		public void ReplaceReportTitleAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportTitle", index, newValue.ToString());
		}

		public static int GetInfoLineMinCount()
		{
			return 1;
		}
		public static int InfoLineMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetInfoLineMaxCount()
		{
			return 8;
		}
		public static int InfoLineMaxCount
		{
			get
			{
				return 8;
			}
		}
		public int GetInfoLineCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine");
		}
		public int InfoLineCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine");
			}
		}
		public bool HasInfoLine()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine");
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType NewInfoLine()
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoLineType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("InfoLine", ""));
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType GetInfoLineAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoLineType(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine", index));
		}
		public System.Xml.XmlNode GetStartingInfoLineCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine");
		}
		public System.Xml.XmlNode GetAdvancedInfoLineCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine", curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType GetInfoLineValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoLineType(curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType GetInfoLine()
		{
			return GetInfoLineAt(0);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType InfoLine
		{
			get
			{
				return GetInfoLineAt(0);
			}
		}
		public void RemoveInfoLineAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoLine", index);
		}
		public void RemoveInfoLine()
		{
			while (HasInfoLine())
				RemoveInfoLineAt(0);
		}
		public System.Xml.XmlNode AddInfoLine(FENRETOR.Libero.DataConverter.LoggerData.InfoLineType newValue)
		{
			return AppendDomElement("", "InfoLine", newValue);
		}
		public void InsertInfoLineAt(FENRETOR.Libero.DataConverter.LoggerData.InfoLineType newValue, int index)
		{
			InsertDomElementAt("", "InfoLine", index, newValue);
		}
		public void ReplaceInfoLineAt(FENRETOR.Libero.DataConverter.LoggerData.InfoLineType newValue, int index)
		{
			ReplaceDomElementAt("", "InfoLine", index, newValue);
		}

		public static int GetFilenameMinCount()
		{
			return 1;
		}
		public static int FilenameMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetFilenameMaxCount()
		{
			return 1;
		}
		public static int FilenameMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetFilenameCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename");
		}
		public int FilenameCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename");
			}
		}
		public bool HasFilename()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewFilename()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetFilenameAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", index)));
		}
		public System.Xml.XmlNode GetStartingFilenameCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename");
		}
		public System.Xml.XmlNode GetAdvancedFilenameCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetFilenameValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetFilename()
		{
			return GetFilenameAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Filename
		{
			get
			{
				return GetFilenameAt(0);
			}
		}
		public void RemoveFilenameAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", index);
		}
		public void RemoveFilename()
		{
			RemoveFilenameAt(0);
		}
		public System.Xml.XmlNode AddFilename(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", newValue.ToString());
			return null;
		}
		public void InsertFilenameAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", index, newValue.ToString());
		}
		public void ReplaceFilenameAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Filename", index, newValue.ToString());
		}

		public static int GetReportNumberMinCount()
		{
			return 1;
		}
		public static int ReportNumberMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetReportNumberMaxCount()
		{
			return 1;
		}
		public static int ReportNumberMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetReportNumberCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber");
		}
		public int ReportNumberCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber");
			}
		}
		public bool HasReportNumber()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewReportNumber()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetReportNumberAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", index)));
		}
		public System.Xml.XmlNode GetStartingReportNumberCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber");
		}
		public System.Xml.XmlNode GetAdvancedReportNumberCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetReportNumberValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetReportNumber()
		{
			return GetReportNumberAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt ReportNumber
		{
			get
			{
				return GetReportNumberAt(0);
			}
		}
		public void RemoveReportNumberAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", index);
		}
		public void RemoveReportNumber()
		{
			RemoveReportNumberAt(0);
		}
		public System.Xml.XmlNode AddReportNumber(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", newValue.ToString());
			return null;
		}
		public void InsertReportNumberAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", index, newValue.ToString());
		}
		public void ReplaceReportNumberAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ReportNumber", index, newValue.ToString());
		}

		public static int GetInfoFieldMinCount()
		{
			return 0;
		}
		public static int InfoFieldMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetInfoFieldMaxCount()
		{
			return 8;
		}
		public static int InfoFieldMaxCount
		{
			get
			{
				return 8;
			}
		}
		public int GetInfoFieldCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField");
		}
		public int InfoFieldCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField");
			}
		}
		public bool HasInfoField()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField");
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType NewInfoField()
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("InfoField", ""));
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType GetInfoFieldAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField", index));
		}
		public System.Xml.XmlNode GetStartingInfoFieldCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField");
		}
		public System.Xml.XmlNode GetAdvancedInfoFieldCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField", curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType GetInfoFieldValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType(curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType GetInfoField()
		{
			return GetInfoFieldAt(0);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType InfoField
		{
			get
			{
				return GetInfoFieldAt(0);
			}
		}
		public void RemoveInfoFieldAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InfoField", index);
		}
		public void RemoveInfoField()
		{
			while (HasInfoField())
				RemoveInfoFieldAt(0);
		}
		public System.Xml.XmlNode AddInfoField(FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType newValue)
		{
			return AppendDomElement("", "InfoField", newValue);
		}
		public void InsertInfoFieldAt(FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType newValue, int index)
		{
			InsertDomElementAt("", "InfoField", index, newValue);
		}
		public void ReplaceInfoFieldAt(FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType newValue, int index)
		{
			ReplaceDomElementAt("", "InfoField", index, newValue);
		}

		public static int GetHiddenLineMinCount()
		{
			return 0;
		}
		public static int HiddenLineMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetHiddenLineMaxCount()
		{
			return 2;
		}
		public static int HiddenLineMaxCount
		{
			get
			{
				return 2;
			}
		}
		public int GetHiddenLineCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine");
		}
		public int HiddenLineCount
		{
			get
			{
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine");
			}
		}
		public bool HasHiddenLine()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine");
		}
		public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType NewHiddenLine()
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("HiddenLine", ""));
		}
		public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType GetHiddenLineAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine", index));
		}
		public System.Xml.XmlNode GetStartingHiddenLineCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine");
		}
		public System.Xml.XmlNode GetAdvancedHiddenLineCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine", curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType GetHiddenLineValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Out of range");
			return new FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType(curNode);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType GetHiddenLine()
		{
			return GetHiddenLineAt(0);
		}
		public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType HiddenLine
		{
			get
			{
				return GetHiddenLineAt(0);
			}
		}
		public void RemoveHiddenLineAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "HiddenLine", index);
		}
		public void RemoveHiddenLine()
		{
			while (HasHiddenLine())
				RemoveHiddenLineAt(0);
		}
		public System.Xml.XmlNode AddHiddenLine(FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType newValue)
		{
			return AppendDomElement("", "HiddenLine", newValue);
		}
		public void InsertHiddenLineAt(FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType newValue, int index)
		{
			InsertDomElementAt("", "HiddenLine", index, newValue);
		}
		public void ReplaceHiddenLineAt(FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType newValue, int index)
		{
			ReplaceDomElementAt("", "HiddenLine", index, newValue);
		}

		public ProfileChecksumCollection MyProfileChecksums = new ProfileChecksumCollection();
		public class ProfileChecksumCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public ProfileChecksumEnumerator GetEnumerator()
			{
				return new ProfileChecksumEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class ProfileChecksumEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public ProfileChecksumEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.ProfileChecksumCount;
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
			{
				get
				{
					return parent.GetProfileChecksumAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public ProfileIDCollection MyProfileIDs = new ProfileIDCollection();
		public class ProfileIDCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public ProfileIDEnumerator GetEnumerator()
			{
				return new ProfileIDEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class ProfileIDEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public ProfileIDEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.ProfileIDCount;
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
			{
				get
				{
					return parent.GetProfileIDAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public ReportTitleCollection MyReportTitles = new ReportTitleCollection();
		public class ReportTitleCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public ReportTitleEnumerator GetEnumerator()
			{
				return new ReportTitleEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class ReportTitleEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public ReportTitleEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.ReportTitleCount;
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
			{
				get
				{
					return parent.GetReportTitleAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public InfoLineCollection MyInfoLines = new InfoLineCollection();
		public class InfoLineCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public InfoLineEnumerator GetEnumerator()
			{
				return new InfoLineEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class InfoLineEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public InfoLineEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.InfoLineCount;
			}
			public FENRETOR.Libero.DataConverter.LoggerData.InfoLineType Current
			{
				get
				{
					return parent.GetInfoLineAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public FilenameCollection MyFilenames = new FilenameCollection();
		public class FilenameCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public FilenameEnumerator GetEnumerator()
			{
				return new FilenameEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class FilenameEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public FilenameEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.FilenameCount;
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
			{
				get
				{
					return parent.GetFilenameAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public ReportNumberCollection MyReportNumbers = new ReportNumberCollection();
		public class ReportNumberCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public ReportNumberEnumerator GetEnumerator()
			{
				return new ReportNumberEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class ReportNumberEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public ReportNumberEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.ReportNumberCount;
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					return parent.GetReportNumberAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public InfoFieldCollection MyInfoFields = new InfoFieldCollection();
		public class InfoFieldCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public InfoFieldEnumerator GetEnumerator()
			{
				return new InfoFieldEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class InfoFieldEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public InfoFieldEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.InfoFieldCount;
			}
			public FENRETOR.Libero.DataConverter.LoggerData.InfoFieldType Current
			{
				get
				{
					return parent.GetInfoFieldAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}
		public HiddenLineCollection MyHiddenLines = new HiddenLineCollection();
		public class HiddenLineCollection : System.Collections.IEnumerable
		{
			private DescriptionType parent;
			public DescriptionType Parent
			{
				set
				{
					parent = value;
				}
			}
			public HiddenLineEnumerator GetEnumerator()
			{
				return new HiddenLineEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class HiddenLineEnumerator : System.Collections.IEnumerator
		{
			private int nCurrent;
			private DescriptionType parent;
			public HiddenLineEnumerator(DescriptionType par)
			{
				parent = par;
				nCurrent = -1;
			}
			public void Reset()
			{
				nCurrent = -1;
			}
			public bool MoveNext()
			{
				++nCurrent;
				return nCurrent < parent.HiddenLineCount;
			}
			public FENRETOR.Libero.DataConverter.LoggerData.HiddenLineType Current
			{
				get
				{
					return parent.GetHiddenLineAt(nCurrent);
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get { return Current; }
			}
		}

		private void MyInit()
		{
			MyProfileChecksums.Parent = this;
			MyProfileIDs.Parent = this;
			MyReportTitles.Parent = this;
			MyInfoLines.Parent = this;
			MyFilenames.Parent = this;
			MyReportNumbers.Parent = this;
			MyInfoFields.Parent = this;
			MyHiddenLines.Parent = this;
		}

	}
}
