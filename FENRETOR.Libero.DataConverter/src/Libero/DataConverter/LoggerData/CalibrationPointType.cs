/*
 * Wraps one XML element as a calibration point whose optional integer attribute id and three
 * required decimal child elements RatedValue, ObservedValue and AllowedTolerance are read and
 * written straight through the DOM node held by the Node base class. Every accessor names its
 * target by node type, an empty namespace and a local name, then hands the work to the base
 * class's DOM helpers, so this object keeps no field values of its own. Values cross the boundary
 * as SchemaInt or SchemaDecimal: writes go through ToString and reads wrap the node's text. Each
 * field can be walked by index, by a cursor node advanced until null, or by foreach over a nested
 * collection whose enumerator queries the parent on every step. Because of that last path, every
 * constructor must link the collections to the new instance.
 */
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class CalibrationPointType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		/// <summary>
		/// Each constructor overload passes its argument to the matching base constructor and then
		/// calls InitCollections; C# runs field initializers before the base constructor, so the
		/// four collection objects already exist when their Parent is set.
		/// </summary>
		public CalibrationPointType(System.Xml.XmlDocument doc) : base(doc) { InitCollections(); }
		public CalibrationPointType(System.Xml.XmlNode node) : base(node) { InitCollections(); }
		public CalibrationPointType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { InitCollections(); }
		public CalibrationPointType(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string ns, string name) : base(doc, ns, name) { InitCollections(); }
		#endregion // Forward constructors
		#region AdjustPrefix
		/// <summary>
		/// Visits the id attribute and then the three element children in declared order and calls
		/// InternalAdjustPrefix on each matching node; attributes are passed false and elements
		/// true, so the base routine can treat the two node kinds differently.
		/// </summary>
		public override void AdjustPrefix()
		{
			{
				// Each block scopes its own curNode in braces so the name can be reused, and each
				// loop ends when GetDomNextChild returns null.
				System.Xml.XmlNode curNode = GetDomFirstChild(NodeType.Attribute, "", "id");
				for (; curNode != null;)
				{
					InternalAdjustPrefix(curNode, false);
					curNode = GetDomNextChild(NodeType.Attribute, "", "id", curNode);
				}
			}
			{
				System.Xml.XmlNode curNode;
				// Same walk as the id loop, with the fetch and the advance moved into the for
				// header; the behaviour is identical.
				for (curNode = GetDomFirstChild(NodeType.Element, "", "RatedValue"); curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "RatedValue", curNode))
				{
					InternalAdjustPrefix(curNode, true);
				}
			}
			{
				System.Xml.XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "ObservedValue");
				for (; curNode != null;)
				{
					InternalAdjustPrefix(curNode, true);
					curNode = GetDomNextChild(NodeType.Element, "", "ObservedValue", curNode);
				}
			}
			{
				System.Xml.XmlNode curNode = GetDomFirstChild(NodeType.Element, "", "AllowedTolerance");
				for (; curNode != null;)
				{
					InternalAdjustPrefix(curNode, true);
					curNode = GetDomNextChild(NodeType.Element, "", "AllowedTolerance", curNode);
				}
			}
		}
		#endregion // AdjustPrefix
		#region Get and Set xsi:type
		/// <summary>
		/// Marks the wrapped element with an xsi:type attribute in the XML Schema instance
		/// namespace whose value is CalibrationPointType, the standard way to name the concrete
		/// type of an element in an instance document.
		/// </summary>
		public void SetXsiType()
		{
			// The cast throws InvalidCastException when domNode is not an element, for example
			// when the object wraps a whole XmlDocument.
			System.Xml.XmlElement elem = (System.Xml.XmlElement)domNode;
			elem.SetAttribute("type", System.Xml.Schema.XmlSchema.InstanceNamespace, "CalibrationPointType");
		}
		#endregion // Get and Set xsi:type
		//================  id  ================
		#region id accessor methods
		public static int idMinCount{get{ return GetidMinCount(); } }
		/// <summary>
		/// id is optional, so the bounds are 0 and 1; they are fixed constants that callers can
		/// compare with idCount, and Addid does not consult them.
		/// </summary>
		public static int GetidMinCount()
		{
			return 0;
		}
		public static int idMaxCount{get{ return GetidMaxCount(); } }
		public static int GetidMaxCount()
		{
			return 1;
		}
		public int idCount{get{ return GetidCount(); } }
		public int GetidCount()
		{
			// Counts attributes named id with no namespace; since XML allows only one attribute of
			// a given name on an element, the result is 0 or 1.
			return DomChildCount(NodeType.Attribute, "", "id");
		}
		public bool Hasid()
		{
			return HasDomChild(NodeType.Attribute, "", "id");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Newid()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetidAt(int index)
		{
			// Index 0 is the only position an attribute can occupy; a new SchemaInt is constructed
			// from the node's text on every call, so editing the result does not touch the DOM.
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id", index)));
		}
		public System.Xml.XmlNode GetStartingidCursor()
		{
			// Starts a cursor walk: pass the returned node to GetAdvancedidCursor repeatedly,
			// treating null as the end, exactly as AdjustPrefix does.
			return GetDomFirstChild(NodeType.Attribute, "", "id");
		}
		public System.Xml.XmlNode GetAdvancedidCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Attribute, "", "id", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetidValueAtCursor(System.Xml.XmlNode curNode)
		{
			// A null cursor, which is what the end of a walk yields, is rejected with an
			// XmlException carrying the InvalidCursor resource text instead of failing on the
			// Value access.
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException(Altova.Xml.XmlResourceManager.GetString("InvalidCursor"));
			// Reads the attribute's Value directly rather than through GetDomNodeValue as GetidAt
			// does.
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.Value);
		}
		/// <summary>
		/// Getid and the id property both read index 0; with no id attribute present, the outcome
		/// is left to GetDomChildAt and GetDomNodeValue, so callers can test Hasid first.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Getid()
		{
			return GetidAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt id{get{ return GetidAt(0); } }
		public void RemoveidAt(int index)
		{
			RemoveDomChildAt(NodeType.Attribute, "", "id", index);
		}
		/// <summary>
		/// Removes index 0 only, which for an attribute is the whole field.
		/// </summary>
		public void Removeid()
		{
			RemoveidAt(0);
		}
		public System.Xml.XmlNode Addid(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			// A SchemaInt whose IsNull is true adds nothing and the method returns null; otherwise
			// the ToString text is passed to AppendDomChild and its result is returned.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Attribute, "", "id", newValue.ToString());
		return null;
		}
		public void InsertidAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			// As in Addid, a value whose IsNull is true is skipped without any signal to the
			// caller.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}
		public void ReplaceidAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			// There is no IsNull test here, unlike Add and Insert, so the ToString text of
			// newValue is written whatever its state.
			ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}
		#endregion // id accessor methods
		//================  RatedValue  ================
		#region RatedValue accessor methods
		public static int RatedValueMinCount{get{ return GetRatedValueMinCount(); } }
		/// <summary>
		/// RatedValue is required exactly once: both bounds are 1.
		/// </summary>
		public static int GetRatedValueMinCount()
		{
			return 1;
		}
		public static int RatedValueMaxCount{get{ return GetRatedValueMaxCount(); } }
		public static int GetRatedValueMaxCount()
		{
			return 1;
		}
		public int RatedValueCount{get{ return GetRatedValueCount(); } }
		public int GetRatedValueCount()
		{
			// The count comes from the live DOM, so for a document that repeats the element it can
			// exceed RatedValueMaxCount.
			return DomChildCount(NodeType.Element, "", "RatedValue");
		}
		public bool HasRatedValue()
		{
			return HasDomChild(NodeType.Element, "", "RatedValue");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal NewRatedValue()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetRatedValueAt(int index)
		{
			// The index is not range-checked here; what happens past the last element is left to
			// GetDomChildAt and GetDomNodeValue.
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RatedValue", index)));
		}
		public System.Xml.XmlNode GetStartingRatedValueCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "RatedValue");
		}
		public System.Xml.XmlNode GetAdvancedRatedValueCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "RatedValue", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetRatedValueValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException(Altova.Xml.XmlResourceManager.GetString("InvalidCursor"));
			// Element cursors read InnerText, which joins the text of all descendants, while
			// GetRatedValueAt goes through GetDomNodeValue; for an element holding only text the
			// two give the same string.
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetRatedValue()
		{
			return GetRatedValueAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal RatedValue{get{ return GetRatedValueAt(0); } }
		public void RemoveRatedValueAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "RatedValue", index);
		}
		public void RemoveRatedValue()
		{
			RemoveRatedValueAt(0);
		}
		/// <summary>
		/// To change an existing value, ReplaceRatedValueAt(value, 0) targets index 0, whereas this
		/// method goes through AppendDomChild; a null SchemaDecimal is skipped and null returned.
		/// </summary>
		public System.Xml.XmlNode AddRatedValue(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "RatedValue", newValue.ToString());
		return null;
		}
		public void InsertRatedValueAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "RatedValue", index, newValue.ToString());
		}
		public void ReplaceRatedValueAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			// Like the id Replace, this writes ToString output without checking IsNull.
			ReplaceDomChildAt(NodeType.Element, "", "RatedValue", index, newValue.ToString());
		}
		#endregion // RatedValue accessor methods
		//================  ObservedValue  ================
		#region ObservedValue accessor methods
		public static int ObservedValueMinCount{get{ return GetObservedValueMinCount(); } }
		/// <summary>
		/// Also required exactly once, with the same 1 and 1 bounds as RatedValue.
		/// </summary>
		public static int GetObservedValueMinCount()
		{
			return 1;
		}
		public static int ObservedValueMaxCount{get{ return GetObservedValueMaxCount(); } }
		public static int GetObservedValueMaxCount()
		{
			return 1;
		}
		public int ObservedValueCount{get{ return GetObservedValueCount(); } }
		public int GetObservedValueCount()
		{
			return DomChildCount(NodeType.Element, "", "ObservedValue");
		}
		public bool HasObservedValue()
		{
			return HasDomChild(NodeType.Element, "", "ObservedValue");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal NewObservedValue()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetObservedValueAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ObservedValue", index)));
		}
		public System.Xml.XmlNode GetStartingObservedValueCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ObservedValue");
		}
		public System.Xml.XmlNode GetAdvancedObservedValueCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ObservedValue", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetObservedValueValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException(Altova.Xml.XmlResourceManager.GetString("InvalidCursor"));
			// Same InnerText read as the other element cursors; turning that text into a decimal
			// is up to the SchemaDecimal constructor.
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetObservedValue()
		{
			return GetObservedValueAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal ObservedValue{get{ return GetObservedValueAt(0); } }
		public void RemoveObservedValueAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "ObservedValue", index);
		}
		public void RemoveObservedValue()
		{
			RemoveObservedValueAt(0);
		}
		/// <summary>
		/// Skips a null SchemaDecimal and returns null, so a null return can mean either the skip
		/// or whatever AppendDomChild returned.
		/// </summary>
		public System.Xml.XmlNode AddObservedValue(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "ObservedValue", newValue.ToString());
		return null;
		}
		public void InsertObservedValueAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ObservedValue", index, newValue.ToString());
		}
		public void ReplaceObservedValueAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ObservedValue", index, newValue.ToString());
		}
		#endregion // ObservedValue accessor methods
		//================  AllowedTolerance  ================
		#region AllowedTolerance accessor methods
		public static int AllowedToleranceMinCount{get{ return GetAllowedToleranceMinCount(); } }
		/// <summary>
		/// Third required element with bounds 1 and 1, so a point that follows these bounds carries
		/// all three decimals.
		/// </summary>
		public static int GetAllowedToleranceMinCount()
		{
			return 1;
		}
		public static int AllowedToleranceMaxCount{get{ return GetAllowedToleranceMaxCount(); } }
		public static int GetAllowedToleranceMaxCount()
		{
			return 1;
		}
		public int AllowedToleranceCount{get{ return GetAllowedToleranceCount(); } }
		public int GetAllowedToleranceCount()
		{
			return DomChildCount(NodeType.Element, "", "AllowedTolerance");
		}
		public bool HasAllowedTolerance()
		{
			return HasDomChild(NodeType.Element, "", "AllowedTolerance");
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal NewAllowedTolerance()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal();
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetAllowedToleranceAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AllowedTolerance", index)));
		}
		public System.Xml.XmlNode GetStartingAllowedToleranceCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "AllowedTolerance");
		}
		public System.Xml.XmlNode GetAdvancedAllowedToleranceCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "AllowedTolerance", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetAllowedToleranceValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException(Altova.Xml.XmlResourceManager.GetString("InvalidCursor"));
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal GetAllowedTolerance()
		{
			return GetAllowedToleranceAt(0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal AllowedTolerance{get{ return GetAllowedToleranceAt(0); } }
		public void RemoveAllowedToleranceAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "AllowedTolerance", index);
		}
		public void RemoveAllowedTolerance()
		{
			RemoveAllowedToleranceAt(0);
		}
		public System.Xml.XmlNode AddAllowedTolerance(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "AllowedTolerance", newValue.ToString());
		return null;
		}
		public void InsertAllowedToleranceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "AllowedTolerance", index, newValue.ToString());
		}
		/// <summary>
		/// Writes regardless of IsNull, the same as the other Replace methods.
		/// </summary>
		public void ReplaceAllowedToleranceAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "AllowedTolerance", index, newValue.ToString());
		}
		#endregion // AllowedTolerance accessor methods
		#region Collections
		/// <summary>
		/// Public fields so that a foreach over, say, MyRatedValues works directly; they are
		/// created by their initializers but only become usable once InitCollections has set their
		/// Parent.
		/// </summary>
		public idCollection Myids = new idCollection();
		public RatedValueCollection MyRatedValues = new RatedValueCollection();
		public ObservedValueCollection MyObservedValues = new ObservedValueCollection();
		public AllowedToleranceCollection MyAllowedTolerances = new AllowedToleranceCollection();
		/// <summary>
		/// Without this link each enumerator would hold a null parent and its first MoveNext would
		/// throw a NullReferenceException when reading the count.
		/// </summary>
		private void InitCollections()
		{
			Myids.Parent = this;
			MyRatedValues.Parent = this;
			MyObservedValues.Parent = this;
			MyAllowedTolerances.Parent = this;
		}
		/// <summary>
		/// Holds no data of its own; it only remembers the parent and hands out a new enumerator
		/// per GetEnumerator call, so several foreach loops can run at once with independent
		/// positions.
		/// </summary>
		public class idCollection : System.Collections.IEnumerable
		{
			private CalibrationPointType parent;
			/// <summary>
			/// Write-only property; with no getter, the parent cannot be read back from the
			/// collection.
			/// </summary>
			public CalibrationPointType Parent
			{
				set { parent = value; }
			}
			/// <summary>
			/// foreach binds to this public typed GetEnumerator and yields SchemaInt items without
			/// a cast; the explicit IEnumerable version below returns the same enumerator to
			/// non-generic callers.
			/// </summary>
			public idEnumerator GetEnumerator()
			{
				return new idEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}
		public class idEnumerator : System.Collections.IEnumerator
		{
            /// <summary>
            /// nIndex starts at -1, before the first item, so MoveNext must be called before
            /// Current.
            /// </summary>
            private int nIndex;
            private CalibrationPointType parent;
            public idEnumerator(CalibrationPointType par)
            {
                parent = par;
                nIndex = -1;
            }
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				// Increments first, then compares against the live count: with one id present, the
				// first call moves to 0 and returns true because 0 < 1, and the second moves to 1
				// and returns false.
				nIndex++;
				return(nIndex < parent.idCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
			{
				get
				{
					// Reads the DOM on each access, so repeated Current calls build new SchemaInt
					// objects and reflect edits made since MoveNext.
					return (parent.GetidAt(nIndex));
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
		/// Same pattern as idCollection, over the RatedValue elements.
		/// </summary>
		public class RatedValueCollection : System.Collections.IEnumerable
		{
			private CalibrationPointType parent;
			public CalibrationPointType Parent
			{
				set { parent = value; }
			}
			public RatedValueEnumerator GetEnumerator()
			{
				return new RatedValueEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}
		public class RatedValueEnumerator : System.Collections.IEnumerator
		{
            private int nIndex;
            private CalibrationPointType parent;
            public RatedValueEnumerator(CalibrationPointType par)
            {
                parent = par;
                nIndex = -1;
            }
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// The count is re-read on each step, so removing RatedValue elements during a
				// foreach shortens the walk and adding them lengthens it.
				return(nIndex < parent.RatedValueCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal Current
			{
				get
				{
					// The enumerator keeps only an index, not a node reference, so the item at a
					// position is whatever GetRatedValueAt finds there at the moment of access.
					return (parent.GetRatedValueAt(nIndex));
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
		/// Mirrors RatedValueCollection over the ObservedValue elements.
		/// </summary>
		public class ObservedValueCollection : System.Collections.IEnumerable
		{
			private CalibrationPointType parent;
			public CalibrationPointType Parent
			{
				set { parent = value; }
			}
			public ObservedValueEnumerator GetEnumerator()
			{
				return new ObservedValueEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}
		public class ObservedValueEnumerator : System.Collections.IEnumerator
		{
            private int nIndex;
            private CalibrationPointType parent;
            public ObservedValueEnumerator(CalibrationPointType par)
            {
                parent = par;
                nIndex = -1;
            }
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// With the required single ObservedValue present, MoveNext returns true once, for
				// index 0, and false on the next call, because 1 < 1 fails.
				return(nIndex < parent.ObservedValueCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal Current
			{
				get
				{
					return (parent.GetObservedValueAt(nIndex));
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
		/// Mirrors the other collections over the AllowedTolerance elements.
		/// </summary>
		public class AllowedToleranceCollection : System.Collections.IEnumerable
		{
			private CalibrationPointType parent;
			public CalibrationPointType Parent
			{
				set { parent = value; }
			}
			public AllowedToleranceEnumerator GetEnumerator()
			{
				return new AllowedToleranceEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		}
		public class AllowedToleranceEnumerator : System.Collections.IEnumerator
		{
            private int nIndex;
            private CalibrationPointType parent;
            public AllowedToleranceEnumerator(CalibrationPointType par)
            {
                parent = par;
                nIndex = -1;
            }
			public void Reset()
			{
				// Reset returns to -1, so the next MoveNext restarts at index 0 against whatever
				// the count is then.
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				return(nIndex < parent.AllowedToleranceCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDecimal Current
			{
				get
				{
					// Inserting or removing AllowedTolerance elements before the current position
					// during enumeration shifts which element this index reads.
					return (parent.GetAllowedToleranceAt(nIndex));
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
		#endregion // Collections
	} // CalibrationPointType
} // FENRETOR.Libero.DataConverter.LoggerData
