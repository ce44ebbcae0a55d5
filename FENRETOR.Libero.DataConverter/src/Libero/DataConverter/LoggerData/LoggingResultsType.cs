/*
 * Wraps one XML element that has nine single-valued children (four SchemaBoolean and five
 * SchemaDateTime) and a Sensor list whose declared maximum is unbounded. For each child name it
 * gives typed count, read, cursor, add, insert, replace and remove access. Every accessor goes
 * through base-class DOM helpers keyed by element kind, an empty namespace and a local name, so
 * nothing is cached and each call reads the current XML again. All four constructors call
 * construct, which points the ten collection fields back at this instance; their enumerators then
 * pull counts and items from it on demand. AdjustPrefix walks the children in a fixed name order
 * and passes each Sensor on to SensorType3 so that its nested content is handled too.
 */
using System;
using System.Collections;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// The Min and Max counts below are exposed only as constants. None of the Add, Insert, Replace
	/// or Remove methods consults them, so keeping a document within those bounds is the caller's
	/// job.
	/// </summary>
	public class LoggingResultsType : Altova.Xml.Node
	{
		#region Elements

		/// <summary>
		/// There is one enumerable view per child name. Each view holds only a back-reference set
		/// in construct, so a foreach over it reflects the XML as it is at that moment rather than
		/// a snapshot taken earlier.
		/// </summary>
		public IsLoggerStartedCollection MyIsLoggerStarteds = new IsLoggerStartedCollection();
		public StartTimeCollection MyStartTimes = new StartTimeCollection();
		public IsTransitStartedCollection MyIsTransitStarteds = new IsTransitStartedCollection();
		public TransitStartCollection MyTransitStarts = new TransitStartCollection();
		public IsArrivedCollection MyIsArriveds = new IsArrivedCollection();
		public ArrivedAtCollection MyArrivedAts = new ArrivedAtCollection();
		public TimeFirstAlarmCollection MyTimeFirstAlarms = new TimeFirstAlarmCollection();
		public TimeOfPdfCreationCollection MyTimeOfPdfCreations = new TimeOfPdfCreationCollection();
		public IsStatisticAvailableCollection MyIsStatisticAvailables = new IsStatisticAvailableCollection();
		public SensorCollection MySensors = new SensorCollection();

		#endregion // Elements

		#region Constructor

		/// <summary>
		/// In C#, field initializers run before the base constructor, so the ten collections
		/// already exist here. construct therefore only has to wire their Parent.
		/// </summary>
		public LoggingResultsType(System.Xml.XmlDocument doc) : base(doc)
		{
			construct();
		}
		public LoggingResultsType(System.Xml.XmlNode node) : base(node)
		{ 
			construct();
		}
		/// <summary>
		/// Takes another Altova node instead of a raw System.Xml node. After the base constructor,
		/// the wiring is the same as in the other overloads.
		/// </summary>
		public LoggingResultsType(Altova.Xml.Node node) : base(node)
		{ 
			construct();
		}
		/// <summary>
		/// Passes the namespace URI, prefix and local name straight to the base constructor, then
		/// wires the collections exactly like the other three overloads.
		/// </summary>
		public LoggingResultsType(Altova.Xml.Document doc, string namespaceURI, string prefix, string localName) : base(doc, namespaceURI, prefix, localName)
		{ 
			construct();
		}
		#endregion // Constructor

		#region AdjustPrefix

		/// <summary>
		/// Children are visited grouped by name in the order written here, not in document order,
		/// and InternalAdjustPrefix is called with true on each one. The next sibling of the same
		/// name is fetched from curNode only after that node has been handled, so the helper must
		/// leave curNode attached for GetDomNextChild to continue from it.
		/// </summary>
		public override void AdjustPrefix()
		{
			
			System.Xml.XmlNode curNode;
			System.Xml.XmlNode nextNode;
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "IsLoggerStarted");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "IsLoggerStarted", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "StartTime");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "StartTime", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "IsTransitStarted");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "IsTransitStarted", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "TransitStart");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "TransitStart", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "IsArrived");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "IsArrived", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "ArrivedAt");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "ArrivedAt", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "TimeFirstAlarm");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "TimeFirstAlarm", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "TimeOfPdfCreation");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "TimeOfPdfCreation", curNode);
				curNode = nextNode;
			}
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "IsStatisticAvailable");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				nextNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "IsStatisticAvailable", curNode);
				curNode = nextNode;
			}
			// Sensor is the only complex child. After its own prefix is adjusted, a SensorType3
			// wrapper is built on the same node so that its nested children are adjusted as well.
			// The loop then advances curNode directly, without the nextNode temporary used above.
			curNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", "Sensor");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				new FENRETOR.Libero.DataConverter.LoggerData.SensorType3(curNode).AdjustPrefix();
				curNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", "Sensor", curNode);
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if domNode is not an XmlElement. The attribute is
		/// set by local name plus the XML Schema instance namespace URI rather than by a prefixed
		/// name, so System.Xml decides the prefix. The value itself is written unqualified.
		/// </summary>
		public void SetXsiType()
		{
			System.Xml.XmlElement el = (System.Xml.XmlElement)(domNode);
            el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "LoggingResultsType");
		}
		#endregion // AdjustPrefix
		#region isLoggerStarted Accessor methods

		/// <summary>
		/// IsLoggerStarted is declared as exactly one occurrence. The static method and the static
		/// property return the same constant, so changing the bound means editing both.
		/// </summary>
		public static int GetIsLoggerStartedMinCount()
		{			
		  return 1;
		}
		
		public static int IsLoggerStartedMinCount
		{
			get
			{
			  return 1;
			}
		}

		public static int GetIsLoggerStartedMaxCount()
		{			
		  return 1;
		}
		
		public static int IsLoggerStartedMaxCount
		{
			get
			{
			  return 1;
			}
		}

		/// <summary>
		/// Counts the matching children on every call. Each enumerator's MoveNext reads the
		/// property form once per step, so a foreach over n items queries the DOM n+1 times: for
		/// example, three calls for two items.
		/// </summary>
		public int GetIsLoggerStartedCount()
		{
		  return DomChildCount(NodeType.Element, "", "IsLoggerStarted");	  
		}
		
		public int IsLoggerStartedCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "IsLoggerStarted");	  
			}
		}
		
		public bool HasIsLoggerStarted()
		{
		  return HasDomChild(NodeType.Element, "", "IsLoggerStarted");
		}

		/// <summary>
		/// Returns a default SchemaBoolean that is not attached to the XML. It must go through
		/// AddIsLoggerStarted or InsertIsLoggerStartedAt to be stored, and those write nothing if
		/// the value reports IsNull.
		/// </summary>
		public SchemaBoolean NewIsLoggerStarted()
		{
		  return new SchemaBoolean();
		}

		/// <summary>
		/// The index is zero-based and counts IsLoggerStarted children only, not all children.
		/// GetIsLoggerStarted and the enumerator both rely on index 0 being the first such child.
		/// </summary>
		public SchemaBoolean GetIsLoggerStartedAt(int index)
		{		
		  return new SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "IsLoggerStarted", index)));
		}
		
		/// <summary>
		/// Use this with GetAdvancedIsLoggerStartedCursor to walk the children without indexes.
		/// Start with this node, pass each node back in to advance, and stop on null, as the loops
		/// in AdjustPrefix do.
		/// </summary>
		public System.Xml.XmlNode GetStartingIsLoggerStartedCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "IsLoggerStarted");
		}
		
		public System.Xml.XmlNode GetAdvancedIsLoggerStartedCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "IsLoggerStarted", curNode);
		}
		
		/// <summary>
		/// Unlike the indexed getter, this rejects a null cursor with an XmlException before
		/// parsing. The text it parses is InnerText, which for an element concatenates the text of
		/// all its descendants.
		/// </summary>
		public SchemaBoolean GetIsLoggerStartedValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetIsLoggerStartedValueAtCursor : curNode vaut null.");
			
			return new SchemaBoolean(curNode.InnerText);
		}

		/// <summary>
		/// GetIsLoggerStarted and the IsLoggerStarted property below are the same shortcut for
		/// index 0, kept in both call styles.
		/// </summary>
		public SchemaBoolean GetIsLoggerStarted()
		{
			return GetIsLoggerStartedAt(0);
		}
		
		public SchemaBoolean IsLoggerStarted
		{
			get
			{
				return GetIsLoggerStartedAt(0);
			}
		}

		public void RemoveIsLoggerStartedAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "IsLoggerStarted", index);
		}

		/// <summary>
		/// Removes only the child at index 0. Under the declared maximum of one, that empties the
		/// set, but any further IsLoggerStarted elements present in the document stay.
		/// </summary>
		public void RemoveIsLoggerStarted()
		{
		  RemoveIsLoggerStartedAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is skipped and null is returned in place of a node, so a null
		/// return means nothing was written. There is no check against IsLoggerStartedMaxCount
		/// before appending.
		/// </summary>
		public System.Xml.XmlNode AddIsLoggerStarted(SchemaBoolean newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "IsLoggerStarted", newValue.ToString());
                }
                return null;
		}

		/// <summary>
		/// Follows the same IsNull rule as AddIsLoggerStarted, but silently: the void return gives
		/// the caller no sign that the value was dropped.
		/// </summary>
		public void InsertIsLoggerStartedAt(SchemaBoolean newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "IsLoggerStarted", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Unlike Add and Insert, this makes no IsNull test, so the value's ToString text is passed
		/// on as it is.
		/// </summary>
		public void ReplaceIsLoggerStartedAt(SchemaBoolean newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "IsLoggerStarted", index, newValue.ToString());
		}

		#endregion // isLoggerStarted Accessor methods
		#region startTime Accessor methods

		/// <summary>
		/// StartTime is optional, declared 0..1, unlike the required IsLoggerStarted before it.
		/// </summary>
		public static int GetStartTimeMinCount()
		{			
		  return 0;
		}
		
		public static int StartTimeMinCount
		{
			get
			{
			  return 0;
			}
		}

		public static int GetStartTimeMaxCount()
		{			
		  return 1;
		}
		
		public static int StartTimeMaxCount
		{
			get
			{
			  return 1;
			}
		}

		/// <summary>
		/// When StartTime is absent this returns 0, and HasStartTime below gives the same answer as
		/// a boolean.
		/// </summary>
		public int GetStartTimeCount()
		{
		  return DomChildCount(NodeType.Element, "", "StartTime");	  
		}
		
		public int StartTimeCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "StartTime");	  
			}
		}
		
		public bool HasStartTime()
		{
		  return HasDomChild(NodeType.Element, "", "StartTime");
		}

		/// <summary>
		/// Returns a default SchemaDateTime that is not attached to the XML. Fill it in before
		/// passing it to AddStartTime or InsertStartTimeAt.
		/// </summary>
		public SchemaDateTime NewStartTime()
		{
		  return new SchemaDateTime();
		}

		public SchemaDateTime GetStartTimeAt(int index)
		{		
		  return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "StartTime", index)));
		}
		
		public System.Xml.XmlNode GetStartingStartTimeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "StartTime");
		}
		
		public System.Xml.XmlNode GetAdvancedStartTimeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "StartTime", curNode);
		}
		
		/// <summary>
		/// A null cursor throws here. An absent StartTime therefore shows up as a null from
		/// GetStartingStartTimeCursor, which should be checked before calling this.
		/// </summary>
		public SchemaDateTime GetStartTimeValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetStartTimeValueAtCursor : curNode vaut null.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		/// <summary>
		/// This index-0 shortcut does not check for presence. Because StartTime may be absent, test
		/// HasStartTime first rather than depending on how GetDomChildAt treats a missing index.
		/// </summary>
		public SchemaDateTime GetStartTime()
		{
			return GetStartTimeAt(0);
		}
		
		public SchemaDateTime StartTime
		{
			get
			{
				return GetStartTimeAt(0);
			}
		}

		public void RemoveStartTimeAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "StartTime", index);
		}

		public void RemoveStartTime()
		{
		  RemoveStartTimeAt(0);
		}

		/// <summary>
		/// The date-time is stored as the text from newValue.ToString(), so the format in the XML
		/// is whatever SchemaDateTime produces. A value reporting IsNull adds nothing and returns
		/// null.
		/// </summary>
		public System.Xml.XmlNode AddStartTime(SchemaDateTime newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "StartTime", newValue.ToString());
                }
                return null;
		}

		public void InsertStartTimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "StartTime", index, newValue.ToString());
			}
		}

		public void ReplaceStartTimeAt(SchemaDateTime newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "StartTime", index, newValue.ToString());
		}

		#endregion // startTime Accessor methods
		#region isTransitStarted Accessor methods

		/// <summary>
		/// IsTransitStarted is required and single, like IsLoggerStarted; only the element name
		/// differs in this region.
		/// </summary>
		public static int GetIsTransitStartedMinCount()
		{			
		  return 1;
		}
		
		public static int IsTransitStartedMinCount
		{
			get
			{
			  return 1;
			}
		}

		public static int GetIsTransitStartedMaxCount()
		{			
		  return 1;
		}
		
		public static int IsTransitStartedMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetIsTransitStartedCount()
		{
		  return DomChildCount(NodeType.Element, "", "IsTransitStarted");	  
		}
		
		public int IsTransitStartedCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "IsTransitStarted");	  
			}
		}
		
		public bool HasIsTransitStarted()
		{
		  return HasDomChild(NodeType.Element, "", "IsTransitStarted");
		}

		public SchemaBoolean NewIsTransitStarted()
		{
		  return new SchemaBoolean();
		}

		public SchemaBoolean GetIsTransitStartedAt(int index)
		{		
		  return new SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "IsTransitStarted", index)));
		}
		
		public System.Xml.XmlNode GetStartingIsTransitStartedCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "IsTransitStarted");
		}
		
		public System.Xml.XmlNode GetAdvancedIsTransitStartedCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "IsTransitStarted", curNode);
		}
		
		public SchemaBoolean GetIsTransitStartedValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetIsTransitStartedValueAtCursor : curNode vaut null.");
			
			return new SchemaBoolean(curNode.InnerText);
		}

		/// <summary>
		/// This index-0 shortcut is reasonable here because the element is declared required. A
		/// document missing it still reaches GetDomChildAt with index 0.
		/// </summary>
		public SchemaBoolean GetIsTransitStarted()
		{
			return GetIsTransitStartedAt(0);
		}
		
		public SchemaBoolean IsTransitStarted
		{
			get
			{
				return GetIsTransitStartedAt(0);
			}
		}

		public void RemoveIsTransitStartedAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "IsTransitStarted", index);
		}

		public void RemoveIsTransitStarted()
		{
		  RemoveIsTransitStartedAt(0);
		}

		/// <summary>
		/// Same rule as the other simple adders: a value reporting IsNull returns null and appends
		/// nothing.
		/// </summary>
		public System.Xml.XmlNode AddIsTransitStarted(SchemaBoolean newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "IsTransitStarted", newValue.ToString());
                }
                return null;
		}

		public void InsertIsTransitStartedAt(SchemaBoolean newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "IsTransitStarted", index, newValue.ToString());
			}
		}

		public void ReplaceIsTransitStartedAt(SchemaBoolean newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "IsTransitStarted", index, newValue.ToString());
		}

		#endregion // isTransitStarted Accessor methods
		#region transitStart Accessor methods

		/// <summary>
		/// TransitStart is optional (0..1). Its reads need the same presence check as StartTime.
		/// </summary>
		public static int GetTransitStartMinCount()
		{			
		  return 0;
		}
		
		public static int TransitStartMinCount
		{
			get
			{
			  return 0;
			}
		}

		public static int GetTransitStartMaxCount()
		{			
		  return 1;
		}
		
		public static int TransitStartMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetTransitStartCount()
		{
		  return DomChildCount(NodeType.Element, "", "TransitStart");	  
		}
		
		public int TransitStartCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "TransitStart");	  
			}
		}
		
		public bool HasTransitStart()
		{
		  return HasDomChild(NodeType.Element, "", "TransitStart");
		}

		public SchemaDateTime NewTransitStart()
		{
		  return new SchemaDateTime();
		}

		public SchemaDateTime GetTransitStartAt(int index)
		{		
		  return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TransitStart", index)));
		}
		
		public System.Xml.XmlNode GetStartingTransitStartCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "TransitStart");
		}
		
		public System.Xml.XmlNode GetAdvancedTransitStartCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "TransitStart", curNode);
		}
		
		public SchemaDateTime GetTransitStartValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetTransitStartValueAtCursor : curNode vaut null.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		/// <summary>
		/// Test HasTransitStart before using this or the TransitStart property, since the element
		/// may be absent.
		/// </summary>
		public SchemaDateTime GetTransitStart()
		{
			return GetTransitStartAt(0);
		}
		
		public SchemaDateTime TransitStart
		{
			get
			{
				return GetTransitStartAt(0);
			}
		}

		public void RemoveTransitStartAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "TransitStart", index);
		}

		public void RemoveTransitStart()
		{
		  RemoveTransitStartAt(0);
		}

		/// <summary>
		/// The stored text comes from SchemaDateTime.ToString(), and a value reporting IsNull
		/// writes nothing.
		/// </summary>
		public System.Xml.XmlNode AddTransitStart(SchemaDateTime newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "TransitStart", newValue.ToString());
                }
                return null;
		}

		public void InsertTransitStartAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "TransitStart", index, newValue.ToString());
			}
		}

		public void ReplaceTransitStartAt(SchemaDateTime newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "TransitStart", index, newValue.ToString());
		}

		#endregion // transitStart Accessor methods
		#region isArrived Accessor methods

		/// <summary>
		/// IsArrived is required and single, one of the four boolean children.
		/// </summary>
		public static int GetIsArrivedMinCount()
		{			
		  return 1;
		}
		
		public static int IsArrivedMinCount
		{
			get
			{
			  return 1;
			}
		}

		public static int GetIsArrivedMaxCount()
		{			
		  return 1;
		}
		
		public static int IsArrivedMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetIsArrivedCount()
		{
		  return DomChildCount(NodeType.Element, "", "IsArrived");	  
		}
		
		public int IsArrivedCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "IsArrived");	  
			}
		}
		
		public bool HasIsArrived()
		{
		  return HasDomChild(NodeType.Element, "", "IsArrived");
		}

		public SchemaBoolean NewIsArrived()
		{
		  return new SchemaBoolean();
		}

		public SchemaBoolean GetIsArrivedAt(int index)
		{		
		  return new SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "IsArrived", index)));
		}
		
		public System.Xml.XmlNode GetStartingIsArrivedCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "IsArrived");
		}
		
		public System.Xml.XmlNode GetAdvancedIsArrivedCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "IsArrived", curNode);
		}
		
		public SchemaBoolean GetIsArrivedValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetIsArrivedValueAtCursor : curNode vaut null.");
			
			return new SchemaBoolean(curNode.InnerText);
		}

		/// <summary>
		/// The IsArrived property and this method both read index 0 and do no presence check.
		/// </summary>
		public SchemaBoolean GetIsArrived()
		{
			return GetIsArrivedAt(0);
		}
		
		public SchemaBoolean IsArrived
		{
			get
			{
				return GetIsArrivedAt(0);
			}
		}

		public void RemoveIsArrivedAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "IsArrived", index);
		}

		public void RemoveIsArrived()
		{
		  RemoveIsArrivedAt(0);
		}

		/// <summary>
		/// A value reporting IsNull returns null instead of appending. There is no guard against
		/// adding a second IsArrived.
		/// </summary>
		public System.Xml.XmlNode AddIsArrived(SchemaBoolean newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "IsArrived", newValue.ToString());
                }
                return null;
		}

		public void InsertIsArrivedAt(SchemaBoolean newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "IsArrived", index, newValue.ToString());
			}
		}

		public void ReplaceIsArrivedAt(SchemaBoolean newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "IsArrived", index, newValue.ToString());
		}

		#endregion // isArrived Accessor methods
		#region arrivedAt Accessor methods

		/// <summary>
		/// ArrivedAt is optional (0..1), like the other date-time children except
		/// TimeOfPdfCreation.
		/// </summary>
		public static int GetArrivedAtMinCount()
		{			
		  return 0;
		}
		
		public static int ArrivedAtMinCount
		{
			get
			{
			  return 0;
			}
		}

		public static int GetArrivedAtMaxCount()
		{			
		  return 1;
		}
		
		public static int ArrivedAtMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetArrivedAtCount()
		{
		  return DomChildCount(NodeType.Element, "", "ArrivedAt");	  
		}
		
		public int ArrivedAtCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "ArrivedAt");	  
			}
		}
		
		public bool HasArrivedAt()
		{
		  return HasDomChild(NodeType.Element, "", "ArrivedAt");
		}

		public SchemaDateTime NewArrivedAt()
		{
		  return new SchemaDateTime();
		}

		/// <summary>
		/// The index counts only ArrivedAt children. GetArrivedAt and the ArrivedAt property call
		/// this with index 0.
		/// </summary>
		public SchemaDateTime GetArrivedAtAt(int index)
		{		
		  return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ArrivedAt", index)));
		}
		
		public System.Xml.XmlNode GetStartingArrivedAtCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ArrivedAt");
		}
		
		public System.Xml.XmlNode GetAdvancedArrivedAtCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ArrivedAt", curNode);
		}
		
		public SchemaDateTime GetArrivedAtValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetArrivedAtValueAtCursor : curNode vaut null.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		/// <summary>
		/// Check HasArrivedAt first, because this optional element may be missing.
		/// </summary>
		public SchemaDateTime GetArrivedAt()
		{
			return GetArrivedAtAt(0);
		}
		
		public SchemaDateTime ArrivedAt
		{
			get
			{
				return GetArrivedAtAt(0);
			}
		}

		public void RemoveArrivedAtAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "ArrivedAt", index);
		}

		public void RemoveArrivedAt()
		{
		  RemoveArrivedAtAt(0);
		}

		public System.Xml.XmlNode AddArrivedAt(SchemaDateTime newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "ArrivedAt", newValue.ToString());
                }
                return null;
		}

		public void InsertArrivedAtAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "ArrivedAt", index, newValue.ToString());
			}
		}

		public void ReplaceArrivedAtAt(SchemaDateTime newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "ArrivedAt", index, newValue.ToString());
		}

		#endregion // arrivedAt Accessor methods
		#region timeFirstAlarm Accessor methods

		/// <summary>
		/// TimeFirstAlarm is optional (0..1).
		/// </summary>
		public static int GetTimeFirstAlarmMinCount()
		{			
		  return 0;
		}
		
		public static int TimeFirstAlarmMinCount
		{
			get
			{
			  return 0;
			}
		}

		public static int GetTimeFirstAlarmMaxCount()
		{			
		  return 1;
		}
		
		public static int TimeFirstAlarmMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetTimeFirstAlarmCount()
		{
		  return DomChildCount(NodeType.Element, "", "TimeFirstAlarm");	  
		}
		
		public int TimeFirstAlarmCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "TimeFirstAlarm");	  
			}
		}
		
		public bool HasTimeFirstAlarm()
		{
		  return HasDomChild(NodeType.Element, "", "TimeFirstAlarm");
		}

		public SchemaDateTime NewTimeFirstAlarm()
		{
		  return new SchemaDateTime();
		}

		public SchemaDateTime GetTimeFirstAlarmAt(int index)
		{		
		  return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TimeFirstAlarm", index)));
		}
		
		public System.Xml.XmlNode GetStartingTimeFirstAlarmCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "TimeFirstAlarm");
		}
		
		public System.Xml.XmlNode GetAdvancedTimeFirstAlarmCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "TimeFirstAlarm", curNode);
		}
		
		public SchemaDateTime GetTimeFirstAlarmValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetTimeFirstAlarmValueAtCursor : curNode vaut null.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		/// <summary>
		/// The index-0 shortcut has no HasTimeFirstAlarm check, so callers test presence
		/// themselves.
		/// </summary>
		public SchemaDateTime GetTimeFirstAlarm()
		{
			return GetTimeFirstAlarmAt(0);
		}
		
		public SchemaDateTime TimeFirstAlarm
		{
			get
			{
				return GetTimeFirstAlarmAt(0);
			}
		}

		public void RemoveTimeFirstAlarmAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "TimeFirstAlarm", index);
		}

		public void RemoveTimeFirstAlarm()
		{
		  RemoveTimeFirstAlarmAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is skipped and null is returned. Otherwise the ToString text is
		/// appended with no count check.
		/// </summary>
		public System.Xml.XmlNode AddTimeFirstAlarm(SchemaDateTime newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "TimeFirstAlarm", newValue.ToString());
                }
                return null;
		}

		public void InsertTimeFirstAlarmAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "TimeFirstAlarm", index, newValue.ToString());
			}
		}

		public void ReplaceTimeFirstAlarmAt(SchemaDateTime newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "TimeFirstAlarm", index, newValue.ToString());
		}

		#endregion // timeFirstAlarm Accessor methods
		#region timeOfPdfCreation Accessor methods

		/// <summary>
		/// TimeOfPdfCreation is the only date-time child declared as required (1..1).
		/// </summary>
		public static int GetTimeOfPdfCreationMinCount()
		{			
		  return 1;
		}
		
		public static int TimeOfPdfCreationMinCount
		{
			get
			{
			  return 1;
			}
		}

		public static int GetTimeOfPdfCreationMaxCount()
		{			
		  return 1;
		}
		
		public static int TimeOfPdfCreationMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetTimeOfPdfCreationCount()
		{
		  return DomChildCount(NodeType.Element, "", "TimeOfPdfCreation");	  
		}
		
		public int TimeOfPdfCreationCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "TimeOfPdfCreation");	  
			}
		}
		
		public bool HasTimeOfPdfCreation()
		{
		  return HasDomChild(NodeType.Element, "", "TimeOfPdfCreation");
		}

		public SchemaDateTime NewTimeOfPdfCreation()
		{
		  return new SchemaDateTime();
		}

		public SchemaDateTime GetTimeOfPdfCreationAt(int index)
		{		
		  return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TimeOfPdfCreation", index)));
		}
		
		public System.Xml.XmlNode GetStartingTimeOfPdfCreationCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "TimeOfPdfCreation");
		}
		
		public System.Xml.XmlNode GetAdvancedTimeOfPdfCreationCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "TimeOfPdfCreation", curNode);
		}
		
		public SchemaDateTime GetTimeOfPdfCreationValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetTimeOfPdfCreationValueAtCursor : curNode vaut null.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetTimeOfPdfCreation()
		{
			return GetTimeOfPdfCreationAt(0);
		}
		
		public SchemaDateTime TimeOfPdfCreation
		{
			get
			{
				return GetTimeOfPdfCreationAt(0);
			}
		}

		public void RemoveTimeOfPdfCreationAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "TimeOfPdfCreation", index);
		}

		public void RemoveTimeOfPdfCreation()
		{
		  RemoveTimeOfPdfCreationAt(0);
		}

		/// <summary>
		/// Follows the same pattern as the other date-time adders: a value reporting IsNull returns
		/// null, and the MaxCount of one is not checked.
		/// </summary>
		public System.Xml.XmlNode AddTimeOfPdfCreation(SchemaDateTime newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "TimeOfPdfCreation", newValue.ToString());
                }
                return null;
		}

		public void InsertTimeOfPdfCreationAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "TimeOfPdfCreation", index, newValue.ToString());
			}
		}

		public void ReplaceTimeOfPdfCreationAt(SchemaDateTime newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "TimeOfPdfCreation", index, newValue.ToString());
		}

		#endregion // timeOfPdfCreation Accessor methods
		#region isStatisticAvailable Accessor methods

		/// <summary>
		/// IsStatisticAvailable is required and single.
		/// </summary>
		public static int GetIsStatisticAvailableMinCount()
		{			
		  return 1;
		}
		
		public static int IsStatisticAvailableMinCount
		{
			get
			{
			  return 1;
			}
		}

		public static int GetIsStatisticAvailableMaxCount()
		{			
		  return 1;
		}
		
		public static int IsStatisticAvailableMaxCount
		{
			get
			{
			  return 1;
			}
		}

		public int GetIsStatisticAvailableCount()
		{
		  return DomChildCount(NodeType.Element, "", "IsStatisticAvailable");	  
		}
		
		public int IsStatisticAvailableCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "IsStatisticAvailable");	  
			}
		}
		
		public bool HasIsStatisticAvailable()
		{
		  return HasDomChild(NodeType.Element, "", "IsStatisticAvailable");
		}

		public SchemaBoolean NewIsStatisticAvailable()
		{
		  return new SchemaBoolean();
		}

		public SchemaBoolean GetIsStatisticAvailableAt(int index)
		{		
		  return new SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "IsStatisticAvailable", index)));
		}
		
		public System.Xml.XmlNode GetStartingIsStatisticAvailableCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "IsStatisticAvailable");
		}
		
		public System.Xml.XmlNode GetAdvancedIsStatisticAvailableCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "IsStatisticAvailable", curNode);
		}
		
		public SchemaBoolean GetIsStatisticAvailableValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetIsStatisticAvailableValueAtCursor : curNode vaut null.");
			
			return new SchemaBoolean(curNode.InnerText);
		}

		/// <summary>
		/// This method and the IsStatisticAvailable property both read index 0 without checking
		/// presence.
		/// </summary>
		public SchemaBoolean GetIsStatisticAvailable()
		{
			return GetIsStatisticAvailableAt(0);
		}
		
		public SchemaBoolean IsStatisticAvailable
		{
			get
			{
				return GetIsStatisticAvailableAt(0);
			}
		}

		public void RemoveIsStatisticAvailableAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "IsStatisticAvailable", index);
		}

		public void RemoveIsStatisticAvailable()
		{
		  RemoveIsStatisticAvailableAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is dropped and null is returned. Nothing stops a second
		/// IsStatisticAvailable from being appended.
		/// </summary>
		public System.Xml.XmlNode AddIsStatisticAvailable(SchemaBoolean newValue)
		{
                if (!newValue.IsNull())
                {
                    return AppendDomChild(NodeType.Element, "", "IsStatisticAvailable", newValue.ToString());
                }
                return null;
		}

		public void InsertIsStatisticAvailableAt(SchemaBoolean newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "IsStatisticAvailable", index, newValue.ToString());
			}
		}

		public void ReplaceIsStatisticAvailableAt(SchemaBoolean newValue, int index)
		{
		  ReplaceDomChildAt(NodeType.Element, "", "IsStatisticAvailable", index, newValue.ToString());
		}

		#endregion // isStatisticAvailable Accessor methods
		#region Sensor Accessor methods

		/// <summary>
		/// Sensor is declared required, with at least one occurrence.
		/// </summary>
		public static int GetSensorMinCount()
		{			
		  return 1;
		}
		
		public static int SensorMinCount
		{
			get
			{
			  return 1;
			}
		}

		/// <summary>
		/// Int32.MaxValue marks Sensor as unbounded. It is the only child here whose maximum is
		/// above one, which is why its Remove and AdjustPrefix handling differs from the others.
		/// </summary>
		public static int GetSensorMaxCount()
		{			
		  return Int32.MaxValue;
		}
		
		public static int SensorMaxCount
		{
			get
			{
			  return Int32.MaxValue;
			}
		}

		public int GetSensorCount()
		{
		  return DomChildCount(NodeType.Element, "", "Sensor");	  
		}
		
		public int SensorCount
		{
			get
			{
				  return DomChildCount(NodeType.Element, "", "Sensor");	  
			}
		}
		
		public bool HasSensor()
		{
		  return HasDomChild(NodeType.Element, "", "Sensor");
		}

		/// <summary>
		/// Creates a bare Sensor element in the empty namespace from the owning document and wraps
		/// it. The element is not yet a child of this node, so it must then go through AddSensor,
		/// InsertSensorAt or ReplaceSensorAt. domNode.OwnerDocument is null when domNode is itself
		/// an XmlDocument, in which case the call throws.
		/// </summary>
		public SensorType3 NewSensor()
		{
		  return new SensorType3(domNode.OwnerDocument.CreateElement("", "Sensor", ""));
		}

		/// <summary>
		/// Builds a new SensorType3 over the index-th Sensor node on every call. Two reads of the
		/// same index give two separate wrapper objects.
		/// </summary>
		public SensorType3 GetSensorAt(int index)
		{		
		  return new SensorType3(GetDomChildAt(NodeType.Element, "", "Sensor", index));
		}
		
		public System.Xml.XmlNode GetStartingSensorCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Sensor");
		}
		
		public System.Xml.XmlNode GetAdvancedSensorCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Sensor", curNode);
		}
		
		/// <summary>
		/// A null cursor is rejected with an XmlException. Otherwise the node is wrapped as it is,
		/// without reading any text.
		/// </summary>
		public SensorType3 GetSensorValueAtCursor(System.Xml.XmlNode curNode)
		{
            if (curNode == null)
                throw new Altova.Xml.XmlException("LoggerData.LoggingResultsType.GetSensorValueAtCursor : curNode vaut null.");
			
			return new SensorType3(curNode);
		}

		/// <summary>
		/// The Sensor property and this method return only the first sensor. Use the indexed
		/// getter, a cursor or MySensors to reach the rest.
		/// </summary>
		public SensorType3 GetSensor()
		{
			return GetSensorAt(0);
		}
		
		public SensorType3 Sensor
		{
			get
			{
				return GetSensorAt(0);
			}
		}

		public void RemoveSensorAt(int index)
		{
		  RemoveDomChildAt(NodeType.Element, "", "Sensor", index);
		}

		/// <summary>
		/// Unlike the single-valued Remove methods, this clears every Sensor by removing index 0
		/// until HasSensor returns false. With three sensors it removes three times and checks
		/// HasSensor four times.
		/// </summary>
		public void RemoveSensor()
		{
		  while (HasSensor())
		    RemoveSensorAt(0);
		}

		/// <summary>
		/// Sensors are added as whole elements through AppendDomElement. There is no IsNull filter
		/// here as there is for the simple values.
		/// </summary>
		public System.Xml.XmlNode AddSensor(SensorType3 newValue)
		{
		  return AppendDomElement("", "Sensor", newValue);
		}

		/// <summary>
		/// The index counts Sensor children only. The element passed in is normally one made by
		/// NewSensor.
		/// </summary>
		public void InsertSensorAt(SensorType3 newValue, int index)
		{
        	InsertDomElementAt("", "Sensor", index, newValue);
		}

		public void ReplaceSensorAt(SensorType3 newValue, int index)
		{
        	ReplaceDomElementAt("", "Sensor", index, newValue);
		}

		#endregion // Sensor Accessor methods

		#region Collections
		/// <summary>
		/// This must run from every constructor. The collections have no other way to receive their
		/// parent, and an unwired enumerator would throw a null reference on its first MoveNext.
		/// </summary>
		void construct()
		{
			MyIsLoggerStarteds.Parent = this;
			MyStartTimes.Parent = this;
			MyIsTransitStarteds.Parent = this;
			MyTransitStarts.Parent = this;
			MyIsArriveds.Parent = this;
			MyArrivedAts.Parent = this;
			MyTimeFirstAlarms.Parent = this;
			MyTimeOfPdfCreations.Parent = this;
			MyIsStatisticAvailables.Parent = this;
			MySensors.Parent = this;
		}
		/// <summary>
		/// A thin view that stores no items, only the parent. It returns a new enumerator each
		/// time, so two foreach loops over it run independently.
		/// </summary>
		public class IsLoggerStartedCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			/// <summary>
			/// The public, typed GetEnumerator lets foreach produce SchemaBoolean directly. The
			/// explicit IEnumerable version forwards here for non-generic callers.
			/// </summary>
			public IsLoggerStartedEnumerator GetEnumerator()
			{
				return new IsLoggerStartedEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// An index-based cursor over the parent's current children. nIndex starts at -1 so that
		/// the first MoveNext lands on 0. Reading Current before that, or after MoveNext returns
		/// false, asks the parent for an index outside the range.
		/// </summary>
		public class IsLoggerStartedEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public IsLoggerStartedEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			/// <summary>
			/// Goes back to the before-first position so the same enumerator can walk again from
			/// index 0.
			/// </summary>
			public void Reset()
			{
				nIndex = -1;
			}
			/// <summary>
			/// Increments first, then compares against the count read at that moment. With one
			/// IsLoggerStarted, the first call checks 0&lt;1 and returns true, and the second
			/// checks 1&lt;1 and returns false. Removing children during the loop shortens the
			/// count and can skip items.
			/// </summary>
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.IsLoggerStartedCount);
			}
			/// <summary>
			/// Each read builds a new SchemaBoolean from the DOM, so reading Current twice parses
			/// the text twice.
			/// </summary>
			public SchemaBoolean Current
			{
				get
				{
					return(theParent.GetIsLoggerStartedAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// Has the same shape as IsLoggerStartedCollection but yields SchemaDateTime values read
		/// from StartTime children.
		/// </summary>
		public class StartTimeCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public StartTimeEnumerator GetEnumerator()
			{
				return new StartTimeEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class StartTimeEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public StartTimeEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			/// <summary>
			/// Because StartTime is optional, an absent element makes the first call compare 0&lt;0
			/// and end the loop at once.
			/// </summary>
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.StartTimeCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					return(theParent.GetStartTimeAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// Yields SchemaBoolean values from IsTransitStarted, walked by index like the others.
		/// </summary>
		public class IsTransitStartedCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public IsTransitStartedEnumerator GetEnumerator()
			{
				return new IsTransitStartedEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class IsTransitStartedEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public IsTransitStartedEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.IsTransitStartedCount);
			}
			public SchemaBoolean Current
			{
				get
				{
					return(theParent.GetIsTransitStartedAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// Yields SchemaDateTime values from TransitStart. The loop is empty when the optional
		/// element is absent.
		/// </summary>
		public class TransitStartCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public TransitStartEnumerator GetEnumerator()
			{
				return new TransitStartEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class TransitStartEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public TransitStartEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.TransitStartCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					return(theParent.GetTransitStartAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The IsArrived view; it yields SchemaBoolean values.
		/// </summary>
		public class IsArrivedCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public IsArrivedEnumerator GetEnumerator()
			{
				return new IsArrivedEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class IsArrivedEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public IsArrivedEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.IsArrivedCount);
			}
			public SchemaBoolean Current
			{
				get
				{
					return(theParent.GetIsArrivedAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The ArrivedAt view; each Current calls GetArrivedAtAt with the enumerator's index.
		/// </summary>
		public class ArrivedAtCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public ArrivedAtEnumerator GetEnumerator()
			{
				return new ArrivedAtEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class ArrivedAtEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public ArrivedAtEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.ArrivedAtCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					return(theParent.GetArrivedAtAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The TimeFirstAlarm view; it is empty when the optional element is missing.
		/// </summary>
		public class TimeFirstAlarmCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public TimeFirstAlarmEnumerator GetEnumerator()
			{
				return new TimeFirstAlarmEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class TimeFirstAlarmEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public TimeFirstAlarmEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.TimeFirstAlarmCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					return(theParent.GetTimeFirstAlarmAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The TimeOfPdfCreation view, yielding SchemaDateTime values.
		/// </summary>
		public class TimeOfPdfCreationCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public TimeOfPdfCreationEnumerator GetEnumerator()
			{
				return new TimeOfPdfCreationEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class TimeOfPdfCreationEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public TimeOfPdfCreationEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.TimeOfPdfCreationCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					return(theParent.GetTimeOfPdfCreationAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The IsStatisticAvailable view, yielding SchemaBoolean values.
		/// </summary>
		public class IsStatisticAvailableCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public IsStatisticAvailableEnumerator GetEnumerator()
			{
				return new IsStatisticAvailableEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class IsStatisticAvailableEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public IsStatisticAvailableEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.IsStatisticAvailableCount);
			}
			public SchemaBoolean Current
			{
				get
				{
					return(theParent.GetIsStatisticAvailableAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		/// <summary>
		/// The Sensor view. It is the only collection whose declared maximum allows more than one
		/// item.
		/// </summary>
		public class SensorCollection : IEnumerable
		{
			LoggingResultsType theParent;
			public LoggingResultsType Parent
			{
				set
				{
					theParent = value;
				}
			}
			public SensorEnumerator GetEnumerator()
			{
				return new SensorEnumerator(theParent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Yields a new SensorType3 wrapper on each read of Current, built by GetSensorAt over the
		/// live child.
		/// </summary>
		public class SensorEnumerator : IEnumerator
		{
			int nIndex;
			LoggingResultsType theParent;
			public SensorEnumerator(LoggingResultsType par)
			{
				theParent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			/// <summary>
			/// With two Sensor children, this returns true for indexes 0 and 1 and false at 2. A
			/// Sensor appended during the loop raises the count read here and is visited as well.
			/// </summary>
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < theParent.SensorCount);
			}
			public SensorType3 Current
			{
				get
				{
					return(theParent.GetSensorAt(nIndex));
				}
			}
			object IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		}

		#endregion // Collections
	}
} // namespace FENRETOR.Libero.DataConverter.LoggerData
