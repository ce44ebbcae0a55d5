/*
 * Wraps one XML element of logger data and gives typed access to its children: an optional Version
 * attribute and the Device, Description, Configuration, LoggingResults, AlarmHandling, Values,
 * Calibration, Libero and LiberoC child elements, each looked up by name with an empty namespace
 * string. Every accessor works directly on the underlying DOM node through base-class helpers, so
 * reads reflect the document as it is now and writes change it in place. For each child there are
 * static min/max counts, count and presence checks, indexed and cursor-based reads, and add,
 * insert, replace and remove methods. Each constructor links the ten nested collection objects
 * back to this instance, and their enumerators walk the children by index through the same indexed
 * getters. AdjustPrefix goes down into each child wrapper so the whole subtree is handled.
 */
using System;
using System.Xml;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// The base Node holds the wrapped DOM node in domNode, and this class adds no state besides
	/// the collection fields. Getters build a new typed wrapper on every call, so many wrapper
	/// objects may share one DOM node, and an edit made through any of them is visible through all
	/// the others.
	/// </summary>
	public class LoggerDataType : Altova.Xml.Node
	{
		/// <summary>
		/// These fields are enumerable views, one per child kind. They store no items, only a
		/// back-reference set in CreateCollections, and each enumeration queries the DOM again. The
		/// fields are public and assignable, so a replacement collection needs its Parent set
		/// before it is enumerated.
		/// </summary>
		public LoggerDataType.VersionCollection MyVersions = new LoggerDataType.VersionCollection();
		public LoggerDataType.DeviceCollection MyDevices = new LoggerDataType.DeviceCollection();
		public LoggerDataType.DescriptionCollection MyDescriptions = new LoggerDataType.DescriptionCollection();
		public LoggerDataType.ConfigurationCollection MyConfigurations = new LoggerDataType.ConfigurationCollection();
		public LoggerDataType.LoggingResultsCollection MyLoggingResultss = new LoggerDataType.LoggingResultsCollection();
    	public LoggerDataType.AlarmHandlingCollection MyAlarmHandlings = new LoggerDataType.AlarmHandlingCollection();
		public LoggerDataType.ValuesCollection MyValuess = new LoggerDataType.ValuesCollection();
		public LoggerDataType.CalibrationCollection MyCalibrations = new LoggerDataType.CalibrationCollection();
		public LoggerDataType.LiberoCollection MyLiberos = new LoggerDataType.LiberoCollection();
		public LoggerDataType.LiberoCCollection MyLiberoCs = new LoggerDataType.LiberoCCollection();
		
		/// <summary>
		/// All four constructors pass their argument to the matching base constructor and then call
		/// CreateCollections. A constructor added later must do the same, or every collection keeps
		/// a null parent and its enumerator fails on the first MoveNext.
		/// </summary>
		public LoggerDataType(XmlDocument doc) : base(doc)
		{
			CreateCollections();
		}
		public LoggerDataType(XmlNode node) : base(node)
		{
			CreateCollections();
		}
		public LoggerDataType(Altova.Xml.Node node) : base(node)
		{
			CreateCollections();
		}
		/// <summary>
		/// Forwards the document, namespace uri, prefix and name unchanged to the base constructor,
		/// then links the collections like the other constructors.
		/// </summary>
		public LoggerDataType(Altova.Xml.Document domDoc, String uri, String prefix, String name) : base(domDoc, uri, prefix, name)
		{
			CreateCollections();
		}
		
		/// <summary>
		/// Visits each Version attribute and each child element with one of the nine listed element
		/// names, calling InternalAdjustPrefix on it. Elements get the flag true and the attribute
		/// gets false. Each element is then wrapped in its typed class, and that wrapper's
		/// AdjustPrefix is called, so the recursion covers the grandchildren as well. Children with
		/// any other name are not visited.
		/// </summary>
		public override void AdjustPrefix()
		{
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Attribute, "", "Version");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, false);
					// The next sibling is looked up relative to cur after cur has been adjusted,
					// and the loop ends when the helper returns null. This is the same cursor
					// protocol that the public Get...Cursor methods expose.
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Attribute, "", "Version", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Device");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					// The temporary wrapper shares cur with the document, so the changes its
					// AdjustPrefix makes land in the DOM. The wrapper object itself is discarded
					// straight after.
					DeviceType tmpNode = new DeviceType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Device", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Description");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					DescriptionType tmpNode = new DescriptionType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Description", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Configuration");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					ConfigurationType tmpNode = new ConfigurationType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Configuration", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "LoggingResults");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					LoggingResultsType tmpNode = new LoggingResultsType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "LoggingResults", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					AlarmHandlingType tmpNode = new AlarmHandlingType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Values");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					ValuesType tmpNode = new ValuesType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Values", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Calibration");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					CalibrationType tmpNode = new CalibrationType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Calibration", cur);
				}
			}
			
			{
				// Libero and LiberoC are optional (min 0). On a document without them, these two
				// loops end at once because the first lookup already gives null.
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Libero");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					LiberoType tmpNode = new LiberoType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Libero", cur);
				}
			}
			
			{
				XmlNode cur = this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "LiberoC");
				while (cur != null)
				{
					InternalAdjustPrefix(cur, true);
					LiberoCType tmpNode = new LiberoCType(cur);
					tmpNode.AdjustPrefix();
					cur = this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "LiberoC", cur);
				}
			}
		}
		
		/// <summary>
		/// Marks the element with an xsi:type attribute whose value is LoggerDataType, in the XML
		/// Schema instance namespace, for readers that pick the type from that attribute. The cast
		/// to XmlElement throws InvalidCastException if this wrapper was built over a node that is
		/// not an element.
		/// </summary>
		public void SetXsiType()
		{
			XmlElement el = (XmlElement)domNode;
			el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "LoggerDataType");
		}
		/// <summary>
		/// Version bounds are 0 and 1: the attribute is optional and single. The method and the
		/// property forms return the same constant. Nothing in this class reads these bounds, so
		/// keeping them is left to callers.
		/// </summary>
		public static int GetVersionMinCount()
		{
			return 0;
		}
		public static int VersionMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetVersionMaxCount()
		{
			return 1;
		}
		public static int VersionMaxCount
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Version is stored as an attribute, not as an element, so the count looks at attribute
		/// nodes. XML does not allow two attributes with the same name on one element, so on parsed
		/// input this is 0 or 1.
		/// </summary>
		public int GetVersionCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Attribute, "", "Version");
		}
		public int VersionCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Attribute, "", "Version");
			}
		}
		public bool HasVersion()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Attribute, "", "Version");
		}
		/// <summary>
		/// Returns a SchemaString that is not tied to any node. The document only changes when the
		/// value is passed to AddVersion, InsertVersionAt or ReplaceVersionAt.
		/// </summary>
		public Altova.Types.SchemaString NewVersion()
		{
			return new Altova.Types.SchemaString();
		}
		/// <summary>
		/// Finds the index-th Version attribute node, reads its text through GetDomNodeValue, and
		/// wraps that text in a new SchemaString.
		/// </summary>
		public Altova.Types.SchemaString GetVersionAt(int index)
		{
			return new Altova.Types.SchemaString(Altova.Xml.Node.GetDomNodeValue(this.GetDomChildAt(Altova.Xml.Node.NodeType.Attribute, "", "Version", index)));
		}
		/// <summary>
		/// Cursor-style reading: get a start node here, read it with GetVersionValueAtCursor, step
		/// on with GetAdvancedVersionCursor, and stop when the cursor is null.
		/// </summary>
		public XmlNode GetStartingVersionCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Attribute, "", "Version");
		}
		public XmlNode GetAdvancedVersionCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Attribute, "", "Version", curNode);
		}
		/// <summary>
		/// Unlike GetVersionAt, this reads curNode.Value directly. A null cursor, which is the
		/// value that ends a cursor loop, raises XmlException with a message instead of a null
		/// reference error.
		/// </summary>
		public Altova.Types.SchemaString GetVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new Altova.Types.SchemaString(curNode.Value);
		}
		/// <summary>
		/// GetVersion and the Version property both read index 0, the only position the 0..1 bound
		/// allows. Check HasVersion first when the attribute may be absent.
		/// </summary>
		public Altova.Types.SchemaString GetVersion()
		{
			return GetVersionAt(0);
		}
		public Altova.Types.SchemaString Version
		{
			get
			{
				return GetVersionAt(0);
			}
		}
		public void RemoveVersionAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Attribute, "", "Version", index);
		}
		public void RemoveVersion()
		{
			this.RemoveVersionAt(0);
		}
		/// <summary>
		/// A null SchemaString writes nothing and returns null, so the caller can tell that no
		/// attribute was made. Otherwise the value's string form is appended as a Version
		/// attribute, and the node returned by the base helper is passed back.
		/// </summary>
		public XmlNode AddVersion(Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Attribute, "", "Version", newValue.ToString());
			}
			return null;
		}
	
		/// <summary>
		/// Uses the same null rule as AddVersion, but a skipped insert returns nothing, so the
		/// caller gets no sign that nothing was written.
		/// </summary>
		public void InsertVersionAt(Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
			{
				this.InsertDomChildAt(Altova.Xml.Node.NodeType.Attribute, "", "Version", index, newValue.ToString());
			}
		}
	
		public void ReplaceVersionAt(Altova.Types.SchemaString newValue, int index)
		{
			this.ReplaceDomChildAt(Altova.Xml.Node.NodeType.Attribute, "", "Version", index, newValue.ToString());
		}
		/// <summary>
		/// Device is required and single: its min and max are both 1. The count below reports what
		/// the document holds now, and that can be 0 while a document is still being built.
		/// </summary>
		public static int GetDeviceMinCount()
		{
			return 1;
		}
		public static int DeviceMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetDeviceMaxCount()
		{
			return 1;
		}
		public static int DeviceMaxCount
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Counts the Device child elements by querying the DOM on every call, with no cached
		/// value. Because of this, an enumerator's MoveNext sees adds and removes made during the
		/// loop.
		/// </summary>
		public int GetDeviceCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Device");
		}
		public int DeviceCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Device");
			}
		}
		public bool HasDevice()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Device");
		}
		/// <summary>
		/// Creates a Device element with no namespace in this node's owner document and wraps it.
		/// The element stays outside the tree until AddDevice, InsertDeviceAt or ReplaceDeviceAt
		/// puts it there. The owner document matters because XmlDocument rejects inserting a node
		/// that was created by a different document.
		/// </summary>
		public DeviceType NewDevice()
		{
			return new DeviceType((XmlNode)domNode.OwnerDocument.CreateElement("Device", ""));
		}
		/// <summary>
		/// Each call builds a new DeviceType over the matched node, so two calls with the same
		/// index return two different wrappers of the same element.
		/// </summary>
		public DeviceType GetDeviceAt(int index)
		{
			return new DeviceType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Device", index));
		}
		public XmlNode GetStartingDeviceCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Device");
		}
		public XmlNode GetAdvancedDeviceCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Device", curNode);
		}
		/// <summary>
		/// A null cursor throws XmlException. Any other node is wrapped as a DeviceType without
		/// checking its name, so pass only cursors that come from the Device cursor methods.
		/// </summary>
		public DeviceType GetDeviceValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new DeviceType(curNode);
		}
		/// <summary>
		/// GetDevice and the Device property return the first Device. Under the 1..1 bound that is
		/// the whole content.
		/// </summary>
		public DeviceType GetDevice()
		{
			return GetDeviceAt(0);
		}
		public DeviceType Device
		{
			get
			{
				return GetDeviceAt(0);
			}
		}
		public void RemoveDeviceAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Device", index);
		}
		public void RemoveDevice()
		{
			this.RemoveDeviceAt(0);
		}
		/// <summary>
		/// Appends newValue's node as a Device child through the base helper and returns the
		/// XmlNode that the helper gives back. Build newValue with NewDevice so that it belongs to
		/// this document.
		/// </summary>
		public XmlNode AddDevice(DeviceType newValue)
		{
			return AppendDomElement("", "Device", newValue);
		}
	
		/// <summary>
		/// The index is passed unchanged to the base helper together with the Device name, as in
		/// the indexed getters.
		/// </summary>
		public void InsertDeviceAt(DeviceType newValue, int index)
		{
			InsertDomElementAt("", "Device", index, newValue);
		}
	
		public void ReplaceDeviceAt(DeviceType newValue, int index)
		{
			ReplaceDomElementAt("", "Device", index, newValue);
		}
		/// <summary>
		/// Description is required and single, with min and max both 1. As with Device, these
		/// constants only describe the schema and are not checked on add.
		/// </summary>
		public static int GetDescriptionMinCount()
		{
			return 1;
		}
		public static int DescriptionMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetDescriptionMaxCount()
		{
			return 1;
		}
		public static int DescriptionMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetDescriptionCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Description");
		}
		public int DescriptionCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Description");
			}
		}
		public bool HasDescription()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Description");
		}
		/// <summary>
		/// Creates a Description element in the same owner document. Like NewDevice, it stays
		/// detached until it is added, inserted or used as a replacement.
		/// </summary>
		public DescriptionType NewDescription()
		{
			return new DescriptionType((XmlNode)domNode.OwnerDocument.CreateElement("Description", ""));
		}
		public DescriptionType GetDescriptionAt(int index)
		{
			return new DescriptionType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Description", index));
		}
		public XmlNode GetStartingDescriptionCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Description");
		}
		public XmlNode GetAdvancedDescriptionCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Description", curNode);
		}
		public DescriptionType GetDescriptionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new DescriptionType(curNode);
		}
		/// <summary>
		/// Reads index 0. On an element that has no Description child, the result is whatever
		/// GetDomChildAt gives for a missing index, so call HasDescription first when that can
		/// happen.
		/// </summary>
		public DescriptionType GetDescription()
		{
			return GetDescriptionAt(0);
		}
		public DescriptionType Description
		{
			get
			{
				return GetDescriptionAt(0);
			}
		}
		public void RemoveDescriptionAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Description", index);
		}
		public void RemoveDescription()
		{
			this.RemoveDescriptionAt(0);
		}
		public XmlNode AddDescription(DescriptionType newValue)
		{
			return AppendDomElement("", "Description", newValue);
		}
	
		public void InsertDescriptionAt(DescriptionType newValue, int index)
		{
			InsertDomElementAt("", "Description", index, newValue);
		}
	
		public void ReplaceDescriptionAt(DescriptionType newValue, int index)
		{
			ReplaceDomElementAt("", "Description", index, newValue);
		}
		/// <summary>
		/// Configuration is required and single, with min and max both 1.
		/// </summary>
		public static int GetConfigurationMinCount()
		{
			return 1;
		}
		public static int ConfigurationMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetConfigurationMaxCount()
		{
			return 1;
		}
		public static int ConfigurationMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetConfigurationCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Configuration");
		}
		public int ConfigurationCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Configuration");
			}
		}
		public bool HasConfiguration()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Configuration");
		}
		public ConfigurationType NewConfiguration()
		{
			return new ConfigurationType((XmlNode)domNode.OwnerDocument.CreateElement("Configuration", ""));
		}
		public ConfigurationType GetConfigurationAt(int index)
		{
			return new ConfigurationType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Configuration", index));
		}
		public XmlNode GetStartingConfigurationCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Configuration");
		}
		public XmlNode GetAdvancedConfigurationCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Configuration", curNode);
		}
		/// <summary>
		/// The cursor must come from GetStartingConfigurationCursor or
		/// GetAdvancedConfigurationCursor. A null cursor throws XmlException instead of returning
		/// an empty wrapper.
		/// </summary>
		public ConfigurationType GetConfigurationValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new ConfigurationType(curNode);
		}
		public ConfigurationType GetConfiguration()
		{
			return GetConfigurationAt(0);
		}
		public ConfigurationType Configuration
		{
			get
			{
				return GetConfigurationAt(0);
			}
		}
		public void RemoveConfigurationAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Configuration", index);
		}
		public void RemoveConfiguration()
		{
			this.RemoveConfigurationAt(0);
		}
		public XmlNode AddConfiguration(ConfigurationType newValue)
		{
			return AppendDomElement("", "Configuration", newValue);
		}
	
		public void InsertConfigurationAt(ConfigurationType newValue, int index)
		{
			InsertDomElementAt("", "Configuration", index, newValue);
		}
	
		public void ReplaceConfigurationAt(ConfigurationType newValue, int index)
		{
			ReplaceDomElementAt("", "Configuration", index, newValue);
		}
		/// <summary>
		/// LoggingResults is required and single. The element name is LoggingResults as written, so
		/// lookups depend on that exact spelling.
		/// </summary>
		public static int GetLoggingResultsMinCount()
		{
			return 1;
		}
		public static int LoggingResultsMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetLoggingResultsMaxCount()
		{
			return 1;
		}
		public static int LoggingResultsMaxCount
		{
			get
			{
				return 1;
			}
		}
		/// <summary>
		/// Counts LoggingResults child elements through the DOM on each call, like the other
		/// counters.
		/// </summary>
		public int GetLoggingResultsCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "LoggingResults");
		}
		public int LoggingResultsCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "LoggingResults");
			}
		}
		public bool HasLoggingResults()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "LoggingResults");
		}
		public LoggingResultsType NewLoggingResults()
		{
			return new LoggingResultsType((XmlNode)domNode.OwnerDocument.CreateElement("LoggingResults", ""));
		}
		public LoggingResultsType GetLoggingResultsAt(int index)
		{
			return new LoggingResultsType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "LoggingResults", index));
		}
		public XmlNode GetStartingLoggingResultsCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "LoggingResults");
		}
		public XmlNode GetAdvancedLoggingResultsCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "LoggingResults", curNode);
		}
		public LoggingResultsType GetLoggingResultsValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new LoggingResultsType(curNode);
		}
		public LoggingResultsType GetLoggingResults()
		{
			return GetLoggingResultsAt(0);
		}
		public LoggingResultsType LoggingResults
		{
			get
			{
				return GetLoggingResultsAt(0);
			}
		}
		public void RemoveLoggingResultsAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "LoggingResults", index);
		}
		public void RemoveLoggingResults()
		{
			this.RemoveLoggingResultsAt(0);
		}
		/// <summary>
		/// Appends after any LoggingResults already present. Nothing here stops a second one from
		/// being added, even though the max is 1.
		/// </summary>
		public XmlNode AddLoggingResults(LoggingResultsType newValue)
		{
			return AppendDomElement("", "LoggingResults", newValue);
		}
	
		public void InsertLoggingResultsAt(LoggingResultsType newValue, int index)
		{
			InsertDomElementAt("", "LoggingResults", index, newValue);
		}
	
		public void ReplaceLoggingResultsAt(LoggingResultsType newValue, int index)
		{
			ReplaceDomElementAt("", "LoggingResults", index, newValue);
		}
		/// <summary>
		/// AlarmHandling is required and single, with min and max both 1.
		/// </summary>
		public static int GetAlarmHandlingMinCount()
		{
			return 1;
		}
		public static int AlarmHandlingMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetAlarmHandlingMaxCount()
		{
			return 1;
		}
		public static int AlarmHandlingMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetAlarmHandlingCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling");
		}
		public int AlarmHandlingCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling");
			}
		}
		public bool HasAlarmHandling()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling");
		}
		/// <summary>
		/// Creates a detached AlarmHandling element in the owner document. It must be added or
		/// inserted before it appears in the output.
		/// </summary>
		public AlarmHandlingType NewAlarmHandling()
		{
			return new AlarmHandlingType((XmlNode)domNode.OwnerDocument.CreateElement("AlarmHandling", ""));
		}
		public AlarmHandlingType GetAlarmHandlingAt(int index)
		{
			return new AlarmHandlingType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling", index));
		}
		public XmlNode GetStartingAlarmHandlingCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling");
		}
		public XmlNode GetAdvancedAlarmHandlingCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling", curNode);
		}
		public AlarmHandlingType GetAlarmHandlingValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new AlarmHandlingType(curNode);
		}
		public AlarmHandlingType GetAlarmHandling()
		{
			return GetAlarmHandlingAt(0);
		}
		public AlarmHandlingType AlarmHandling
		{
			get
			{
				return GetAlarmHandlingAt(0);
			}
		}
		/// <summary>
		/// Removes the AlarmHandling at the given index by way of the base helper.
		/// RemoveAlarmHandling is this call with index 0.
		/// </summary>
		public void RemoveAlarmHandlingAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "AlarmHandling", index);
		}
		public void RemoveAlarmHandling()
		{
			this.RemoveAlarmHandlingAt(0);
		}
		public XmlNode AddAlarmHandling(AlarmHandlingType newValue)
		{
			return AppendDomElement("", "AlarmHandling", newValue);
		}
	
		public void InsertAlarmHandlingAt(AlarmHandlingType newValue, int index)
		{
			InsertDomElementAt("", "AlarmHandling", index, newValue);
		}
	
		public void ReplaceAlarmHandlingAt(AlarmHandlingType newValue, int index)
		{
			ReplaceDomElementAt("", "AlarmHandling", index, newValue);
		}
		/// <summary>
		/// Values is required and single, with min and max both 1.
		/// </summary>
		public static int GetValuesMinCount()
		{
			return 1;
		}
		public static int ValuesMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetValuesMaxCount()
		{
			return 1;
		}
		public static int ValuesMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetValuesCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Values");
		}
		public int ValuesCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Values");
			}
		}
		public bool HasValues()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Values");
		}
		public ValuesType NewValues()
		{
			return new ValuesType((XmlNode)domNode.OwnerDocument.CreateElement("Values", ""));
		}
		public ValuesType GetValuesAt(int index)
		{
			return new ValuesType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Values", index));
		}
		public XmlNode GetStartingValuesCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Values");
		}
		public XmlNode GetAdvancedValuesCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Values", curNode);
		}
		public ValuesType GetValuesValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new ValuesType(curNode);
		}
		/// <summary>
		/// GetValues and the Values property both read the first Values element, index 0.
		/// </summary>
		public ValuesType GetValues()
		{
			return GetValuesAt(0);
		}
		public ValuesType Values
		{
			get
			{
				return GetValuesAt(0);
			}
		}
		public void RemoveValuesAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Values", index);
		}
		public void RemoveValues()
		{
			this.RemoveValuesAt(0);
		}
		/// <summary>
		/// Appends the given wrapper's node under the element name Values, with an empty namespace,
		/// like the other element adders.
		/// </summary>
		public XmlNode AddValues(ValuesType newValue)
		{
			return AppendDomElement("", "Values", newValue);
		}
	
		public void InsertValuesAt(ValuesType newValue, int index)
		{
			InsertDomElementAt("", "Values", index, newValue);
		}
	
		public void ReplaceValuesAt(ValuesType newValue, int index)
		{
			ReplaceDomElementAt("", "Values", index, newValue);
		}
		/// <summary>
		/// Calibration is required and single, with min and max both 1. It is the last of the seven
		/// elements bounded 1..1.
		/// </summary>
		public static int GetCalibrationMinCount()
		{
			return 1;
		}
		public static int CalibrationMinCount
		{
			get
			{
				return 1;
			}
		}
		public static int GetCalibrationMaxCount()
		{
			return 1;
		}
		public static int CalibrationMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetCalibrationCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Calibration");
		}
		public int CalibrationCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Calibration");
			}
		}
		public bool HasCalibration()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Calibration");
		}
		public CalibrationType NewCalibration()
		{
			return new CalibrationType((XmlNode)domNode.OwnerDocument.CreateElement("Calibration", ""));
		}
		public CalibrationType GetCalibrationAt(int index)
		{
			return new CalibrationType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Calibration", index));
		}
		public XmlNode GetStartingCalibrationCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Calibration");
		}
		public XmlNode GetAdvancedCalibrationCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Calibration", curNode);
		}
		/// <summary>
		/// Wraps any non-null cursor as a CalibrationType, so mixing cursors from different child
		/// kinds would wrap the wrong element.
		/// </summary>
		public CalibrationType GetCalibrationValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new CalibrationType(curNode);
		}
		public CalibrationType GetCalibration()
		{
			return GetCalibrationAt(0);
		}
		public CalibrationType Calibration
		{
			get
			{
				return GetCalibrationAt(0);
			}
		}
		public void RemoveCalibrationAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Calibration", index);
		}
		public void RemoveCalibration()
		{
			this.RemoveCalibrationAt(0);
		}
		public XmlNode AddCalibration(CalibrationType newValue)
		{
			return AppendDomElement("", "Calibration", newValue);
		}
	
		public void InsertCalibrationAt(CalibrationType newValue, int index)
		{
			InsertDomElementAt("", "Calibration", index, newValue);
		}
	
		public void ReplaceCalibrationAt(CalibrationType newValue, int index)
		{
			ReplaceDomElementAt("", "Calibration", index, newValue);
		}
		/// <summary>
		/// Libero is optional (min 0, max 1), unlike the seven elements before it. Code that reads
		/// it should check HasLibero or LiberoCount first.
		/// </summary>
		public static int GetLiberoMinCount()
		{
			return 0;
		}
		public static int LiberoMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetLiberoMaxCount()
		{
			return 1;
		}
		public static int LiberoMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetLiberoCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Libero");
		}
		public int LiberoCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "Libero");
			}
		}
		public bool HasLibero()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "Libero");
		}
		public LiberoType NewLibero()
		{
			return new LiberoType((XmlNode)domNode.OwnerDocument.CreateElement("Libero", ""));
		}
		public LiberoType GetLiberoAt(int index)
		{
			return new LiberoType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Libero", index));
		}
		public XmlNode GetStartingLiberoCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Libero");
		}
		public XmlNode GetAdvancedLiberoCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Libero", curNode);
		}
		public LiberoType GetLiberoValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new LiberoType(curNode);
		}
		/// <summary>
		/// Reads index 0 even when no Libero element exists. Guard the call with HasLibero.
		/// </summary>
		public LiberoType GetLibero()
		{
			return GetLiberoAt(0);
		}
		public LiberoType Libero
		{
			get
			{
				return GetLiberoAt(0);
			}
		}
		public void RemoveLiberoAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "Libero", index);
		}
		public void RemoveLibero()
		{
			this.RemoveLiberoAt(0);
		}
		/// <summary>
		/// Appends a Libero child. With max 1, callers normally check HasLibero first, or use
		/// ReplaceLiberoAt with index 0.
		/// </summary>
		public XmlNode AddLibero(LiberoType newValue)
		{
			return AppendDomElement("", "Libero", newValue);
		}
	
		public void InsertLiberoAt(LiberoType newValue, int index)
		{
			InsertDomElementAt("", "Libero", index, newValue);
		}
	
		public void ReplaceLiberoAt(LiberoType newValue, int index)
		{
			ReplaceDomElementAt("", "Libero", index, newValue);
		}
		/// <summary>
		/// LiberoC is also optional and single (min 0, max 1).
		/// </summary>
		public static int GetLiberoCMinCount()
		{
			return 0;
		}
		public static int LiberoCMinCount
		{
			get
			{
				return 0;
			}
		}
		public static int GetLiberoCMaxCount()
		{
			return 1;
		}
		public static int LiberoCMaxCount
		{
			get
			{
				return 1;
			}
		}
		public int GetLiberoCCount()
		{
			return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "LiberoC");
		}
		public int LiberoCCount
		{
			get
			{
				return this.DomChildCount(Altova.Xml.Node.NodeType.Element, "", "LiberoC");
			}
		}
		public bool HasLiberoC()
		{
			return this.HasDomChild(Altova.Xml.Node.NodeType.Element, "", "LiberoC");
		}
		/// <summary>
		/// Creates a detached LiberoC element in the owner document, ready to pass to AddLiberoC or
		/// InsertLiberoCAt.
		/// </summary>
		public LiberoCType NewLiberoC()
		{
			return new LiberoCType((XmlNode)domNode.OwnerDocument.CreateElement("LiberoC", ""));
		}
		public LiberoCType GetLiberoCAt(int index)
		{
			return new LiberoCType(this.GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", "LiberoC", index));
		}
		public XmlNode GetStartingLiberoCCursor()
		{
			return this.GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "LiberoC");
		}
		public XmlNode GetAdvancedLiberoCCursor(XmlNode curNode)
		{
			return this.GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "LiberoC", curNode);
		}
		public LiberoCType GetLiberoCValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Current node does not exist.");
			else
				return new LiberoCType(curNode);
		}
		/// <summary>
		/// Returns the first LiberoC. Guard the call with HasLiberoC, because the element may be
		/// absent.
		/// </summary>
		public LiberoCType GetLiberoC()
		{
			return GetLiberoCAt(0);
		}
		public LiberoCType LiberoC
		{
			get
			{
				return GetLiberoCAt(0);
			}
		}
		public void RemoveLiberoCAt(int index)
		{
			this.RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", "LiberoC", index);
		}
		public void RemoveLiberoC()
		{
			this.RemoveLiberoCAt(0);
		}
		public XmlNode AddLiberoC(LiberoCType newValue)
		{
			return AppendDomElement("", "LiberoC", newValue);
		}
	
		public void InsertLiberoCAt(LiberoCType newValue, int index)
		{
			InsertDomElementAt("", "LiberoC", index, newValue);
		}
	
		public void ReplaceLiberoCAt(LiberoCType newValue, int index)
		{
			ReplaceDomElementAt("", "LiberoC", index, newValue);
		}
	
	/// <summary>
	/// Called from every constructor, after the base constructor has run. It only stores
	/// back-references, so calling it again just sets the same references once more.
	/// </summary>
	private void CreateCollections()
	{
		MyVersions.Parent = this;
		MyDevices.Parent = this;
		MyDescriptions.Parent = this;
		MyConfigurations.Parent = this;
		MyLoggingResultss.Parent = this;
		MyAlarmHandlings.Parent = this;
		MyValuess.Parent = this;
		MyCalibrations.Parent = this;
		MyLiberos.Parent = this;
		MyLiberoCs.Parent = this;
	}
	
	/// <summary>
	/// Holds only a parent reference. foreach uses the typed GetEnumerator and yields SchemaString
	/// items without casts, while the explicit interface method serves non-generic callers.
	/// </summary>
	public class VersionCollection : System.Collections.IEnumerable
			{
            /// <summary>
            /// Write-only link, set by CreateCollections. Without it, the enumerator's MoveNext
            /// dereferences a null parent.
            /// </summary>
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public VersionEnumerator GetEnumerator()
			{
				return new VersionEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	/// <summary>
	/// Index-based cursor that starts at -1, so the first MoveNext lands on index 0. With one
	/// Version attribute, the first MoveNext checks 0 &lt; 1 and returns true, and the second
	/// checks 1 &lt; 1 and returns false.
	/// </summary>
	public class VersionEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public VersionEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				/// <summary>
				/// Sets the index back to -1, so the next MoveNext starts again at index 0.
				/// </summary>
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// Increments first and then compares against the live VersionCount, so an
				/// attribute added during the loop is still reached.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.VersionCount);
				}
				/// <summary>
				/// Only meaningful after MoveNext has returned true. The index is passed straight
				/// to GetVersionAt, so each access reads the DOM again.
				/// </summary>
				public Altova.Types.SchemaString Current
				{
					get
					{
						return(parent.GetVersionAt(nIndex));
					}
				}
				/// <summary>
				/// Returns the same item as the typed Current, typed as object for the non-generic
				/// interface.
				/// </summary>
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Same shape as VersionCollection, but yields DeviceType wrappers over the Device elements.
	/// </summary>
	public class DeviceCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public DeviceEnumerator GetEnumerator()
			{
				return new DeviceEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class DeviceEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public DeviceEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// The count is read live on each call. If Device 0 of two is removed while the
				/// loop is on index 0, the count drops to 1, the next MoveNext checks 1 &lt; 1 and
				/// ends the loop, and the other Device is never visited.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.DeviceCount);
				}
				/// <summary>
				/// Each access builds a new DeviceType over the current index, so reading Current
				/// twice gives two different wrappers of the same element.
				/// </summary>
				public DeviceType Current
				{
					get
					{
						return(parent.GetDeviceAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates Description elements by index through GetDescriptionAt.
	/// </summary>
	public class DescriptionCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public DescriptionEnumerator GetEnumerator()
			{
				return new DescriptionEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class DescriptionEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public DescriptionEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// Compares the incremented index against DescriptionCount, which under the 1..1
				/// bound normally ends the loop after one item.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.DescriptionCount);
				}
				public DescriptionType Current
				{
					get
					{
						return(parent.GetDescriptionAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates Configuration elements through the same index-and-count scheme.
	/// </summary>
	public class ConfigurationCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public ConfigurationEnumerator GetEnumerator()
			{
				return new ConfigurationEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class ConfigurationEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public ConfigurationEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// Reads ConfigurationCount fresh on each call, so the loop reflects any edits made
				/// during enumeration.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.ConfigurationCount);
				}
				public ConfigurationType Current
				{
					get
					{
						return(parent.GetConfigurationAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates LoggingResults elements, one new wrapper per access of Current.
	/// </summary>
	public class LoggingResultsCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public LoggingResultsEnumerator GetEnumerator()
			{
				return new LoggingResultsEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	/// <summary>
	/// Keeps its own index, so two enumerators over the same parent move independently.
	/// </summary>
	public class LoggingResultsEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public LoggingResultsEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.LoggingResultsCount);
				}
				public LoggingResultsType Current
				{
					get
					{
						return(parent.GetLoggingResultsAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates AlarmHandling elements by index.
	/// </summary>
	public class AlarmHandlingCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public AlarmHandlingEnumerator GetEnumerator()
			{
				return new AlarmHandlingEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class AlarmHandlingEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public AlarmHandlingEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// A loop ends when the index reaches AlarmHandlingCount. With no AlarmHandling
				/// present, the first call checks 0 &lt; 0 and returns false.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.AlarmHandlingCount);
				}
				public AlarmHandlingType Current
				{
					get
					{
						return(parent.GetAlarmHandlingAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates Values elements, yielding ValuesType wrappers.
	/// </summary>
	public class ValuesCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public ValuesEnumerator GetEnumerator()
			{
				return new ValuesEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class ValuesEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public ValuesEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// Same live-count check as the other enumerators, here against ValuesCount.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.ValuesCount);
				}
				public ValuesType Current
				{
					get
					{
						return(parent.GetValuesAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates Calibration elements through GetCalibrationAt.
	/// </summary>
	public class CalibrationCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public CalibrationEnumerator GetEnumerator()
			{
				return new CalibrationEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class CalibrationEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public CalibrationEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// Ends the loop once the index reaches CalibrationCount.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.CalibrationCount);
				}
				public CalibrationType Current
				{
					get
					{
						return(parent.GetCalibrationAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates the optional Libero element. This yields nothing when the element is absent.
	/// </summary>
	public class LiberoCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public LiberoEnumerator GetEnumerator()
			{
				return new LiberoEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class LiberoEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public LiberoEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// With no Libero child, the first call checks 0 &lt; 0 and returns false, so
				/// foreach runs zero times and Current is never read.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.LiberoCount);
				}
				public LiberoType Current
				{
					get
					{
						return(parent.GetLiberoAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	/// <summary>
	/// Enumerates the optional LiberoC element, yielding LiberoCType wrappers.
	/// </summary>
	public class LiberoCCollection : System.Collections.IEnumerable
			{
            private LoggerDataType parent;
            public LoggerDataType Parent
            {
                set { parent = value; }
            }
			public LiberoCEnumerator GetEnumerator()
			{
				return new LiberoCEnumerator(parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
	public class LiberoCEnumerator : System.Collections.IEnumerator
			{
				int nIndex;
				LoggerDataType parent;
				public LiberoCEnumerator(LoggerDataType par)
				{
					this.parent = par;
					nIndex = -1;
				}
				public void Reset()
				{
					nIndex = -1;
				}
				/// <summary>
				/// With one LiberoC, the first call checks 0 &lt; 1 and returns true, and the
				/// second checks 1 &lt; 1 and returns false.
				/// </summary>
				public bool MoveNext()
				{
					nIndex++;
					return(nIndex < parent.LiberoCCount);
				}
				/// <summary>
				/// Valid only after MoveNext has returned true. It builds a new LiberoCType for the
				/// current index on every access.
				/// </summary>
				public LiberoCType Current
				{
					get
					{
						return(parent.GetLiberoCAt(nIndex));
					}
				}
				object System.Collections.IEnumerator.Current
				{
					get
					{
						return(Current);
					}
				}
			}
	}
}
