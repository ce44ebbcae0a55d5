/*
 * Wraps one XML element whose children are a Date, a Status, eleven SchemaInt values and two
 * blocks each of CalibrationTemperature and CalibrationVoltage, all in the empty namespace. Every
 * accessor reads or writes the DOM directly through helpers inherited from the base Node class, so
 * nothing is cached and each call sees the document as it is at that moment. Simple children come
 * back as value objects parsed from element text, while the calibration children come back as
 * wrapper objects built on the element itself. Each constructor calls InitMyMembers, which gives
 * this instance to fifteen nested collection views whose enumerators walk the children by index.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Derives from the base Node class, which supplies domNode and the DomChildCount,
	/// GetDomChildAt, AppendDomChild, InsertDomChildAt and related helpers; every call here passes
	/// an empty namespace and a fixed element name, so children in another namespace are not
	/// matched by these accessors.
	/// </summary>
	public class FactoryTestType : FENRETOR.Libero.DataConverter.Altova.Xml.Node {
		/// <summary>
		/// Each My... field is a view over the live children rather than a store of values: it
		/// holds only a back-reference to this object, set in InitMyMembers, and every enumeration
		/// over it rereads the DOM. A foreach over MyDates therefore yields whatever Date children
		/// exist at the time of each MoveNext call.
		/// </summary>
		public DateCollection MyDates = new DateCollection ();
		public StatusCollection MyStatuss = new StatusCollection ();
		public ResultFlagsCollection MyResultFlagss = new ResultFlagsCollection ();
		/// <summary>
		/// MyCalibrationTemperatures and MyCalibrationVoltages yield wrapper objects built on the
		/// child elements, unlike the other thirteen views, which yield values parsed from element
		/// text.
		/// </summary>
		public CalibrationTemperatureCollection MyCalibrationTemperatures = new CalibrationTemperatureCollection ();
		public CalibrationVoltageCollection MyCalibrationVoltages = new CalibrationVoltageCollection ();
		public Crystal32kHzCollection MyCrystal32kHzs = new Crystal32kHzCollection ();
		public Crystal8MHzCollection MyCrystal8MHzs = new Crystal8MHzCollection ();
		public StandbyCurrentCollection MyStandbyCurrents = new StandbyCurrentCollection ();
		public LCDTestTimeCollection MyLCDTestTimes = new LCDTestTimeCollection ();
		public BatteryLowerLimitCollection MyBatteryLowerLimits = new BatteryLowerLimitCollection ();
		public BatteryUpperLimitCollection MyBatteryUpperLimits = new BatteryUpperLimitCollection ();
		public BatteryValueCollection MyBatteryValues = new BatteryValueCollection ();
		public NtcLowerLimitCollection MyNtcLowerLimits = new NtcLowerLimitCollection ();
		public NtcUpperLimitCollection MyNtcUpperLimits = new NtcUpperLimitCollection ();
		public NtcValueCollection MyNtcValues = new NtcValueCollection ();
		
		/// <summary>
		/// Wraps an existing XmlDocument; as in the other three constructors, InitMyMembers must
		/// run afterwards, or the collection views keep a null parent and their enumerators throw
		/// NullReferenceException on the first MoveNext.
		/// </summary>
		public FactoryTestType (System.Xml.XmlDocument doc) : base (doc) {
			InitMyMembers ();
		}
		/// <summary>
		/// Wraps an XmlNode handed over by the caller, the same way GetCalibrationTemperatureAt
		/// wraps its own child nodes; InitMyMembers then links the fifteen collection views to this
		/// instance.
		/// </summary>
		public FactoryTestType (System.Xml.XmlNode node) : base (node) {
			InitMyMembers ();
		}
		/// <summary>
		/// Builds a wrapper from another Node wrapper; what the two objects share is decided by the
		/// base constructor, and this one only adds the collection wiring.
		/// </summary>
		public FactoryTestType (FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base (node) {
			InitMyMembers ();
		}
		/// <summary>
		/// Hands the document, namespace URI, qualified name and base URI to the base constructor
		/// unchanged. Whatever namespaceURI is given here, the child accessors in this class still
		/// look for children in the empty namespace.
		/// </summary>
		public FactoryTestType (FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string namespaceURI, string qualifiedName, string baseURI) : base (doc, namespaceURI, qualifiedName, baseURI) {
			InitMyMembers ();
		}
		/// <summary>
		/// Visits the children grouped by element name, in the fixed order of the loops below
		/// rather than in document order, and calls InternalAdjustPrefix with true on each. With
		/// children ordered Status then Date, Date is still handled first. Only the two calibration
		/// groups are descended into: each node is wrapped and its own AdjustPrefix is called, so
		/// elements nested inside those blocks are adjusted as well.
		/// </summary>
		public override void AdjustPrefix () {
			// Each loop starts at the first matching child and follows GetDomNextChild until it
			// returns null; this first-next-null pattern is the same one callers use with the
			// GetStarting...Cursor and GetAdvanced...Cursor methods.
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature", childNode)) {
				InternalAdjustPrefix (childNode, true);
				// The recursion reaches elements nested inside each CalibrationTemperature; the
				// temporary wrapper is dropped once its AdjustPrefix returns.
				new CalibrationTemperatureType(childNode).AdjustPrefix ();
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage", childNode)) {
				InternalAdjustPrefix (childNode, true);
				// Same recursion as for the temperature blocks, applied to the contents of each
				// CalibrationVoltage element.
				new CalibrationVoltageType(childNode).AdjustPrefix ();
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
			for (System.Xml.XmlNode childNode = GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue"); childNode != null; childNode = GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", childNode)) {
				InternalAdjustPrefix (childNode, true);
			}
		}
		
		/// <summary>
		/// Casts domNode to XmlElement, so on an object that wraps a document or another
		/// non-element node this throws InvalidCastException. The call writes xsi:type with the
		/// value FactoryTestType in the XML Schema instance namespace, replacing any existing
		/// value, which lets a schema-aware reader select this type for an element declared with a
		/// base type.
		/// </summary>
		public void SetXsiType () {
			System.Xml.XmlElement el = (System.Xml.XmlElement) domNode;
			el.SetAttribute ("xsi:type", "http://www.w3.org/2001/XMLSchema-instance", "FactoryTestType");
		}
		
		// Methods for Date

		public static int GetDateMinCount () {
			// Schema bounds for Date are one to one, given both as static methods and as static
			// properties. AddDate and InsertDateAt do not compare against them, so a caller can
			// create a second Date; keeping the count within bounds, for example by checking
			// DateCount before adding, is left to the caller.
			return 1;
		}
		public static int DateMinCount {
			get {
				return 1;
			}
		}
		public static int GetDateMaxCount () {
			return 1;
		}
		public static int DateMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counts the Date children on every call by asking the DOM; there is no cached total. A
		/// document that omits Date returns 0 even though DateMinCount is 1, so this is the way to
		/// detect a missing required child.
		/// </summary>
		public int GetDateCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date");
		}
		public int DateCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date");
			}
		}
		
		/// <summary>
		/// Check this before GetDate or the Date property: both always ask for index 0, and on a
		/// document without Date they depend on how GetDomChildAt treats a missing child.
		/// </summary>
		public bool HasDate () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date");
		}
		
		/// <summary>
		/// Returns a fresh, detached SchemaDateTime; nothing is added to the document until it is
		/// passed to AddDate, InsertDateAt or ReplaceDateAt. If it still reports IsNull when passed
		/// to AddDate, nothing is appended.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime NewDate () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime();
		}

		/// <summary>
		/// Finds the index-th Date child, reads its text through GetDomNodeValue and parses that
		/// text into a new SchemaDateTime. The index counts Date children only, so index 0 is the
		/// first Date even if other elements come before it. The result is a separate value built
		/// from a string, so changing it does not alter the document; write it back with
		/// ReplaceDateAt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetDateAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", index)));
		}
		/// <summary>
		/// Cursor iteration avoids an index lookup and a recount at each step: start here, read
		/// with GetDateValueAtCursor, then pass the node to GetAdvancedDateCursor until it returns
		/// null, the same loop AdjustPrefix runs.
		/// </summary>
		public System.Xml.XmlNode GetStartingDateCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date");
		}
		/// <summary>
		/// The node passed in must be one returned by the starting or an earlier advanced call; the
		/// next Date is looked up relative to it.
		/// </summary>
		public System.Xml.XmlNode GetAdvancedDateCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", curNode);
		}
		/// <summary>
		/// Unlike GetDateAt, which reads through GetDomNodeValue, this parses curNode.InnerText,
		/// the concatenated text of the node and all its descendants. A null cursor, which is what
		/// iteration gives once it passes the last Date, is turned into this library's XmlException
		/// before InnerText is touched.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetDateValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime(curNode.InnerText);
		}
		/// <summary>
		/// Shorthand for index 0; with DateMaxCount at 1, the first Date is the only one the schema
		/// allows, so GetDate and the Date property cover the normal case.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetDate () {
			return GetDateAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime Date {
			get {
				return GetDateAt (0);
			}
		}
		
		/// <summary>
		/// Removes the index-th Date child, and later Date children shift down by one. Removing at
		/// 0 and then at 1 from three Date elements A, B, C deletes A and C and leaves B, so remove
		/// from the highest index down or repeat index 0.
		/// </summary>
		public void RemoveDateAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", index);
		}
		/// <summary>
		/// Removes only the first Date. This differs from RemoveCalibrationTemperature, which loops
		/// until none is left: a document holding two Date elements still has one afterwards.
		/// </summary>
		public void RemoveDate () {
			RemoveDateAt (0);
		}
		/// <summary>
		/// Appends a new Date element after the existing children, with newValue.ToString() as its
		/// text, and returns the new node. A value whose IsNull() is true adds nothing and yields
		/// null, so callers must check the result before using it as a node.
		/// </summary>
		public System.Xml.XmlNode AddDate (FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", newValue.ToString());
			else
				return null;
		}
		/// <summary>
		/// Places the new Date at the given position among Date children. A value in the null state
		/// is skipped silently, and there is no return value to report that nothing was inserted.
		/// </summary>
		public void InsertDateAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", index, newValue.ToString());
		}
		/// <summary>
		/// Overwrites the index-th Date with newValue.ToString(). No IsNull test guards this call,
		/// unlike Add and Insert, so whatever text ToString gives for the value is written.
		/// </summary>
		public void ReplaceDateAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Date", index, newValue.ToString());
		}
		// Methods for Status

		public static int GetStatusMinCount () {
			// Status has the same one-to-one bounds as Date and is likewise required exactly once;
			// nothing below enforces that.
			return 1;
		}
		public static int StatusMinCount {
			get {
				return 1;
			}
		}
		public static int GetStatusMaxCount () {
			return 1;
		}
		public static int StatusMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Live count of Status children; 0 means the required Status element is absent.
		/// </summary>
		public int GetStatusCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status");
		}
		public int StatusCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status");
			}
		}
		
		public bool HasStatus () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status");
		}
		
		/// <summary>
		/// StatusType is handled as a simple value: NewStatus creates no element, and GetStatusAt
		/// builds the value from text. Status therefore behaves like Date and the integer children,
		/// not like the calibration blocks.
		/// </summary>
		public StatusType NewStatus () {
			return new StatusType();
		}

		/// <summary>
		/// Reads the Status element text and constructs a StatusType from it; each call parses
		/// afresh, so two calls return distinct objects even for the same element.
		/// </summary>
		public StatusType GetStatusAt (int index) {
			return new StatusType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", index)));
		}
		public System.Xml.XmlNode GetStartingStatusCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status");
		}
		public System.Xml.XmlNode GetAdvancedStatusCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", curNode);
		}
		/// <summary>
		/// A null cursor is rejected before InnerText is read; otherwise the value is built from
		/// the full inner text of the node.
		/// </summary>
		public StatusType GetStatusValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new StatusType(curNode.InnerText);
		}
		public StatusType GetStatus () {
			return GetStatusAt (0);
		}
		/// <summary>
		/// Property form of GetStatus, fixed to index 0; reading it needs a Status child to exist.
		/// </summary>
		public StatusType Status {
			get {
				return GetStatusAt (0);
			}
		}
		
		public void RemoveStatusAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", index);
		}
		/// <summary>
		/// Clears only index 0; a second Status element, if one was added, stays in place.
		/// </summary>
		public void RemoveStatus () {
			RemoveStatusAt (0);
		}
		/// <summary>
		/// Returns the new element node, or null without touching the document when newValue
		/// reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddStatus (StatusType newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", newValue.ToString());
			else
				return null;
		}
		public void InsertStatusAt (StatusType newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", index, newValue.ToString());
		}
		/// <summary>
		/// Writes the text of newValue at the index-th Status with no IsNull test, so the written
		/// text is whatever StatusType.ToString produces.
		/// </summary>
		public void ReplaceStatusAt (StatusType newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Status", index, newValue.ToString());
		}
		// Methods for ResultFlags

		public static int GetResultFlagsMinCount () {
			// ResultFlags is also bounded one to one and holds a single SchemaInt.
			return 1;
		}
		public static int ResultFlagsMinCount {
			get {
				return 1;
			}
		}
		public static int GetResultFlagsMaxCount () {
			return 1;
		}
		public static int ResultFlagsMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetResultFlagsCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags");
		}
		public int ResultFlagsCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags");
			}
		}
		
		/// <summary>
		/// Presence check to use before ResultFlags or GetResultFlags, both of which read index 0.
		/// </summary>
		public bool HasResultFlags () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags");
		}
		
		/// <summary>
		/// If the detached SchemaInt from here still reports IsNull when it is passed to
		/// AddResultFlags, nothing is appended and null comes back.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewResultFlags () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Reads the text of the index-th ResultFlags child and hands it to the SchemaInt string
		/// constructor; how text that is not an integer is handled is decided by that constructor.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetResultFlagsAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", index)));
		}
		public System.Xml.XmlNode GetStartingResultFlagsCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags");
		}
		public System.Xml.XmlNode GetAdvancedResultFlagsCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", curNode);
		}
		/// <summary>
		/// Same null-cursor rejection as the other simple children; the number is parsed from the
		/// full inner text.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetResultFlagsValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetResultFlags () {
			return GetResultFlagsAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt ResultFlags {
			get {
				return GetResultFlagsAt (0);
			}
		}
		
		public void RemoveResultFlagsAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", index);
		}
		/// <summary>
		/// Deletes the first ResultFlags only.
		/// </summary>
		public void RemoveResultFlags () {
			RemoveResultFlagsAt (0);
		}
		/// <summary>
		/// The returned node is the element just appended; null means newValue was in the null
		/// state and the document is unchanged.
		/// </summary>
		public System.Xml.XmlNode AddResultFlags (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", newValue.ToString());
			else
				return null;
		}
		public void InsertResultFlagsAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", index, newValue.ToString());
		}
		/// <summary>
		/// No IsNull check; the text of newValue replaces the index-th ResultFlags.
		/// </summary>
		public void ReplaceResultFlagsAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ResultFlags", index, newValue.ToString());
		}
		// Methods for CalibrationTemperature

		public static int GetCalibrationTemperatureMinCount () {
			// Bounds are two to two, the only groups here with a count other than one. The
			// enumerators and RemoveCalibrationTemperature handle several blocks, while
			// GetCalibrationTemperature and the property reach only the first; use
			// GetCalibrationTemperatureAt(1) for the second.
			return 2;
		}
		public static int CalibrationTemperatureMinCount {
			get {
				return 2;
			}
		}
		public static int GetCalibrationTemperatureMaxCount () {
			return 2;
		}
		public static int CalibrationTemperatureMaxCount {
			get {
				return 2;
			}
		}
		
		/// <summary>
		/// After both blocks have been added this returns 2; a value of 1 means the document holds
		/// fewer than the schema minimum.
		/// </summary>
		public int GetCalibrationTemperatureCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature");
		}
		public int CalibrationTemperatureCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature");
			}
		}
		
		/// <summary>
		/// True as soon as one block exists, so it cannot tell one block from the required two;
		/// compare the count instead.
		/// </summary>
		public bool HasCalibrationTemperature () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature");
		}
		
		/// <summary>
		/// Creates an element named CalibrationTemperature in the empty namespace through
		/// domNode.OwnerDocument and wraps it, but does not attach it. It appears in the tree only
		/// after AddCalibrationTemperature, InsertCalibrationTemperatureAt or
		/// ReplaceCalibrationTemperatureAt. Making it in the same owner document matters because
		/// System.Xml only inserts nodes directly into the document that created them.
		/// </summary>
		public CalibrationTemperatureType NewCalibrationTemperature () {
			return new CalibrationTemperatureType((System.Xml.XmlNode) this.domNode.OwnerDocument.CreateElement("CalibrationTemperature", ""));
		}

		/// <summary>
		/// Wraps the index-th CalibrationTemperature element itself rather than parsing its text,
		/// so the returned wrapper is bound to that element instead of holding a copy of a value.
		/// With a count of 2, index 1 gives the second block.
		/// </summary>
		public CalibrationTemperatureType GetCalibrationTemperatureAt (int index) {
			return new CalibrationTemperatureType(GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature", index));
		}
		/// <summary>
		/// Starts a cursor walk over the temperature blocks; with two blocks, one advance reaches
		/// the second and the next returns null.
		/// </summary>
		public System.Xml.XmlNode GetStartingCalibrationTemperatureCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature");
		}
		public System.Xml.XmlNode GetAdvancedCalibrationTemperatureCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature", curNode);
		}
		/// <summary>
		/// Wraps the cursor node directly with no parsing; a null cursor is rejected first with the
		/// library's XmlException.
		/// </summary>
		public CalibrationTemperatureType GetCalibrationTemperatureValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new CalibrationTemperatureType(curNode);
		}
		public CalibrationTemperatureType GetCalibrationTemperature () {
			return GetCalibrationTemperatureAt (0);
		}
		/// <summary>
		/// Property form reaching index 0 only; the second required block needs
		/// GetCalibrationTemperatureAt(1) or the enumerator.
		/// </summary>
		public CalibrationTemperatureType CalibrationTemperature {
			get {
				return GetCalibrationTemperatureAt (0);
			}
		}
		
		/// <summary>
		/// Later blocks shift down after a removal, so deleting index 0 turns the former second
		/// block into index 0.
		/// </summary>
		public void RemoveCalibrationTemperatureAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationTemperature", index);
		}
		/// <summary>
		/// Removes every CalibrationTemperature child by deleting index 0 while
		/// HasCalibrationTemperature still reports one; with two children the loop runs twice.
		/// Deleting at 0 each time avoids the index shift a forward loop would run into.
		/// </summary>
		public void RemoveCalibrationTemperature () {
			while (HasCalibrationTemperature())
				RemoveCalibrationTemperatureAt (0);
		}
		/// <summary>
		/// Appends the wrapped element under the name CalibrationTemperature in the empty namespace
		/// through AppendDomElement. There is no IsNull filtering here, because the argument is an
		/// element wrapper rather than a simple value.
		/// </summary>
		public System.Xml.XmlNode AddCalibrationTemperature (CalibrationTemperatureType newValue) {
			return AppendDomElement ("", "CalibrationTemperature", newValue);
		}
		/// <summary>
		/// Inserts the wrapped element at the given position among CalibrationTemperature children,
		/// through InsertDomElementAt.
		/// </summary>
		public void InsertCalibrationTemperatureAt (CalibrationTemperatureType newValue, int index) {
			InsertDomElementAt ("", "CalibrationTemperature", index, newValue);
		}
		/// <summary>
		/// Puts the wrapped element in place of the index-th CalibrationTemperature child through
		/// ReplaceDomElementAt.
		/// </summary>
		public void ReplaceCalibrationTemperatureAt (CalibrationTemperatureType newValue, int index) {
			ReplaceDomElementAt ("", "CalibrationTemperature", index, newValue);
		}
		// Methods for CalibrationVoltage

		public static int GetCalibrationVoltageMinCount () {
			// CalibrationVoltage is also bounded two to two, and its accessors have the same shape
			// as the temperature ones, including element wrapping and the remove-all loop.
			return 2;
		}
		public static int CalibrationVoltageMinCount {
			get {
				return 2;
			}
		}
		public static int GetCalibrationVoltageMaxCount () {
			return 2;
		}
		public static int CalibrationVoltageMaxCount {
			get {
				return 2;
			}
		}
		
		/// <summary>
		/// Returns 2 when both voltage blocks are present; the value comes from the DOM on each
		/// call.
		/// </summary>
		public int GetCalibrationVoltageCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage");
		}
		public int CalibrationVoltageCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage");
			}
		}
		
		public bool HasCalibrationVoltage () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage");
		}
		
		/// <summary>
		/// Built through the owner document and left detached until AddCalibrationVoltage or an
		/// Insert/Replace call places it.
		/// </summary>
		public CalibrationVoltageType NewCalibrationVoltage () {
			return new CalibrationVoltageType((System.Xml.XmlNode) this.domNode.OwnerDocument.CreateElement("CalibrationVoltage", ""));
		}

		/// <summary>
		/// Returns a wrapper bound to the index-th voltage element; index 1 is the second block
		/// when two exist.
		/// </summary>
		public CalibrationVoltageType GetCalibrationVoltageAt (int index) {
			return new CalibrationVoltageType(GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage", index));
		}
		public System.Xml.XmlNode GetStartingCalibrationVoltageCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage");
		}
		public System.Xml.XmlNode GetAdvancedCalibrationVoltageCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage", curNode);
		}
		/// <summary>
		/// Null cursors are rejected; otherwise the node is wrapped as is, with no text parsing.
		/// </summary>
		public CalibrationVoltageType GetCalibrationVoltageValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new CalibrationVoltageType(curNode);
		}
		public CalibrationVoltageType GetCalibrationVoltage () {
			return GetCalibrationVoltageAt (0);
		}
		/// <summary>
		/// Only the first voltage block is reachable through this property.
		/// </summary>
		public CalibrationVoltageType CalibrationVoltage {
			get {
				return GetCalibrationVoltageAt (0);
			}
		}
		
		public void RemoveCalibrationVoltageAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationVoltage", index);
		}
		/// <summary>
		/// Repeats removal at index 0 until HasCalibrationVoltage is false, so all voltage blocks
		/// go, not just the first.
		/// </summary>
		public void RemoveCalibrationVoltage () {
			while (HasCalibrationVoltage())
				RemoveCalibrationVoltageAt (0);
		}
		/// <summary>
		/// Appends the wrapped element by name with no null-state test; returns the node added by
		/// AppendDomElement.
		/// </summary>
		public System.Xml.XmlNode AddCalibrationVoltage (CalibrationVoltageType newValue) {
			return AppendDomElement ("", "CalibrationVoltage", newValue);
		}
		public void InsertCalibrationVoltageAt (CalibrationVoltageType newValue, int index) {
			InsertDomElementAt ("", "CalibrationVoltage", index, newValue);
		}
		/// <summary>
		/// Replacement goes through ReplaceDomElementAt with the wrapper, not through text as for
		/// simple children.
		/// </summary>
		public void ReplaceCalibrationVoltageAt (CalibrationVoltageType newValue, int index) {
			ReplaceDomElementAt ("", "CalibrationVoltage", index, newValue);
		}
		// Methods for Crystal32kHz

		public static int GetCrystal32kHzMinCount () {
			// Crystal32kHz is bounded one to one, holding a single SchemaInt.
			return 1;
		}
		public static int Crystal32kHzMinCount {
			get {
				return 1;
			}
		}
		public static int GetCrystal32kHzMaxCount () {
			return 1;
		}
		public static int Crystal32kHzMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Live count; 0 if the element is missing.
		/// </summary>
		public int GetCrystal32kHzCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz");
		}
		public int Crystal32kHzCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz");
			}
		}
		
		public bool HasCrystal32kHz () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz");
		}
		
		/// <summary>
		/// A detached SchemaInt; AddCrystal32kHz skips it while IsNull holds.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewCrystal32kHz () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th Crystal32kHz element text into a SchemaInt; the value is detached
		/// from the document once returned.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal32kHzAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", index)));
		}
		public System.Xml.XmlNode GetStartingCrystal32kHzCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz");
		}
		public System.Xml.XmlNode GetAdvancedCrystal32kHzCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", curNode);
		}
		/// <summary>
		/// Reads inner text after the null-cursor check.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal32kHzValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal32kHz () {
			return GetCrystal32kHzAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Crystal32kHz {
			get {
				return GetCrystal32kHzAt (0);
			}
		}
		
		public void RemoveCrystal32kHzAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", index);
		}
		/// <summary>
		/// Only the first occurrence is removed.
		/// </summary>
		public void RemoveCrystal32kHz () {
			RemoveCrystal32kHzAt (0);
		}
		/// <summary>
		/// Appends the text of a non-null value and returns the new node; a null-state value yields
		/// null.
		/// </summary>
		public System.Xml.XmlNode AddCrystal32kHz (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", newValue.ToString());
			else
				return null;
		}
		public void InsertCrystal32kHzAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", index, newValue.ToString());
		}
		/// <summary>
		/// Writes without an IsNull test.
		/// </summary>
		public void ReplaceCrystal32kHzAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal32kHz", index, newValue.ToString());
		}
		// Methods for Crystal8MHz

		public static int GetCrystal8MHzMinCount () {
			// Crystal8MHz is another single SchemaInt child with one-to-one bounds.
			return 1;
		}
		public static int Crystal8MHzMinCount {
			get {
				return 1;
			}
		}
		public static int GetCrystal8MHzMaxCount () {
			return 1;
		}
		public static int Crystal8MHzMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetCrystal8MHzCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz");
		}
		public int Crystal8MHzCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz");
			}
		}
		
		/// <summary>
		/// True if at least one Crystal8MHz child exists; reading Crystal8MHz needs this to be
		/// true.
		/// </summary>
		public bool HasCrystal8MHz () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewCrystal8MHz () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Index 0 is the only position the schema allows; other indices only exist if extra
		/// elements were added.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal8MHzAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", index)));
		}
		public System.Xml.XmlNode GetStartingCrystal8MHzCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz");
		}
		public System.Xml.XmlNode GetAdvancedCrystal8MHzCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", curNode);
		}
		/// <summary>
		/// Throws the library's XmlException on a null cursor, otherwise parses the node's inner
		/// text.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal8MHzValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetCrystal8MHz () {
			return GetCrystal8MHzAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Crystal8MHz {
			get {
				return GetCrystal8MHzAt (0);
			}
		}
		
		public void RemoveCrystal8MHzAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", index);
		}
		/// <summary>
		/// Removes index 0 only.
		/// </summary>
		public void RemoveCrystal8MHz () {
			RemoveCrystal8MHzAt (0);
		}
		/// <summary>
		/// Null return signals that newValue was in the null state and nothing was appended.
		/// </summary>
		public System.Xml.XmlNode AddCrystal8MHz (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", newValue.ToString());
			else
				return null;
		}
		/// <summary>
		/// Insertion at index among Crystal8MHz children; a null-state value is dropped without
		/// notice.
		/// </summary>
		public void InsertCrystal8MHzAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", index, newValue.ToString());
		}
		public void ReplaceCrystal8MHzAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Crystal8MHz", index, newValue.ToString());
		}
		// Methods for StandbyCurrent

		public static int GetStandbyCurrentMinCount () {
			// StandbyCurrent: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int StandbyCurrentMinCount {
			get {
				return 1;
			}
		}
		public static int GetStandbyCurrentMaxCount () {
			return 1;
		}
		public static int StandbyCurrentMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counted from the DOM each call; a value above 1 means extra elements were added past
		/// StandbyCurrentMaxCount.
		/// </summary>
		public int GetStandbyCurrentCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent");
		}
		public int StandbyCurrentCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent");
			}
		}
		
		public bool HasStandbyCurrent () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent");
		}
		
		/// <summary>
		/// Returns an unattached SchemaInt that only reaches the document through Add, Insert or
		/// Replace.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewStandbyCurrent () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Text of the index-th StandbyCurrent parsed into a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStandbyCurrentAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", index)));
		}
		public System.Xml.XmlNode GetStartingStandbyCurrentCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent");
		}
		public System.Xml.XmlNode GetAdvancedStandbyCurrentCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStandbyCurrentValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetStandbyCurrent () {
			return GetStandbyCurrentAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt StandbyCurrent {
			get {
				return GetStandbyCurrentAt (0);
			}
		}
		
		public void RemoveStandbyCurrentAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", index);
		}
		/// <summary>
		/// Leaves any further StandbyCurrent elements after the first in place.
		/// </summary>
		public void RemoveStandbyCurrent () {
			RemoveStandbyCurrentAt (0);
		}
		/// <summary>
		/// Appends only when newValue is not in the null state.
		/// </summary>
		public System.Xml.XmlNode AddStandbyCurrent (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", newValue.ToString());
			else
				return null;
		}
		public void InsertStandbyCurrentAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", index, newValue.ToString());
		}
		/// <summary>
		/// Overwrites the text of the index-th StandbyCurrent with no IsNull test.
		/// </summary>
		public void ReplaceStandbyCurrentAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StandbyCurrent", index, newValue.ToString());
		}
		// Methods for LCDTestTime

		public static int GetLCDTestTimeMinCount () {
			// LCDTestTime: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int LCDTestTimeMinCount {
			get {
				return 1;
			}
		}
		public static int GetLCDTestTimeMaxCount () {
			return 1;
		}
		public static int LCDTestTimeMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Returns the current number of LCDTestTime children, rereading the DOM.
		/// </summary>
		public int GetLCDTestTimeCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime");
		}
		public int LCDTestTimeCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime");
			}
		}
		
		public bool HasLCDTestTime () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime");
		}
		
		/// <summary>
		/// Fresh detached SchemaInt for building a new LCDTestTime.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewLCDTestTime () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Reads and parses the index-th LCDTestTime element text.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLCDTestTimeAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", index)));
		}
		public System.Xml.XmlNode GetStartingLCDTestTimeCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime");
		}
		public System.Xml.XmlNode GetAdvancedLCDTestTimeCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", curNode);
		}
		/// <summary>
		/// Null cursor rejected with the library's XmlException; inner text parsed otherwise.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLCDTestTimeValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetLCDTestTime () {
			return GetLCDTestTimeAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt LCDTestTime {
			get {
				return GetLCDTestTimeAt (0);
			}
		}
		
		public void RemoveLCDTestTimeAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", index);
		}
		/// <summary>
		/// First LCDTestTime removed; later ones shift down to index 0.
		/// </summary>
		public void RemoveLCDTestTime () {
			RemoveLCDTestTimeAt (0);
		}
		/// <summary>
		/// Returns null without change for a null-state value, else the appended node.
		/// </summary>
		public System.Xml.XmlNode AddLCDTestTime (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", newValue.ToString());
			else
				return null;
		}
		public void InsertLCDTestTimeAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", index, newValue.ToString());
		}
		public void ReplaceLCDTestTimeAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LCDTestTime", index, newValue.ToString());
		}
		// Methods for BatteryLowerLimit

		public static int GetBatteryLowerLimitMinCount () {
			// BatteryLowerLimit: single SchemaInt, bounds one to one, not enforced by Add or
			// Insert.
			return 1;
		}
		public static int BatteryLowerLimitMinCount {
			get {
				return 1;
			}
		}
		public static int GetBatteryLowerLimitMaxCount () {
			return 1;
		}
		public static int BatteryLowerLimitMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Count taken from the DOM on every call.
		/// </summary>
		public int GetBatteryLowerLimitCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit");
		}
		public int BatteryLowerLimitCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit");
			}
		}
		
		public bool HasBatteryLowerLimit () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewBatteryLowerLimit () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th BatteryLowerLimit text; the returned SchemaInt is independent of the
		/// element.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryLowerLimitAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", index)));
		}
		public System.Xml.XmlNode GetStartingBatteryLowerLimitCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit");
		}
		public System.Xml.XmlNode GetAdvancedBatteryLowerLimitCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", curNode);
		}
		/// <summary>
		/// Same guarded inner-text read as the other integer children.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryLowerLimitValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryLowerLimit () {
			return GetBatteryLowerLimitAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt BatteryLowerLimit {
			get {
				return GetBatteryLowerLimitAt (0);
			}
		}
		
		public void RemoveBatteryLowerLimitAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", index);
		}
		/// <summary>
		/// Only index 0 is removed.
		/// </summary>
		public void RemoveBatteryLowerLimit () {
			RemoveBatteryLowerLimitAt (0);
		}
		/// <summary>
		/// Appends a BatteryLowerLimit only for a value not in the null state.
		/// </summary>
		public System.Xml.XmlNode AddBatteryLowerLimit (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", newValue.ToString());
			else
				return null;
		}
		public void InsertBatteryLowerLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", index, newValue.ToString());
		}
		public void ReplaceBatteryLowerLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryLowerLimit", index, newValue.ToString());
		}
		// Methods for BatteryUpperLimit

		public static int GetBatteryUpperLimitMinCount () {
			// BatteryUpperLimit: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int BatteryUpperLimitMinCount {
			get {
				return 1;
			}
		}
		public static int GetBatteryUpperLimitMaxCount () {
			return 1;
		}
		public static int BatteryUpperLimitMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetBatteryUpperLimitCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit");
		}
		public int BatteryUpperLimitCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit");
			}
		}
		
		/// <summary>
		/// Check before reading BatteryUpperLimit, which always asks for index 0.
		/// </summary>
		public bool HasBatteryUpperLimit () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewBatteryUpperLimit () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Text of the index-th BatteryUpperLimit parsed into a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryUpperLimitAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", index)));
		}
		public System.Xml.XmlNode GetStartingBatteryUpperLimitCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit");
		}
		public System.Xml.XmlNode GetAdvancedBatteryUpperLimitCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryUpperLimitValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryUpperLimit () {
			return GetBatteryUpperLimitAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt BatteryUpperLimit {
			get {
				return GetBatteryUpperLimitAt (0);
			}
		}
		
		public void RemoveBatteryUpperLimitAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", index);
		}
		/// <summary>
		/// Clears index 0 only.
		/// </summary>
		public void RemoveBatteryUpperLimit () {
			RemoveBatteryUpperLimitAt (0);
		}
		/// <summary>
		/// Returns the new node, or null when newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddBatteryUpperLimit (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", newValue.ToString());
			else
				return null;
		}
		public void InsertBatteryUpperLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", index, newValue.ToString());
		}
		/// <summary>
		/// Writes newValue's text with no IsNull test.
		/// </summary>
		public void ReplaceBatteryUpperLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryUpperLimit", index, newValue.ToString());
		}
		// Methods for BatteryValue

		public static int GetBatteryValueMinCount () {
			// BatteryValue: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int BatteryValueMinCount {
			get {
				return 1;
			}
		}
		public static int GetBatteryValueMaxCount () {
			return 1;
		}
		public static int BatteryValueMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Rereads the DOM to count BatteryValue children.
		/// </summary>
		public int GetBatteryValueCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue");
		}
		public int BatteryValueCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue");
			}
		}
		
		public bool HasBatteryValue () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewBatteryValue () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th BatteryValue text into a SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryValueAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", index)));
		}
		public System.Xml.XmlNode GetStartingBatteryValueCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue");
		}
		public System.Xml.XmlNode GetAdvancedBatteryValueCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", curNode);
		}
		/// <summary>
		/// The doubled Value in the name comes from the element name BatteryValue followed by
		/// ValueAtCursor; behaviour matches the other cursor readers.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryValueValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetBatteryValue () {
			return GetBatteryValueAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt BatteryValue {
			get {
				return GetBatteryValueAt (0);
			}
		}
		
		public void RemoveBatteryValueAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", index);
		}
		/// <summary>
		/// Removes the first BatteryValue only.
		/// </summary>
		public void RemoveBatteryValue () {
			RemoveBatteryValueAt (0);
		}
		/// <summary>
		/// Append skipped, returning null, for a null-state value.
		/// </summary>
		public System.Xml.XmlNode AddBatteryValue (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", newValue.ToString());
			else
				return null;
		}
		public void InsertBatteryValueAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", index, newValue.ToString());
		}
		public void ReplaceBatteryValueAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "BatteryValue", index, newValue.ToString());
		}
		// Methods for NtcLowerLimit

		public static int GetNtcLowerLimitMinCount () {
			// NtcLowerLimit: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int NtcLowerLimitMinCount {
			get {
				return 1;
			}
		}
		public static int GetNtcLowerLimitMaxCount () {
			return 1;
		}
		public static int NtcLowerLimitMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// DOM count, zero when the element is absent.
		/// </summary>
		public int GetNtcLowerLimitCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit");
		}
		public int NtcLowerLimitCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit");
			}
		}
		
		public bool HasNtcLowerLimit () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewNtcLowerLimit () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th NtcLowerLimit text.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcLowerLimitAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", index)));
		}
		public System.Xml.XmlNode GetStartingNtcLowerLimitCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit");
		}
		public System.Xml.XmlNode GetAdvancedNtcLowerLimitCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcLowerLimitValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcLowerLimit () {
			return GetNtcLowerLimitAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NtcLowerLimit {
			get {
				return GetNtcLowerLimitAt (0);
			}
		}
		
		public void RemoveNtcLowerLimitAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", index);
		}
		/// <summary>
		/// Index 0 removed; any others remain.
		/// </summary>
		public void RemoveNtcLowerLimit () {
			RemoveNtcLowerLimitAt (0);
		}
		/// <summary>
		/// Returns the appended node or null for a null-state value.
		/// </summary>
		public System.Xml.XmlNode AddNtcLowerLimit (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", newValue.ToString());
			else
				return null;
		}
		public void InsertNtcLowerLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", index, newValue.ToString());
		}
		public void ReplaceNtcLowerLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcLowerLimit", index, newValue.ToString());
		}
		// Methods for NtcUpperLimit

		public static int GetNtcUpperLimitMinCount () {
			// NtcUpperLimit: single SchemaInt, bounds one to one.
			return 1;
		}
		public static int NtcUpperLimitMinCount {
			get {
				return 1;
			}
		}
		public static int GetNtcUpperLimitMaxCount () {
			return 1;
		}
		public static int NtcUpperLimitMaxCount {
			get {
                return 1;
			}
		}
		
		public int GetNtcUpperLimitCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit");
		}
		public int NtcUpperLimitCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit");
			}
		}
		
		/// <summary>
		/// Presence check to use before NtcUpperLimit or GetNtcUpperLimit.
		/// </summary>
		public bool HasNtcUpperLimit () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewNtcUpperLimit () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th NtcUpperLimit text into a new SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcUpperLimitAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", index)));
		}
		public System.Xml.XmlNode GetStartingNtcUpperLimitCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit");
		}
		public System.Xml.XmlNode GetAdvancedNtcUpperLimitCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", curNode);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcUpperLimitValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcUpperLimit () {
			return GetNtcUpperLimitAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NtcUpperLimit {
			get {
				return GetNtcUpperLimitAt (0);
			}
		}
		
		public void RemoveNtcUpperLimitAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", index);
		}
		/// <summary>
		/// Removes index 0 only.
		/// </summary>
		public void RemoveNtcUpperLimit () {
			RemoveNtcUpperLimitAt (0);
		}
		public System.Xml.XmlNode AddNtcUpperLimit (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", newValue.ToString());
			else
				return null;
		}
		public void InsertNtcUpperLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", index, newValue.ToString());
		}
		/// <summary>
		/// Written without an IsNull check.
		/// </summary>
		public void ReplaceNtcUpperLimitAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcUpperLimit", index, newValue.ToString());
		}
		// Methods for NtcValue

		public static int GetNtcValueMinCount () {
			// NtcValue: the last single SchemaInt child, bounds one to one.
			return 1;
		}
		public static int NtcValueMinCount {
			get {
				return 1;
			}
		}
		public static int GetNtcValueMaxCount () {
			return 1;
		}
		public static int NtcValueMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Count read from the DOM each call.
		/// </summary>
		public int GetNtcValueCount () {
			return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue");
		}
		public int NtcValueCount {
			get {
				return DomChildCount (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue");
			}
		}
		
		public bool HasNtcValue () {
			return HasDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue");
		}
		
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewNtcValue () {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the index-th NtcValue text into a SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcValueAt (int index) {
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue (GetDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", index)));
		}
		public System.Xml.XmlNode GetStartingNtcValueCursor () {
			return GetDomFirstChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue");
		}
		public System.Xml.XmlNode GetAdvancedNtcValueCursor (System.Xml.XmlNode curNode) {
			return GetDomNextChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", curNode);
		}
		/// <summary>
		/// As with BatteryValue, the doubled Value in the name is element name plus suffix;
		/// behaviour is the shared cursor read.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcValueValueAtCursor (System.Xml.XmlNode curNode) {
			if (curNode == null)
				throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("Unable to determine the value of a node when the node is null.  Please check to see if the node is null before trying to retrieve its value.");
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetNtcValue () {
			return GetNtcValueAt (0);
		}
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NtcValue {
			get {
				return GetNtcValueAt (0);
			}
		}
		
		public void RemoveNtcValueAt (int index) {
			RemoveDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", index);
		}
		/// <summary>
		/// First NtcValue removed only.
		/// </summary>
		public void RemoveNtcValue () {
			RemoveNtcValueAt (0);
		}
		/// <summary>
		/// Returns null for a null-state value, otherwise the node just appended.
		/// </summary>
		public System.Xml.XmlNode AddNtcValue (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue) {
			if (!newValue.IsNull())
				return AppendDomChild (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", newValue.ToString());
			else
				return null;
		}
		public void InsertNtcValueAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			if (!newValue.IsNull())
				InsertDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", index, newValue.ToString());
		}
		public void ReplaceNtcValueAt (FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index) {
			ReplaceDomChildAt (FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NtcValue", index, newValue.ToString());
		}
		// Initialization (must be called from all constructors)
		private void InitMyMembers () {
			// Each assignment gives one collection view its back-reference. Leaving one out would
			// make that view's enumerator throw NullReferenceException on its first MoveNext,
			// because MoveNext reads the count through parent.
			MyDates.Parent = this;
			MyStatuss.Parent = this;
			MyResultFlagss.Parent = this;
			MyCalibrationTemperatures.Parent = this;
			MyCalibrationVoltages.Parent = this;
			MyCrystal32kHzs.Parent = this;
			MyCrystal8MHzs.Parent = this;
			MyStandbyCurrents.Parent = this;
			MyLCDTestTimes.Parent = this;
			MyBatteryLowerLimits.Parent = this;
			MyBatteryUpperLimits.Parent = this;
			MyBatteryValues.Parent = this;
			MyNtcLowerLimits.Parent = this;
			MyNtcUpperLimits.Parent = this;
			MyNtcValues.Parent = this;
		}
		// Collections
		public class DateCollection : System.Collections.IEnumerable {
			/// <summary>
			/// Set only through the Parent property; until then it is null and enumeration fails.
			/// </summary>
			private FactoryTestType parent;
			/// <summary>
			/// Set-only property with no getter; the parent must be assigned before enumeration, as
			/// InitMyMembers does for each view.
			/// </summary>
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			/// <summary>
			/// Returning the concrete DateEnumerator lets foreach bind to its typed Current without
			/// a cast. Each call hands out a fresh enumerator at index -1, so nested or repeated
			/// loops over MyDates do not interfere.
			/// </summary>
			public DateEnumerator GetEnumerator () {
				return new DateEnumerator(parent);
			}

			/// <summary>
			/// Explicit interface implementation for code that sees only IEnumerable; it delegates
			/// to the typed version.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		/// <summary>
		/// Walks Date children by position, asking the parent for the count and the item on each
		/// step rather than taking a snapshot.
		/// </summary>
		public class DateEnumerator : System.Collections.IEnumerator {
			/// <summary>
			/// Starts at -1 so the first MoveNext lands on 0, the position IEnumerator requires
			/// before the first element.
			/// </summary>
			int nIndex;
			FactoryTestType parent;
			public DateEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			/// <summary>
			/// Returns to the before-first position; the next MoveNext starts again at index 0
			/// against the current DOM.
			/// </summary>
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Advances first, then compares with DateCount read from the DOM on every call. With
			/// one Date, the first call moves to 0 and returns true (0 &lt; 1); the second moves to
			/// 1 and returns false. Because the count is live, removing a Date during a foreach
			/// shortens the walk and shifts later elements down, so one can be passed over.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.DateCount);
			}
			/// <summary>
			/// Parses the element at nIndex on each read, so reading Current twice gives two
			/// separate objects. Read before MoveNext or after Reset, nIndex is -1 and that value
			/// goes straight to GetDateAt.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime Current {
				get {
					return(parent.GetDateAt(nIndex));
				}
			}
			/// <summary>
			/// Non-generic IEnumerator.Current returns the typed Current as object, which is what
			/// code enumerating through IEnumerable receives.
			/// </summary>
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Same live view as DateCollection, yielding StatusType values parsed from each Status
		/// element's text.
		/// </summary>
		public class StatusCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public StatusEnumerator GetEnumerator () {
				return new StatusEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		/// <summary>
		/// Index-based walk over Status children; like the Date enumerator it takes no snapshot.
		/// </summary>
		public class StatusEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public StatusEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Rereads StatusCount each step; with the single Status the schema expects, the loop
			/// body runs once.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.StatusCount);
			}
			/// <summary>
			/// Each read asks GetStatusAt for a newly parsed StatusType.
			/// </summary>
			public StatusType Current {
				get {
					return(parent.GetStatusAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over ResultFlags values.
		/// </summary>
		public class ResultFlagsCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public ResultFlagsEnumerator GetEnumerator () {
				return new ResultFlagsEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class ResultFlagsEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public ResultFlagsEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Stops as soon as nIndex reaches ResultFlagsCount, reread on this call.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.ResultFlagsCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetResultFlagsAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Yields wrappers bound to each CalibrationTemperature element; with the two expected
		/// blocks a foreach runs twice, at index 0 and then 1.
		/// </summary>
		public class CalibrationTemperatureCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public CalibrationTemperatureEnumerator GetEnumerator () {
				return new CalibrationTemperatureEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		/// <summary>
		/// The only enumerator here, together with the voltage one, expected to produce more than
		/// one item.
		/// </summary>
		public class CalibrationTemperatureEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public CalibrationTemperatureEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// With CalibrationTemperatureCount at 2, successive calls return true, true, false,
			/// leaving nIndex at 2.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.CalibrationTemperatureCount);
			}
			/// <summary>
			/// Builds a new wrapper around the element at nIndex on each read, so two reads give
			/// two wrapper objects over the same element.
			/// </summary>
			public CalibrationTemperatureType Current {
				get {
					return(parent.GetCalibrationTemperatureAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over the CalibrationVoltage blocks, yielding element wrappers.
		/// </summary>
		public class CalibrationVoltageCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public CalibrationVoltageEnumerator GetEnumerator () {
				return new CalibrationVoltageEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class CalibrationVoltageEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public CalibrationVoltageEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Rereads CalibrationVoltageCount, so a block added during the loop is reached if it
			/// lands after the current index.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.CalibrationVoltageCount);
			}
			/// <summary>
			/// Wraps the element at nIndex through GetCalibrationVoltageAt.
			/// </summary>
			public CalibrationVoltageType Current {
				get {
					return(parent.GetCalibrationVoltageAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over Crystal32kHz values.
		/// </summary>
		public class Crystal32kHzCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public Crystal32kHzEnumerator GetEnumerator () {
				return new Crystal32kHzEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class Crystal32kHzEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public Crystal32kHzEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Same increment-then-compare step against the live Crystal32kHzCount.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.Crystal32kHzCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetCrystal32kHzAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over Crystal8MHz values.
		/// </summary>
		public class Crystal8MHzCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public Crystal8MHzEnumerator GetEnumerator () {
				return new Crystal8MHzEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class Crystal8MHzEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public Crystal8MHzEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Returns false once nIndex reaches Crystal8MHzCount; with one element that is the
			/// second call.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.Crystal8MHzCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetCrystal8MHzAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over StandbyCurrent values.
		/// </summary>
		public class StandbyCurrentCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public StandbyCurrentEnumerator GetEnumerator () {
				return new StandbyCurrentEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class StandbyCurrentEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public StandbyCurrentEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.StandbyCurrentCount);
			}
			/// <summary>
			/// Parses the StandbyCurrent at nIndex afresh on each read.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetStandbyCurrentAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over LCDTestTime values.
		/// </summary>
		public class LCDTestTimeCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public LCDTestTimeEnumerator GetEnumerator () {
				return new LCDTestTimeEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class LCDTestTimeEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public LCDTestTimeEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Compares against the current LCDTestTimeCount on each call.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.LCDTestTimeCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetLCDTestTimeAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over BatteryLowerLimit values.
		/// </summary>
		public class BatteryLowerLimitCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public BatteryLowerLimitEnumerator GetEnumerator () {
				return new BatteryLowerLimitEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class BatteryLowerLimitEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public BatteryLowerLimitEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.BatteryLowerLimitCount);
			}
			/// <summary>
			/// Each read parses the BatteryLowerLimit at nIndex.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetBatteryLowerLimitAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over BatteryUpperLimit values.
		/// </summary>
		public class BatteryUpperLimitCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public BatteryUpperLimitEnumerator GetEnumerator () {
				return new BatteryUpperLimitEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class BatteryUpperLimitEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public BatteryUpperLimitEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Stops when nIndex reaches the live BatteryUpperLimitCount.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.BatteryUpperLimitCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetBatteryUpperLimitAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over BatteryValue values.
		/// </summary>
		public class BatteryValueCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public BatteryValueEnumerator GetEnumerator () {
				return new BatteryValueEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class BatteryValueEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public BatteryValueEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.BatteryValueCount);
			}
			/// <summary>
			/// Reads the BatteryValue at nIndex through GetBatteryValueAt each time.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetBatteryValueAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over NtcLowerLimit values.
		/// </summary>
		public class NtcLowerLimitCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public NtcLowerLimitEnumerator GetEnumerator () {
				return new NtcLowerLimitEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class NtcLowerLimitEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public NtcLowerLimitEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// Rereads NtcLowerLimitCount on every step.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.NtcLowerLimitCount);
			}
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetNtcLowerLimitAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over NtcUpperLimit values.
		/// </summary>
		public class NtcUpperLimitCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public NtcUpperLimitEnumerator GetEnumerator () {
				return new NtcUpperLimitEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class NtcUpperLimitEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public NtcUpperLimitEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.NtcUpperLimitCount);
			}
			/// <summary>
			/// Parses the NtcUpperLimit at nIndex afresh on each read.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetNtcUpperLimitAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
		/// <summary>
		/// Live view over NtcValue values, the last of the fifteen linked in InitMyMembers.
		/// </summary>
		public class NtcValueCollection : System.Collections.IEnumerable {
			private FactoryTestType parent;
			public FactoryTestType Parent {
				set {
					parent = value;
				}
			}
			public NtcValueEnumerator GetEnumerator () {
				return new NtcValueEnumerator(parent);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () {
				return GetEnumerator ();
			}
		}
		public class NtcValueEnumerator : System.Collections.IEnumerator {
			int nIndex;
			FactoryTestType parent;
			public NtcValueEnumerator (FactoryTestType par) {
				parent = par;
				nIndex = -1;
			}
			public void Reset () {
				nIndex = -1;
			}
			/// <summary>
			/// With one NtcValue, the first call returns true at index 0 and the second false at
			/// index 1.
			/// </summary>
			public bool MoveNext () {
				nIndex++;
				return(nIndex < parent.NtcValueCount);
			}
			/// <summary>
			/// Reads the NtcValue at nIndex through GetNtcValueAt; before the first MoveNext that
			/// index is -1.
			/// </summary>
			public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current {
				get {
					return(parent.GetNtcValueAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current {
				get {
					return(Current);
				}
			}
		}
	}
}
