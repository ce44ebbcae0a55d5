/*
 * Wraps one XML DOM node as a typed sensor record. It carries an id attribute parsed as an
 * integer, Property and ZoomMode child elements, and ZoomUpperLimit and ZoomLowerLimit child
 * elements parsed as decimals, each with fixed minimum and maximum counts. Every accessor calls an
 * inherited Altova.Xml.Node helper with an empty namespace and the child's name, and nothing is
 * cached. Counts, reads and enumerations therefore reflect the DOM at the moment of the call. Each
 * constructor forwards to the base and then links the five public collection fields back to this
 * instance, which is what lets foreach over them work. Values are parsed from text into schema
 * wrapper types on read and written as their ToString text on add, insert or replace.
 */
using System;
using System.Xml;
using System.Collections;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class SensorType2 : Altova.Xml.Node
	{
		#region Forward constructors

		/// <summary>
		/// All four constructors run DefineElements after the base constructor. The collection
		/// fields already exist by then, because C# field initializers run before the base
		/// constructor call, so only their Parent links need setting.
		/// </summary>
		public SensorType2(XmlDocument doc) : base(doc) { DefineElements(); }
		public SensorType2(XmlNode node) : base(node) { DefineElements(); }
		public SensorType2(Altova.Xml.Node node) : base(node) { DefineElements(); }
		public SensorType2(Altova.Xml.Document doc, string namespaceURI, string prefix, string name) : base(doc, namespaceURI, prefix, name) { DefineElements(); }

		#endregion // Forward constructors

		/// <summary>
		/// Takes each of the five child kinds in turn and hands every matching node to
		/// InternalAdjustPrefix, passing false for the id attribute and true for each element
		/// child.
		/// </summary>
		public override void AdjustPrefix()
		{
			{
		        	XmlNode curNode = null;
		        	// Starts at the first id attribute and steps to the next match until the
		        	// helper yields null; when no id is present the body never runs.
		        	for (curNode = GetDomFirstChild(NodeType.Attribute, "", "id");
		        		curNode != null; curNode = GetDomNextChild(NodeType.Attribute, "", "id", curNode))
		        	{
						InternalAdjustPrefix(curNode, false);
					}
				}
			{
		        	XmlNode curNode = null;
		        	for (curNode = GetDomFirstChild(NodeType.Element, "", "Property");
		        		curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "Property", curNode))
		        	{
						InternalAdjustPrefix(curNode, true);
					}
				}
			{
		        	XmlNode curNode = null;
		        	for (curNode = GetDomFirstChild(NodeType.Element, "", "ZoomMode");
		        		curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "ZoomMode", curNode))
		        	{
						InternalAdjustPrefix(curNode, true);
					}
				}
			{
		        	XmlNode curNode = null;
		        	for (curNode = GetDomFirstChild(NodeType.Element, "", "ZoomUpperLimit");
		        		curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "ZoomUpperLimit", curNode))
		        	{
						InternalAdjustPrefix(curNode, true);
					}
				}
			{
		        	XmlNode curNode = null;
		        	for (curNode = GetDomFirstChild(NodeType.Element, "", "ZoomLowerLimit");
		        		curNode != null; curNode = GetDomNextChild(NodeType.Element, "", "ZoomLowerLimit", curNode))
		        	{
						InternalAdjustPrefix(curNode, true);
					}
				}
		}

		/// <summary>
		/// Writes an attribute named type in the XML Schema instance namespace, with the value
		/// SensorType2, onto the wrapped element.
		/// </summary>
		public void SetXsiType()
		{
			// The cast throws InvalidCastException when the wrapped DOM node is not an element.
			XmlElement el = (XmlElement) domNode;
			el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "SensorType2");
		}
		
		#region idCollection

		/// <summary>
		/// Enumerable view over the id attributes that holds no data itself and defers to its
		/// parent node, which DefineElements assigns. This allows foreach (SchemaInt v in
		/// sensor.Myids).
		/// </summary>
		public class idCollection : System.Collections.IEnumerable
		{
			SensorType2 par;
			/// <summary>
			/// Write-only link to the owning node; if it is never set, the first MoveNext reads a
			/// count through a null parent and throws NullReferenceException.
			/// </summary>
			public SensorType2 Parent { set { par = value; } }
			public idEnumerator GetEnumerator() { return new idEnumerator(par); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }				
		} // idCollection
		
		/// <summary>
		/// Index-based cursor over the parent's id attributes, reading each value on demand.
		/// </summary>
		public class idEnumerator : System.Collections.IEnumerator
		{
			int curIndex;
			SensorType2 par;

			public idEnumerator(SensorType2 par) { this.par = par; Reset(); }
			
			/// <summary>
			/// Resets to -1 so that the first MoveNext lands on index 0; reading Current before any
			/// MoveNext asks the parent for index -1.
			/// </summary>
			public void Reset() { curIndex = -1; }
			
			/// <summary>
			/// The count is re-read from the DOM on every step, so the bound follows additions or
			/// removals made while iterating. With one id attribute, -1 becomes 0 and 0 &lt; 1 is
			/// true; the next call gives 1 &lt; 1, false, and iteration ends.
			/// </summary>
			public bool MoveNext() { ++curIndex; return(curIndex < par.idCount); }
			
			/// <summary>
			/// Each read builds a fresh SchemaInt from the attribute at the current index; nothing
			/// is kept between reads.
			/// </summary>
			public SchemaInt Current { get { return(par.GetidAt(curIndex)); } }
			
			object System.Collections.IEnumerator.Current { get { return(Current); } }
		} // idEnumerator

		#endregion // idCollection

		/// <summary>
		/// Schema bounds for id are zero to one occurrences. They are only reported: the add and
		/// insert methods do not consult them, so callers who must stay within range check idCount
		/// first.
		/// </summary>
		public static int GetidMinCount() { return 0; }
		public static int idMinCount { get { return 0; } }

		public static int GetidMaxCount() { return 1; }
		public static int idMaxCount { get { return 1; } }
		
		/// <summary>
		/// Counts matching attributes in the DOM on each call rather than keeping a running total.
		/// </summary>
		public int GetidCount() { return DomChildCount(NodeType.Attribute, "", "id"); }
		public int idCount { get { return DomChildCount(NodeType.Attribute, "", "id"); } }

		public bool Hasid()	{ return(HasDomChild(NodeType.Attribute, "", "id")); }

		/// <summary>
		/// Returns a detached SchemaInt; nothing reaches the DOM until it is passed to Addid,
		/// InsertidAt or ReplaceidAt.
		/// </summary>
		public SchemaInt Newid() { return(new SchemaInt()); }

		/// <summary>
		/// Locates the index-th id attribute, takes its text through GetDomNodeValue and parses
		/// that text into a SchemaInt.
		/// </summary>
		public SchemaInt GetidAt(int index) { return(new SchemaInt(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id", index)))); }

		/// <summary>
		/// Cursor pattern: start here, read with GetidValueAtCursor, move on with
		/// GetAdvancedidCursor, and stop when the cursor becomes null.
		/// </summary>
		public System.Xml.XmlNode GetStartingidCursor() { return(GetDomFirstChild(NodeType.Attribute, "", "id")); }
		
		public System.Xml.XmlNode GetAdvancedidCursor(System.Xml.XmlNode curNode) { return GetDomNextChild(NodeType.Attribute, "", "id", curNode); }

		/// <summary>
		/// Reads the attribute's Value straight from the given node instead of looking it up by
		/// index. A null cursor raises the library's XmlException rather than a
		/// NullReferenceException.
		/// </summary>
		public SchemaInt GetidValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Internal error: null node");

			return(new SchemaInt(curNode.Value));
		}

		/// <summary>
		/// Always reads index 0, the only position the maximum count of one allows.
		/// </summary>
		public SchemaInt Getid() { return(GetidAt(0)); }
		public SchemaInt id { get { return(GetidAt(0)); } }

		public void RemoveidAt(int index) { RemoveDomChildAt(NodeType.Attribute, "", "id", index); }

		/// <summary>
		/// Removes index 0 only; given the maximum of one, that clears the attribute.
		/// </summary>
		public void Removeid() { RemoveidAt(0); }

		/// <summary>
		/// A null-valued SchemaInt appends nothing and returns null. Otherwise its ToString text is
		/// written and the new DOM node is returned, so the result tells the caller which case
		/// occurred.
		/// </summary>
		public System.Xml.XmlNode Addid(SchemaInt newValue)
		{
			if (newValue.IsNull())
				return(null);

			return(AppendDomChild(NodeType.Attribute, "", "id", newValue.ToString()));
		}

		/// <summary>
		/// Same null rule as Addid, but the skip is silent because there is no return value.
		/// </summary>
		public void InsertidAt(SchemaInt newValue, int index)
		{
			if (newValue.IsNull()) return;
			
			InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}

		/// <summary>
		/// Overwrites the index-th id with the text form of newValue.
		/// </summary>
		public void ReplaceidAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}

		#region PropertyCollection

		/// <summary>
		/// Enumerable view over the Property children, linked to its parent in the same way as
		/// idCollection.
		/// </summary>
		public class PropertyCollection : System.Collections.IEnumerable
		{
			SensorType2 par;
			public SensorType2 Parent { set { par = value; } }
			public PropertyEnumerator GetEnumerator() { return new PropertyEnumerator(par); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }				
		} // PropertyCollection
		
		public class PropertyEnumerator : System.Collections.IEnumerator
		{
			int curIndex;
			SensorType2 par;

			public PropertyEnumerator(SensorType2 par) { this.par = par; Reset(); }
			
			public void Reset() { curIndex = -1; }
			
			/// <summary>
			/// As with the other enumerators, the bound is re-read every step; a document holding
			/// exactly one Property, as its bounds require, yields one item.
			/// </summary>
			public bool MoveNext() { ++curIndex; return(curIndex < par.PropertyCount); }
			
			public PropertyType Current { get { return(par.GetPropertyAt(curIndex)); } }
			
			object System.Collections.IEnumerator.Current { get { return(Current); } }
		} // PropertyEnumerator

		#endregion // PropertyCollection

		/// <summary>
		/// Property must occur exactly once: its minimum and maximum are both one.
		/// </summary>
		public static int GetPropertyMinCount() { return 1; }
		public static int PropertyMinCount { get { return 1; } }

		public static int GetPropertyMaxCount() { return 1; }
		public static int PropertyMaxCount { get { return 1; } }
		
		public int GetPropertyCount() { return DomChildCount(NodeType.Element, "", "Property"); }
		public int PropertyCount { get { return DomChildCount(NodeType.Element, "", "Property"); } }

		public bool HasProperty() { return HasDomChild(NodeType.Element, "", "Property"); }

		public PropertyType NewProperty() { return new PropertyType(); }

		/// <summary>
		/// Builds a PropertyType from the index-th Property element's value as returned by
		/// GetDomNodeValue.
		/// </summary>
		public PropertyType GetPropertyAt(int index)
		{
			return new PropertyType(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Property", index)));
		}

		public System.Xml.XmlNode GetStartingPropertyCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Property");
		}

		public System.Xml.XmlNode GetAdvancedPropertyCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Property", curNode);
		}

		/// <summary>
		/// Unlike GetPropertyAt, this reads the node's InnerText, which is the concatenated text of
		/// all its descendants.
		/// </summary>
		public PropertyType GetPropertyValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Internal error: null node");

			return new PropertyType(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0, the single Property that the bounds allow.
		/// </summary>
		public PropertyType GetProperty() { return GetPropertyAt(0); }
		public PropertyType Property { get { return GetPropertyAt(0); } }

		public void RemovePropertyAt(int index) { RemoveDomChildAt(NodeType.Element, "", "Property", index); }

		public void RemoveProperty() { RemovePropertyAt(0); }

		/// <summary>
		/// A null-valued PropertyType is skipped and null is returned; otherwise a Property element
		/// carrying its ToString text is appended and returned.
		/// </summary>
		public System.Xml.XmlNode AddProperty(PropertyType newValue)
		{
			if (newValue.IsNull())
				return null;
			return AppendDomChild(NodeType.Element, "", "Property", newValue.ToString());
		}

		/// <summary>
		/// Does nothing, without signalling, for a null-valued PropertyType.
		/// </summary>
		public void InsertPropertyAt(PropertyType newValue, int index)
		{
			if (newValue.IsNull()) return;

			InsertDomChildAt(NodeType.Element, "", "Property", index, newValue.ToString());
		}

		public void ReplacePropertyAt(PropertyType newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Property", index, newValue.ToString());
		}

		#region ZoomModeCollection

		/// <summary>
		/// Enumerable view over the ZoomMode children, backed by the parent's live DOM.
		/// </summary>
		public class ZoomModeCollection : System.Collections.IEnumerable
		{
			SensorType2 par;
			public SensorType2 Parent { set { par = value; } }
			public ZoomModeEnumerator GetEnumerator() { return new ZoomModeEnumerator(par); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }				
		} // ZoomModeCollection
		
		public class ZoomModeEnumerator : System.Collections.IEnumerator
		{
			int curIndex;
			SensorType2 par;

			public ZoomModeEnumerator(SensorType2 par) { this.par = par; Reset(); }
			
			public void Reset() { curIndex = -1; }
			
			/// <summary>
			/// The bound is re-read from the DOM on each step.
			/// </summary>
			public bool MoveNext() { ++curIndex; return(curIndex < par.ZoomModeCount); }
			
			public ZoomModeType Current { get { return(par.GetZoomModeAt(curIndex)); } }
			
			object System.Collections.IEnumerator.Current { get { return(Current); } }
		} // ZoomModeEnumerator

		#endregion // ZoomModeCollection

		/// <summary>
		/// ZoomMode, like Property, must occur exactly once.
		/// </summary>
		public static int GetZoomModeMinCount() { return 1; }
		public static int ZoomModeMinCount { get { return 1; } }

		public static int GetZoomModeMaxCount() { return 1; }
		public static int ZoomModeMaxCount { get { return 1; } }
		
		public int GetZoomModeCount() { return DomChildCount(NodeType.Element, "", "ZoomMode"); }
		public int ZoomModeCount { get { return DomChildCount(NodeType.Element, "", "ZoomMode"); } }

		public bool HasZoomMode() { return HasDomChild(NodeType.Element, "", "ZoomMode"); }

		public ZoomModeType NewZoomMode() { return new ZoomModeType(); }

		/// <summary>
		/// Parses the index-th ZoomMode element's value into a ZoomModeType.
		/// </summary>
		public ZoomModeType GetZoomModeAt(int index)
		{
			return new ZoomModeType(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZoomMode", index)));
		}

		public System.Xml.XmlNode GetStartingZoomModeCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ZoomMode");
		}

		public System.Xml.XmlNode GetAdvancedZoomModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ZoomMode", curNode);
		}

		/// <summary>
		/// Reads the cursor node's InnerText; a null cursor, such as one advanced past the last
		/// ZoomMode, raises XmlException.
		/// </summary>
		public ZoomModeType GetZoomModeValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Internal error: null node");

			return new ZoomModeType(curNode.InnerText);
		}

		public ZoomModeType GetZoomMode() { return GetZoomModeAt(0); }
		public ZoomModeType ZoomMode { get { return GetZoomModeAt(0); } }

		public void RemoveZoomModeAt(int index) { RemoveDomChildAt(NodeType.Element, "", "ZoomMode", index); }

		public void RemoveZoomMode() { RemoveZoomModeAt(0); }

		/// <summary>
		/// Null-valued input returns null without touching the DOM; otherwise the appended element
		/// is returned.
		/// </summary>
		public System.Xml.XmlNode AddZoomMode(ZoomModeType newValue)
		{
			if (newValue.IsNull())
				return null;
			return AppendDomChild(NodeType.Element, "", "ZoomMode", newValue.ToString());
		}

		public void InsertZoomModeAt(ZoomModeType newValue, int index)
		{
			// Skips a null-valued ZoomModeType silently.
			if (newValue.IsNull()) return;
			InsertDomChildAt(NodeType.Element, "", "ZoomMode", index, newValue.ToString());
		}

		public void ReplaceZoomModeAt(ZoomModeType newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ZoomMode", index, newValue.ToString());
		}

		#region ZoomUpperLimitCollection

		/// <summary>
		/// Enumerable view over the ZoomUpperLimit elements, yielding SchemaDecimal values.
		/// </summary>
		public class ZoomUpperLimitCollection : System.Collections.IEnumerable
		{
			SensorType2 par;
			public SensorType2 Parent { set { par = value; } }
			public ZoomUpperLimitEnumerator GetEnumerator() { return new ZoomUpperLimitEnumerator(par); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }				
		} // ZoomUpperLimitCollection
		
		public class ZoomUpperLimitEnumerator : System.Collections.IEnumerator
		{
			int curIndex;
			SensorType2 par;

			public ZoomUpperLimitEnumerator(SensorType2 par) { this.par = par; Reset(); }
			
			public void Reset() { curIndex = -1; }
			
			/// <summary>
			/// With no ZoomUpperLimit present the count is 0, so the first MoveNext returns false
			/// and a foreach body never runs.
			/// </summary>
			public bool MoveNext() { ++curIndex; return(curIndex < par.ZoomUpperLimitCount); }
			
			public SchemaDecimal Current { get { return(par.GetZoomUpperLimitAt(curIndex)); } }
			
			object System.Collections.IEnumerator.Current { get { return(Current); } }
		} // ZoomUpperLimitEnumerator

		#endregion // ZoomUpperLimitCollection

		/// <summary>
		/// ZoomUpperLimit is optional and occurs at most once.
		/// </summary>
		public static int GetZoomUpperLimitMinCount() { return 0; }
		public static int ZoomUpperLimitMinCount { get { return 0; } }

		public static int GetZoomUpperLimitMaxCount() { return 1; }
		public static int ZoomUpperLimitMaxCount { get { return 1; } }
		
		public int GetZoomUpperLimitCount() { return DomChildCount(NodeType.Element, "", "ZoomUpperLimit"); }
		public int ZoomUpperLimitCount { get { return DomChildCount(NodeType.Element, "", "ZoomUpperLimit"); } }

		public bool HasZoomUpperLimit() { return HasDomChild(NodeType.Element, "", "ZoomUpperLimit"); }

		public SchemaDecimal NewZoomUpperLimit() { return new SchemaDecimal(); }

		/// <summary>
		/// Parses the index-th ZoomUpperLimit value as a SchemaDecimal. Since the element may be
		/// absent, check HasZoomUpperLimit or the count before calling.
		/// </summary>
		public SchemaDecimal GetZoomUpperLimitAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZoomUpperLimit", index)));
		}

		public System.Xml.XmlNode GetStartingZoomUpperLimitCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ZoomUpperLimit");
		}

		public System.Xml.XmlNode GetAdvancedZoomUpperLimitCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ZoomUpperLimit", curNode);
		}

		/// <summary>
		/// Reads the cursor's InnerText as a decimal; a null cursor raises XmlException.
		/// </summary>
		public SchemaDecimal GetZoomUpperLimitValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Internal error: null node");

			return new SchemaDecimal(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0, so it relies on the optional element being present.
		/// </summary>
		public SchemaDecimal GetZoomUpperLimit() { return GetZoomUpperLimitAt(0); }
		public SchemaDecimal ZoomUpperLimit { get { return GetZoomUpperLimitAt(0); } }

		public void RemoveZoomUpperLimitAt(int index) { RemoveDomChildAt(NodeType.Element, "", "ZoomUpperLimit", index); }

		public void RemoveZoomUpperLimit() { RemoveZoomUpperLimitAt(0); }

		/// <summary>
		/// A null-valued SchemaDecimal appends nothing and returns null.
		/// </summary>
		public System.Xml.XmlNode AddZoomUpperLimit(SchemaDecimal newValue)
		{
			if (newValue.IsNull())
				return null;
			return AppendDomChild(NodeType.Element, "", "ZoomUpperLimit", newValue.ToString());
		}

		public void InsertZoomUpperLimitAt(SchemaDecimal newValue, int index)
		{
			// Skips a null-valued SchemaDecimal silently.
			if (newValue.IsNull()) return;
			InsertDomChildAt(NodeType.Element, "", "ZoomUpperLimit", index, newValue.ToString());
		}

		public void ReplaceZoomUpperLimitAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ZoomUpperLimit", index, newValue.ToString());
		}

		#region ZoomLowerLimitCollection

		/// <summary>
		/// Enumerable view over the ZoomLowerLimit elements, mirroring ZoomUpperLimitCollection.
		/// </summary>
		public class ZoomLowerLimitCollection : System.Collections.IEnumerable
		{
			SensorType2 par;
			public SensorType2 Parent { set { par = value; } }
			public ZoomLowerLimitEnumerator GetEnumerator() { return new ZoomLowerLimitEnumerator(par); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }				
		} // ZoomLowerLimitCollection
		
		public class ZoomLowerLimitEnumerator : System.Collections.IEnumerator
		{
			int curIndex;
			SensorType2 par;

			public ZoomLowerLimitEnumerator(SensorType2 par) { this.par = par; Reset(); }
			
			public void Reset() { curIndex = -1; }
			
			/// <summary>
			/// Re-reads the live count each step; with the element absent, enumeration ends at
			/// once.
			/// </summary>
			public bool MoveNext() { ++curIndex; return(curIndex < par.ZoomLowerLimitCount); }
			
			public SchemaDecimal Current { get { return(par.GetZoomLowerLimitAt(curIndex)); } }
			
			object System.Collections.IEnumerator.Current { get { return(Current); } }
		} // ZoomLowerLimitEnumerator

		#endregion // ZoomLowerLimitCollection

		/// <summary>
		/// ZoomLowerLimit is optional and occurs at most once.
		/// </summary>
		public static int GetZoomLowerLimitMinCount() { return 0; }
		public static int ZoomLowerLimitMinCount { get { return 0; } }

		public static int GetZoomLowerLimitMaxCount() { return 1; }
		public static int ZoomLowerLimitMaxCount { get { return 1; } }
		
		public int GetZoomLowerLimitCount() { return DomChildCount(NodeType.Element, "", "ZoomLowerLimit"); }
		public int ZoomLowerLimitCount { get { return DomChildCount(NodeType.Element, "", "ZoomLowerLimit"); } }

		public bool HasZoomLowerLimit() { return HasDomChild(NodeType.Element, "", "ZoomLowerLimit"); }

		public SchemaDecimal NewZoomLowerLimit() { return new SchemaDecimal(); }

		/// <summary>
		/// Parses the index-th ZoomLowerLimit value as a SchemaDecimal; the element may be absent,
		/// so check HasZoomLowerLimit first.
		/// </summary>
		public SchemaDecimal GetZoomLowerLimitAt(int index)
		{
			return new SchemaDecimal(Node.GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZoomLowerLimit", index)));
		}

		public System.Xml.XmlNode GetStartingZoomLowerLimitCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ZoomLowerLimit");
		}

		public System.Xml.XmlNode GetAdvancedZoomLowerLimitCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ZoomLowerLimit", curNode);
		}

		/// <summary>
		/// Reads the cursor's InnerText as a decimal; a null cursor raises XmlException.
		/// </summary>
		public SchemaDecimal GetZoomLowerLimitValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new Altova.Xml.XmlException("Internal error: null node");

			return new SchemaDecimal(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0, so the element must exist.
		/// </summary>
		public SchemaDecimal GetZoomLowerLimit() { return GetZoomLowerLimitAt(0); }
		public SchemaDecimal ZoomLowerLimit { get { return GetZoomLowerLimitAt(0); } }

		public void RemoveZoomLowerLimitAt(int index) { RemoveDomChildAt(NodeType.Element, "", "ZoomLowerLimit", index); }

		public void RemoveZoomLowerLimit() { RemoveZoomLowerLimitAt(0); }

		/// <summary>
		/// A null-valued SchemaDecimal is skipped with a null result; otherwise the new element is
		/// returned.
		/// </summary>
		public System.Xml.XmlNode AddZoomLowerLimit(SchemaDecimal newValue)
		{
			if (newValue.IsNull())
				return null;
			return AppendDomChild(NodeType.Element, "", "ZoomLowerLimit", newValue.ToString());
		}

		public void InsertZoomLowerLimitAt(SchemaDecimal newValue, int index)
		{
			// Skips a null-valued SchemaDecimal silently.
			if (newValue.IsNull()) return;
			InsertDomChildAt(NodeType.Element, "", "ZoomLowerLimit", index, newValue.ToString());
		}

		/// <summary>
		/// Overwrites the index-th ZoomLowerLimit with newValue's text form.
		/// </summary>
		public void ReplaceZoomLowerLimitAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ZoomLowerLimit", index, newValue.ToString());
		}

		/// <summary>
		/// Points every collection field at this node. Each constructor calls it, so every
		/// collection can be enumerated as soon as the wrapper exists.
		/// </summary>
		void DefineElements()
		{
			Myids.Parent = this;
			MyPropertys.Parent = this;
			MyZoomModes.Parent = this;
			MyZoomUpperLimits.Parent = this;
			MyZoomLowerLimits.Parent = this;
		}

		/// <summary>
		/// These fields are public and assignable. A replacement collection has no Parent until one
		/// is set, so enumerating it first throws.
		/// </summary>
		public idCollection Myids = new idCollection();
		public PropertyCollection MyPropertys = new PropertyCollection();
		public ZoomModeCollection MyZoomModes = new ZoomModeCollection();
		public ZoomUpperLimitCollection MyZoomUpperLimits = new ZoomUpperLimitCollection();
		public ZoomLowerLimitCollection MyZoomLowerLimits = new ZoomLowerLimitCollection();
	}
}
