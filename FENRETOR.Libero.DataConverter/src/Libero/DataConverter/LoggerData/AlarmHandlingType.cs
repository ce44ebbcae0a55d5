/*
 * Wraps one XML element through Altova.Xml.Node and gives typed access to five groups of child
 * elements, each found by an element name from n.agy with an empty namespace. Four groups hold
 * plain text values: reads parse the element text into AlarmStateType, AlarmOnTransitDurationType,
 * SchemaDuration or MaximumTransitDurationAlarmFlagType, and writes store the value's ToString().
 * Sensor children are whole elements wrapped in SensorType4. Every constructor links the five
 * nested collection fields to this instance, and their enumerators read the DOM again on each
 * step. The min and max count members only report bounds; no add, insert or remove method here
 * checks them.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{

	/// <remarks/>
	public class AlarmHandlingType : Altova.Xml.Node {
		
		/// <summary>
		/// Foreach views over each child group; they work only after a constructor has set their
		/// Parent through SetCollectionParents.
		/// </summary>
		public AlarmStateCollection MyAlarmStates = new AlarmStateCollection();
		
		public AlarmOnTransitDurationCollection MyAlarmOnTransitDurations = new AlarmOnTransitDurationCollection();
		
		public MaximumTransitDurationCollection MyMaximumTransitDurations = new MaximumTransitDurationCollection();
		
		public MaximumTransitDurationAlarmFlagCollection MyMaximumTransitDurationAlarmFlags = new MaximumTransitDurationAlarmFlagCollection();
		
		/// <summary>
		/// Enumerates sensor children as SensorType4 wrappers rather than as parsed text values.
		/// </summary>
		public SensorCollection MySensors = new SensorCollection();
		/// <summary>
		/// Each constructor hands its argument to the base and then links the collections; without
		/// that, MoveNext on any enumerator would dereference a null parent and throw
		/// NullReferenceException.
		/// </summary>
		public AlarmHandlingType(System.Xml.XmlDocument doc) : 
				base(doc) {
			SetCollectionParents();
		}
		
		public AlarmHandlingType(System.Xml.XmlNode node) : 
				base(node) {
			SetCollectionParents();
		}
		
		public AlarmHandlingType(Altova.Xml.Node node) : 
				base(node) {
			SetCollectionParents();
		}
		
		public AlarmHandlingType(Altova.Xml.Document doc, string namespaceURI, string prefix, string name) : 
				base(doc, namespaceURI, prefix, name) {
			SetCollectionParents();
		}
		
		/// <summary>
		/// Walks every child group in turn with the start/next cursor loop and calls
		/// InternalAdjustPrefix(node, true) on each matching element.
		/// </summary>
		public override void AdjustPrefix() {
			System.Xml.XmlNode alarmStateNode;
			for (alarmStateNode = GetDomFirstChild(NodeType.Element, "", n.agy(18681)); alarmStateNode != null; alarmStateNode = GetDomNextChild(NodeType.Element, "", n.agy(18681), alarmStateNode)) {
				InternalAdjustPrefix(alarmStateNode, true);
			}
			
			System.Xml.XmlNode alarmOnTransitDurationNode;
			for (alarmOnTransitDurationNode = GetDomFirstChild(NodeType.Element, "", n.agy(18434)); alarmOnTransitDurationNode != null; alarmOnTransitDurationNode = GetDomNextChild(NodeType.Element, "", n.agy(18434), alarmOnTransitDurationNode)) {
				InternalAdjustPrefix(alarmOnTransitDurationNode, true);
			}
			
			System.Xml.XmlNode maximumTransitDurationNode;
			for (maximumTransitDurationNode = GetDomFirstChild(NodeType.Element, "", n.agy(18459)); maximumTransitDurationNode != null; maximumTransitDurationNode = GetDomNextChild(NodeType.Element, "", n.agy(18459), maximumTransitDurationNode)) {
				InternalAdjustPrefix(maximumTransitDurationNode, true);
			}
			
			System.Xml.XmlNode alarmFlagNode;
			for (alarmFlagNode = GetDomFirstChild(NodeType.Element, "", n.agy(18480)); alarmFlagNode != null; alarmFlagNode = GetDomNextChild(NodeType.Element, "", n.agy(18480), alarmFlagNode)) {
				InternalAdjustPrefix(alarmFlagNode, true);
			}
			
			System.Xml.XmlNode sensorNode;
			for (sensorNode = GetDomFirstChild(NodeType.Element, "", n.agy(18110)); sensorNode != null; sensorNode = GetDomNextChild(NodeType.Element, "", n.agy(18110), sensorNode)) {
				InternalAdjustPrefix(sensorNode, true);
				// Sensor elements have children of their own, so the sensor wrapper repeats the
				// same adjustment one level down.
				new SensorType4(sensorNode).AdjustPrefix();
			}
		}
		
		/// <summary>
		/// Casts the wrapped node to XmlElement, so this throws InvalidCastException when the node
		/// is not an element; SetAttribute then adds or overwrites a namespaced attribute whose
		/// name, namespace and value all come from n.agy.
		/// </summary>
		public void SetXsiType() {
			System.Xml.XmlElement el;
			el = ((System.Xml.XmlElement)(domNode));
			el.SetAttribute(n.agy(18099), n.agy(18223), n.agy(18512));
		}
		
		/// <summary>
		/// Alarm state must occur exactly once: min and max are both 1, and each method returns the
		/// same constant as its property.
		/// </summary>
		public static int GetAlarmStateMinCount() {
			return 1;
		}
		
		public static int AlarmStateMinCount {
			get {
				return 1;
			}
		}
		
		public static int GetAlarmStateMaxCount() {
			return 1;
		}
		
		public static int AlarmStateMaxCount {
			get {
				return 1;
			}
		}
		
		/// <summary>
		/// Counts matching child elements in the DOM on every call, so the result reflects any add
		/// or remove made just before.
		/// </summary>
		public int GetAlarmStateCount() {
			return DomChildCount(NodeType.Element, "", n.agy(18681));
		}
		
		public int AlarmStateCount {
			get {
				return DomChildCount(NodeType.Element, "", n.agy(18681));
			}
		}
		
		public bool HasAlarmState() {
			return HasDomChild(NodeType.Element, "", n.agy(18681));
		}
		
		/// <summary>
		/// Returns a value with no node behind it; it joins the document only when passed to
		/// AddAlarmState, InsertAlarmStateAt or ReplaceAlarmStateAt.
		/// </summary>
		public AlarmStateType NewAlarmState() {
			return new AlarmStateType();
		}

        /// <summary>
        /// Finds the index-th matching child element, reads its value with GetDomNodeValue and
        /// parses that text into a new AlarmStateType, so changing the result does not change the
        /// document.
        /// </summary>
        public AlarmStateType GetAlarmStateAt(int index) {
			return new AlarmStateType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", n.agy(18681), index)));
		}
		
		/// <summary>
		/// Cursor protocol: take the start node, read it with the ValueAtCursor method, then pass
		/// it to the Advanced method until that returns null, as AdjustPrefix does.
		/// </summary>
		public System.Xml.XmlNode GetStartingAlarmStateCursor() {
			return GetDomFirstChild(NodeType.Element, "", n.agy(18681));
		}
		
		public System.Xml.XmlNode GetAdvancedAlarmStateCursor(System.Xml.XmlNode curNode) {
			return GetDomNextChild(NodeType.Element, "", n.agy(18681), curNode);
		}
		
		/// <summary>
		/// A null cursor throws XmlException, so the loop must stop on null before reading; this
		/// reads the node's InnerText directly.
		/// </summary>
		public AlarmStateType GetAlarmStateValueAtCursor(System.Xml.XmlNode curNode) {
			if ((curNode == null)) {
				throw new Altova.Xml.XmlException(n.agy(18119));
			}
			return new AlarmStateType(curNode.InnerText);
		}
		
		/// <summary>
		/// The singular accessors always read index 0, which matches the max count of 1.
		/// </summary>
		public AlarmStateType GetAlarmState() {
			return GetAlarmStateAt(0);
		}
		
		public AlarmStateType AlarmState {
			get {
				return GetAlarmStateAt(0);
			}
		}
		
		public void RemoveAlarmStateAt(int index) {
			RemoveDomChildAt(NodeType.Element, "", n.agy(18681), index);
		}
		
		/// <summary>
		/// Removes only the first alarm state; RemoveSensor, by contrast, removes every sensor.
		/// </summary>
		public void RemoveAlarmState() {
			RemoveAlarmStateAt(0);
		}
		
		/// <summary>
		/// If newValue.IsNull() is true nothing is written and null is returned; otherwise a child
		/// is appended with newValue.ToString() as its text and the new node is returned.
		/// </summary>
		public System.Xml.XmlNode AddAlarmState(AlarmStateType newValue) {
			if (!newValue.IsNull()) {
				return AppendDomChild(NodeType.Element, "", n.agy(18681), newValue.ToString());
			}
			else {
				return null;
			}
		}
		
		/// <summary>
		/// A null value is skipped without any signal to the caller, unlike Add, which at least
		/// returns null.
		/// </summary>
		public void InsertAlarmStateAt(AlarmStateType newValue, int index) {
			if (!newValue.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", n.agy(18681), index, newValue.ToString());
			}
		}
		
		/// <summary>
		/// Has no IsNull check, so whatever newValue.ToString() gives is written into the child at
		/// index.
		/// </summary>
		public void ReplaceAlarmStateAt(AlarmStateType newValue, int index) {
			ReplaceDomChildAt(NodeType.Element, "", n.agy(18681), index, newValue.ToString());
		}
		
		/// <summary>
		/// Alarm on transit duration is optional: zero or one occurrence.
		/// </summary>
		public static int GetAlarmOnTransitDurationMinCount() {
			return 0;
		}
		
		public static int AlarmOnTransitDurationMinCount {
			get {
				return 0;
			}
		}
		
		public static int GetAlarmOnTransitDurationMaxCount() {
			return 1;
		}
		
		public static int AlarmOnTransitDurationMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetAlarmOnTransitDurationCount() {
			return DomChildCount(NodeType.Element, "", n.agy(18434));
		}
		
		public int AlarmOnTransitDurationCount {
			get {
				return DomChildCount(NodeType.Element, "", n.agy(18434));
			}
		}
		
		public bool HasAlarmOnTransitDuration() {
			return HasDomChild(NodeType.Element, "", n.agy(18434));
		}
		
		public AlarmOnTransitDurationType NewAlarmOnTransitDuration() {
			return new AlarmOnTransitDurationType();
		}
		
		/// <summary>
		/// Same parse-from-text pattern as GetAlarmStateAt, using the element name n.agy(18434).
		/// </summary>
		public AlarmOnTransitDurationType GetAlarmOnTransitDurationAt(int index) {
			return new AlarmOnTransitDurationType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", n.agy(18434), index)));
		}
		
		public System.Xml.XmlNode GetStartingAlarmOnTransitDurationCursor() {
			return GetDomFirstChild(NodeType.Element, "", n.agy(18434));
		}
		
		public System.Xml.XmlNode GetAdvancedAlarmOnTransitDurationCursor(System.Xml.XmlNode curNode) {
			return GetDomNextChild(NodeType.Element, "", n.agy(18434), curNode);
		}
		
		public AlarmOnTransitDurationType GetAlarmOnTransitDurationValueAtCursor(System.Xml.XmlNode curNode) {
			if ((curNode == null)) {
				throw new Altova.Xml.XmlException(n.agy(18119));
			}
			return new AlarmOnTransitDurationType(curNode.InnerText);
		}
		
		public AlarmOnTransitDurationType GetAlarmOnTransitDuration() {
			return GetAlarmOnTransitDurationAt(0);
		}
		
		public AlarmOnTransitDurationType AlarmOnTransitDuration {
			get {
				return GetAlarmOnTransitDurationAt(0);
			}
		}
		
		public void RemoveAlarmOnTransitDurationAt(int index) {
			RemoveDomChildAt(NodeType.Element, "", n.agy(18434), index);
		}
		
		public void RemoveAlarmOnTransitDuration() {
			RemoveAlarmOnTransitDurationAt(0);
		}
		
		/// <summary>
		/// Same null rule as AddAlarmState: a null value appends nothing and returns null.
		/// </summary>
		public System.Xml.XmlNode AddAlarmOnTransitDuration(AlarmOnTransitDurationType newValue) {
			if (!newValue.IsNull()) {
				return AppendDomChild(NodeType.Element, "", n.agy(18434), newValue.ToString());
			}
			else {
				return null;
			}
		}
		
		public void InsertAlarmOnTransitDurationAt(AlarmOnTransitDurationType newValue, int index) {
			if (!newValue.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", n.agy(18434), index, newValue.ToString());
			}
		}
		
		public void ReplaceAlarmOnTransitDurationAt(AlarmOnTransitDurationType newValue, int index) {
			ReplaceDomChildAt(NodeType.Element, "", n.agy(18434), index, newValue.ToString());
		}
		
		/// <summary>
		/// Maximum transit duration is optional: zero or one occurrence.
		/// </summary>
		public static int GetMaximumTransitDurationMinCount() {
			return 0;
		}
		
		public static int MaximumTransitDurationMinCount {
			get {
				return 0;
			}
		}
		
		public static int GetMaximumTransitDurationMaxCount() {
			return 1;
		}
		
		public static int MaximumTransitDurationMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetMaximumTransitDurationCount() {
			return DomChildCount(NodeType.Element, "", n.agy(18459));
		}
		
		public int MaximumTransitDurationCount {
			get {
				return DomChildCount(NodeType.Element, "", n.agy(18459));
			}
		}
		
		public bool HasMaximumTransitDuration() {
			return HasDomChild(NodeType.Element, "", n.agy(18459));
		}
		
		/// <summary>
		/// Values of this group are Altova.Types.SchemaDuration, so the element text is parsed as a
		/// schema duration and written back through its ToString().
		/// </summary>
		public Altova.Types.SchemaDuration NewMaximumTransitDuration() {
			return new Altova.Types.SchemaDuration();
		}
		
		/// <summary>
		/// Parses the index-th child's text as a SchemaDuration.
		/// </summary>
		public Altova.Types.SchemaDuration GetMaximumTransitDurationAt(int index) {
			return new Altova.Types.SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", n.agy(18459), index)));
		}
		
		public System.Xml.XmlNode GetStartingMaximumTransitDurationCursor() {
			return GetDomFirstChild(NodeType.Element, "", n.agy(18459));
		}
		
		public System.Xml.XmlNode GetAdvancedMaximumTransitDurationCursor(System.Xml.XmlNode curNode) {
			return GetDomNextChild(NodeType.Element, "", n.agy(18459), curNode);
		}
		
		public Altova.Types.SchemaDuration GetMaximumTransitDurationValueAtCursor(System.Xml.XmlNode curNode) {
			if ((curNode == null)) {
				throw new Altova.Xml.XmlException(n.agy(18119));
			}
			return new Altova.Types.SchemaDuration(curNode.InnerText);
		}
		
		public Altova.Types.SchemaDuration GetMaximumTransitDuration() {
			return GetMaximumTransitDurationAt(0);
		}
		
		public Altova.Types.SchemaDuration MaximumTransitDuration {
			get {
				return GetMaximumTransitDurationAt(0);
			}
		}
		
		public void RemoveMaximumTransitDurationAt(int index) {
			RemoveDomChildAt(NodeType.Element, "", n.agy(18459), index);
		}
		
		public void RemoveMaximumTransitDuration() {
			RemoveMaximumTransitDurationAt(0);
		}
		
		/// <summary>
		/// A SchemaDuration whose IsNull() is true is not written, and null is returned.
		/// </summary>
		public System.Xml.XmlNode AddMaximumTransitDuration(Altova.Types.SchemaDuration newValue) {
			if (!newValue.IsNull()) {
				return AppendDomChild(NodeType.Element, "", n.agy(18459), newValue.ToString());
			}
			else {
				return null;
			}
		}
		
		public void InsertMaximumTransitDurationAt(Altova.Types.SchemaDuration newValue, int index) {
			if (!newValue.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", n.agy(18459), index, newValue.ToString());
			}
		}
		
		public void ReplaceMaximumTransitDurationAt(Altova.Types.SchemaDuration newValue, int index) {
			ReplaceDomChildAt(NodeType.Element, "", n.agy(18459), index, newValue.ToString());
		}
		
		/// <summary>
		/// The maximum transit duration alarm flag is optional: zero or one occurrence.
		/// </summary>
		public static int GetMaximumTransitDurationAlarmFlagMinCount() {
			return 0;
		}
		
		public static int MaximumTransitDurationAlarmFlagMinCount {
			get {
				return 0;
			}
		}
		
		public static int GetMaximumTransitDurationAlarmFlagMaxCount() {
			return 1;
		}
		
		public static int MaximumTransitDurationAlarmFlagMaxCount {
			get {
				return 1;
			}
		}
		
		public int GetMaximumTransitDurationAlarmFlagCount() {
			return DomChildCount(NodeType.Element, "", n.agy(18480));
		}
		
		public int MaximumTransitDurationAlarmFlagCount {
			get {
				return DomChildCount(NodeType.Element, "", n.agy(18480));
			}
		}
		
		public bool HasMaximumTransitDurationAlarmFlag() {
			return HasDomChild(NodeType.Element, "", n.agy(18480));
		}
		
		public MaximumTransitDurationAlarmFlagType NewMaximumTransitDurationAlarmFlag() {
			return new MaximumTransitDurationAlarmFlagType();
		}
		
		/// <summary>
		/// Same parse-from-text pattern as the other value groups, under the element name
		/// n.agy(18480).
		/// </summary>
		public MaximumTransitDurationAlarmFlagType GetMaximumTransitDurationAlarmFlagAt(int index) {
			return new MaximumTransitDurationAlarmFlagType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", n.agy(18480), index)));
		}
		
		public System.Xml.XmlNode GetStartingMaximumTransitDurationAlarmFlagCursor() {
			return GetDomFirstChild(NodeType.Element, "", n.agy(18480));
		}
		
		public System.Xml.XmlNode GetAdvancedMaximumTransitDurationAlarmFlagCursor(System.Xml.XmlNode curNode) {
			return GetDomNextChild(NodeType.Element, "", n.agy(18480), curNode);
		}
		
		public MaximumTransitDurationAlarmFlagType GetMaximumTransitDurationAlarmFlagValueAtCursor(System.Xml.XmlNode curNode) {
			if ((curNode == null)) {
				throw new Altova.Xml.XmlException(n.agy(18119));
			}
			return new MaximumTransitDurationAlarmFlagType(curNode.InnerText);
		}
		
		public MaximumTransitDurationAlarmFlagType GetMaximumTransitDurationAlarmFlag() {
			return GetMaximumTransitDurationAlarmFlagAt(0);
		}
		
		public MaximumTransitDurationAlarmFlagType MaximumTransitDurationAlarmFlag {
			get {
				return GetMaximumTransitDurationAlarmFlagAt(0);
			}
		}
		
		public void RemoveMaximumTransitDurationAlarmFlagAt(int index) {
			RemoveDomChildAt(NodeType.Element, "", n.agy(18480), index);
		}
		
		public void RemoveMaximumTransitDurationAlarmFlag() {
			RemoveMaximumTransitDurationAlarmFlagAt(0);
		}
		
		/// <summary>
		/// Null flag values append nothing and return null.
		/// </summary>
		public System.Xml.XmlNode AddMaximumTransitDurationAlarmFlag(MaximumTransitDurationAlarmFlagType newValue) {
			if (!newValue.IsNull()) {
				return AppendDomChild(NodeType.Element, "", n.agy(18480), newValue.ToString());
			}
			else {
				return null;
			}
		}
		
		public void InsertMaximumTransitDurationAlarmFlagAt(MaximumTransitDurationAlarmFlagType newValue, int index) {
			if (!newValue.IsNull()) {
				InsertDomChildAt(NodeType.Element, "", n.agy(18480), index, newValue.ToString());
			}
		}
		
		public void ReplaceMaximumTransitDurationAlarmFlagAt(MaximumTransitDurationAlarmFlagType newValue, int index) {
			ReplaceDomChildAt(NodeType.Element, "", n.agy(18480), index, newValue.ToString());
		}
		
		/// <summary>
		/// Sensors must occur at least once; int.MaxValue as max count means no upper limit.
		/// </summary>
		public static int GetSensorMinCount() {
			return 1;
		}
		
		public static int SensorMinCount {
			get {
				return 1;
			}
		}
		
		public static int GetSensorMaxCount() {
			return int.MaxValue;
		}
		
		public static int SensorMaxCount {
			get {
				return int.MaxValue;
			}
		}
		
		public int GetSensorCount() {
			return DomChildCount(NodeType.Element, "", n.agy(18110));
		}
		
		public int SensorCount {
			get {
				return DomChildCount(NodeType.Element, "", n.agy(18110));
			}
		}
		
		public bool HasSensor() {
			return HasDomChild(NodeType.Element, "", n.agy(18110));
		}
		
		/// <summary>
		/// Unlike the other New methods, this creates a real element in the owner document with an
		/// empty namespace, not yet attached, so the sensor can be filled before AddSensor or
		/// InsertSensorAt places it.
		/// </summary>
		public SensorType4 NewSensor() {
			return new SensorType4(((System.Xml.XmlNode)(domNode.OwnerDocument.CreateElement(n.agy(18110), ""))));
		}
		
		/// <summary>
		/// Wraps the child element node itself rather than parsing its text, since a sensor has
		/// structure of its own.
		/// </summary>
		public SensorType4 GetSensorAt(int index) {
			return new SensorType4(GetDomChildAt(NodeType.Element, "", n.agy(18110), index));
		}
		
		public System.Xml.XmlNode GetStartingSensorCursor() {
			return GetDomFirstChild(NodeType.Element, "", n.agy(18110));
		}
		
		public System.Xml.XmlNode GetAdvancedSensorCursor(System.Xml.XmlNode curNode) {
			return GetDomNextChild(NodeType.Element, "", n.agy(18110), curNode);
		}
		
		/// <summary>
		/// Passes the cursor node itself to SensorType4 instead of its InnerText.
		/// </summary>
		public SensorType4 GetSensorValueAtCursor(System.Xml.XmlNode curNode) {
			if ((curNode == null)) {
				throw new Altova.Xml.XmlException(n.agy(18119));
			}
			return new SensorType4(curNode);
		}
		
		/// <summary>
		/// Returns only the first sensor; use the index, cursor or MySensors access to reach the
		/// rest.
		/// </summary>
		public SensorType4 GetSensor() {
			return GetSensorAt(0);
		}
		
		public SensorType4 Sensor {
			get {
				return GetSensorAt(0);
			}
		}
		
		public void RemoveSensorAt(int index) {
			RemoveDomChildAt(NodeType.Element, "", n.agy(18110), index);
		}
		
		/// <summary>
		/// Keeps removing index 0 while any sensor exists, so all sensors go: with 3 sensors it
		/// removes three times, leaving a count of 0, below SensorMinCount.
		/// </summary>
		public void RemoveSensor() {
			while (HasSensor()) {
				RemoveSensorAt(0);
			}
		}
		
		/// <summary>
		/// Appends newValue as an element under the sensor name through AppendDomElement; there is
		/// no IsNull check here, unlike the value groups.
		/// </summary>
		public System.Xml.XmlNode AddSensor(SensorType4 newValue) {
			return AppendDomElement("", n.agy(18110), newValue);
		}
		
		public void InsertSensorAt(SensorType4 newValue, int index) {
			InsertDomElementAt("", n.agy(18110), index, newValue);
		}
		
		/// <summary>
		/// Puts newValue in place of the sensor element at index.
		/// </summary>
		public void ReplaceSensorAt(SensorType4 newValue, int index) {
			ReplaceDomElementAt("", n.agy(18110), index, newValue);
		}
		
		/// <summary>
		/// Must run in every constructor, because the collection fields are created before a
		/// constructor body runs but have no parent until this sets it.
		/// </summary>
		private void SetCollectionParents() {
			MyAlarmStates.Parent = this;
			MyAlarmOnTransitDurations.Parent = this;
			MyMaximumTransitDurations.Parent = this;
			MyMaximumTransitDurationAlarmFlags.Parent = this;
			MySensors.Parent = this;
		}
		
		/// <summary>
		/// Holds no data of its own; each GetEnumerator call starts a new, independent enumerator
		/// over the parent's DOM, and the typed overload lets foreach yield AlarmStateType without
		/// a cast.
		/// </summary>
		public class AlarmStateCollection : System.Collections.IEnumerable {
			
			private AlarmHandlingType parent;
			
			public AlarmHandlingType Parent {
				set {
					parent = value;
				}
			}
			
			public AlarmStateEnumerator GetEnumerator() {
				return new AlarmStateEnumerator(parent);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// nIndex starts at -1, so the first MoveNext moves to 0; with 2 children MoveNext returns
		/// true for indexes 0 and 1, then false at 2.
		/// </summary>
		public class AlarmStateEnumerator : System.Collections.IEnumerator {
			
			private int nIndex;
			
			private AlarmHandlingType parent;

            public AlarmStateEnumerator(AlarmHandlingType par)
            {
				this.parent = par;
				this.nIndex = -1;
			}
			
			public void Reset() {
				nIndex = -1;
			}
			
			/// <summary>
			/// Rereads the count on each step, so removing children while iterating ends the loop
			/// early instead of failing.
			/// </summary>
			public bool MoveNext() {
				nIndex++;
				return (nIndex < parent.AlarmStateCount);
			}
			
			/// <summary>
			/// Parses the child at nIndex again on every read, so two reads of Current give
			/// separate objects.
			/// </summary>
			public AlarmStateType Current {
				get {
					return parent.GetAlarmStateAt(nIndex);
				}
			}
			
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
		}
		
		/// <summary>
		/// Same collection pattern as AlarmStateCollection, for the alarm on transit duration
		/// group.
		/// </summary>
		public class AlarmOnTransitDurationCollection : System.Collections.IEnumerable {
			
			private AlarmHandlingType parent;
			
			public AlarmHandlingType Parent {
				set {
					parent = value;
				}
			}
			
			public AlarmOnTransitDurationEnumerator GetEnumerator() {
				return new AlarmOnTransitDurationEnumerator(parent);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Same index-from--1 enumeration, bounded by AlarmOnTransitDurationCount.
		/// </summary>
		public class AlarmOnTransitDurationEnumerator : System.Collections.IEnumerator {
			
			private int nIndex;
			
			private AlarmHandlingType parent;

            public AlarmOnTransitDurationEnumerator(AlarmHandlingType par)
            {
				this.parent = par;
				this.nIndex = -1;
			}
			
			public void Reset() {
				nIndex = -1;
			}
			
			public bool MoveNext() {
				nIndex++;
				return (nIndex < parent.AlarmOnTransitDurationCount);
			}
			
			public AlarmOnTransitDurationType Current {
				get {
					return parent.GetAlarmOnTransitDurationAt(nIndex);
				}
			}
			
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
		}
		
		/// <summary>
		/// Same collection pattern, for the maximum transit duration group.
		/// </summary>
		public class MaximumTransitDurationCollection : System.Collections.IEnumerable {
			
			private AlarmHandlingType parent;
			
			public AlarmHandlingType Parent {
				set {
					parent = value;
				}
			}
			
			public MaximumTransitDurationEnumerator GetEnumerator() {
				return new MaximumTransitDurationEnumerator(parent);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerates SchemaDuration values, rereading MaximumTransitDurationCount on each
		/// MoveNext.
		/// </summary>
		public class MaximumTransitDurationEnumerator : System.Collections.IEnumerator {
			
			private int nIndex;
			
			private AlarmHandlingType parent;

            public MaximumTransitDurationEnumerator(AlarmHandlingType par)
            {
				this.parent = par;
				this.nIndex = -1;
			}
			
			public void Reset() {
				nIndex = -1;
			}
			
			public bool MoveNext() {
				nIndex++;
				return (nIndex < parent.MaximumTransitDurationCount);
			}
			
			public Altova.Types.SchemaDuration Current {
				get {
					return parent.GetMaximumTransitDurationAt(nIndex);
				}
			}
			
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
		}
		
		/// <summary>
		/// Same collection pattern, for the alarm flag group.
		/// </summary>
		public class MaximumTransitDurationAlarmFlagCollection : System.Collections.IEnumerable {
			
			private AlarmHandlingType parent;
			
			public AlarmHandlingType Parent {
				set {
					parent = value;
				}
			}
			
			public MaximumTransitDurationAlarmFlagEnumerator GetEnumerator() {
				return new MaximumTransitDurationAlarmFlagEnumerator(parent);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Bounded by MaximumTransitDurationAlarmFlagCount, which is reread on each step.
		/// </summary>
		public class MaximumTransitDurationAlarmFlagEnumerator : System.Collections.IEnumerator {
			
			private int nIndex;
			
			private AlarmHandlingType parent;

            public MaximumTransitDurationAlarmFlagEnumerator(AlarmHandlingType par)
            {
				this.parent = par;
				this.nIndex = -1;
			}
			
			public void Reset() {
				nIndex = -1;
			}
			
			public bool MoveNext() {
				nIndex++;
				return (nIndex < parent.MaximumTransitDurationAlarmFlagCount);
			}
			
			public MaximumTransitDurationAlarmFlagType Current {
				get {
					return parent.GetMaximumTransitDurationAlarmFlagAt(nIndex);
				}
			}
			
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
		}
		
		/// <summary>
		/// Same collection pattern, for sensors.
		/// </summary>
		public class SensorCollection : System.Collections.IEnumerable {
			
			private AlarmHandlingType parent;
			
			public AlarmHandlingType Parent {
				set {
					parent = value;
				}
			}
			
			public SensorEnumerator GetEnumerator() {
				return new SensorEnumerator(parent);
			}
			
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
		}
		
		/// <summary>
		/// Enumerates sensor elements by index, each wrapped in a new SensorType4.
		/// </summary>
		public class SensorEnumerator : System.Collections.IEnumerator {
			
			private int nIndex;
			
			private AlarmHandlingType parent;

            public SensorEnumerator(AlarmHandlingType par)
            {
				this.parent = par;
				this.nIndex = -1;
			}
			
			public void Reset() {
				nIndex = -1;
			}
			
			/// <summary>
			/// With 3 sensors, indexes 0, 1 and 2 succeed and the fourth MoveNext returns false.
			/// </summary>
			public bool MoveNext() {
				nIndex++;
				return (nIndex < parent.SensorCount);
			}
			
			/// <summary>
			/// Each read wraps the element at nIndex again through GetSensorAt.
			/// </summary>
			public SensorType4 Current {
				get {
					return parent.GetSensorAt(nIndex);
				}
			}
			
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
		}
	}
}
