/*
 * Wraps one XML element that holds statistics for a sensor type. It exposes an integer id
 * attribute and six optional child elements: HighestValue, LowestValue, AverageValue and MKT as
 * decimals, and HighestValueTime and LowestValueTime as date-times. Every accessor reads or writes
 * the underlying DOM on each call, through helpers inherited from the Node base and always with an
 * empty namespace URI, so counts and values reflect the tree at the moment of the call. Each item
 * can be read three ways: index-based getters, a cursor walk over XmlNode siblings, and a nested
 * collection and enumerator pair. The collections get their owning instance only through MyInit,
 * which each constructor calls after the base constructor returns.
 */
using System;
using System.Xml;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{

	/// <summary>
	/// Mit diesem XML-Schema wird das Element dargestellt, welches 
	/// die auf einem Sensortyp bezogene Statistik-Informationen
	/// enthält.
	/// </summary>
	public class SensorType3 : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors

		/// <summary>
		/// Every constructor overload ends with MyInit. An overload that skipped it would leave the
		/// seven My... collections without a parent, and their enumerators would then dereference a
		/// null parent in MoveNext.
		/// </summary>
		public SensorType3(XmlDocument doc) : base(doc)
		{
			MyInit();
		}
		
		/// <summary>
		/// Wraps an existing DOM node, then wires the collections the same way as the other
		/// overloads.
		/// </summary>
		public SensorType3(XmlNode node) : base(node)
		{
			MyInit();
		}
		
		public SensorType3(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node)
		{
			MyInit();
		}
		
		/// <summary>
		/// Hands the element name, namespace URI and prefix to the base constructor along with the
		/// owning document, then runs the same MyInit step.
		/// </summary>
		public SensorType3(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string newName, string newURI, string newPrefix) : base(doc, newName, newURI, newPrefix)
		{
			MyInit();
		}
		
		#endregion // Constructors
	
		#region AdjustPrefix

		/// <summary>
		/// Visits every matching node of each member in turn, the id attribute first and then the
		/// six child elements, and hands each node to InternalAdjustPrefix. The attribute is passed
		/// false and the elements true. A member added to this type needs its own loop here, or its
		/// nodes are never visited.
		/// </summary>
		public override void AdjustPrefix()
		{
			// Each loop stops when GetDomNextChild returns null after the last match, so a member
			// with no nodes costs one lookup and no InternalAdjustPrefix call.
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Attribute, "", "id"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Attribute, "", "id", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, false);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "HighestValue"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "HighestValue", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "HighestValueTime"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "HighestValueTime", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "LowestValue"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "LowestValue", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "LowestValueTime"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "LowestValueTime", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "AverageValue"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "AverageValue", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
			for (XmlNode aCurNode = GetDomFirstChild(NodeType.Element, "", "MKT"); aCurNode != null; aCurNode = GetDomNextChild(NodeType.Element, "", "MKT", aCurNode))
			{
				InternalAdjustPrefix(aCurNode, true);
			}
			
		}
		
		#endregion // AdjustPrefix


		#region XmlSchemaType
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace with the value
		/// SensorType3, which lets a schema-aware reader see the element's type. The cast requires
		/// the wrapped DOM node to be an XmlElement and throws InvalidCastException otherwise.
		/// </summary>
		public void SetXsiType()
		{
			((XmlElement)this.domNode).SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "SensorType3");
		}
		
		#endregion // XmlSchemaType
		
		#region Get/Set id
		
		/// <summary>
		/// Static bounds for the id attribute: it may be absent (0) and may appear at most once
		/// (1). No method in this class consults these bounds before adding or inserting.
		/// </summary>
		public static int GetidMinCount()
		{
			return 0;
		}
		
		public static int idMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetidMaxCount()
		{
			return 1;
		}
		
		public static int idMaxCount
		{
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counts the id attributes on the element at call time. Because XML allows an attribute
		/// name only once per element, the result here is 0 or 1.
		/// </summary>
		public int GetidCount()
		{
			return DomChildCount(NodeType.Attribute, "", "id");
		}

		public int idCount
		{
			get {
				return DomChildCount(NodeType.Attribute, "", "id");
			}
		}
		
		public bool Hasid()
		{
			return HasDomChild(NodeType.Attribute, "", "id");
		}
		
		/// <summary>
		/// Returns a fresh SchemaInt for the caller to fill and pass to Addid or InsertidAt. It is
		/// not part of the document until one of those is called.
		/// </summary>
		public SchemaInt Newid()
		{
			return(new SchemaInt());
		}
		
		/// <summary>
		/// Locates the index-th id attribute, reads its text through Node.GetDomNodeValue and
		/// parses it into a new SchemaInt, so every read parses the string again.
		/// </summary>
		public SchemaInt GetidAt(int index)
		{
			return new SchemaInt(Node.GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id",index)));
		}
		
		/// <summary>
		/// Starts a cursor walk by returning the first id attribute node, or null when there is
		/// none. Advance with GetAdvancedidCursor until it returns null, and read each step with
		/// GetidValueAtCursor.
		/// </summary>
		public XmlNode GetStartingidCursor()
		{
			return GetDomFirstChild(NodeType.Attribute, "", "id");
		}
		
		public XmlNode GetAdvancedidCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Attribute, "", "id",curNode);
		}
		
		/// <summary>
		/// Reads an attribute cursor through XmlNode.Value, while the element cursors below use
		/// InnerText. A null cursor, such as the one returned after the last step, raises the
		/// library's XmlException rather than a NullReferenceException.
		/// </summary>
		public SchemaInt GetidValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaInt(curNode.Value);
		}

		/// <summary>
		/// Shorthand for index 0, the only position the max count of 1 allows.
		/// </summary>
		public SchemaInt Getid()
		{
			return GetidAt(0);
		}

		public SchemaInt id
		{
			get {
				return GetidAt(0);
			}
		}

		// Mutators
		public void RemoveidAt(int index)
		{
			// Removes by position among the id attributes. Removeid below is the same call with
			// index 0.
			RemoveDomChildAt(NodeType.Attribute, "", "id", index);
		}
		
		public void Removeid()
		{
			RemoveidAt(0);
		}

		/// <summary>
		/// Appends the value's text as the id attribute only when the value is not null. A null
		/// value changes nothing and returns null, so callers must check the result before using it
		/// as a node.
		/// </summary>
		public XmlNode Addid(SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Attribute, "", "id", newValue.ToString());
			}
			return null;
		}
		
		/// <summary>
		/// Follows the same null rule as Addid, but a null value is skipped without any sign,
		/// because nothing is returned.
		/// </summary>
		public void InsertidAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
			}
		}
		
		/// <summary>
		/// Unlike Add and Insert, this has no IsNull check and writes whatever newValue.ToString()
		/// yields at the given index.
		/// </summary>
		public void ReplaceidAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}

		/// <summary>
		/// Enumerable view for foreach over the id values. It stores only the parent, set by
		/// MyInit, and creates a new enumerator for each GetEnumerator call, so two loops never
		/// share a position.
		/// </summary>
		public class idCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Can be set through Parent but not read from outside; it is null until MyInit runs.
			/// </summary>
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public idEnumerator GetEnumerator()
			{
				return new idEnumerator(par);
			}
			
			/// <summary>
			/// Non-generic IEnumerable entry point. It forwards to the typed GetEnumerator, so both
			/// paths walk the same values.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Index-based enumerator. It asks the parent for the live count on every MoveNext and
		/// parses the value again on every Current read, so DOM changes made during a loop take
		/// effect at once.
		/// </summary>
		public class idEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public idEnumerator(SensorType3 par)
			{
				this.par = par;
				// Starts before the first item, as IEnumerator requires. Current is only
				// meaningful after MoveNext has returned true.
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			/// <summary>
			/// With one id attribute, the first call moves nIndex from -1 to 0 and returns 0 &lt;
			/// 1, which is true. The second call moves it to 1 and returns false.
			/// </summary>
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.idCount);
			}
			
			public SchemaInt Current
			{
				get {
					return(par.GetidAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End idEnumerator class
		/// <summary>
		/// The field initializer creates the collection, but its parent is assigned only in MyInit.
		/// </summary>
		public idCollection Myids = new idCollection();
		#endregion // id
		
		#region Get/Set HighestValue
		
		/// <summary>
		/// Same 0..1 bounds as id, here for the HighestValue child element.
		/// </summary>
		public static int GetHighestValueMinCount()
		{
			return 0;
		}
		
		public static int HighestValueMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetHighestValueMaxCount()
		{
			return 1;
		}
		
		public static int HighestValueMaxCount
		{
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counts HighestValue children at call time. Unlike an attribute, an element can repeat,
		/// so this count can exceed 1 when a document holds more than one.
		/// </summary>
		public int GetHighestValueCount()
		{
			return DomChildCount(NodeType.Element, "", "HighestValue");
		}

		public int HighestValueCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "HighestValue");
			}
		}
		
		public bool HasHighestValue()
		{
			return HasDomChild(NodeType.Element, "", "HighestValue");
		}
		
		public SchemaDecimal NewHighestValue()
		{
			return(new SchemaDecimal());
		}
		
		/// <summary>
		/// Finds the index-th HighestValue element and parses its text into a new SchemaDecimal,
		/// using the same Node.GetDomNodeValue path as the id attribute.
		/// </summary>
		public SchemaDecimal GetHighestValueAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "HighestValue",index)));
		}
		
		public XmlNode GetStartingHighestValueCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "HighestValue");
		}
		
		public XmlNode GetAdvancedHighestValueCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "HighestValue",curNode);
		}
		
		/// <summary>
		/// Builds the decimal from InnerText, which joins all text beneath the element.
		/// </summary>
		public SchemaDecimal GetHighestValueValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDecimal(curNode.InnerText);
		}

		public SchemaDecimal GetHighestValue()
		{
			return GetHighestValueAt(0);
		}

		public SchemaDecimal HighestValue
		{
			get {
				return GetHighestValueAt(0);
			}
		}

		// Mutators
		public void RemoveHighestValueAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "HighestValue", index);
		}
		
		public void RemoveHighestValue()
		{
			RemoveHighestValueAt(0);
		}

		/// <summary>
		/// Appends a new HighestValue element after any existing ones. Two successful calls leave
		/// two elements, and HighestValueCount then reports 2 even though HighestValueMaxCount
		/// returns 1.
		/// </summary>
		public XmlNode AddHighestValue(SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "HighestValue", newValue.ToString());
			}
			return null;
		}
		
		public void InsertHighestValueAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "HighestValue", index, newValue.ToString());
			}
		}
		
		/// <summary>
		/// Overwrites the element at the given position with the text of newValue. Because there is
		/// no IsNull check, a null value is written out as whatever its ToString returns.
		/// </summary>
		public void ReplaceHighestValueAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "HighestValue", index, newValue.ToString());
		}

		/// <summary>
		/// Same shape as idCollection, yielding SchemaDecimal values for HighestValue.
		/// </summary>
		public class HighestValueCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public HighestValueEnumerator GetEnumerator()
			{
				return new HighestValueEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Walks HighestValue elements by index against the live count. Suppose there are two and
		/// the loop removes element 0 while at index 0. The count drops to 1, the next MoveNext
		/// compares 1 &lt; 1 and stops, and the element that moved into slot 0 is never yielded.
		/// </summary>
		public class HighestValueEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public HighestValueEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.HighestValueCount);
			}
			
			public SchemaDecimal Current
			{
				get {
					return(par.GetHighestValueAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End HighestValueEnumerator class
		/// <summary>
		/// Gets its parent in MyInit, like the other six collections.
		/// </summary>
		public HighestValueCollection MyHighestValues = new HighestValueCollection();
		#endregion // HighestValue
		
		#region Get/Set HighestValueTime
		
		/// <summary>
		/// Bounds of 0..1 for HighestValueTime, also unchecked by the mutators.
		/// </summary>
		public static int GetHighestValueTimeMinCount()
		{
			return 0;
		}
		
		public static int HighestValueTimeMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetHighestValueTimeMaxCount()
		{
			return 1;
		}
		
		public static int HighestValueTimeMaxCount
		{
			get {
				return 1;
			}
		}
		
		public int GetHighestValueTimeCount()
		{
			return DomChildCount(NodeType.Element, "", "HighestValueTime");
		}

		public int HighestValueTimeCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "HighestValueTime");
			}
		}
		
		public bool HasHighestValueTime()
		{
			return HasDomChild(NodeType.Element, "", "HighestValueTime");
		}
		
		public SchemaDateTime NewHighestValueTime()
		{
			return(new SchemaDateTime());
		}
		
		/// <summary>
		/// Builds a SchemaDateTime from the element's text. Which text forms are accepted depends
		/// on SchemaDateTime.
		/// </summary>
		public SchemaDateTime GetHighestValueTimeAt(int index)
		{
			return new SchemaDateTime(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "HighestValueTime",index)));
		}
		
		public XmlNode GetStartingHighestValueTimeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "HighestValueTime");
		}
		
		public XmlNode GetAdvancedHighestValueTimeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "HighestValueTime",curNode);
		}
		
		/// <summary>
		/// Like the other element cursors, it reads InnerText and throws the library's XmlException
		/// on a null cursor.
		/// </summary>
		public SchemaDateTime GetHighestValueTimeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetHighestValueTime()
		{
			return GetHighestValueTimeAt(0);
		}

		public SchemaDateTime HighestValueTime
		{
			get {
				return GetHighestValueTimeAt(0);
			}
		}

		// Mutators
		public void RemoveHighestValueTimeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "HighestValueTime", index);
		}
		
		public void RemoveHighestValueTime()
		{
			RemoveHighestValueTimeAt(0);
		}

		/// <summary>
		/// Stores the date-time as the text produced by SchemaDateTime.ToString, the same text that
		/// GetHighestValueTimeAt later parses back.
		/// </summary>
		public XmlNode AddHighestValueTime(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "HighestValueTime", newValue.ToString());
			}
			return null;
		}
		
		public void InsertHighestValueTimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "HighestValueTime", index, newValue.ToString());
			}
		}
		
		public void ReplaceHighestValueTimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "HighestValueTime", index, newValue.ToString());
		}

		public class HighestValueTimeCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public HighestValueTimeEnumerator GetEnumerator()
			{
				return new HighestValueTimeEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Mirrors the HighestValue enumerator but returns SchemaDateTime. Each Current read parses
		/// the element text again.
		/// </summary>
		public class HighestValueTimeEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public HighestValueTimeEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.HighestValueTimeCount);
			}
			
			public SchemaDateTime Current
			{
				get {
					return(par.GetHighestValueTimeAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End HighestValueTimeEnumerator class
		/// <summary>
		/// Gets its parent in MyInit.
		/// </summary>
		public HighestValueTimeCollection MyHighestValueTimes = new HighestValueTimeCollection();
		#endregion // HighestValueTime
		
		#region Get/Set LowestValue
		
		public static int GetLowestValueMinCount()
		{
			return 0;
		}
		
		public static int LowestValueMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetLowestValueMaxCount()
		{
			return 1;
		}
		
		public static int LowestValueMaxCount
		{
			get {
				return 1;
			}
		}
		
		public int GetLowestValueCount()
		{
			return DomChildCount(NodeType.Element, "", "LowestValue");
		}

		public int LowestValueCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "LowestValue");
			}
		}
		
		public bool HasLowestValue()
		{
			return HasDomChild(NodeType.Element, "", "LowestValue");
		}
		
		public SchemaDecimal NewLowestValue()
		{
			return(new SchemaDecimal());
		}
		
		/// <summary>
		/// Parses the index-th LowestValue element's text into a new SchemaDecimal on each call.
		/// </summary>
		public SchemaDecimal GetLowestValueAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LowestValue",index)));
		}
		
		public XmlNode GetStartingLowestValueCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "LowestValue");
		}
		
		public XmlNode GetAdvancedLowestValueCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LowestValue",curNode);
		}
		
		/// <summary>
		/// A cursor from GetStartingLowestValueCursor or GetAdvancedLowestValueCursor is valid here
		/// until it becomes null. That null marks the end of the walk, and passing it throws.
		/// </summary>
		public SchemaDecimal GetLowestValueValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDecimal(curNode.InnerText);
		}

		public SchemaDecimal GetLowestValue()
		{
			return GetLowestValueAt(0);
		}

		public SchemaDecimal LowestValue
		{
			get {
				return GetLowestValueAt(0);
			}
		}

		// Mutators
		public void RemoveLowestValueAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LowestValue", index);
		}
		
		public void RemoveLowestValue()
		{
			RemoveLowestValueAt(0);
		}

		/// <summary>
		/// Adds nothing and returns null for a null value. Otherwise it appends a LowestValue
		/// element after existing ones, with no check against LowestValueMaxCount.
		/// </summary>
		public XmlNode AddLowestValue(SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "LowestValue", newValue.ToString());
			}
			return null;
		}
		
		public void InsertLowestValueAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "LowestValue", index, newValue.ToString());
			}
		}
		
		public void ReplaceLowestValueAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "LowestValue", index, newValue.ToString());
		}

		public class LowestValueCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public LowestValueEnumerator GetEnumerator()
			{
				return new LowestValueEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Each MoveNext reads LowestValueCount afresh. With no LowestValue elements, the first
		/// call gives 0 &lt; 0, false, and Current is never read.
		/// </summary>
		public class LowestValueEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public LowestValueEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.LowestValueCount);
			}
			
			public SchemaDecimal Current
			{
				get {
					return(par.GetLowestValueAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End LowestValueEnumerator class
		/// <summary>
		/// Gets its parent in MyInit.
		/// </summary>
		public LowestValueCollection MyLowestValues = new LowestValueCollection();
		#endregion // LowestValue
		
		#region Get/Set LowestValueTime
		
		public static int GetLowestValueTimeMinCount()
		{
			return 0;
		}
		
		public static int LowestValueTimeMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetLowestValueTimeMaxCount()
		{
			return 1;
		}
		
		public static int LowestValueTimeMaxCount
		{
			get {
				return 1;
			}
		}
		
		public int GetLowestValueTimeCount()
		{
			return DomChildCount(NodeType.Element, "", "LowestValueTime");
		}

		public int LowestValueTimeCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "LowestValueTime");
			}
		}
		
		public bool HasLowestValueTime()
		{
			return HasDomChild(NodeType.Element, "", "LowestValueTime");
		}
		
		public SchemaDateTime NewLowestValueTime()
		{
			return(new SchemaDateTime());
		}
		
		/// <summary>
		/// Parses the LowestValueTime element text into a SchemaDateTime at each call. The property
		/// and Get... form below both use index 0.
		/// </summary>
		public SchemaDateTime GetLowestValueTimeAt(int index)
		{
			return new SchemaDateTime(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LowestValueTime",index)));
		}
		
		public XmlNode GetStartingLowestValueTimeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "LowestValueTime");
		}
		
		public XmlNode GetAdvancedLowestValueTimeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LowestValueTime",curNode);
		}
		
		public SchemaDateTime GetLowestValueTimeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetLowestValueTime()
		{
			return GetLowestValueTimeAt(0);
		}

		public SchemaDateTime LowestValueTime
		{
			get {
				return GetLowestValueTimeAt(0);
			}
		}

		// Mutators
		public void RemoveLowestValueTimeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LowestValueTime", index);
		}
		
		public void RemoveLowestValueTime()
		{
			RemoveLowestValueTimeAt(0);
		}

		/// <summary>
		/// Follows the same null rule as the other Add methods: a null date-time leaves the
		/// document unchanged and returns null.
		/// </summary>
		public XmlNode AddLowestValueTime(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "LowestValueTime", newValue.ToString());
			}
			return null;
		}
		
		public void InsertLowestValueTimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "LowestValueTime", index, newValue.ToString());
			}
		}
		
		public void ReplaceLowestValueTimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "LowestValueTime", index, newValue.ToString());
		}

		public class LowestValueTimeCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public LowestValueTimeEnumerator GetEnumerator()
			{
				return new LowestValueTimeEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Index-based enumerator over LowestValueTime. Reset returns it to -1, so the next
		/// MoveNext starts again at the first element.
		/// </summary>
		public class LowestValueTimeEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public LowestValueTimeEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.LowestValueTimeCount);
			}
			
			public SchemaDateTime Current
			{
				get {
					return(par.GetLowestValueTimeAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End LowestValueTimeEnumerator class
		/// <summary>
		/// Gets its parent in MyInit.
		/// </summary>
		public LowestValueTimeCollection MyLowestValueTimes = new LowestValueTimeCollection();
		#endregion // LowestValueTime
		
		#region Get/Set AverageValue
		
		public static int GetAverageValueMinCount()
		{
			return 0;
		}
		
		public static int AverageValueMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetAverageValueMaxCount()
		{
			return 1;
		}
		
		public static int AverageValueMaxCount
		{
			get {
				return 1;
			}
		}
		
		public int GetAverageValueCount()
		{
			return DomChildCount(NodeType.Element, "", "AverageValue");
		}

		public int AverageValueCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "AverageValue");
			}
		}
		
		public bool HasAverageValue()
		{
			return HasDomChild(NodeType.Element, "", "AverageValue");
		}
		
		public SchemaDecimal NewAverageValue()
		{
			return(new SchemaDecimal());
		}
		
		/// <summary>
		/// Parses the index-th AverageValue element into a new SchemaDecimal. The value is read
		/// from the document, not computed from other members.
		/// </summary>
		public SchemaDecimal GetAverageValueAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AverageValue",index)));
		}
		
		public XmlNode GetStartingAverageValueCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "AverageValue");
		}
		
		public XmlNode GetAdvancedAverageValueCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "AverageValue",curNode);
		}
		
		public SchemaDecimal GetAverageValueValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDecimal(curNode.InnerText);
		}

		public SchemaDecimal GetAverageValue()
		{
			return GetAverageValueAt(0);
		}

		public SchemaDecimal AverageValue
		{
			get {
				return GetAverageValueAt(0);
			}
		}

		// Mutators
		public void RemoveAverageValueAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "AverageValue", index);
		}
		
		public void RemoveAverageValue()
		{
			RemoveAverageValueAt(0);
		}

		/// <summary>
		/// Appends an AverageValue element from the decimal's text, or returns null and changes
		/// nothing when the value is null.
		/// </summary>
		public XmlNode AddAverageValue(SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "AverageValue", newValue.ToString());
			}
			return null;
		}
		
		public void InsertAverageValueAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "AverageValue", index, newValue.ToString());
			}
		}
		
		/// <summary>
		/// Has no IsNull check, unlike AddAverageValue and InsertAverageValueAt.
		/// </summary>
		public void ReplaceAverageValueAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "AverageValue", index, newValue.ToString());
		}

		public class AverageValueCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public AverageValueEnumerator GetEnumerator()
			{
				return new AverageValueEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Reads AverageValueCount on every step, so elements appended during a loop are also
		/// visited.
		/// </summary>
		public class AverageValueEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public AverageValueEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.AverageValueCount);
			}
			
			public SchemaDecimal Current
			{
				get {
					return(par.GetAverageValueAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End AverageValueEnumerator class
		/// <summary>
		/// Gets its parent in MyInit.
		/// </summary>
		public AverageValueCollection MyAverageValues = new AverageValueCollection();
		#endregion // AverageValue
		
		#region Get/Set MKT
		
		public static int GetMKTMinCount()
		{
			return 0;
		}
		
		public static int MKTMinCount
		{
			get {
				return 0;
			}
		}
		
		public static int GetMKTMaxCount()
		{
			return 1;
		}
		
		public static int MKTMaxCount
		{
			get {
				return 1;
			}
		}
		
		public int GetMKTCount()
		{
			return DomChildCount(NodeType.Element, "", "MKT");
		}

		public int MKTCount
		{
			get {
				return DomChildCount(NodeType.Element, "", "MKT");
			}
		}
		
		public bool HasMKT()
		{
			return HasDomChild(NodeType.Element, "", "MKT");
		}
		
		public SchemaDecimal NewMKT()
		{
			return(new SchemaDecimal());
		}
		
		/// <summary>
		/// Parses the index-th MKT element text into a new SchemaDecimal. Like the other
		/// statistics, the value is stored in the document and not derived here.
		/// </summary>
		public SchemaDecimal GetMKTAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MKT",index)));
		}
		
		public XmlNode GetStartingMKTCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "MKT");
		}
		
		public XmlNode GetAdvancedMKTCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "MKT",curNode);
		}
		
		/// <summary>
		/// Reads the element text through InnerText and throws the library's XmlException when the
		/// cursor is null.
		/// </summary>
		public SchemaDecimal GetMKTValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Iteration cursor is out of range.");
			
			return new SchemaDecimal(curNode.InnerText);
		}

		public SchemaDecimal GetMKT()
		{
			return GetMKTAt(0);
		}

		public SchemaDecimal MKT
		{
			get {
				return GetMKTAt(0);
			}
		}

		// Mutators
		public void RemoveMKTAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "MKT", index);
		}
		
		public void RemoveMKT()
		{
			RemoveMKTAt(0);
		}

		/// <summary>
		/// Appends an MKT element only for a non-null value. The returned node is null when nothing
		/// was added.
		/// </summary>
		public XmlNode AddMKT(SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "MKT", newValue.ToString());
			}
			return null;
		}
		
		public void InsertMKTAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "MKT", index, newValue.ToString());
			}
		}
		
		public void ReplaceMKTAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "MKT", index, newValue.ToString());
		}

		public class MKTCollection : System.Collections.IEnumerable
		{
			private SensorType3 par;
			
			public SensorType3 Parent
			{
				set { par = value; }
			}
			
			public MKTEnumerator GetEnumerator()
			{
				return new MKTEnumerator(par);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerator over MKT values, bounded by the live MKTCount.
		/// </summary>
		public class MKTEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private SensorType3 par;
			
			public MKTEnumerator(SensorType3 par)
			{
				this.par = par;
				nIndex = -1;
			}
			
			public void Reset()
			{
				nIndex = -1;
			}
			
			/// <summary>
			/// With one MKT element, the first call gives 0 &lt; 1 and Current returns GetMKTAt(0).
			/// The second gives 1 &lt; 1, and the loop ends.
			/// </summary>
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < par.MKTCount);
			}
			
			public SchemaDecimal Current
			{
				get {
					return(par.GetMKTAt(nIndex));
				}
			}
			
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		} // End MKTEnumerator class
		/// <summary>
		/// Gets its parent in MyInit.
		/// </summary>
		public MKTCollection MyMKTs = new MKTCollection();
		#endregion // MKT
		
		/// <summary>
		/// Points each of the seven collections at this instance. By the time a constructor body
		/// runs, the field initializers have already created the collections, so only the parent
		/// reference is missing. Enumerating before this step would fail on the null parent inside
		/// MoveNext.
		/// </summary>
		private void MyInit()
		{
			Myids.Parent = this;
			MyHighestValues.Parent = this;
			MyHighestValueTimes.Parent = this;
			MyLowestValues.Parent = this;
			MyLowestValueTimes.Parent = this;
			MyAverageValues.Parent = this;
			MyMKTs.Parent = this;
		}
	} // End SensorType3 class
	
} // End namespace
