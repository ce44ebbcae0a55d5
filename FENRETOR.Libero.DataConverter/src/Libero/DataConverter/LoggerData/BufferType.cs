/*
 * Wraps one XML element of logger data as a typed node. The node has an optional integer attribute
 * id and four single child elements in the empty namespace: TimeOfFirstError holds a date-time,
 * and ErrorID, ErrorFrequency and ErrorData hold integers. For each member there are count, has,
 * get, cursor, remove, add, insert and replace methods that read and write the underlying DOM
 * through the Node base class, converting text to and from SchemaInt or SchemaDateTime. Five
 * nested collection and enumerator pairs walk the members by index, and every constructor links
 * those collections back to this instance through outerxmlInit. Nothing is cached, so every count
 * and getter re-reads the DOM.
 */
using FENRETOR.Libero.DataConverter.Altova.Types;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using System;
using System.Xml;
using XmlException = FENRETOR.Libero.DataConverter.Altova.Xml.XmlException;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	public class BufferType : Node
	{
		/// <summary>
		/// Enumerable view over the id attribute; outer stays null until Parent is set, which
		/// outerxmlInit does for the Myids instance in every constructor, so a collection created
		/// apart from a BufferType hands its enumerator a null outer.
		/// </summary>
		public class idCollection : System.Collections.IEnumerable
		{
			private BufferType outer;

			public BufferType Parent
			{
				set
				{
					outer = value;
				}
			}

			public idEnumerator GetEnumerator()
			{
				return new idEnumerator(outer);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Index-based enumerator: nIndex starts at -1 so the first MoveNext lands on 0. With one
		/// id attribute, MoveNext gives 0 &lt; 1, true, and Current reads GetidAt(0); the next call
		/// gives 1 &lt; 1, false. The count is re-read on every MoveNext and Current re-reads the
		/// DOM, so changing the element mid-enumeration changes what is seen.
		/// </summary>
		public class idEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;

			private BufferType outer;

			/// <summary>
			/// Computed on every access rather than stored; reading it before the first MoveNext,
			/// or after MoveNext returns false, passes an index with no matching attribute to
			/// GetidAt.
			/// </summary>
			public SchemaInt Current => outer.GetidAt(nIndex);

			object System.Collections.IEnumerator.Current => Current;

			public idEnumerator(BufferType outer)
			{
				this.outer = outer;
				nIndex = -1;
			}

			public void Reset()
			{
				nIndex = -1;
			}

			public bool MoveNext()
			{
				nIndex++;
				return nIndex < outer.idCount;
			}
		}

		/// <summary>
		/// Same pattern as idCollection, applied to the TimeOfFirstError child elements.
		/// </summary>
		public class TimeOfFirstErrorCollection : System.Collections.IEnumerable
		{
			private BufferType outer;

			public BufferType Parent
			{
				set
				{
					outer = value;
				}
			}

			public TimeOfFirstErrorEnumerator GetEnumerator()
			{
				return new TimeOfFirstErrorEnumerator(outer);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Works like idEnumerator, yielding a freshly parsed SchemaDateTime for the current
		/// TimeOfFirstError element on each read of Current.
		/// </summary>
		public class TimeOfFirstErrorEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;

			private BufferType outer;

			public SchemaDateTime Current => outer.GetTimeOfFirstErrorAt(nIndex);

			object System.Collections.IEnumerator.Current => Current;

			public TimeOfFirstErrorEnumerator(BufferType outer)
			{
				this.outer = outer;
				nIndex = -1;
			}

			public void Reset()
			{
				nIndex = -1;
			}

			public bool MoveNext()
			{
				nIndex++;
				return nIndex < outer.TimeOfFirstErrorCount;
			}
		}

		/// <summary>
		/// Same pattern as idCollection, applied to the ErrorID child elements.
		/// </summary>
		public class ErrorIDCollection : System.Collections.IEnumerable
		{
			private BufferType outer;

			public BufferType Parent
			{
				set
				{
					outer = value;
				}
			}

			public ErrorIDEnumerator GetEnumerator()
			{
				return new ErrorIDEnumerator(outer);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Works like idEnumerator, bounded by the live ErrorIDCount.
		/// </summary>
		public class ErrorIDEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;

			private BufferType outer;

			public SchemaInt Current => outer.GetErrorIDAt(nIndex);

			object System.Collections.IEnumerator.Current => Current;

			public ErrorIDEnumerator(BufferType outer)
			{
				this.outer = outer;
				nIndex = -1;
			}

			public void Reset()
			{
				nIndex = -1;
			}

			public bool MoveNext()
			{
				nIndex++;
				return nIndex < outer.ErrorIDCount;
			}
		}

		/// <summary>
		/// Same pattern as idCollection, applied to the ErrorFrequency child elements.
		/// </summary>
		public class ErrorFrequencyCollection : System.Collections.IEnumerable
		{
			private BufferType outer;

			public BufferType Parent
			{
				set
				{
					outer = value;
				}
			}

			public ErrorFrequencyEnumerator GetEnumerator()
			{
				return new ErrorFrequencyEnumerator(outer);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Works like idEnumerator, bounded by the live ErrorFrequencyCount.
		/// </summary>
		public class ErrorFrequencyEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;

			private BufferType outer;

			public SchemaInt Current => outer.GetErrorFrequencyAt(nIndex);

			object System.Collections.IEnumerator.Current => Current;

			public ErrorFrequencyEnumerator(BufferType outer)
			{
				this.outer = outer;
				nIndex = -1;
			}

			public void Reset()
			{
				nIndex = -1;
			}

			public bool MoveNext()
			{
				nIndex++;
				return nIndex < outer.ErrorFrequencyCount;
			}
		}

		/// <summary>
		/// Same pattern as idCollection, applied to the ErrorData child elements.
		/// </summary>
		public class ErrorDataCollection : System.Collections.IEnumerable
		{
			private BufferType outer;

			public BufferType Parent
			{
				set
				{
					outer = value;
				}
			}

			public ErrorDataEnumerator GetEnumerator()
			{
				return new ErrorDataEnumerator(outer);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Works like idEnumerator, bounded by the live ErrorDataCount.
		/// </summary>
		public class ErrorDataEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;

			private BufferType outer;

			public SchemaInt Current => outer.GetErrorDataAt(nIndex);

			object System.Collections.IEnumerator.Current => Current;

			public ErrorDataEnumerator(BufferType outer)
			{
				this.outer = outer;
				nIndex = -1;
			}

			public void Reset()
			{
				nIndex = -1;
			}

			public bool MoveNext()
			{
				nIndex++;
				return nIndex < outer.ErrorDataCount;
			}
		}

		/// <summary>
		/// Public fields, one per member; their Parent links come from outerxmlInit, so assigning a
		/// new collection here after construction leaves it unlinked unless Parent is set again.
		/// </summary>
		public idCollection Myids = new idCollection();

		public TimeOfFirstErrorCollection MyTimeOfFirstErrors = new TimeOfFirstErrorCollection();

		public ErrorIDCollection MyErrorIDs = new ErrorIDCollection();

		public ErrorFrequencyCollection MyErrorFrequencys = new ErrorFrequencyCollection();

		public ErrorDataCollection MyErrorDatas = new ErrorDataCollection();

		/// <summary>
		/// Each constructor lets Node set up the wrapped DOM node first and then links the nested
		/// collections; any new constructor must also call outerxmlInit.
		/// </summary>
		public BufferType(XmlDocument doc)
			: base(doc)
		{
			outerxmlInit();
		}

		public BufferType(XmlNode node)
			: base(node)
		{
			outerxmlInit();
		}

		public BufferType(Node node)
			: base(node)
		{
			outerxmlInit();
		}

		public BufferType(Document doc, string nsuri, string prefix, string name)
			: base(doc, nsuri, prefix, name)
		{
			outerxmlInit();
		}

		/// <summary>
		/// Runs InternalAdjustPrefix over every matching node, one member at a time in declaration
		/// order. The id attribute pass uses chrFlag false and each element pass uses true.
		/// </summary>
		public override void AdjustPrefix()
		{
			for (XmlNode xmlNode = GetDomFirstChild(NodeType.Attribute, "", "id"); xmlNode != null; xmlNode = GetDomNextChild(NodeType.Attribute, "", "id", xmlNode))
			{
				InternalAdjustPrefix(xmlNode, chrFlag: false);
			}
			XmlNode xmlNode2;
			for (xmlNode2 = GetDomFirstChild(NodeType.Element, "", "TimeOfFirstError"); xmlNode2 != null; xmlNode2 = GetDomNextChild(NodeType.Element, "", "TimeOfFirstError", xmlNode2))
			{
				InternalAdjustPrefix(xmlNode2, chrFlag: true);
			}
			XmlNode xmlNode3;
			for (xmlNode3 = GetDomFirstChild(NodeType.Element, "", "ErrorID"); xmlNode3 != null; xmlNode3 = GetDomNextChild(NodeType.Element, "", "ErrorID", xmlNode3))
			{
				InternalAdjustPrefix(xmlNode3, chrFlag: true);
			}
			XmlNode xmlNode4 = GetDomFirstChild(NodeType.Element, "", "ErrorFrequency");
			for (; xmlNode4 != null; xmlNode4 = GetDomNextChild(NodeType.Element, "", "ErrorFrequency", xmlNode4))
			{
				InternalAdjustPrefix(xmlNode4, chrFlag: true);
			}
			for (XmlNode xmlNode5 = GetDomFirstChild(NodeType.Element, "", "ErrorData"); xmlNode5 != null; xmlNode5 = GetDomNextChild(NodeType.Element, "", "ErrorData", xmlNode5))
			{
				InternalAdjustPrefix(xmlNode5, chrFlag: true);
			}
		}

		/// <summary>
		/// Writes xsi:type="Buffer" in the XML Schema instance namespace. The cast requires domNode
		/// to be an XmlElement, and any other node kind throws InvalidCastException.
		/// </summary>
		public void SetXsiType()
		{
			XmlElement xmlElement = (XmlElement)domNode;
			xmlElement.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "Buffer");
		}

		/// <summary>
		/// Schema bounds for id say it is optional with at most one occurrence. Nothing in this
		/// class consults these values, so callers have to check idCount themselves.
		/// </summary>
		public static int GetidMinCount()
		{
			return 0;
		}

		public static int idMinCount => 0;

		public static int GetidMaxCount()
		{
			return 1;
		}

		public static int idMaxCount => 1;

		/// <summary>
		/// Asks the DOM for the number of id attributes in the empty namespace on each call;
		/// GetidCount and idCount run the same query.
		/// </summary>
		public int GetidCount()
		{
			return DomChildCount(NodeType.Attribute, "", "id");
		}

		public int idCount => DomChildCount(NodeType.Attribute, "", "id");

		public bool Hasid()
		{
			return HasDomChild(NodeType.Attribute, "", "id");
		}

		public SchemaInt Newid()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Takes the text of the indexed attribute through GetDomNodeValue and parses it into a
		/// SchemaInt; by the bounds above, index 0 is the only one that can exist.
		/// </summary>
		public SchemaInt GetidAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id", index)));
		}

		/// <summary>
		/// Cursor walk: start here, advance with GetAdvancedidCursor until it returns null, and
		/// read each node with GetidValueAtCursor.
		/// </summary>
		public XmlNode GetStartingidCursor()
		{
			return GetDomFirstChild(NodeType.Attribute, "", "id");
		}

		public XmlNode GetAdvancedidCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Attribute, "", "id", curNode);
		}

		/// <summary>
		/// A null cursor, which is what the walk returns past the last node, throws XmlException.
		/// For the attribute the text comes from Value, whereas the element members below read
		/// InnerText.
		/// </summary>
		public SchemaInt GetidValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new XmlException("Out of range");
			}
			return new SchemaInt(curNode.Value);
		}

		/// <summary>
		/// Getid and the id property both read index 0, so they depend on an id attribute being
		/// present.
		/// </summary>
		public SchemaInt Getid()
		{
			return GetidAt(0);
		}

		public SchemaInt id => GetidAt(0);

		/// <summary>
		/// Removes by position; Removeid below removes position 0.
		/// </summary>
		public void RemoveidAt(int index)
		{
			RemoveDomChildAt(NodeType.Attribute, "", "id", index);
		}

		public void Removeid()
		{
			RemoveidAt(0);
		}

		/// <summary>
		/// A null SchemaInt is skipped, so nothing is appended and null is returned, and callers
		/// using the result must test it. Otherwise the ToString text of the value becomes a new id
		/// attribute and that node is returned.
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
		/// Same IsNull guard as Addid, but a null value is dropped silently because there is no
		/// return value to signal it.
		/// </summary>
		public void InsertidAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull guard here, so the text of newValue.ToString() is always written over the node
		/// at index.
		/// </summary>
		public void ReplaceidAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
		}

		/// <summary>
		/// By these bounds TimeOfFirstError must appear exactly once; as with id, the add and
		/// insert methods do not check them.
		/// </summary>
		public static int GetTimeOfFirstErrorMinCount()
		{
			return 1;
		}

		public static int TimeOfFirstErrorMinCount => 1;

		public static int GetTimeOfFirstErrorMaxCount()
		{
			return 1;
		}

		public static int TimeOfFirstErrorMaxCount => 1;

		public int GetTimeOfFirstErrorCount()
		{
			return DomChildCount(NodeType.Element, "", "TimeOfFirstError");
		}

		public int TimeOfFirstErrorCount => DomChildCount(NodeType.Element, "", "TimeOfFirstError");

		public bool HasTimeOfFirstError()
		{
			return HasDomChild(NodeType.Element, "", "TimeOfFirstError");
		}

		public SchemaDateTime NewTimeOfFirstError()
		{
			return new SchemaDateTime();
		}

		/// <summary>
		/// Parses the element's text as a SchemaDateTime using the same GetDomNodeValue path as the
		/// attribute getter.
		/// </summary>
		public SchemaDateTime GetTimeOfFirstErrorAt(int index)
		{
			return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TimeOfFirstError", index)));
		}

		public XmlNode GetStartingTimeOfFirstErrorCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "TimeOfFirstError");
		}

		public XmlNode GetAdvancedTimeOfFirstErrorCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "TimeOfFirstError", curNode);
		}

		/// <summary>
		/// Reads InnerText, so if the element holds nested markup, the concatenated text of all its
		/// descendants is what gets parsed.
		/// </summary>
		public SchemaDateTime GetTimeOfFirstErrorValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new XmlException("Out of range");
			}
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetTimeOfFirstError()
		{
			return GetTimeOfFirstErrorAt(0);
		}

		/// <summary>
		/// The property and GetTimeOfFirstError both read only index 0.
		/// </summary>
		public SchemaDateTime TimeOfFirstError => GetTimeOfFirstErrorAt(0);

		public void RemoveTimeOfFirstErrorAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "TimeOfFirstError", index);
		}

		public void RemoveTimeOfFirstError()
		{
			RemoveTimeOfFirstErrorAt(0);
		}

		/// <summary>
		/// Stores newValue.ToString() as the text of a new element; a null value leaves the DOM
		/// unchanged and returns null.
		/// </summary>
		public XmlNode AddTimeOfFirstError(SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "TimeOfFirstError", newValue.ToString());
			}
			return null;
		}

		public void InsertTimeOfFirstErrorAt(SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "TimeOfFirstError", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes without an IsNull check, unlike the add and insert methods for this member.
		/// </summary>
		public void ReplaceTimeOfFirstErrorAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "TimeOfFirstError", index, newValue.ToString());
		}

		/// <summary>
		/// ErrorID is also bounded to exactly one occurrence. From here on, each remaining member
		/// follows the TimeOfFirstError pattern but converts through SchemaInt.
		/// </summary>
		public static int GetErrorIDMinCount()
		{
			return 1;
		}

		public static int ErrorIDMinCount => 1;

		public static int GetErrorIDMaxCount()
		{
			return 1;
		}

		public static int ErrorIDMaxCount => 1;

		public int GetErrorIDCount()
		{
			return DomChildCount(NodeType.Element, "", "ErrorID");
		}

		public int ErrorIDCount => DomChildCount(NodeType.Element, "", "ErrorID");

		public bool HasErrorID()
		{
			return HasDomChild(NodeType.Element, "", "ErrorID");
		}

		public SchemaInt NewErrorID()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Parses the text of the indexed ErrorID element into a SchemaInt.
		/// </summary>
		public SchemaInt GetErrorIDAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ErrorID", index)));
		}

		public XmlNode GetStartingErrorIDCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ErrorID");
		}

		public XmlNode GetAdvancedErrorIDCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ErrorID", curNode);
		}

		/// <summary>
		/// Throws on a null cursor and otherwise parses InnerText, matching the other element
		/// cursors.
		/// </summary>
		public SchemaInt GetErrorIDValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new XmlException("Out of range");
			}
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetErrorID()
		{
			return GetErrorIDAt(0);
		}

		public SchemaInt ErrorID => GetErrorIDAt(0);

		public void RemoveErrorIDAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "ErrorID", index);
		}

		public void RemoveErrorID()
		{
			RemoveErrorIDAt(0);
		}

		/// <summary>
		/// Appends only non-null values and returns the new element; it returns null when the value
		/// was null.
		/// </summary>
		public XmlNode AddErrorID(SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "ErrorID", newValue.ToString());
			}
			return null;
		}

		public void InsertErrorIDAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "ErrorID", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at index with no IsNull check.
		/// </summary>
		public void ReplaceErrorIDAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ErrorID", index, newValue.ToString());
		}

		/// <summary>
		/// ErrorFrequency bounds are one and one, reported only, as for the other elements.
		/// </summary>
		public static int GetErrorFrequencyMinCount()
		{
			return 1;
		}

		public static int ErrorFrequencyMinCount => 1;

		public static int GetErrorFrequencyMaxCount()
		{
			return 1;
		}

		public static int ErrorFrequencyMaxCount => 1;

		public int GetErrorFrequencyCount()
		{
			return DomChildCount(NodeType.Element, "", "ErrorFrequency");
		}

		public int ErrorFrequencyCount => DomChildCount(NodeType.Element, "", "ErrorFrequency");

		public bool HasErrorFrequency()
		{
			return HasDomChild(NodeType.Element, "", "ErrorFrequency");
		}

		public SchemaInt NewErrorFrequency()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Each call re-reads and re-parses the element, so repeated reads reflect any DOM edits
		/// made in between.
		/// </summary>
		public SchemaInt GetErrorFrequencyAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ErrorFrequency", index)));
		}

		public XmlNode GetStartingErrorFrequencyCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ErrorFrequency");
		}

		public XmlNode GetAdvancedErrorFrequencyCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ErrorFrequency", curNode);
		}

		/// <summary>
		/// A null cursor means the walk has finished, and reading it throws.
		/// </summary>
		public SchemaInt GetErrorFrequencyValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new XmlException("Out of range");
			}
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetErrorFrequency()
		{
			return GetErrorFrequencyAt(0);
		}

		public SchemaInt ErrorFrequency => GetErrorFrequencyAt(0);

		public void RemoveErrorFrequencyAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "ErrorFrequency", index);
		}

		public void RemoveErrorFrequency()
		{
			RemoveErrorFrequencyAt(0);
		}

		/// <summary>
		/// Null values are skipped, so a caller cannot create an empty ErrorFrequency element
		/// through this method.
		/// </summary>
		public XmlNode AddErrorFrequency(SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "ErrorFrequency", newValue.ToString());
			}
			return null;
		}

		public void InsertErrorFrequencyAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "ErrorFrequency", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes the ToString text unconditionally over the element at index.
		/// </summary>
		public void ReplaceErrorFrequencyAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ErrorFrequency", index, newValue.ToString());
		}

		/// <summary>
		/// ErrorData bounds are one and one, like the other elements; nothing here enforces them.
		/// </summary>
		public static int GetErrorDataMinCount()
		{
			return 1;
		}

		public static int ErrorDataMinCount => 1;

		public static int GetErrorDataMaxCount()
		{
			return 1;
		}

		public static int ErrorDataMaxCount => 1;

		public int GetErrorDataCount()
		{
			return DomChildCount(NodeType.Element, "", "ErrorData");
		}

		public int ErrorDataCount => DomChildCount(NodeType.Element, "", "ErrorData");

		public bool HasErrorData()
		{
			return HasDomChild(NodeType.Element, "", "ErrorData");
		}

		public SchemaInt NewErrorData()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Parses the text of the indexed ErrorData element as a SchemaInt.
		/// </summary>
		public SchemaInt GetErrorDataAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ErrorData", index)));
		}

		public XmlNode GetStartingErrorDataCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "ErrorData");
		}

		public XmlNode GetAdvancedErrorDataCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ErrorData", curNode);
		}

		/// <summary>
		/// Same null-cursor rule and InnerText source as the other element cursors.
		/// </summary>
		public SchemaInt GetErrorDataValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
			{
				throw new XmlException("Out of range");
			}
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetErrorData()
		{
			return GetErrorDataAt(0);
		}

		public SchemaInt ErrorData => GetErrorDataAt(0);

		public void RemoveErrorDataAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "ErrorData", index);
		}

		public void RemoveErrorData()
		{
			RemoveErrorDataAt(0);
		}

		/// <summary>
		/// Appends the value's text as a new ErrorData element, or returns null without touching
		/// the DOM when the value is null.
		/// </summary>
		public XmlNode AddErrorData(SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(NodeType.Element, "", "ErrorData", newValue.ToString());
			}
			return null;
		}

		public void InsertErrorDataAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(NodeType.Element, "", "ErrorData", index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the text at index with no null check on newValue.
		/// </summary>
		public void ReplaceErrorDataAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "ErrorData", index, newValue.ToString());
		}

		/// <summary>
		/// Links each nested collection to this instance. Every constructor must run it before any
		/// enumeration, because the enumerators reach the counts and values only through outer.
		/// </summary>
		private void outerxmlInit()
		{
			Myids.Parent = this;
			MyTimeOfFirstErrors.Parent = this;
			MyErrorIDs.Parent = this;
			MyErrorFrequencys.Parent = this;
			MyErrorDatas.Parent = this;
		}
	}
}
