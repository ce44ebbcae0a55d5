/*
 * Wraps one XML element of complex type DSTTrigger and exposes six integer child elements,
 * Occurrence, WeekDay, Month, Hour, Minute and Offset, each through the same set of accessors.
 * Every read and write goes straight to the underlying DOM through helpers inherited from Node,
 * matching children by local name with an empty namespace, so nothing is cached and the document
 * holds all state. Values pass in and out as SchemaInt, built from and written back as element
 * text. Six nested collection and enumerator pairs let callers use foreach over each child kind.
 * The constructors bind the collections to this instance through InitCollections, which must
 * happen before any of them is enumerated.
 */
using System.Xml;
using System.Collections;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
using XmlException = FENRETOR.Libero.DataConverter.Altova.Xml.XmlException;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	// Definition of complex type DSTTrigger
	public class DSTTrigger : Node
	{
        /// <summary>
        /// Each collection is created with no owner; InitCollections, called from every
        /// constructor, sets its Parent to this object. Field initializers run before the base
        /// constructor, so these objects already exist when that happens.
        /// </summary>
        public OccurrenceCollection MyOccurrences = new OccurrenceCollection();
        public WeekDayCollection MyWeekDays = new WeekDayCollection();
        public MonthCollection MyMonths = new MonthCollection();
        public HourCollection MyHours = new HourCollection();
        public MinuteCollection MyMinutes = new MinuteCollection();
        public OffsetCollection MyOffsets = new OffsetCollection();

        /// <summary>
        /// All four constructors pass the node or document to Node and then bind the six
        /// collections. A constructor that skipped InitCollections would leave enumerators with a
        /// null parent, and their MoveNext would throw NullReferenceException.
        /// </summary>
        public DSTTrigger(XmlDocument s) : base(s) { InitCollections(); }
		public DSTTrigger(XmlNode s) : base(s) { InitCollections(); }
		public DSTTrigger(Node s) : base(s) { InitCollections(); }
		public DSTTrigger(FENRETOR.Libero.DataConverter.Altova.Xml.Document s, string namespaceURL, string qualifiedName, string prefix) : base(s, namespaceURL, qualifiedName, prefix) { InitCollections(); }

        /// <summary>
        /// Runs InternalAdjustPrefix over every child element of each of the six kinds, one kind
        /// after another in the order Occurrence, WeekDay, Month, Hour, Minute, Offset. Each loop
        /// sits in its own braces so it can declare its own tmpNode.
        /// </summary>
        public override void AdjustPrefix() {
            {
            // The walk starts at the first matching child and asks for the next match after the
            // current node, so all Occurrence elements are visited in document order, including
            // any beyond the single one the bounds below allow. The loop ends when the helper
            // returns null.
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "Occurrence");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "Occurrence", tmpNode);
             }
            }
            {
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "WeekDay");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "WeekDay", tmpNode);
             }
            }
            {
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "Month");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "Month", tmpNode);
             }
            }
            {
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "Hour");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "Hour", tmpNode);
             }
            }
            {
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "Minute");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "Minute", tmpNode);
             }
            }
            {
            XmlNode tmpNode = GetDomFirstChild(NodeType.Element, "", "Offset");
            while (tmpNode != null)
             {
                InternalAdjustPrefix(tmpNode, true);
                tmpNode = GetDomNextChild(NodeType.Element, "", "Offset", tmpNode);
             }
            }
         }

        /// <summary>
        /// Writes a type attribute in the XML Schema instance namespace with the value DSTTrigger,
        /// marking the element's type explicitly. The cast requires the wrapped node to be an
        /// XmlElement; for any other node kind it throws InvalidCastException.
        /// </summary>
        public void SetXsiType() {
         XmlElement el = (XmlElement) domNode;
         el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "DSTTrigger");
        }



		/////////////////////////////////////////////////////////////////
		// Occurrence accessor methods
		//
		public static int GetOccurrenceMinCount() {
			// The bounds for Occurrence are fixed at exactly one, offered both as a method and as
			// a property returning the same constant. They are only reported: Add and Insert below
			// do not consult them, so keeping a single element is up to callers, who can compare
			// OccurrenceCount against them.
			return 1;
		}
		public static int OccurrenceMinCount {
			get {
				return 1;
			}
		}

		public static int GetOccurrenceMaxCount() {
			return 1;
		}
		public static int OccurrenceMaxCount {
			get {
				return 1;
			}
		}

		/// <summary>
		/// Counts the Occurrence children in the live DOM on every call. For a document that keeps
		/// the bounds it is 1, but parsed input can give 0 or more than 1.
		/// </summary>
		public int GetOccurrenceCount() {
			return DomChildCount(NodeType.Element, "", "Occurrence");
		}
		public int OccurrenceCount {
			get {
				return DomChildCount(NodeType.Element, "", "Occurrence");
			}
		}

		/// <summary>
		/// True when at least one Occurrence child exists; it tells an absent element apart from a
		/// present one before index 0 is read.
		/// </summary>
		public bool HasOccurrence()
		{
			return HasDomChild(NodeType.Element, "", "Occurrence");
		}

		/// <summary>
		/// Returns a fresh SchemaInt not attached to the document; it only appears in the XML once
		/// passed to AddOccurrence or InsertOccurrenceAt.
		/// </summary>
		public SchemaInt NewOccurrence()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// The index is zero-based and counts Occurrence elements only, so index 1 is the second
		/// Occurrence whatever other children lie between. The element's value is read through
		/// GetDomNodeValue and parsed into a new SchemaInt.
		/// </summary>
		public SchemaInt GetOccurrenceAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Occurrence", index)));
		}

		/// <summary>
		/// Cursor-style alternative to indexing: start here, read with GetOccurrenceValueAtCursor,
		/// then pass the same node to GetAdvancedOccurrenceCursor until it returns null. Each step
		/// moves on from the current node rather than recounting from the start.
		/// </summary>
		public XmlNode GetStartingOccurrenceCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Occurrence");
		}

		public XmlNode GetAdvancedOccurrenceCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Occurrence", curNode);
		}

		/// <summary>
		/// Reads the node's InnerText directly instead of going through GetDomNodeValue. A null
		/// cursor, which is what advancing past the last element yields, raises XmlException
		/// instead of returning a value.
		/// </summary>
		public SchemaInt GetOccurrenceValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		/// <summary>
		/// GetOccurrence and the Occurrence property both mean index 0, the single element the
		/// bounds allow.
		/// </summary>
		public SchemaInt GetOccurrence()
		{
			return GetOccurrenceAt(0);
		}

		public SchemaInt Occurrence {
			get {
				return GetOccurrenceAt(0);
			}
		}

		/// <summary>
		/// Removes by position among Occurrence children only; RemoveOccurrence below removes the
		/// first.
		/// </summary>
		public void RemoveOccurrenceAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "Occurrence", index);
		}

		public void RemoveOccurrence()
		{
			RemoveOccurrenceAt(0);
		}

		/// <summary>
		/// Appends a new Occurrence element after the existing ones, with the value's string form
		/// as its text, and returns the created node. A null SchemaInt adds nothing and returns
		/// null, so a null return means the document was not changed.
		/// </summary>
		public XmlNode AddOccurrence(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Occurrence", newValue.ToString());
			return null;
		}

		/// <summary>
		/// Inserts at the given position among Occurrence children. As with Add, a null value is
		/// skipped, but here no return value reports it.
		/// </summary>
		public void InsertOccurrenceAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Occurrence", index, newValue.ToString());
		}
		
		/// <summary>
		/// Overwrites the Occurrence child at the given position in place, using
		/// newValue.ToString() as its text, so its order among siblings is kept.
		/// </summary>
		public void ReplaceOccurrenceAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Occurrence", index, newValue.ToString());
		}

		/////////////////////////////////////////////////////////////////
		// WeekDay accessor methods
		//
		public static int GetWeekDayMinCount() {
			// WeekDay repeats the Occurrence pattern: fixed bounds of one, live DOM counts, index
			// 0 shortcuts and null-skipping Add and Insert.
			return 1;
		}
		public static int WeekDayMinCount {
			get {
				return 1;
			}
		}

		public static int GetWeekDayMaxCount() {
			return 1;
		}
		public static int WeekDayMaxCount {
			get {
				return 1;
			}
		}

		public int GetWeekDayCount() {
			return DomChildCount(NodeType.Element, "", "WeekDay");
		}
		public int WeekDayCount {
			get {
				return DomChildCount(NodeType.Element, "", "WeekDay");
			}
		}

		public bool HasWeekDay()
		{
			return HasDomChild(NodeType.Element, "", "WeekDay");
		}

		public SchemaInt NewWeekDay()
		{
			return new SchemaInt();
		}

		public SchemaInt GetWeekDayAt(int index)
		{
			// Each call builds a new SchemaInt from the current text, so changing the returned
			// object does not alter the document; ReplaceWeekDayAt writes a value back.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "WeekDay", index)));
		}

		public XmlNode GetStartingWeekDayCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "WeekDay");
		}

		public XmlNode GetAdvancedWeekDayCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "WeekDay", curNode);
		}

		/// <summary>
		/// Same cursor contract as for Occurrence: a null node raises XmlException.
		/// </summary>
		public SchemaInt GetWeekDayValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetWeekDay()
		{
			return GetWeekDayAt(0);
		}

		public SchemaInt WeekDay {
			get {
				return GetWeekDayAt(0);
			}
		}

		public void RemoveWeekDayAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "WeekDay", index);
		}

		public void RemoveWeekDay()
		{
			RemoveWeekDayAt(0);
		}

		/// <summary>
		/// Each call appends another WeekDay element and none replaces an existing one, so setting
		/// the value on a trigger that already has one is done with ReplaceWeekDayAt(value, 0).
		/// </summary>
		public XmlNode AddWeekDay(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "WeekDay", newValue.ToString());
			return null;
		}

		public void InsertWeekDayAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "WeekDay", index, newValue.ToString());
		}
		
		public void ReplaceWeekDayAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "WeekDay", index, newValue.ToString());
		}

		/////////////////////////////////////////////////////////////////
		// Month accessor methods
		//
		public static int GetMonthMinCount() {
			// Month bounds are fixed at one, like the other five children.
			return 1;
		}
		public static int MonthMinCount {
			get {
				return 1;
			}
		}

		public static int GetMonthMaxCount() {
			return 1;
		}
		public static int MonthMaxCount {
			get {
				return 1;
			}
		}

		public int GetMonthCount() {
			return DomChildCount(NodeType.Element, "", "Month");
		}
		public int MonthCount {
			get {
				return DomChildCount(NodeType.Element, "", "Month");
			}
		}

		public bool HasMonth()
		{
			return HasDomChild(NodeType.Element, "", "Month");
		}

		public SchemaInt NewMonth()
		{
			return new SchemaInt();
		}

		public SchemaInt GetMonthAt(int index)
		{
			// Reads the Month child at the given index, for example GetMonthAt(0) turns the text 3
			// of the first Month element into a SchemaInt holding 3. No range check is made here
			// on the parsed number.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Month", index)));
		}

		public XmlNode GetStartingMonthCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Month");
		}

		public XmlNode GetAdvancedMonthCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Month", curNode);
		}

		public SchemaInt GetMonthValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetMonth()
		{
			return GetMonthAt(0);
		}

		public SchemaInt Month {
			get {
				return GetMonthAt(0);
			}
		}

		public void RemoveMonthAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "Month", index);
		}

		public void RemoveMonth()
		{
			RemoveMonthAt(0);
		}

		/// <summary>
		/// A null value leaves the document unchanged and returns null, as for the other kinds.
		/// </summary>
		public XmlNode AddMonth(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Month", newValue.ToString());
			return null;
		}

		public void InsertMonthAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Month", index, newValue.ToString());
		}
		
		public void ReplaceMonthAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Month", index, newValue.ToString());
		}

		/////////////////////////////////////////////////////////////////
		// Hour accessor methods
		//
		public static int GetHourMinCount() {
			return 1;
		}
		public static int HourMinCount {
			get {
				return 1;
			}
		}

		public static int GetHourMaxCount() {
			return 1;
		}
		public static int HourMaxCount {
			get {
				return 1;
			}
		}

		/// <summary>
		/// HourCount is recomputed from the DOM on every access, which is how HourEnumerator knows
		/// when to stop.
		/// </summary>
		public int GetHourCount() {
			return DomChildCount(NodeType.Element, "", "Hour");
		}
		public int HourCount {
			get {
				return DomChildCount(NodeType.Element, "", "Hour");
			}
		}

		public bool HasHour()
		{
			return HasDomChild(NodeType.Element, "", "Hour");
		}

		public SchemaInt NewHour()
		{
			return new SchemaInt();
		}

		public SchemaInt GetHourAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Hour", index)));
		}

		public XmlNode GetStartingHourCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Hour");
		}

		public XmlNode GetAdvancedHourCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Hour", curNode);
		}

		/// <summary>
		/// A null cursor raises XmlException here as well.
		/// </summary>
		public SchemaInt GetHourValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetHour()
		{
			return GetHourAt(0);
		}

		public SchemaInt Hour {
			get {
				return GetHourAt(0);
			}
		}

		public void RemoveHourAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "Hour", index);
		}

		public void RemoveHour()
		{
			RemoveHourAt(0);
		}

		/// <summary>
		/// Appends after existing Hour children; with one Hour already present, a second call
		/// leaves two, and GetHour still reads the first.
		/// </summary>
		public XmlNode AddHour(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Hour", newValue.ToString());
			return null;
		}

		public void InsertHourAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Hour", index, newValue.ToString());
		}
		
		public void ReplaceHourAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Hour", index, newValue.ToString());
		}

		/////////////////////////////////////////////////////////////////
		// Minute accessor methods
		//
		public static int GetMinuteMinCount() {
			return 1;
		}
		public static int MinuteMinCount {
			get {
				return 1;
			}
		}

		public static int GetMinuteMaxCount() {
			return 1;
		}
		public static int MinuteMaxCount {
			get {
				return 1;
			}
		}

		/// <summary>
		/// Minute counts come live from the DOM, like the others.
		/// </summary>
		public int GetMinuteCount() {
			return DomChildCount(NodeType.Element, "", "Minute");
		}
		public int MinuteCount {
			get {
				return DomChildCount(NodeType.Element, "", "Minute");
			}
		}

		public bool HasMinute()
		{
			return HasDomChild(NodeType.Element, "", "Minute");
		}

		public SchemaInt NewMinute()
		{
			return new SchemaInt();
		}

		public SchemaInt GetMinuteAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Minute", index)));
		}

		public XmlNode GetStartingMinuteCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Minute");
		}

		public XmlNode GetAdvancedMinuteCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Minute", curNode);
		}

		public SchemaInt GetMinuteValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetMinute()
		{
			return GetMinuteAt(0);
		}

		public SchemaInt Minute {
			get {
				return GetMinuteAt(0);
			}
		}

		/// <summary>
		/// Removing index 0 shifts any later Minute element down to index 0.
		/// </summary>
		public void RemoveMinuteAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "Minute", index);
		}

		public void RemoveMinute()
		{
			RemoveMinuteAt(0);
		}

		public XmlNode AddMinute(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Minute", newValue.ToString());
			return null;
		}

		public void InsertMinuteAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Minute", index, newValue.ToString());
		}
		
		public void ReplaceMinuteAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Minute", index, newValue.ToString());
		}

		/////////////////////////////////////////////////////////////////
		// Offset accessor methods
		//
		public static int GetOffsetMinCount() {
			return 1;
		}
		public static int OffsetMinCount {
			get {
				return 1;
			}
		}

		public static int GetOffsetMaxCount() {
			return 1;
		}
		public static int OffsetMaxCount {
			get {
				return 1;
			}
		}

		public int GetOffsetCount() {
			return DomChildCount(NodeType.Element, "", "Offset");
		}
		public int OffsetCount {
			get {
				return DomChildCount(NodeType.Element, "", "Offset");
			}
		}

		public bool HasOffset()
		{
			return HasDomChild(NodeType.Element, "", "Offset");
		}

		public SchemaInt NewOffset()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// Offset is parsed into a SchemaInt like the other five; these accessors apply no bound to
		/// the number itself.
		/// </summary>
		public SchemaInt GetOffsetAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Offset", index)));
		}

		public XmlNode GetStartingOffsetCursor()
		{
			return GetDomFirstChild(NodeType.Element, "", "Offset");
		}

		public XmlNode GetAdvancedOffsetCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Offset", curNode);
		}

		public SchemaInt GetOffsetValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException("Iterator out of range");
			else
				return new SchemaInt(curNode.InnerText);
		}
	
		public SchemaInt GetOffset()
		{
			return GetOffsetAt(0);
		}

		public SchemaInt Offset {
			get {
				return GetOffsetAt(0);
			}
		}

		public void RemoveOffsetAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "Offset", index);
		}

		public void RemoveOffset()
		{
			RemoveOffsetAt(0);
		}

		/// <summary>
		/// A null value is skipped and null returned, as for the other kinds.
		/// </summary>
		public XmlNode AddOffset(SchemaInt newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Offset", newValue.ToString());
			return null;
		}

		public void InsertOffsetAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Offset", index, newValue.ToString());
		}
		
		public void ReplaceOffsetAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "Offset", index, newValue.ToString());
		}


        /// <summary>
        /// Gives each collection its owner so its enumerator can query this object's children by
        /// index and count.
        /// </summary>
        private void InitCollections() {
            MyOccurrences.Parent = this;
            MyWeekDays.Parent = this;
            MyMonths.Parent = this;
            MyHours.Parent = this;
            MyMinutes.Parent = this;
            MyOffsets.Parent = this;
        }

        /// <summary>
        /// Enumerable view over the Occurrence children. GetEnumerator returns the typed enumerator
        /// so foreach yields SchemaInt, while the explicit IEnumerable version returns the same
        /// object for non-generic callers.
        /// </summary>
        public class OccurrenceCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public OccurrenceEnumerator GetEnumerator() { return new OccurrenceEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Index-based enumerator that keeps no snapshot: each MoveNext re-reads OccurrenceCount
        /// and each Current re-reads the element at nIndex from the DOM.
        /// </summary>
        public class OccurrenceEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public OccurrenceEnumerator(DSTTrigger par)
            {
                parentElement = par;
                // Starts before the first element, so the first MoveNext lands on index 0; Reset
                // returns it to this state.
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                // With one Occurrence child, the first call moves to 0 and returns 0 < 1, true;
                // the second moves to 1 and returns false. Because the count is read live,
                // removing children while enumerating ends the loop early and adding them extends
                // it.
                nIndex++;
                return(nIndex < parentElement.OccurrenceCount);
            }
            /// <summary>
            /// Reading Current before the first MoveNext, or after it returned false, passes -1 or
            /// the count itself to GetOccurrenceAt.
            /// </summary>
            public SchemaInt Current { get { return parentElement.GetOccurrenceAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }

        /// <summary>
        /// Enumerable view over WeekDay children, built like the Occurrence one.
        /// </summary>
        public class WeekDayCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public WeekDayEnumerator GetEnumerator() { return new WeekDayEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Same live index-and-count scheme as OccurrenceEnumerator, using WeekDayCount and
        /// GetWeekDayAt.
        /// </summary>
        public class WeekDayEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public WeekDayEnumerator(DSTTrigger par)
            {
                parentElement = par;
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                nIndex++;
                return(nIndex < parentElement.WeekDayCount);
            }
            public SchemaInt Current { get { return parentElement.GetWeekDayAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }

        /// <summary>
        /// Enumerable view over Month children; its enumerator gets the parent set by
        /// InitCollections.
        /// </summary>
        public class MonthCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public MonthEnumerator GetEnumerator() { return new MonthEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Same live enumeration over Month elements, starting at -1.
        /// </summary>
        public class MonthEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public MonthEnumerator(DSTTrigger par)
            {
                parentElement = par;
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                nIndex++;
                return(nIndex < parentElement.MonthCount);
            }
            public SchemaInt Current { get { return parentElement.GetMonthAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }

        /// <summary>
        /// Enumerable view over Hour children.
        /// </summary>
        public class HourCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public HourEnumerator GetEnumerator() { return new HourEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Each MoveNext re-reads HourCount, so the element count is not fixed when enumeration
        /// starts.
        /// </summary>
        public class HourEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public HourEnumerator(DSTTrigger par)
            {
                parentElement = par;
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                nIndex++;
                return(nIndex < parentElement.HourCount);
            }
            public SchemaInt Current { get { return parentElement.GetHourAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }

        /// <summary>
        /// Enumerable view over Minute children.
        /// </summary>
        public class MinuteCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public MinuteEnumerator GetEnumerator() { return new MinuteEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Same scheme for Minute elements; Current reads GetMinuteAt at the current index.
        /// </summary>
        public class MinuteEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public MinuteEnumerator(DSTTrigger par)
            {
                parentElement = par;
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                nIndex++;
                return(nIndex < parentElement.MinuteCount);
            }
            public SchemaInt Current { get { return parentElement.GetMinuteAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }

        /// <summary>
        /// Enumerable view over Offset children.
        /// </summary>
        public class OffsetCollection : IEnumerable
        {
            private DSTTrigger parentElement;
            public DSTTrigger Parent { set { parentElement = value; } }
            public OffsetEnumerator GetEnumerator() { return new OffsetEnumerator(parentElement); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// Same scheme for Offset elements, stepping from -1 until the index reaches OffsetCount.
        /// </summary>
        public class OffsetEnumerator : IEnumerator
        {
            private int nIndex;
            private DSTTrigger parentElement;
            public OffsetEnumerator(DSTTrigger par)
            {
                parentElement = par;
                nIndex = -1;
            }
            public void Reset() { nIndex = -1; }
            public bool MoveNext() {
                nIndex++;
                return(nIndex < parentElement.OffsetCount);
            }
            public SchemaInt Current { get { return parentElement.GetOffsetAt(nIndex); } }
            object IEnumerator.Current { get { return Current; } }
        }
        }  // end of class DSTTrigger
}  // end of namespace LoggerData
