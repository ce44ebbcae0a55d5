/*
 * Wraps one XML element of a logger status record and gives typed read and write access to its
 * nine child elements, each matched by local name with an empty namespace URI. For every child
 * kind the class pairs a count and presence test, indexed reads, a cursor walk, add, insert,
 * replace and remove calls, static minimum and maximum counts, and a nested collection with its
 * enumerator. Scalar children are read from and written to element text through SchemaInt,
 * SchemaDateTime or OperationModeType2, while DSTStart and DSTEnd are handled as whole element
 * nodes wrapped in DSTTrigger. Every constructor ends by calling tl, which points each nested
 * collection back at this instance so that enumeration can read the live child list.
 */
using System.Xml;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Subclass of Node; the base holds the wrapped element in domNode, and every accessor below
	/// works on that element's direct children through the base DOM helpers.
	/// </summary>
	public class InternalStatusType2 : Node
	{
		#region Forward constructors
		/// <summary>
		/// Each constructor lets the base class bind the node first and then calls tl, so the
		/// collection fields, already built by their initializers before the base constructor ran,
		/// get their Parent set.
		/// </summary>
		public InternalStatusType2(XmlDocument s) : base(s) { tl(); }
		public InternalStatusType2(XmlNode s) : base(s) { tl(); }
		public InternalStatusType2(Node s) : base(s) { tl(); }
		/// <summary>
		/// Forwards a document, element name, namespace URI and value to the matching base
		/// constructor; tl runs afterwards just as in the other three forms.
		/// </summary>
		public InternalStatusType2(Altova.Xml.Document s, string newName, string newUri, string newValue) : base(s, newName, newUri, newValue) { tl(); }
		#endregion // Forward constructors

		/// <summary>
		/// Visits each child element kind in turn and hands every matching element to
		/// InternalAdjustPrefix with true; elements whose names are not in this list are not
		/// visited here.
		/// </summary>
		public override void AdjustPrefix()
		{
			XmlNode DOMNode;
			
			// Each loop starts at the first child with the given name and moves to the next
			// sibling with that name until null, so zero, one or several matching children are all
			// handled.
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "NumberOfInvalidValues"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "NumberOfInvalidValues", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "NumberOfTransitValues"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "NumberOfTransitValues", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "CurrentTime"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "CurrentTime", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "LastValueTime"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "LastValueTime", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "OperationMode"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "OperationMode", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "DSTOffset"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "DSTOffset", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "DSTStart"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "DSTStart", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				// DSTStart holds nested content, so after its own element is handled it is wrapped
				// in a DSTTrigger and that type's AdjustPrefix descends into its children; the
				// scalar children above need no such step.
				new DSTTrigger(DOMNode).AdjustPrefix();
			}
			for (DOMNode = GetDomFirstChild(NodeType.Element, "", "DSTEnd"); DOMNode != null; DOMNode = GetDomNextChild(NodeType.Element, "", "DSTEnd", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				// Same descent as for DSTStart, applied to each DSTEnd element.
				new DSTTrigger(DOMNode).AdjustPrefix();
			}
		}

		/// <summary>
		/// Marks the wrapped element with an xsi:type attribute naming tns:InternalStatusType.
		/// </summary>
		public void SetXsiType()
		{
			// The cast assumes domNode is an element; if the wrapper was built on a document or
			// other node kind, this throws InvalidCastException.
			System.Xml.XmlElement elem = (System.Xml.XmlElement)(domNode);
			// The attribute goes in the XML Schema instance namespace; the value is a qualified
			// name, so its tns prefix must be bound to the schema's namespace somewhere in scope
			// for a validator to resolve it.
			elem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "tns:InternalStatusType");
		}

	#region NumberOfInvalidValuesCollection
		/// <summary>
		/// Lets foreach run over the NumberOfInvalidValues children; it keeps no items of its own
		/// and reads the parent on each enumeration.
		/// </summary>
		public class NumberOfInvalidValuesCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Stays null until Parent is assigned, which tl does for the instance held by the
			/// parent; a collection created elsewhere without Parent set gives an enumerator that
			/// throws NullReferenceException on its first MoveNext.
			/// </summary>
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			/// <summary>
			/// A fresh enumerator is returned on each call, so separate foreach loops do not share
			/// a position.
			/// </summary>
			public NumberOfInvalidValuesEnumerator GetEnumerator() { return new NumberOfInvalidValuesEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		/// <summary>
		/// Walks the children by index, asking the parent for the count and the value each time
		/// rather than taking a snapshot.
		/// </summary>
		public class NumberOfInvalidValuesEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts before the first item so that the first MoveNext moves to index 0; Reset
			/// returns to this state.
			/// </summary>
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public NumberOfInvalidValuesEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			/// <summary>
			/// The count is read on every call: with one child, the first call sets idx to 0 and
			/// returns true (0 &lt; 1), the second sets idx to 1 and returns false; children added
			/// or removed mid-walk change where it stops.
			/// </summary>
			public bool MoveNext() { idx++; return (idx < m_Parent.NumberOfInvalidValuesCount); }
			/// <summary>
			/// Parses the element at idx each time it is read; reading it before the first MoveNext
			/// passes -1 to GetNumberOfInvalidValuesAt.
			/// </summary>
			public SchemaInt Current { get { return m_Parent.GetNumberOfInvalidValuesAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // NumberOfInvalidValuesCollection	
	

		/// <summary>
		/// The schema bounds are exposed as constants only; nothing in the add, insert or remove
		/// calls compares against them.
		/// </summary>
		public static int GetNumberOfInvalidValuesMinCount()
		{
			return 1;
		}
		public static int NumberOfInvalidValuesMinCount
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// A maximum of 1 means a valid document has exactly one such child, yet
		/// AddNumberOfInvalidValues will still append a second, so callers check the count first
		/// when they want to keep the bound.
		/// </summary>
		public static int GetNumberOfInvalidValuesMaxCount()
		{
			return 1;
		}
		public static int NumberOfInvalidValuesMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts only direct element children named NumberOfInvalidValues with an empty namespace;
		/// a same-named element in another namespace is not counted.
		/// </summary>
		public int GetNumberOfInvalidValuesCount()
		{
			return DomChildCount(NodeType.Element, "", "NumberOfInvalidValues");
		}
		public int NumberOfInvalidValuesCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "NumberOfInvalidValues");
			}
		}
		
		/// <summary>
		/// Reports presence with the same name filter that the count uses.
		/// </summary>
		public bool HasNumberOfInvalidValues()
		{
			return HasDomChild(NodeType.Element, "", "NumberOfInvalidValues");
		}
		
		/// <summary>
		/// Returns an empty SchemaInt that is not attached to the document; it only becomes a child
		/// once passed to Add or Insert.
		/// </summary>
		public SchemaInt NewNumberOfInvalidValues()
		{
			return new SchemaInt();
		}
	
		/// <summary>
		/// Fetches the index-th matching child, reads its value through Node.GetDomNodeValue and
		/// parses it as SchemaInt; an index past the last child is passed straight to
		/// GetDomChildAt.
		/// </summary>
		public SchemaInt GetNumberOfInvalidValuesAt(int index)
		{
			return new SchemaInt(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NumberOfInvalidValues", index)));
		}
	
		/// <summary>
		/// Start of a cursor walk: returns the first matching child, or whatever GetDomFirstChild
		/// gives when there is none, which the AdjustPrefix loops treat as null.
		/// </summary>
		public XmlNode GetStartingNumberOfInvalidValuesCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "NumberOfInvalidValues");
		}
	
		/// <summary>
		/// Advances to the next sibling with the same name, so a loop of starting cursor, value at
		/// cursor, advanced cursor visits every match in document order.
		/// </summary>
		public XmlNode GetAdvancedNumberOfInvalidValuesCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "NumberOfInvalidValues", curNode);
		}
	
		/// <summary>
		/// Reads the cursor node's InnerText, which joins all descendant text, whereas the indexed
		/// getter reads through GetDomNodeValue; a null cursor is rejected with an XmlException
		/// before any parsing.
		/// </summary>
		public SchemaInt GetNumberOfInvalidValuesValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new SchemaInt(curNode.InnerText);
		}
	
		/// <summary>
		/// Single-value shortcut for index 0, matching the maximum count of 1.
		/// </summary>
		public SchemaInt GetNumberOfInvalidValues()
		{
			return GetNumberOfInvalidValuesAt(0);
		}
		public SchemaInt NumberOfInvalidValues
		{
			get
			{
				return GetNumberOfInvalidValuesAt(0);
			}
		}
	
		/// <summary>
		/// Removes the index-th child with this name; indices count matching children only, not all
		/// children.
		/// </summary>
		public void RemoveNumberOfInvalidValuesAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "NumberOfInvalidValues", index);
		}
		
		/// <summary>
		/// Removes the first matching child; with a second copy present, that copy becomes index 0.
		/// </summary>
		public void RemoveNumberOfInvalidValues()
		{
			RemoveNumberOfInvalidValuesAt(0);
		}
	
		/// <summary>
		/// Appends a new child whose text is the value's ToString; a null SchemaInt adds nothing
		/// and returns null instead of the new node.
		/// </summary>
		public XmlNode AddNumberOfInvalidValues(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "NumberOfInvalidValues", newValue.ToString());
			return null;
		}
		
		/// <summary>
		/// Inserts at the given position among same-named children; a null value is skipped
		/// silently with no return to signal it.
		/// </summary>
		public void InsertNumberOfInvalidValuesAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "NumberOfInvalidValues", index, newValue.ToString());
		}
		
		/// <summary>
		/// Unlike Add and Insert, there is no IsNull test here, so the value's ToString is written
		/// whatever its state.
		/// </summary>
		public void ReplaceNumberOfInvalidValuesAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NumberOfInvalidValues", index, newValue.ToString());
		}
	

	#region NumberOfInvalidValuesInLastTransitArrivedCollection
		/// <summary>
		/// Same enumeration scheme as NumberOfInvalidValuesCollection, applied to
		/// NumberOfInvalidValuesInLastTransitArrived children.
		/// </summary>
		public class NumberOfInvalidValuesInLastTransitArrivedCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public NumberOfInvalidValuesInLastTransitArrivedEnumerator GetEnumerator() { return new NumberOfInvalidValuesInLastTransitArrivedEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class NumberOfInvalidValuesInLastTransitArrivedEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public NumberOfInvalidValuesInLastTransitArrivedEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			/// <summary>
			/// Re-reads the count each step, so the walk ends as soon as idx reaches the number of
			/// children present at that moment.
			/// </summary>
			public bool MoveNext() { idx++; return (idx < m_Parent.NumberOfInvalidValuesInLastTransitArrivedCount); }
			public SchemaInt Current { get { return m_Parent.GetNumberOfInvalidValuesInLastTransitArrivedAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // NumberOfInvalidValuesInLastTransitArrivedCollection	
	

		/// <summary>
		/// Required exactly once by these constants (minimum 1, maximum 1), with no enforcement in
		/// this class.
		/// </summary>
		public static int GetNumberOfInvalidValuesInLastTransitArrivedMinCount()
		{
			return 1;
		}
		public static int NumberOfInvalidValuesInLastTransitArrivedMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetNumberOfInvalidValuesInLastTransitArrivedMaxCount()
		{
			return 1;
		}
		public static int NumberOfInvalidValuesInLastTransitArrivedMaxCount
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// Counts only children whose local name is the full
		/// NumberOfInvalidValuesInLastTransitArrived; elements sharing the shorter
		/// NumberOfInvalidValues name are counted by the other accessors.
		/// </summary>
		public int GetNumberOfInvalidValuesInLastTransitArrivedCount()
		{
			return DomChildCount(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived");
		}
		public int NumberOfInvalidValuesInLastTransitArrivedCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived");
			}
		}
		
		public bool HasNumberOfInvalidValuesInLastTransitArrived()
		{
			return HasDomChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived");
		}
		
		public SchemaInt NewNumberOfInvalidValuesInLastTransitArrived()
		{
			return new SchemaInt();
		}
	
		/// <summary>
		/// Parses the index-th matching child's value as SchemaInt, exactly as the other integer
		/// fields do.
		/// </summary>
		public SchemaInt GetNumberOfInvalidValuesInLastTransitArrivedAt(int index)
		{
			return new SchemaInt(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", index)));
		}
	
		public XmlNode GetStartingNumberOfInvalidValuesInLastTransitArrivedCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived");
		}
	
		public XmlNode GetAdvancedNumberOfInvalidValuesInLastTransitArrivedCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", curNode);
		}
	
		/// <summary>
		/// Cursor reads use InnerText and reject a null cursor with an XmlException.
		/// </summary>
		public SchemaInt GetNumberOfInvalidValuesInLastTransitArrivedValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetNumberOfInvalidValuesInLastTransitArrived()
		{
			return GetNumberOfInvalidValuesInLastTransitArrivedAt(0);
		}
		public SchemaInt NumberOfInvalidValuesInLastTransitArrived
		{
			get
			{
				return GetNumberOfInvalidValuesInLastTransitArrivedAt(0);
			}
		}
	
		public void RemoveNumberOfInvalidValuesInLastTransitArrivedAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", index);
		}
		
		public void RemoveNumberOfInvalidValuesInLastTransitArrived()
		{
			RemoveNumberOfInvalidValuesInLastTransitArrivedAt(0);
		}
	
		/// <summary>
		/// Returns the appended node, or null when the value is null and nothing was written.
		/// </summary>
		public XmlNode AddNumberOfInvalidValuesInLastTransitArrived(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", newValue.ToString());
			return null;
		}
		
		public void InsertNumberOfInvalidValuesInLastTransitArrivedAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", index, newValue.ToString());
		}
		
		/// <summary>
		/// Writes ToString of the value without an IsNull check.
		/// </summary>
		public void ReplaceNumberOfInvalidValuesInLastTransitArrivedAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NumberOfInvalidValuesInLastTransitArrived", index, newValue.ToString());
		}
	

	#region NumberOfTransitValuesCollection
		/// <summary>
		/// Enumeration over NumberOfTransitValues children, bound to the parent by tl.
		/// </summary>
		public class NumberOfTransitValuesCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public NumberOfTransitValuesEnumerator GetEnumerator() { return new NumberOfTransitValuesEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class NumberOfTransitValuesEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public NumberOfTransitValuesEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.NumberOfTransitValuesCount); }
			public SchemaInt Current { get { return m_Parent.GetNumberOfTransitValuesAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // NumberOfTransitValuesCollection	
	

		/// <summary>
		/// Minimum and maximum are both 1 for this child.
		/// </summary>
		public static int GetNumberOfTransitValuesMinCount()
		{
			return 1;
		}
		public static int NumberOfTransitValuesMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetNumberOfTransitValuesMaxCount()
		{
			return 1;
		}
		public static int NumberOfTransitValuesMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetNumberOfTransitValuesCount()
		{
			return DomChildCount(NodeType.Element, "", "NumberOfTransitValues");
		}
		public int NumberOfTransitValuesCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "NumberOfTransitValues");
			}
		}
		
		public bool HasNumberOfTransitValues()
		{
			return HasDomChild(NodeType.Element, "", "NumberOfTransitValues");
		}
		
		public SchemaInt NewNumberOfTransitValues()
		{
			return new SchemaInt();
		}
	
		/// <summary>
		/// Integer value of the index-th NumberOfTransitValues child, parsed from GetDomNodeValue.
		/// </summary>
		public SchemaInt GetNumberOfTransitValuesAt(int index)
		{
			return new SchemaInt(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "NumberOfTransitValues", index)));
		}
	
		public XmlNode GetStartingNumberOfTransitValuesCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "NumberOfTransitValues");
		}
	
		public XmlNode GetAdvancedNumberOfTransitValuesCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "NumberOfTransitValues", curNode);
		}
	
		public SchemaInt GetNumberOfTransitValuesValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetNumberOfTransitValues()
		{
			return GetNumberOfTransitValuesAt(0);
		}
		public SchemaInt NumberOfTransitValues
		{
			get
			{
				return GetNumberOfTransitValuesAt(0);
			}
		}
	
		public void RemoveNumberOfTransitValuesAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "NumberOfTransitValues", index);
		}
		
		public void RemoveNumberOfTransitValues()
		{
			RemoveNumberOfTransitValuesAt(0);
		}
	
		/// <summary>
		/// Append only happens for a non-null value; the new element takes the value's text form.
		/// </summary>
		public XmlNode AddNumberOfTransitValues(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "NumberOfTransitValues", newValue.ToString());
			return null;
		}
		
		public void InsertNumberOfTransitValuesAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "NumberOfTransitValues", index, newValue.ToString());
		}
		
		public void ReplaceNumberOfTransitValuesAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "NumberOfTransitValues", index, newValue.ToString());
		}
	

	#region CurrentTimeCollection
		/// <summary>
		/// Enumeration over CurrentTime children, yielding SchemaDateTime values.
		/// </summary>
		public class CurrentTimeCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public CurrentTimeEnumerator GetEnumerator() { return new CurrentTimeEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class CurrentTimeEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public CurrentTimeEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.CurrentTimeCount); }
			/// <summary>
			/// Each read parses the child text again, so two reads of Current give separate
			/// SchemaDateTime objects.
			/// </summary>
			public SchemaDateTime Current { get { return m_Parent.GetCurrentTimeAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // CurrentTimeCollection	
	

		/// <summary>
		/// CurrentTime is required exactly once according to these constants.
		/// </summary>
		public static int GetCurrentTimeMinCount()
		{
			return 1;
		}
		public static int CurrentTimeMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetCurrentTimeMaxCount()
		{
			return 1;
		}
		public static int CurrentTimeMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetCurrentTimeCount()
		{
			return DomChildCount(NodeType.Element, "", "CurrentTime");
		}
		public int CurrentTimeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "CurrentTime");
			}
		}
		
		public bool HasCurrentTime()
		{
			return HasDomChild(NodeType.Element, "", "CurrentTime");
		}
		
		public SchemaDateTime NewCurrentTime()
		{
			return new SchemaDateTime();
		}
	
		public SchemaDateTime GetCurrentTimeAt(int index)
		{
			// Parses the child's text as SchemaDateTime; how a text that is not a valid date-time
			// is handled is left to that type.
			return new SchemaDateTime(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "CurrentTime", index)));
		}
	
		public XmlNode GetStartingCurrentTimeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "CurrentTime");
		}
	
		public XmlNode GetAdvancedCurrentTimeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "CurrentTime", curNode);
		}
	
		public SchemaDateTime GetCurrentTimeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			// Same parsing as the indexed getter, but fed from InnerText of the cursor node.
			return new SchemaDateTime(curNode.InnerText);
		}
	
		public SchemaDateTime GetCurrentTime()
		{
			return GetCurrentTimeAt(0);
		}
		public SchemaDateTime CurrentTime
		{
			get
			{
				return GetCurrentTimeAt(0);
			}
		}
	
		public void RemoveCurrentTimeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "CurrentTime", index);
		}
		
		public void RemoveCurrentTime()
		{
			RemoveCurrentTimeAt(0);
		}
	
		/// <summary>
		/// The element text is SchemaDateTime.ToString, which is then what the indexed getter
		/// parses back on the next read.
		/// </summary>
		public XmlNode AddCurrentTime(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "CurrentTime", newValue.ToString());
			return null;
		}
		
		public void InsertCurrentTimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "CurrentTime", index, newValue.ToString());
		}
		
		public void ReplaceCurrentTimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "CurrentTime", index, newValue.ToString());
		}
	

	#region LastValueTimeCollection
		/// <summary>
		/// Enumeration over LastValueTime children; with the child absent, the first MoveNext
		/// returns false and the loop body never runs.
		/// </summary>
		public class LastValueTimeCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public LastValueTimeEnumerator GetEnumerator() { return new LastValueTimeEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class LastValueTimeEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public LastValueTimeEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.LastValueTimeCount); }
			public SchemaDateTime Current { get { return m_Parent.GetLastValueTimeAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // LastValueTimeCollection	
	

		/// <summary>
		/// LastValueTime is the only child here with a minimum of 0, so documents without it are
		/// valid and callers test HasLastValueTime before reading.
		/// </summary>
		public static int GetLastValueTimeMinCount()
		{
			return 0;
		}
		public static int LastValueTimeMinCount
		{
			get
			{
				return 0;
			}
		}
		
		public static int GetLastValueTimeMaxCount()
		{
			return 1;
		}
		public static int LastValueTimeMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetLastValueTimeCount()
		{
			return DomChildCount(NodeType.Element, "", "LastValueTime");
		}
		public int LastValueTimeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LastValueTime");
			}
		}
		
		/// <summary>
		/// Use this before GetLastValueTime or the LastValueTime property, since both go straight
		/// to index 0 even when there is no child.
		/// </summary>
		public bool HasLastValueTime()
		{
			return HasDomChild(NodeType.Element, "", "LastValueTime");
		}
		
		public SchemaDateTime NewLastValueTime()
		{
			return new SchemaDateTime();
		}
	
		public SchemaDateTime GetLastValueTimeAt(int index)
		{
			return new SchemaDateTime(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LastValueTime", index)));
		}
	
		public XmlNode GetStartingLastValueTimeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "LastValueTime");
		}
	
		public XmlNode GetAdvancedLastValueTimeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LastValueTime", curNode);
		}
	
		public SchemaDateTime GetLastValueTimeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new SchemaDateTime(curNode.InnerText);
		}
	
		/// <summary>
		/// Reads index 0 with no presence check; for this optional child that index may not exist.
		/// </summary>
		public SchemaDateTime GetLastValueTime()
		{
			return GetLastValueTimeAt(0);
		}
		public SchemaDateTime LastValueTime
		{
			get
			{
				return GetLastValueTimeAt(0);
			}
		}
	
		public void RemoveLastValueTimeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LastValueTime", index);
		}
		
		public void RemoveLastValueTime()
		{
			RemoveLastValueTimeAt(0);
		}
	
		public XmlNode AddLastValueTime(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LastValueTime", newValue.ToString());
			return null;
		}
		
		public void InsertLastValueTimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LastValueTime", index, newValue.ToString());
		}
		
		public void ReplaceLastValueTimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "LastValueTime", index, newValue.ToString());
		}
	

	#region OperationModeCollection
		/// <summary>
		/// Enumeration over OperationMode children, yielding OperationModeType2 values.
		/// </summary>
		public class OperationModeCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public OperationModeEnumerator GetEnumerator() { return new OperationModeEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class OperationModeEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public OperationModeEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.OperationModeCount); }
			/// <summary>
			/// Builds an OperationModeType2 from the child's value text each time it is read.
			/// </summary>
			public OperationModeType2 Current { get { return m_Parent.GetOperationModeAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // OperationModeCollection	
	

		public static int GetOperationModeMinCount()
		{
			return 1;
		}
		public static int OperationModeMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetOperationModeMaxCount()
		{
			return 1;
		}
		public static int OperationModeMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetOperationModeCount()
		{
			return DomChildCount(NodeType.Element, "", "OperationMode");
		}
		public int OperationModeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "OperationMode");
			}
		}
		
		public bool HasOperationMode()
		{
			return HasDomChild(NodeType.Element, "", "OperationMode");
		}
		
		/// <summary>
		/// Returns a detached, empty OperationModeType2 for the caller to fill and then pass to Add
		/// or Insert.
		/// </summary>
		public OperationModeType2 NewOperationMode()
		{
			return new OperationModeType2();
		}
	
		public OperationModeType2 GetOperationModeAt(int index)
		{
			// The child's text is passed to the OperationModeType2 constructor, which decides how
			// it maps to a mode.
			return new OperationModeType2(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "OperationMode", index)));
		}
	
		public XmlNode GetStartingOperationModeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "OperationMode");
		}
	
		public XmlNode GetAdvancedOperationModeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "OperationMode", curNode);
		}
	
		public OperationModeType2 GetOperationModeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new OperationModeType2(curNode.InnerText);
		}
	
		public OperationModeType2 GetOperationMode()
		{
			return GetOperationModeAt(0);
		}
		public OperationModeType2 OperationMode
		{
			get
			{
				return GetOperationModeAt(0);
			}
		}
	
		public void RemoveOperationModeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "OperationMode", index);
		}
		
		public void RemoveOperationMode()
		{
			RemoveOperationModeAt(0);
		}
	
		/// <summary>
		/// Stores the mode as element text via ToString; a null mode appends nothing and yields
		/// null.
		/// </summary>
		public XmlNode AddOperationMode(OperationModeType2 newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "OperationMode", newValue.ToString());
			return null;
		}
		
		public void InsertOperationModeAt(OperationModeType2 newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "OperationMode", index, newValue.ToString());
		}
		
		public void ReplaceOperationModeAt(OperationModeType2 newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "OperationMode", index, newValue.ToString());
		}
	

	#region DSTOffsetCollection
		/// <summary>
		/// Enumeration over DSTOffset children, yielding SchemaInt values.
		/// </summary>
		public class DSTOffsetCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public DSTOffsetEnumerator GetEnumerator() { return new DSTOffsetEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class DSTOffsetEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public DSTOffsetEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.DSTOffsetCount); }
			public SchemaInt Current { get { return m_Parent.GetDSTOffsetAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // DSTOffsetCollection	
	

		/// <summary>
		/// Minimum and maximum are both 1 for DSTOffset.
		/// </summary>
		public static int GetDSTOffsetMinCount()
		{
			return 1;
		}
		public static int DSTOffsetMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetDSTOffsetMaxCount()
		{
			return 1;
		}
		public static int DSTOffsetMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetDSTOffsetCount()
		{
			return DomChildCount(NodeType.Element, "", "DSTOffset");
		}
		public int DSTOffsetCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DSTOffset");
			}
		}
		
		public bool HasDSTOffset()
		{
			return HasDomChild(NodeType.Element, "", "DSTOffset");
		}
		
		public SchemaInt NewDSTOffset()
		{
			return new SchemaInt();
		}
	
		public SchemaInt GetDSTOffsetAt(int index)
		{
			// Parses the index-th DSTOffset child as SchemaInt from its node value.
			return new SchemaInt(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DSTOffset", index)));
		}
	
		public XmlNode GetStartingDSTOffsetCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "DSTOffset");
		}
	
		public XmlNode GetAdvancedDSTOffsetCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "DSTOffset", curNode);
		}
	
		public SchemaInt GetDSTOffsetValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetDSTOffset()
		{
			return GetDSTOffsetAt(0);
		}
		public SchemaInt DSTOffset
		{
			get
			{
				return GetDSTOffsetAt(0);
			}
		}
	
		public void RemoveDSTOffsetAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "DSTOffset", index);
		}
		
		public void RemoveDSTOffset()
		{
			RemoveDSTOffsetAt(0);
		}
	
		public XmlNode AddDSTOffset(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "DSTOffset", newValue.ToString());
			return null;
		}
		
		public void InsertDSTOffsetAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "DSTOffset", index, newValue.ToString());
		}
		
		public void ReplaceDSTOffsetAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "DSTOffset", index, newValue.ToString());
		}
	

	#region DSTStartCollection
		/// <summary>
		/// Enumeration over DSTStart children; unlike the scalar collections, each item is a
		/// DSTTrigger over an element.
		/// </summary>
		public class DSTStartCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public DSTStartEnumerator GetEnumerator() { return new DSTStartEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class DSTStartEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public DSTStartEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.DSTStartCount); }
			/// <summary>
			/// Wraps the element at idx instead of parsing text, so Current hands back a DSTTrigger
			/// on that child node.
			/// </summary>
			public DSTTrigger Current { get { return m_Parent.GetDSTStartAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // DSTStartCollection	
	

		public static int GetDSTStartMinCount()
		{
			return 1;
		}
		public static int DSTStartMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetDSTStartMaxCount()
		{
			return 1;
		}
		public static int DSTStartMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetDSTStartCount()
		{
			return DomChildCount(NodeType.Element, "", "DSTStart");
		}
		public int DSTStartCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DSTStart");
			}
		}
		
		public bool HasDSTStart()
		{
			return HasDomChild(NodeType.Element, "", "DSTStart");
		}
		
		/// <summary>
		/// Creates a DSTStart element in this node's owner document with an empty namespace, so it
		/// can later be attached to this document; it is not yet a child and is wrapped for the
		/// caller to fill first.
		/// </summary>
		public DSTTrigger NewDSTStart()
		{
			return new DSTTrigger((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("DSTStart", ""));
		}
	
		/// <summary>
		/// Wraps the matching child node itself rather than reading its text.
		/// </summary>
		public DSTTrigger GetDSTStartAt(int index)
		{
			return new DSTTrigger(GetDomChildAt(NodeType.Element, "", "DSTStart", index));
		}
	
		public XmlNode GetStartingDSTStartCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "DSTStart");
		}
	
		public XmlNode GetAdvancedDSTStartCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "DSTStart", curNode);
		}
	
		public DSTTrigger GetDSTStartValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			// A non-null cursor node is wrapped as it stands; its name is not checked against
			// DSTStart.
			return new DSTTrigger(curNode);
		}
	
		public DSTTrigger GetDSTStart()
		{
			return GetDSTStartAt(0);
		}
		public DSTTrigger DSTStart
		{
			get
			{
				return GetDSTStartAt(0);
			}
		}
	
		public void RemoveDSTStartAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "DSTStart", index);
		}
		
		public void RemoveDSTStart()
		{
			RemoveDSTStartAt(0);
		}
	
		/// <summary>
		/// Appends the wrapper's element under the DSTStart name through AppendDomElement; there is
		/// no IsNull test on this path, unlike the scalar Add calls.
		/// </summary>
		public XmlNode AddDSTStart(DSTTrigger newValue)
		{
			return AppendDomElement("", "DSTStart", newValue);
		}
		
		/// <summary>
		/// Positions the element among existing DSTStart children by the same index counting as the
		/// remove and get calls.
		/// </summary>
		public void InsertDSTStartAt(DSTTrigger newValue, int index)
		{
			InsertDomElementAt("", "DSTStart", index, newValue);
		}
		
		/// <summary>
		/// Puts the given trigger's element in place of the index-th DSTStart child.
		/// </summary>
		public void ReplaceDSTStartAt(DSTTrigger newValue, int index)
		{
			ReplaceDomElementAt("", "DSTStart", index, newValue);
		}
	

	#region DSTEndCollection
		/// <summary>
		/// Enumeration over DSTEnd children, each yielded as a DSTTrigger.
		/// </summary>
		public class DSTEndCollection : System.Collections.IEnumerable
		{
			InternalStatusType2 m_Parent;
			public InternalStatusType2 Parent { set { m_Parent = value; } }
			
			public DSTEndEnumerator GetEnumerator() { return new DSTEndEnumerator(m_Parent); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
		}

		public class DSTEndEnumerator : System.Collections.IEnumerator
		{
			int idx = -1;
			InternalStatusType2 m_Parent;
			
			public DSTEndEnumerator(InternalStatusType2 s) { m_Parent = s; }
			
			public void Reset() { idx = -1; }
			public bool MoveNext() { idx++; return (idx < m_Parent.DSTEndCount); }
			public DSTTrigger Current { get { return m_Parent.GetDSTEndAt(idx); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
	#endregion // DSTEndCollection	
	

		public static int GetDSTEndMinCount()
		{
			return 1;
		}
		public static int DSTEndMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetDSTEndMaxCount()
		{
			return 1;
		}
		public static int DSTEndMaxCount
		{
			get
			{
				return 1;
			}
		}

		public int GetDSTEndCount()
		{
			return DomChildCount(NodeType.Element, "", "DSTEnd");
		}
		public int DSTEndCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "DSTEnd");
			}
		}
		
		public bool HasDSTEnd()
		{
			return HasDomChild(NodeType.Element, "", "DSTEnd");
		}
		
		/// <summary>
		/// Like NewDSTStart, builds a detached DSTEnd element in the owner document for the caller
		/// to fill before adding it.
		/// </summary>
		public DSTTrigger NewDSTEnd()
		{
			return new DSTTrigger((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("DSTEnd", ""));
		}
	
		/// <summary>
		/// Wraps the index-th DSTEnd child node in a DSTTrigger.
		/// </summary>
		public DSTTrigger GetDSTEndAt(int index)
		{
			return new DSTTrigger(GetDomChildAt(NodeType.Element, "", "DSTEnd", index));
		}
	
		public XmlNode GetStartingDSTEndCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "DSTEnd");
		}
	
		public XmlNode GetAdvancedDSTEndCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "DSTEnd", curNode);
		}
	
		public DSTTrigger GetDSTEndValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("curNode cannot be null (Nothing in Visual Basic).");
			return new DSTTrigger(curNode);
		}
	
		public DSTTrigger GetDSTEnd()
		{
			return GetDSTEndAt(0);
		}
		public DSTTrigger DSTEnd
		{
			get
			{
				return GetDSTEndAt(0);
			}
		}
	
		public void RemoveDSTEndAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "DSTEnd", index);
		}
		
		public void RemoveDSTEnd()
		{
			RemoveDSTEndAt(0);
		}
	
		/// <summary>
		/// Appends the trigger's element under the name DSTEnd through AppendDomElement.
		/// </summary>
		public XmlNode AddDSTEnd(DSTTrigger newValue)
		{
			return AppendDomElement("", "DSTEnd", newValue);
		}
		
		public void InsertDSTEndAt(DSTTrigger newValue, int index)
		{
			InsertDomElementAt("", "DSTEnd", index, newValue);
		}
		
		public void ReplaceDSTEndAt(DSTTrigger newValue, int index)
		{
			ReplaceDomElementAt("", "DSTEnd", index, newValue);
		}
		
		/// <summary>
		/// Gives each collection field this instance as its parent; it must run after construction,
		/// and a collection whose Parent was never set cannot enumerate.
		/// </summary>
		void tl()
		{
			MyNumberOfInvalidValuess.Parent = this;
			MyNumberOfInvalidValuesInLastTransitArriveds.Parent = this;
			MyNumberOfTransitValuess.Parent = this;
			MyCurrentTimes.Parent = this;
			MyLastValueTimes.Parent = this;
			MyOperationModes.Parent = this;
			MyDSTOffsets.Parent = this;
			MyDSTStarts.Parent = this;
			MyDSTEnds.Parent = this;
		}
		
		/// <summary>
		/// Public, non-readonly fields: a caller can replace one with a new collection, and the
		/// replacement has no parent until its Parent setter is called.
		/// </summary>
		public NumberOfInvalidValuesCollection MyNumberOfInvalidValuess = new NumberOfInvalidValuesCollection();
		public NumberOfInvalidValuesInLastTransitArrivedCollection MyNumberOfInvalidValuesInLastTransitArriveds = new NumberOfInvalidValuesInLastTransitArrivedCollection();
		public NumberOfTransitValuesCollection MyNumberOfTransitValuess = new NumberOfTransitValuesCollection();
		public CurrentTimeCollection MyCurrentTimes = new CurrentTimeCollection();
		public LastValueTimeCollection MyLastValueTimes = new LastValueTimeCollection();
		public OperationModeCollection MyOperationModes = new OperationModeCollection();
		public DSTOffsetCollection MyDSTOffsets = new DSTOffsetCollection();
		public DSTStartCollection MyDSTStarts = new DSTStartCollection();
		public DSTEndCollection MyDSTEnds = new DSTEndCollection();
	}
}
