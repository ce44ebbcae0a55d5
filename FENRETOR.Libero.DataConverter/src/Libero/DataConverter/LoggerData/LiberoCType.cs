/*
 * Wraps an XML element and exposes its three child element kinds, errorFlags, internalStatus and
 * FactoryTest, through one identical set of accessors per kind: count, existence test, indexed
 * get, cursor walk, and create, add, insert, replace and remove. Every accessor asks the
 * underlying DOM again through base-class helpers, so nothing is cached and each call builds a
 * fresh wrapper around the matching node. All four constructors end by calling DefineSchema, which
 * points the three public collection fields at this instance so that foreach over them can reach
 * the live children. AdjustPrefix walks the three kinds in turn and recurses into each child's own
 * wrapper.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class LiberoCType : Altova.Xml.Node
	{
		#region Forward constructors
		/// <summary>
		/// Each constructor hands the node or document to the base class first and then calls
		/// DefineSchema. Without that call the collection fields keep a null parent, and the first
		/// MoveNext of their enumerators would throw a NullReferenceException when it reads the
		/// count.
		/// </summary>
		public LiberoCType(System.Xml.XmlDocument doc) : base(doc) { DefineSchema(); }
		public LiberoCType(System.Xml.XmlNode node) : base(node) { DefineSchema(); }
		public LiberoCType(Altova.Xml.Node node) : base(node) { DefineSchema(); }
		public LiberoCType(Altova.Xml.Document doc, string namespaceURI, string prefix, string name) : base(doc, namespaceURI, prefix, name) { DefineSchema(); }
		#endregion // Forward constructors
		
		/// <summary>
		/// Works through the kinds in the fixed order errorFlags, internalStatus, FactoryTest,
		/// matching each by local name in the empty namespace. For every match it first adjusts the
		/// child node itself, then wraps it and calls the wrapper's AdjustPrefix so the same pass
		/// reaches that child's descendants.
		/// </summary>
		public override void AdjustPrefix()
		{
			System.Xml.XmlNode curNode;
			curNode = GetDomFirstChild(NodeType.Element, "", "errorFlags");
			// The loop handles any number of matching children, not just the single one the count
			// bounds below describe.
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				new ErrorFlagsType2(curNode).AdjustPrefix();
				curNode = GetDomNextChild(NodeType.Element, "", "errorFlags", curNode);
			}
			curNode = GetDomFirstChild(NodeType.Element, "", "internalStatus");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				new InternalStatusType2(curNode).AdjustPrefix();
				curNode = GetDomNextChild(NodeType.Element, "", "internalStatus", curNode);
			}
			curNode = GetDomFirstChild(NodeType.Element, "", "FactoryTest");
			while (curNode != null)
			{
				InternalAdjustPrefix(curNode, true);
				new FactoryTestType(curNode).AdjustPrefix();
				curNode = GetDomNextChild(NodeType.Element, "", "FactoryTest", curNode);
			}
		}
		/// <summary>
		/// Writes an xsi:type attribute with the value c-type in the XML Schema instance namespace.
		/// The cast requires the wrapped node to be an XmlElement and throws InvalidCastException
		/// for any other node type.
		/// </summary>
		public void SetXsiType()
		{
			System.Xml.XmlElement elem = (System.Xml.XmlElement)domNode;
			elem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "c-type");
		}
		
		/// <summary>
		/// Holds no items of its own. It only lets foreach run over the parent's errorFlags
		/// children through ErrorFlagsEnumerator, and its write-only Parent is assigned by
		/// DefineSchema.
		/// </summary>
		public class ErrorFlagsCollection : System.Collections.IEnumerable
		{
			LiberoCType _Instance;
			public LiberoCType Parent
			{
				set { _Instance = value; }
			}
			
			/// <summary>
			/// The public typed GetEnumerator lets foreach yield ErrorFlagsType2 without a cast.
			/// The explicit non-generic version below forwards to it.
			/// </summary>
			public ErrorFlagsEnumerator GetEnumerator()
			{
				return new ErrorFlagsEnumerator(_Instance);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		/// <summary>
		/// Index-based: the index starts at -1, so the first MoveNext moves to 0. MoveNext compares
		/// against a freshly computed count each time; with one errorFlags child it returns true
		/// for index 0 and false at index 1. Adding or removing children during iteration therefore
		/// changes what the enumerator sees.
		/// </summary>
		public class ErrorFlagsEnumerator : System.Collections.IEnumerator
		{
			int nIndex;
			LiberoCType _Instance;
			public ErrorFlagsEnumerator(LiberoCType inst)
			{
				_Instance = inst;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < _Instance.ErrorFlagsCount);
			}
			public ErrorFlagsType2 Current
			{
				// Fetches the child by position on every read instead of keeping the node, so two
				// reads at the same index return two distinct wrappers.
				get { return(_Instance.GetErrorFlagsAt(nIndex)); }
			}
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		}
		/// <summary>
		/// These bounds are fixed static values. Nothing in this class checks them, so
		/// AddErrorFlags appends even when one errorFlags element already exists.
		/// </summary>
		public static int GetErrorFlagsMinCount() { return 1; }
		public static int ErrorFlagsMinCount { get { return 1; } }
		public static int GetErrorFlagsMaxCount() { return 1; }
		public static int ErrorFlagsMaxCount { get { return 1; } }
		/// <summary>
		/// Recomputed from the DOM on every call; the property below does the same work.
		/// </summary>
		public int GetErrorFlagsCount()
		{
			return DomChildCount(NodeType.Element, "", "errorFlags");
		}
		public int ErrorFlagsCount { get { return DomChildCount(NodeType.Element, "", "errorFlags"); } }
		public bool HasErrorFlags()
		{
			return HasDomChild(NodeType.Element, "", "errorFlags");
		}
		/// <summary>
		/// The new element belongs to the same document but is not attached to the tree. It only
		/// appears once it is passed to AddErrorFlags, InsertErrorFlagsAt or ReplaceErrorFlagsAt.
		/// </summary>
		public ErrorFlagsType2 NewErrorFlags()
		{
			return new ErrorFlagsType2(domNode.OwnerDocument.CreateElement("errorFlags", ""));
		}
		/// <summary>
		/// The index is zero-based and counts only errorFlags elements, skipping siblings of the
		/// other kinds.
		/// </summary>
		public ErrorFlagsType2 GetErrorFlagsAt(int index)
		{
			return new ErrorFlagsType2(GetDomChildAt(NodeType.Element, "", "errorFlags", index));
		}
		/// <summary>
		/// Cursor walk: start returns the first matching node or null, advance returns the next
		/// match after the given node, and a null result ends the walk. GetErrorFlagsValueAtCursor
		/// rejects a null cursor with an XmlException.
		/// </summary>
		public System.Xml.XmlNode GetStartingErrorFlagsCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "errorFlags");
		}
		public System.Xml.XmlNode GetAdvancedErrorFlagsCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "errorFlags", curNode);
		}
		public ErrorFlagsType2 GetErrorFlagsValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Illegal cursor value.");
			return new ErrorFlagsType2(curNode);
		}
		/// <summary>
		/// Both shortcuts read index 0, which matches the bound of exactly one errorFlags element.
		/// </summary>
		public ErrorFlagsType2 GetErrorFlags() { return GetErrorFlagsAt(0); }
		public ErrorFlagsType2 ErrorFlags { get { return GetErrorFlagsAt(0); } }
		public void RemoveErrorFlagsAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "errorFlags", index);
		}
		public void RemoveErrorFlags() { RemoveErrorFlagsAt(0); }
		public System.Xml.XmlNode AddErrorFlags(ErrorFlagsType2 newValue)
		{
			return AppendDomElement("", "errorFlags", newValue);
		}
		public void InsertErrorFlagsAt(ErrorFlagsType2 newValue, int index)
		{
			InsertDomElementAt("", "errorFlags", index, newValue);
		}
		public void ReplaceErrorFlagsAt(ErrorFlagsType2 newValue, int index)
		{
			ReplaceDomElementAt("", "errorFlags", index, newValue);
		}
		/// <summary>
		/// Field initializers run before the constructor body, so this collection already exists
		/// when DefineSchema assigns its parent.
		/// </summary>
		public ErrorFlagsCollection MyErrorFlagss = new ErrorFlagsCollection();
		/// <summary>
		/// The internalStatus members follow the errorFlags pattern exactly, including the
		/// live-count enumerator and the unchecked bounds of one.
		/// </summary>
		public class InternalStatusCollection : System.Collections.IEnumerable
		{
			LiberoCType _Instance;
			public LiberoCType Parent
			{
				set { _Instance = value; }
			}
			
			public InternalStatusEnumerator GetEnumerator()
			{
				return new InternalStatusEnumerator(_Instance);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class InternalStatusEnumerator : System.Collections.IEnumerator
		{
			int nIndex;
			LiberoCType _Instance;
			public InternalStatusEnumerator(LiberoCType inst)
			{
				_Instance = inst;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// As with errorFlags, the count is read again on every step.
				return(nIndex < _Instance.InternalStatusCount);
			}
			public InternalStatusType2 Current
			{
				get { return(_Instance.GetInternalStatusAt(nIndex)); }
			}
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		}
		public static int GetInternalStatusMinCount() { return 1; }
		public static int InternalStatusMinCount { get { return 1; } }
		public static int GetInternalStatusMaxCount() { return 1; }
		public static int InternalStatusMaxCount { get { return 1; } }
		public int GetInternalStatusCount()
		{
			return DomChildCount(NodeType.Element, "", "internalStatus");
		}
		public int InternalStatusCount { get { return DomChildCount(NodeType.Element, "", "internalStatus"); } }
		public bool HasInternalStatus()
		{
			return HasDomChild(NodeType.Element, "", "internalStatus");
		}
		public InternalStatusType2 NewInternalStatus()
		{
			// Creates a detached internalStatus element that stays out of the tree until it is
			// added, inserted or replaced.
			return new InternalStatusType2(domNode.OwnerDocument.CreateElement("internalStatus", ""));
		}
		public InternalStatusType2 GetInternalStatusAt(int index)
		{
			return new InternalStatusType2(GetDomChildAt(NodeType.Element, "", "internalStatus", index));
		}
		public System.Xml.XmlNode GetStartingInternalStatusCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "internalStatus");
		}
		public System.Xml.XmlNode GetAdvancedInternalStatusCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "internalStatus", curNode);
		}
		public InternalStatusType2 GetInternalStatusValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Illegal cursor value.");
			return new InternalStatusType2(curNode);
		}
		public InternalStatusType2 GetInternalStatus() { return GetInternalStatusAt(0); }
		public InternalStatusType2 InternalStatus { get { return GetInternalStatusAt(0); } }
		public void RemoveInternalStatusAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "internalStatus", index);
		}
		public void RemoveInternalStatus() { RemoveInternalStatusAt(0); }
		public System.Xml.XmlNode AddInternalStatus(InternalStatusType2 newValue)
		{
			return AppendDomElement("", "internalStatus", newValue);
		}
		public void InsertInternalStatusAt(InternalStatusType2 newValue, int index)
		{
			InsertDomElementAt("", "internalStatus", index, newValue);
		}
		public void ReplaceInternalStatusAt(InternalStatusType2 newValue, int index)
		{
			ReplaceDomElementAt("", "internalStatus", index, newValue);
		}
		public InternalStatusCollection MyInternalStatuss = new InternalStatusCollection();
		/// <summary>
		/// The FactoryTest members repeat the same pattern. Element-name matching is
		/// case-sensitive, so only children named exactly FactoryTest, with a capital F, are found.
		/// </summary>
		public class FactoryTestCollection : System.Collections.IEnumerable
		{
			LiberoCType _Instance;
			public LiberoCType Parent
			{
				set { _Instance = value; }
			}
			
			public FactoryTestEnumerator GetEnumerator()
			{
				return new FactoryTestEnumerator(_Instance);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}
		public class FactoryTestEnumerator : System.Collections.IEnumerator
		{
			int nIndex;
			LiberoCType _Instance;
			public FactoryTestEnumerator(LiberoCType inst)
			{
				_Instance = inst;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < _Instance.FactoryTestCount);
			}
			public FactoryTestType Current
			{
				get { return(_Instance.GetFactoryTestAt(nIndex)); }
			}
			object System.Collections.IEnumerator.Current
			{
				get { return(Current); }
			}
		}
		public static int GetFactoryTestMinCount() { return 1; }
		public static int FactoryTestMinCount { get { return 1; } }
		public static int GetFactoryTestMaxCount() { return 1; }
		public static int FactoryTestMaxCount { get { return 1; } }
		public int GetFactoryTestCount()
		{
			return DomChildCount(NodeType.Element, "", "FactoryTest");
		}
		public int FactoryTestCount { get { return DomChildCount(NodeType.Element, "", "FactoryTest"); } }
		public bool HasFactoryTest()
		{
			return HasDomChild(NodeType.Element, "", "FactoryTest");
		}
		public FactoryTestType NewFactoryTest()
		{
			// The new element is detached until one of the add, insert or replace methods places
			// it.
			return new FactoryTestType(domNode.OwnerDocument.CreateElement("FactoryTest", ""));
		}
		public FactoryTestType GetFactoryTestAt(int index)
		{
			return new FactoryTestType(GetDomChildAt(NodeType.Element, "", "FactoryTest", index));
		}
		public System.Xml.XmlNode GetStartingFactoryTestCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "FactoryTest");
		}
		public System.Xml.XmlNode GetAdvancedFactoryTestCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "FactoryTest", curNode);
		}
		public FactoryTestType GetFactoryTestValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Illegal cursor value.");
			return new FactoryTestType(curNode);
		}
		public FactoryTestType GetFactoryTest() { return GetFactoryTestAt(0); }
		public FactoryTestType FactoryTest { get { return GetFactoryTestAt(0); } }
		public void RemoveFactoryTestAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "FactoryTest", index);
		}
		public void RemoveFactoryTest() { RemoveFactoryTestAt(0); }
		public System.Xml.XmlNode AddFactoryTest(FactoryTestType newValue)
		{
			// Returns the node that AppendDomElement reports for the appended FactoryTest element.
			return AppendDomElement("", "FactoryTest", newValue);
		}
		public void InsertFactoryTestAt(FactoryTestType newValue, int index)
		{
			InsertDomElementAt("", "FactoryTest", index, newValue);
		}
		public void ReplaceFactoryTestAt(FactoryTestType newValue, int index)
		{
			ReplaceDomElementAt("", "FactoryTest", index, newValue);
		}
		public FactoryTestCollection MyFactoryTests = new FactoryTestCollection();

		/// <summary>
		/// Connects each collection field to this wrapper. Every constructor calls this after the
		/// base constructor, and the collections' enumerators depend on it.
		/// </summary>
		private void DefineSchema() {
			MyErrorFlagss.Parent = this;
			MyInternalStatuss.Parent = this;
			MyFactoryTests.Parent = this;
		}
	}
}
