/*
 * Wraps one XML element whose text is read and written as a decimal and which may carry five
 * attributes, id, time, alarm, transit and state, each reported as allowed zero or one time. Each
 * attribute has the same set of members: counts, presence checks, indexed get, insert, replace and
 * remove, and a cursor walk over raw DOM nodes. Every read parses the current DOM text again, so
 * results always follow edits made through any other path. Each constructor links the five
 * collection fields back to this instance, which their enumerators need before they can count or
 * read anything.
 */
using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class DataPointType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors

		/// <summary>
		/// Like the other three constructors, this calls DataPointType_init after the base
		/// constructor, so the collection fields have their Parent set before any caller can
		/// enumerate them.
		/// </summary>
		public DataPointType(System.Xml.XmlDocument doc) : base(doc) { DataPointType_init(); }
		public DataPointType(System.Xml.XmlNode node) : base(node) { DataPointType_init(); }
		public DataPointType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { DataPointType_init(); }
		
		public DataPointType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { DataPointType_init(); }		
		#endregion // Forward constructors

		/// <summary>
		/// Field initializers run before any constructor body, so these five collections already
		/// exist when DataPointType_init assigns their Parent; each is enumerable with foreach over
		/// its attribute.
		/// </summary>
		public idCollection Myids = new idCollection();		
		public timeCollection Mytimes = new timeCollection();		
		public alarmCollection Myalarms = new alarmCollection();		
		public transitCollection Mytransits = new transitCollection();		
		public stateCollection Mystates = new stateCollection();		

		/// <summary>
		/// Nothing is cached: each call reads the element's current text through GetDomNodeValue
		/// and builds a new SchemaDecimal from it.
		/// </summary>
		public SchemaDecimal GetValue()  
		{
			return new SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(domNode));
		}

		/// <summary>
		/// Accepts any ISchemaType and writes whatever its ToString returns as the element's text,
		/// so the decimal type is not required at this point.
		/// </summary>
		public void SetValue(FENRETOR.Libero.DataConverter.Altova.Types.ISchemaType newValue)  
		{
			FENRETOR.Libero.DataConverter.Altova.Xml.Node.SetDomNodeValue(domNode, newValue.ToString());
		}

		/// <summary>
		/// Assign is a second name for SetValue and forwards to it.
		/// </summary>
		public void Assign(FENRETOR.Libero.DataConverter.Altova.Types.ISchemaType newValue)
		{
			SetValue(newValue);
		}
		/// <summary>
		/// Same read and write as GetValue and SetValue, but the setter only takes a SchemaDecimal.
		/// </summary>
		public SchemaDecimal Value {
			get { return new SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(domNode)); }
			set { FENRETOR.Libero.DataConverter.Altova.Xml.Node.SetDomNodeValue(domNode, value.ToString()); }
		}

		/// <summary>
		/// Visits every attribute with an empty namespace URI under each of the five names, in the
		/// order id, time, alarm, transit, state, and passes each to InternalAdjustPrefix with
		/// false.
		/// </summary>
		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMAttr = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id"); DOMAttr != null; DOMAttr = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", DOMAttr))
				InternalAdjustPrefix(DOMAttr, false);
			for (System.Xml.XmlNode DOMAttr = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time"); DOMAttr != null; DOMAttr = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", DOMAttr))
				InternalAdjustPrefix(DOMAttr, false);
			for (System.Xml.XmlNode DOMAttr = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm"); DOMAttr != null; DOMAttr = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", DOMAttr))
				InternalAdjustPrefix(DOMAttr, false);
			for (System.Xml.XmlNode DOMAttr = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit"); DOMAttr != null; DOMAttr = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", DOMAttr))
				InternalAdjustPrefix(DOMAttr, false);
			for (System.Xml.XmlNode DOMAttr = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state"); DOMAttr != null; DOMAttr = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", DOMAttr))
				InternalAdjustPrefix(DOMAttr, false);
		}

		/// <summary>
		/// The cast needs domNode to be an XmlElement; any other node kind throws
		/// InvalidCastException.
		/// </summary>
		public void SetXsiType() {
			System.Xml.XmlElement XsiTypeElem = (System.Xml.XmlElement) domNode;
			// Writes an attribute named type in the XML Schema instance namespace with the value
			// DataPointType.
			XsiTypeElem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "DataPointType");
		}
		#region "id" accessor methods
		/// <summary>
		/// The minimum and maximum are fixed constants; they are not derived from the document.
		/// </summary>
		public static int GetidMinCount()
		{
			return 0;
		}

		public static int idMinCount
		{
			get { return 0; }
		}
		
		public static int GetidMaxCount()
		{
			return 1;
		}

		public static int idMaxCount
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Counts the id attributes present now, with an empty namespace URI, so the result is 0 or
		/// 1 for a well-formed element.
		/// </summary>
		public int GetidCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id");
		}

		public int idCount
		{
			get { return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id"); }
		}
		
		/// <summary>
		/// Only checks presence; it does not parse the value, so an unparsable id still gives true.
		/// </summary>
		public bool Hasid()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id");
		}

		/// <summary>
		/// The new value is not attached to the element; it appears in the DOM only after being
		/// passed to Addid or InsertidAt.
		/// </summary>
		public SchemaInt Newid()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Locates the index-th id attribute, reads its text and parses it into a new SchemaInt on
		/// every call.
		/// </summary>
		public SchemaInt GetidAt(int index)
		{
			return new SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", index)));
		}

		/// <summary>
		/// Cursor walk: start here, keep calling GetAdvancedidCursor with the last node, and stop
		/// when it returns null; a null start means no id attribute exists.
		/// </summary>
		public System.Xml.XmlNode GetStartingidCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id");
		}

		public System.Xml.XmlNode GetAdvancedidCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", curNode);
		}

		/// <summary>
		/// Reads curNode.Value directly rather than through GetDomNodeValue, and refuses a null
		/// cursor with an XmlException instead of failing later.
		/// </summary>
		public SchemaInt GetidValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Internal error: curNode parameter is null.");
			return new SchemaInt(curNode.Value);
		}

		/// <summary>
		/// Getid and the id property both read index 0, the only position the maximum count allows.
		/// </summary>
		public SchemaInt Getid()
		{
			return GetidAt(0);
		}

		public SchemaInt id
		{
			get { return GetidAt(0); }
		}

		public void RemoveidAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", index);
		}
		
		/// <summary>
		/// Removes the attribute at index 0.
		/// </summary>
		public void Removeid()
		{
			RemoveidAt(0);
		}

		/// <summary>
		/// A value whose IsNull is true is skipped and null is returned; otherwise the new DOM node
		/// holding newValue.ToString() is returned.
		/// </summary>
		public System.Xml.XmlNode Addid(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", newValue.ToString());
			return null;
		}

		/// <summary>
		/// As with Addid, a null value leaves the element unchanged, and no result tells the caller
		/// whether anything was inserted.
		/// </summary>
		public void InsertidAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", index, newValue.ToString());
		}
		
		/// <summary>
		/// Unlike Addid and InsertidAt, this writes newValue.ToString() without an IsNull check.
		/// </summary>
		public void ReplaceidAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", index, newValue.ToString());
		}
		#endregion

		#region Collection class "idCollection"
		/// <summary>
		/// Parent has only a setter and is assigned by DataPointType_init; the typed GetEnumerator
		/// lets foreach yield SchemaInt without a cast.
		/// </summary>
		public class idCollection : System.Collections.IEnumerable
		{
			private DataPointType DataPointType_;
			public  DataPointType Parent { set { DataPointType_ = value; } }
			/// <summary>
			/// Each call creates a fresh enumerator starting before the first item, so separate
			/// loops over the same collection do not share position.
			/// </summary>
			public  idEnumerator GetEnumerator() { return new idEnumerator(DataPointType_); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Walks id values by index, asking the parent for the count and value on every step rather
		/// than copying them up front.
		/// </summary>
		public class idEnumerator : System.Collections.IEnumerator
		{
			private int index;
			private DataPointType DataPointType_;

			public idEnumerator(DataPointType DataPointType_) 
			{
				this.DataPointType_ = DataPointType_;
				// Starting at -1 means the first MoveNext moves to index 0; Current read before
				// any MoveNext asks for index -1.
				this.index = -1;
			}

			public void Reset() 
			{ 
				index = -1;
			}
			/// <summary>
			/// Increments first, then compares with the live count: with one id attribute the first
			/// call gives index 0 and true, the second gives index 1 and false.
			/// </summary>
			public bool MoveNext()
			{
				index++;
				// Since the count is read again each step, removing an id during the loop shortens
				// it.
				return index < DataPointType_.idCount;
			}
			/// <summary>
			/// Re-reads and re-parses the attribute on each access, so two reads of Current return
			/// separate SchemaInt objects.
			/// </summary>
			public SchemaInt  Current { get { return DataPointType_.GetidAt(index); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
		#endregion

		#region "time" accessor methods
		/// <summary>
		/// Same fixed limits as for id: the time attribute may appear zero times or once.
		/// </summary>
		public static int GettimeMinCount()
		{
			return 0;
		}

		public static int timeMinCount
		{
			get { return 0; }
		}
		
		public static int GettimeMaxCount()
		{
			return 1;
		}

		public static int timeMaxCount
		{
			get { return 1; }
		}
		
		/// <summary>
		/// Live count of time attributes with an empty namespace URI.
		/// </summary>
		public int GettimeCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time");
		}

		public int timeCount
		{
			get { return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time"); }
		}
		
		public bool Hastime()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time");
		}

		public SchemaDateTime Newtime()
		{
			return new SchemaDateTime();
		}

		/// <summary>
		/// The attribute text is parsed into a new SchemaDateTime on each call, so edits to the DOM
		/// show up immediately.
		/// </summary>
		public SchemaDateTime GettimeAt(int index)
		{
			return new SchemaDateTime(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", index)));
		}

		public System.Xml.XmlNode GetStartingtimeCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time");
		}

		public System.Xml.XmlNode GetAdvancedtimeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", curNode);
		}

		/// <summary>
		/// Throws XmlException for a null cursor and otherwise parses the node's Value as a
		/// SchemaDateTime.
		/// </summary>
		public SchemaDateTime GettimeValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Internal error: curNode parameter is null.");
			return new SchemaDateTime(curNode.Value);
		}

		/// <summary>
		/// Gettime and the time property read index 0.
		/// </summary>
		public SchemaDateTime Gettime()
		{
			return GettimeAt(0);
		}

		public SchemaDateTime time
		{
			get { return GettimeAt(0); }
		}

		public void RemovetimeAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", index);
		}
		
		public void Removetime()
		{
			RemovetimeAt(0);
		}

		/// <summary>
		/// A null SchemaDateTime is not written and gives a null result.
		/// </summary>
		public System.Xml.XmlNode Addtime(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", newValue.ToString());
			return null;
		}

		public void InserttimeAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", index, newValue.ToString());
		}
		
		/// <summary>
		/// Writes without checking IsNull, unlike Addtime and InserttimeAt.
		/// </summary>
		public void ReplacetimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "time", index, newValue.ToString());
		}
		#endregion

		#region Collection class "timeCollection"
		public class timeCollection : System.Collections.IEnumerable
		{
			private DataPointType DataPointType_;
			public  DataPointType Parent { set { DataPointType_ = value; } }
			/// <summary>
			/// Each call returns a new timeEnumerator bound to the parent set through Parent.
			/// </summary>
			public  timeEnumerator GetEnumerator() { return new timeEnumerator(DataPointType_); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class timeEnumerator : System.Collections.IEnumerator
		{
			private int index;
			private DataPointType DataPointType_;

			public timeEnumerator(DataPointType DataPointType_) 
			{
				this.DataPointType_ = DataPointType_;
				this.index = -1;
			}

			public void Reset() 
			{ 
				index = -1;
			}
			/// <summary>
			/// Same live-count rule as the id enumerator, here against timeCount.
			/// </summary>
			public bool MoveNext()
			{
				index++;
				return index < DataPointType_.timeCount;
			}
			/// <summary>
			/// Each read of Current parses the time attribute at the current index again.
			/// </summary>
			public SchemaDateTime  Current { get { return DataPointType_.GettimeAt(index); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
		#endregion

		#region "alarm" accessor methods
		/// <summary>
		/// The alarm attribute may appear zero times or once; both values are constants.
		/// </summary>
		public static int GetalarmMinCount()
		{
			return 0;
		}

		public static int alarmMinCount
		{
			get { return 0; }
		}
		
		public static int GetalarmMaxCount()
		{
			return 1;
		}

		public static int alarmMaxCount
		{
			get { return 1; }
		}
		
		public int GetalarmCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm");
		}

		public int alarmCount
		{
			get { return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm"); }
		}
		
		public bool Hasalarm()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm");
		}

		public alarmType Newalarm()
		{
			return new alarmType();
		}

		/// <summary>
		/// Reads the index-th alarm attribute's text and passes it to a new alarmType.
		/// </summary>
		public alarmType GetalarmAt(int index)
		{
			return new alarmType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", index)));
		}

		public System.Xml.XmlNode GetStartingalarmCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm");
		}

		public System.Xml.XmlNode GetAdvancedalarmCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", curNode);
		}

		/// <summary>
		/// Null cursors are refused with XmlException; otherwise the node's Value builds an
		/// alarmType.
		/// </summary>
		public alarmType GetalarmValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Internal error: curNode parameter is null.");
			return new alarmType(curNode.Value);
		}

		/// <summary>
		/// Getalarm and the alarm property read index 0.
		/// </summary>
		public alarmType Getalarm()
		{
			return GetalarmAt(0);
		}

		public alarmType alarm
		{
			get { return GetalarmAt(0); }
		}

		public void RemovealarmAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", index);
		}
		
		public void Removealarm()
		{
			RemovealarmAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is not appended and null is returned.
		/// </summary>
		public System.Xml.XmlNode Addalarm(alarmType newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", newValue.ToString());
			return null;
		}

		public void InsertalarmAt(alarmType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", index, newValue.ToString());
		}
		
		/// <summary>
		/// Replacement writes newValue.ToString() with no IsNull check.
		/// </summary>
		public void ReplacealarmAt(alarmType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "alarm", index, newValue.ToString());
		}
		#endregion

		#region Collection class "alarmCollection"
		public class alarmCollection : System.Collections.IEnumerable
		{
			private DataPointType DataPointType_;
			public  DataPointType Parent { set { DataPointType_ = value; } }
			/// <summary>
			/// Fresh enumerator per call; Parent must already be set, which the constructors
			/// ensure.
			/// </summary>
			public  alarmEnumerator GetEnumerator() { return new alarmEnumerator(DataPointType_); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class alarmEnumerator : System.Collections.IEnumerator
		{
			private int index;
			private DataPointType DataPointType_;

			public alarmEnumerator(DataPointType DataPointType_) 
			{
				this.DataPointType_ = DataPointType_;
				this.index = -1;
			}

			public void Reset() 
			{ 
				index = -1;
			}
			/// <summary>
			/// Stops once the incremented index reaches the live alarmCount.
			/// </summary>
			public bool MoveNext()
			{
				index++;
				return index < DataPointType_.alarmCount;
			}
			public alarmType  Current { get { return DataPointType_.GetalarmAt(index); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
		#endregion

		#region "transit" accessor methods
		/// <summary>
		/// The transit attribute may appear zero times or once; both values are constants.
		/// </summary>
		public static int GettransitMinCount()
		{
			return 0;
		}

		public static int transitMinCount
		{
			get { return 0; }
		}
		
		public static int GettransitMaxCount()
		{
			return 1;
		}

		public static int transitMaxCount
		{
			get { return 1; }
		}
		
		public int GettransitCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit");
		}

		public int transitCount
		{
			get { return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit"); }
		}
		
		public bool Hastransit()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit");
		}

		public transitType Newtransit()
		{
			return new transitType();
		}

		/// <summary>
		/// Reads the index-th transit attribute's text and passes it to a new transitType.
		/// </summary>
		public transitType GettransitAt(int index)
		{
			return new transitType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", index)));
		}

		public System.Xml.XmlNode GetStartingtransitCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit");
		}

		public System.Xml.XmlNode GetAdvancedtransitCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", curNode);
		}

		/// <summary>
		/// Null cursors are refused with XmlException; otherwise the node's Value builds a
		/// transitType.
		/// </summary>
		public transitType GettransitValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Internal error: curNode parameter is null.");
			return new transitType(curNode.Value);
		}

		/// <summary>
		/// Gettransit and the transit property read index 0.
		/// </summary>
		public transitType Gettransit()
		{
			return GettransitAt(0);
		}

		public transitType transit
		{
			get { return GettransitAt(0); }
		}

		public void RemovetransitAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", index);
		}
		
		public void Removetransit()
		{
			RemovetransitAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is not appended and null is returned.
		/// </summary>
		public System.Xml.XmlNode Addtransit(transitType newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", newValue.ToString());
			return null;
		}

		public void InserttransitAt(transitType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", index, newValue.ToString());
		}
		
		/// <summary>
		/// Replacement writes newValue.ToString() with no IsNull check.
		/// </summary>
		public void ReplacetransitAt(transitType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "transit", index, newValue.ToString());
		}
		#endregion

		#region Collection class "transitCollection"
		public class transitCollection : System.Collections.IEnumerable
		{
			private DataPointType DataPointType_;
			public  DataPointType Parent { set { DataPointType_ = value; } }
			/// <summary>
			/// Fresh enumerator per call, bound to the parent given through Parent.
			/// </summary>
			public  transitEnumerator GetEnumerator() { return new transitEnumerator(DataPointType_); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class transitEnumerator : System.Collections.IEnumerator
		{
			private int index;
			private DataPointType DataPointType_;

			public transitEnumerator(DataPointType DataPointType_) 
			{
				this.DataPointType_ = DataPointType_;
				this.index = -1;
			}

			public void Reset() 
			{ 
				index = -1;
			}
			/// <summary>
			/// Stops once the incremented index reaches the live transitCount.
			/// </summary>
			public bool MoveNext()
			{
				index++;
				return index < DataPointType_.transitCount;
			}
			public transitType  Current { get { return DataPointType_.GettransitAt(index); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
		#endregion

		#region "state" accessor methods
		/// <summary>
		/// The state attribute may appear zero times or once; both values are constants.
		/// </summary>
		public static int GetstateMinCount()
		{
			return 0;
		}

		public static int stateMinCount
		{
			get { return 0; }
		}
		
		public static int GetstateMaxCount()
		{
			return 1;
		}

		public static int stateMaxCount
		{
			get { return 1; }
		}
		
		public int GetstateCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state");
		}

		public int stateCount
		{
			get { return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state"); }
		}
		
		public bool Hasstate()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state");
		}

		public stateType Newstate()
		{
			return new stateType();
		}

		/// <summary>
		/// Reads the index-th state attribute's text and passes it to a new stateType.
		/// </summary>
		public stateType GetstateAt(int index)
		{
			return new stateType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", index)));
		}

		public System.Xml.XmlNode GetStartingstateCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state");
		}

		public System.Xml.XmlNode GetAdvancedstateCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", curNode);
		}

		/// <summary>
		/// Null cursors are refused with XmlException; otherwise the node's Value builds a
		/// stateType.
		/// </summary>
		public stateType GetstateValueAtCursor(System.Xml.XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Internal error: curNode parameter is null.");
			return new stateType(curNode.Value);
		}

		/// <summary>
		/// Getstate and the state property read index 0.
		/// </summary>
		public stateType Getstate()
		{
			return GetstateAt(0);
		}

		public stateType state
		{
			get { return GetstateAt(0); }
		}

		public void RemovestateAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", index);
		}
		
		public void Removestate()
		{
			RemovestateAt(0);
		}

		/// <summary>
		/// A value reporting IsNull is not appended and null is returned.
		/// </summary>
		public System.Xml.XmlNode Addstate(stateType newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", newValue.ToString());
			return null;
		}

		public void InsertstateAt(stateType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", index, newValue.ToString());
		}
		
		/// <summary>
		/// Replacement writes newValue.ToString() with no IsNull check.
		/// </summary>
		public void ReplacestateAt(stateType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "state", index, newValue.ToString());
		}
		#endregion

		#region Collection class "stateCollection"
		public class stateCollection : System.Collections.IEnumerable
		{
			private DataPointType DataPointType_;
			public  DataPointType Parent { set { DataPointType_ = value; } }
			/// <summary>
			/// Fresh enumerator per call, bound to the parent given through Parent.
			/// </summary>
			public  stateEnumerator GetEnumerator() { return new stateEnumerator(DataPointType_); }
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		public class stateEnumerator : System.Collections.IEnumerator
		{
			private int index;
			private DataPointType DataPointType_;

			public stateEnumerator(DataPointType DataPointType_) 
			{
				this.DataPointType_ = DataPointType_;
				this.index = -1;
			}

			public void Reset() 
			{ 
				index = -1;
			}
			/// <summary>
			/// Stops once the incremented index reaches the live stateCount.
			/// </summary>
			public bool MoveNext()
			{
				index++;
				return index < DataPointType_.stateCount;
			}
			public stateType  Current { get { return DataPointType_.GetstateAt(index); } }
			object System.Collections.IEnumerator.Current { get { return Current; } }
		}
		#endregion

		#region Initialize element collections

		/// <summary>
		/// Links each collection back to this instance; without it their enumerators hold a null
		/// parent and MoveNext throws NullReferenceException on the first count.
		/// </summary>
		private void DataPointType_init()
		{
			Myids.Parent = this;
			Mytimes.Parent = this;
			Myalarms.Parent = this;
			Mytransits.Parent = this;
			Mystates.Parent = this;
		}
		#endregion // Initialize element collections
	}
}
