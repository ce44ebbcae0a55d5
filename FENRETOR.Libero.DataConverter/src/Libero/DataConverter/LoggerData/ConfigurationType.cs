/*
 * Wraps one configuration element of an XML DOM and gives typed access to its 27 kinds of child
 * element. For each kind there is a group of methods: a count, a presence test, indexed and cursor
 * reads, and append, insert, replace and remove. All of them go through the DOM helpers inherited
 * from the base Node class. Simple children are read as element text and parsed into a value
 * object that holds only that string, so edits must be written back through a replace method.
 * Sensor children are instead wrapped around their DOM node. AdjustPrefix walks every kind and
 * recurses into sensors. Every constructor runs This_constructor, which points the 27 public
 * collection fields at this instance so foreach over any of them enumerates the matching children
 * through the indexed getters.
 */
using System;
using System.Collections;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Keeps no element data of its own beyond the collection fields. Every accessor addresses
	/// children of the element held in domNode with the same three leading arguments: the element
	/// node type, an empty string and an n.agy key for that kind. A kind's key has to match across
	/// its whole region, its enumerator and its AdjustPrefix loop. If the key changed in only some
	/// places, the count and the getter for one kind would look at different children.
	/// </summary>
	public class ConfigurationType : Altova.Xml.Node
	{
        /// <summary>
        /// Each collection field is an enumerable view, not storage. It holds only the parent
        /// reference that This_constructor gives it and reads the DOM afresh on every step. The
        /// fields are public and writable, so a collection assigned here later must have its Parent
        /// set before anyone enumerates it.
        /// </summary>
        public LogIntervalCollection MyLogIntervals = new LogIntervalCollection();
        public LogModeCollection MyLogModes = new LogModeCollection();
        public InspectionRangeCollection MyInspectionRanges = new InspectionRangeCollection();
        public StartModeCollection MyStartModes = new StartModeCollection();
        public StartDelayCollection MyStartDelays = new StartDelayCollection();
        public StartDelayModeCollection MyStartDelayModes = new StartDelayModeCollection();
        public InitialTransitStateCollection MyInitialTransitStates = new InitialTransitStateCollection();
        public MinimumTransitTimeCollection MyMinimumTransitTimes = new MinimumTransitTimeCollection();
        public ButtonModeCollection MyButtonModes = new ButtonModeCollection();
        public DisplayModeCollection MyDisplayModes = new DisplayModeCollection();
        public DisplayIndicatorCollection MyDisplayIndicators = new DisplayIndicatorCollection();
        public TimeZoneCollection MyTimeZones = new TimeZoneCollection();
        public DaylightSavingCollection MyDaylightSavings = new DaylightSavingCollection();
        public SensorCollection MySensors = new SensorCollection();
        public TemperatureUnitCollection MyTemperatureUnits = new TemperatureUnitCollection();
        public DecimalSeparatorCollection MyDecimalSeparators = new DecimalSeparatorCollection();
        public DateFormatCollection MyDateFormats = new DateFormatCollection();
        public TimeFormatCollection MyTimeFormats = new TimeFormatCollection();
        public LanguageCollection MyLanguages = new LanguageCollection();
        public PDFCustomizingCollection MyPDFCustomizings = new PDFCustomizingCollection();
        public PDFCustomizingLiberoCCollection MyPDFCustomizingLiberoCs = new PDFCustomizingLiberoCCollection();
        public ShowProfileIDOnLCDCollection MyShowProfileIDOnLCDs = new ShowProfileIDOnLCDCollection();
        public StartScreenCollection MyStartScreens = new StartScreenCollection();
        public MKTActivationEnergyCollection MyMKTActivationEnergys = new MKTActivationEnergyCollection();
        public AlarmPrefixToFilenameCollection MyAlarmPrefixToFilenames = new AlarmPrefixToFilenameCollection();
        public LastConfigurationByCollection MyLastConfigurationBys = new LastConfigurationByCollection();
        public LastConfigurationTimeCollection MyLastConfigurationTimes = new LastConfigurationTimeCollection();

        #region XML Constructors

            /// <summary>
            /// Builds the wrapper from a whole XmlDocument through the matching base constructor.
            /// Like the other three constructors, it calls This_constructor only after the base has
            /// run, so the collection fields are linked before the instance reaches any caller.
            /// </summary>
            public ConfigurationType(System.Xml.XmlDocument doc) : base(doc)
            {
              This_constructor();
            }

            /// <summary>
            /// Wraps an existing DOM node so the accessors below read and write that node's
            /// children in place. The collections are linked the same way as in every other
            /// constructor.
            /// </summary>
            public ConfigurationType(System.Xml.XmlNode node) : base(node)
            {
              This_constructor();
            }

            /// <summary>
            /// Takes another wrapper from the same base class and lets the base constructor decide
            /// what this instance holds. Afterwards the collection fields are pointed at this new
            /// instance, not at the one passed in.
            /// </summary>
            public ConfigurationType(Altova.Xml.Node node) : base(node)
            {
              This_constructor();
            }

            /// <summary>
            /// Passes a document plus a namespace, a prefix and a name through to the base
            /// constructor. Whatever node that creates or selects, the collections are then bound
            /// to this instance by This_constructor.
            /// </summary>
            public ConfigurationType(Altova.Xml.Document doc, string ns, string pre, string name) : base(doc, ns, pre, name)
            {
              This_constructor();
            }

        #endregion // XML Constructors

		/// <summary>
		/// Walks the children kind by kind, in the same order as the accessor regions below, and
		/// calls InternalAdjustPrefix with true on each one. A kind with no children costs only one
		/// lookup: GetDomFirstChild yields null and the loop body never runs. Only sensors get a
		/// second step, because the sensor kind is the only child wrapped as a node with its own
		/// AdjustPrefix; every other kind is handled as text.
		/// </summary>
		public override void AdjustPrefix()
		{
			// The cursor loop fetches the first matching child, processes it, then asks for the
			// next child after the node just processed, and stops at null. The same shape repeats
			// for all 27 kinds, each with its own key. A kind added to the class needs its own
			// loop here, or its children would be skipped.
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			// From this loop on the order follows the regions below rather than the key values.
			// For example, the MinimumTransitTime key is smaller than the InitialTransitState key
			// just above, but its loop still comes after. The order of loops only decides which
			// children are adjusted first.
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			// Sensors take two steps. InternalAdjustPrefix first fixes the sensor element itself;
			// then a SensorType2 is built over the same DOM node and its own AdjustPrefix handles
			// what lies below it.
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(18110)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(18110), DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				// A new wrapper is made per sensor and dropped after the call, so no sensor state
				// is kept between loop passes.
				new SensorType2(DOMNode).AdjustPrefix();
			}
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541)); DOMNode != null; DOMNode = GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), DOMNode))
				InternalAdjustPrefix(DOMNode, true);
		}
		/// <summary>
		/// Writes one attribute on this element with the three-argument XmlElement.SetAttribute
		/// (local name, namespace URI, value), all three strings coming from n.agy. If an attribute
		/// with that local name and namespace already exists, its value is replaced rather than a
		/// second one being added. Calling this twice therefore leaves the same single attribute.
		/// </summary>
		public void SetXsiType()
		{
			// The cast throws InvalidCastException when domNode is not an XmlElement, and nothing
			// is written in that case.
			System.Xml.XmlElement DOMNode = (System.Xml.XmlElement)this.domNode;
			DOMNode.SetAttribute(n.agy(18099), n.agy(18223), n.agy(16972));

		}

		#region LogInterval Accessor methods

		/// <summary>
		/// LogInterval must occur exactly once: both the minimum and the maximum are 1. These
		/// limits are only reported to callers. No add, insert or replace method in this class
		/// reads them, so keeping the count within range is up to the caller.
		/// </summary>
		public static int GetLogIntervalMinCount()
		{
			return 1;
		}

		/// <summary>
		/// Forwards to GetLogIntervalMinCount and holds no value of its own. Every count property
		/// below follows this same property-over-method pattern.
		/// </summary>
		public static int LogIntervalMinCount
		{
			get
			{
				return GetLogIntervalMinCount();
			}
		}


		public static int GetLogIntervalMaxCount()
		{
			return 1;
		}

		public static int LogIntervalMaxCount
		{
			get
			{
				return GetLogIntervalMaxCount();
			}
		}

		/// <summary>
		/// Counts matching DOM children on each call, with no cache, so the result reflects any
		/// earlier add or remove. A document that matches the limits gives 1, one with the element
		/// missing gives 0, and one with a duplicate gives 2.
		/// </summary>
		public int GetLogIntervalCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21930));
		}

		public int LogIntervalCount
		{
			get
			{
				return GetLogIntervalCount();
			}
		}

		/// <summary>
		/// Check this before GetLogInterval or the LogInterval property, since both read index 0
		/// whether or not a child exists there.
		/// </summary>
		public bool HasLogInterval()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930));
		}

		/// <summary>
		/// Returns a fresh SchemaDuration that is not part of the DOM. It becomes a child only when
		/// passed to AddLogInterval or InsertLogIntervalAt, and those two drop any value that still
		/// reports IsNull.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration NewLogInterval()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration();
		}

		/// <summary>
		/// Finds the child at the given zero-based position among children of this kind only, reads
		/// its value through GetDomNodeValue and parses it into a new SchemaDuration. The result
		/// holds only the string, so changing it leaves the document as it was until
		/// ReplaceLogIntervalAt is called.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetLogIntervalAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), index)));
		}

		/// <summary>
		/// Starts a cursor walk. Pass each returned node to GetAdvancedLogIntervalCursor and stop
		/// at null, exactly as the loops in AdjustPrefix do; with no log interval present, the walk
		/// ends at once.
		/// </summary>
		public System.Xml.XmlNode GetStartingLogIntervalCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930));
		}

		/// <summary>
		/// The node passed in must be a child returned by the starting or advancing method of this
		/// same kind. The next child is looked up from that node.
		/// </summary>
		public System.Xml.XmlNode GetAdvancedLogIntervalCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), curNode);
		}

		/// <summary>
		/// Reads the cursor node's InnerText directly, whereas GetLogIntervalAt goes through
		/// GetDomNodeValue; both paths end in a SchemaDuration. A null cursor, which is what the
		/// advance method returns after the last child, raises the base XmlException rather than a
		/// NullReferenceException.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetLogIntervalValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(curNode.InnerText);
		}

		/// <summary>
		/// Shorthand for index 0. With a maximum of 1 the first child is the only expected one, but
		/// if a document carries duplicates the later ones are reached only through the indexed or
		/// cursor methods.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetLogInterval()
		{
			return GetLogIntervalAt(0);
		}

		/// <summary>
		/// Read-only, with no setter. To change the value, call ReplaceLogIntervalAt(value, 0).
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration LogInterval
		{
			get
			{
				return GetLogIntervalAt(0);
			}
		}

		/// <summary>
		/// Removes only the child at that position, and later children of this kind move down one
		/// place. For example, with children at 0, 1 and 2, RemoveLogIntervalAt(1) leaves the
		/// former index 2 at index 1.
		/// </summary>
		public void RemoveLogIntervalAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), index);
		}

		/// <summary>
		/// Removes just the first child. Unlike RemoveSensor it does not loop, so with duplicates
		/// present one call leaves the rest in place.
		/// </summary>
		public void RemoveLogInterval()
		{
			RemoveLogIntervalAt(0);
		}

		/// <summary>
		/// Writes newValue.ToString() as the text of a new child through AppendDomChild and returns
		/// the node that call gives back. An IsNull value is skipped and null is returned, so a
		/// caller can tell a skipped write from a real one. Nothing here stops a second log
		/// interval from being appended when one already exists.
		/// </summary>
		public System.Xml.XmlNode AddLogInterval(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), newValue.ToString());
			}
			return null;
		}

		/// <summary>
		/// Applies the same IsNull rule as AddLogInterval, but the skip is silent because this
		/// method returns nothing. The index goes straight to InsertDomChildAt without any check
		/// here.
		/// </summary>
		public void InsertLogIntervalAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Unlike add and insert, this has no IsNull check. Whatever newValue.ToString() yields is
		/// written at that position, including for a value that was never set.
		/// </summary>
		public void ReplaceLogIntervalAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21930), index, newValue.ToString());
		}

		#endregion // LogInterval Accessor methods

		#region LogMode Accessor methods

		/// <summary>
		/// LogMode is required exactly once (minimum 1, maximum 1). Its values are LogModeType
		/// objects built from the element's text.
		/// </summary>
		public static int GetLogModeMinCount()
		{
			return 1;
		}

		public static int LogModeMinCount
		{
			get
			{
				return GetLogModeMinCount();
			}
		}


		public static int GetLogModeMaxCount()
		{
			return 1;
		}

		public static int LogModeMaxCount
		{
			get
			{
				return GetLogModeMaxCount();
			}
		}

		/// <summary>
		/// The same live count as GetLogIntervalCount, under this kind's own key.
		/// </summary>
		public int GetLogModeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21950));
		}

		public int LogModeCount
		{
			get
			{
				return GetLogModeCount();
			}
		}

		public bool HasLogMode()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950));
		}

		/// <summary>
		/// Uses LogModeType's parameterless constructor. The object reaches the DOM only through
		/// AddLogMode or InsertLogModeAt, and is dropped there if it reports IsNull.
		/// </summary>
		public LogModeType NewLogMode()
		{
			return new LogModeType();
		}

		/// <summary>
		/// Parses the child's text into a LogModeType. How text outside that type's expected values
		/// is handled is up to the LogModeType constructor.
		/// </summary>
		public LogModeType GetLogModeAt(int index)
		{
			return new LogModeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), index)));
		}

		public System.Xml.XmlNode GetStartingLogModeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950));
		}

		public System.Xml.XmlNode GetAdvancedLogModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), curNode);
		}

		/// <summary>
		/// Reads InnerText from the cursor node. A null cursor raises the same XmlException, with
		/// the same n.agy message, as every other cursor reader in this class.
		/// </summary>
		public LogModeType GetLogModeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new LogModeType(curNode.InnerText);
		}

		public LogModeType GetLogMode()
		{
			return GetLogModeAt(0);
		}

		public LogModeType LogMode
		{
			get
			{
				return GetLogModeAt(0);
			}
		}

		public void RemoveLogModeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), index);
		}

		/// <summary>
		/// Deletes only index 0. To clear duplicates, call it while HasLogMode returns true.
		/// </summary>
		public void RemoveLogMode()
		{
			RemoveLogModeAt(0);
		}

		/// <summary>
		/// Appends the text form of a non-null LogModeType and returns the new node; an IsNull
		/// value writes nothing and gives null.
		/// </summary>
		public System.Xml.XmlNode AddLogMode(LogModeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), newValue.ToString());
			}
			return null;
		}

		public void InsertLogModeAt(LogModeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at that position without the IsNull check that guards add and
		/// insert.
		/// </summary>
		public void ReplaceLogModeAt(LogModeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21950), index, newValue.ToString());
		}

		#endregion // LogMode Accessor methods

		#region InspectionRange Accessor methods

		/// <summary>
		/// InspectionRange is also required exactly once. Its values are InspectionRangeType
		/// objects parsed from text.
		/// </summary>
		public static int GetInspectionRangeMinCount()
		{
			return 1;
		}

		public static int InspectionRangeMinCount
		{
			get
			{
				return GetInspectionRangeMinCount();
			}
		}


		public static int GetInspectionRangeMaxCount()
		{
			return 1;
		}

		public static int InspectionRangeMaxCount
		{
			get
			{
				return GetInspectionRangeMaxCount();
			}
		}

		/// <summary>
		/// Recounted from the DOM on each call, so InspectionRangeEnumerator, which calls the count
		/// property on every step, sees changes made in the middle of a walk.
		/// </summary>
		public int GetInspectionRangeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21958));
		}

		public int InspectionRangeCount
		{
			get
			{
				return GetInspectionRangeCount();
			}
		}

		public bool HasInspectionRange()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958));
		}

		/// <summary>
		/// Returns a detached InspectionRangeType; it has to be filled in and added before it
		/// appears in the document.
		/// </summary>
		public InspectionRangeType NewInspectionRange()
		{
			return new InspectionRangeType();
		}

		/// <summary>
		/// Builds a new InspectionRangeType from the text of the chosen child each time, so two
		/// calls give two separate objects with equal content.
		/// </summary>
		public InspectionRangeType GetInspectionRangeAt(int index)
		{
			return new InspectionRangeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), index)));
		}

		public System.Xml.XmlNode GetStartingInspectionRangeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958));
		}

		public System.Xml.XmlNode GetAdvancedInspectionRangeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), curNode);
		}

		/// <summary>
		/// Takes its text from InnerText, which for an element joins the text of all its
		/// descendants.
		/// </summary>
		public InspectionRangeType GetInspectionRangeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new InspectionRangeType(curNode.InnerText);
		}

		public InspectionRangeType GetInspectionRange()
		{
			return GetInspectionRangeAt(0);
		}

		public InspectionRangeType InspectionRange
		{
			get
			{
				return GetInspectionRangeAt(0);
			}
		}

		public void RemoveInspectionRangeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), index);
		}

		public void RemoveInspectionRange()
		{
			RemoveInspectionRangeAt(0);
		}

		/// <summary>
		/// Returns the appended node, or null when newValue reports IsNull and nothing was written.
		/// </summary>
		public System.Xml.XmlNode AddInspectionRange(InspectionRangeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), newValue.ToString());
			}
			return null;
		}

		public void InsertInspectionRangeAt(InspectionRangeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replacement keeps the position: the child at that index gets the new text without any
		/// reordering of its siblings.
		/// </summary>
		public void ReplaceInspectionRangeAt(InspectionRangeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21958), index, newValue.ToString());
		}

		#endregion // InspectionRange Accessor methods

		#region StartMode Accessor methods

		/// <summary>
		/// StartMode is required exactly once (1..1). Its values are StartModeType objects.
		/// </summary>
		public static int GetStartModeMinCount()
		{
			return 1;
		}

		public static int StartModeMinCount
		{
			get
			{
				return GetStartModeMinCount();
			}
		}


		public static int GetStartModeMaxCount()
		{
			return 1;
		}

		public static int StartModeMaxCount
		{
			get
			{
				return GetStartModeMaxCount();
			}
		}

		public int GetStartModeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21974));
		}

		public int StartModeCount
		{
			get
			{
				return GetStartModeCount();
			}
		}

		/// <summary>
		/// False when the element is absent. Reading StartMode or GetStartMode in that case still
		/// asks for index 0 of zero children.
		/// </summary>
		public bool HasStartMode()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974));
		}

		public StartModeType NewStartMode()
		{
			return new StartModeType();
		}

		/// <summary>
		/// The index counts StartMode children only, so children of other kinds between them do not
		/// shift it.
		/// </summary>
		public StartModeType GetStartModeAt(int index)
		{
			return new StartModeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), index)));
		}

		public System.Xml.XmlNode GetStartingStartModeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974));
		}

		public System.Xml.XmlNode GetAdvancedStartModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), curNode);
		}

		public StartModeType GetStartModeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new StartModeType(curNode.InnerText);
		}

		public StartModeType GetStartMode()
		{
			return GetStartModeAt(0);
		}

		public StartModeType StartMode
		{
			get
			{
				return GetStartModeAt(0);
			}
		}

		/// <summary>
		/// Removes one child; if the document had exactly one, HasStartMode is false afterwards.
		/// </summary>
		public void RemoveStartModeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), index);
		}

		public void RemoveStartMode()
		{
			RemoveStartModeAt(0);
		}

		/// <summary>
		/// As with the other simple kinds, this appends the text form and skips an IsNull value by
		/// returning null.
		/// </summary>
		public System.Xml.XmlNode AddStartMode(StartModeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), newValue.ToString());
			}
			return null;
		}

		public void InsertStartModeAt(StartModeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes newValue.ToString() over the text at that index, whether or not newValue is null.
		/// </summary>
		public void ReplaceStartModeAt(StartModeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21974), index, newValue.ToString());
		}

		#endregion // StartMode Accessor methods

		#region StartDelay Accessor methods

		/// <summary>
		/// StartDelay is required exactly once and is stored as a SchemaDuration, like LogInterval.
		/// </summary>
		public static int GetStartDelayMinCount()
		{
			return 1;
		}

		public static int StartDelayMinCount
		{
			get
			{
				return GetStartDelayMinCount();
			}
		}


		public static int GetStartDelayMaxCount()
		{
			return 1;
		}

		public static int StartDelayMaxCount
		{
			get
			{
				return GetStartDelayMaxCount();
			}
		}

		public int GetStartDelayCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21976));
		}

		public int StartDelayCount
		{
			get
			{
				return GetStartDelayCount();
			}
		}

		public bool HasStartDelay()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976));
		}

		/// <summary>
		/// A new, empty SchemaDuration. The text it produces through ToString is what AddStartDelay
		/// or InsertStartDelayAt would write.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration NewStartDelay()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration();
		}

		/// <summary>
		/// Reads through GetDomNodeValue and parses the text as a duration each time it is called.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetStartDelayAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), index)));
		}

		public System.Xml.XmlNode GetStartingStartDelayCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976));
		}

		public System.Xml.XmlNode GetAdvancedStartDelayCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), curNode);
		}

		/// <summary>
		/// The cursor reader parses InnerText into a SchemaDuration; GetStartDelayAt reads the same
		/// child through a different helper.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetStartDelayValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetStartDelay()
		{
			return GetStartDelayAt(0);
		}

		/// <summary>
		/// No setter; to change the delay, call ReplaceStartDelayAt(value, 0).
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration StartDelay
		{
			get
			{
				return GetStartDelayAt(0);
			}
		}

		public void RemoveStartDelayAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), index);
		}

		public void RemoveStartDelay()
		{
			RemoveStartDelayAt(0);
		}

		/// <summary>
		/// Skips an IsNull duration and returns null; otherwise it appends a new child carrying the
		/// duration's text.
		/// </summary>
		public System.Xml.XmlNode AddStartDelay(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), newValue.ToString());
			}
			return null;
		}

		public void InsertStartDelayAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes ToString() of the duration at the index with no IsNull check.
		/// </summary>
		public void ReplaceStartDelayAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21976), index, newValue.ToString());
		}

		#endregion // StartDelay Accessor methods

		#region StartDelayMode Accessor methods

		/// <summary>
		/// StartDelayMode is required exactly once. Its values are StartDelayModeType objects
		/// parsed from text.
		/// </summary>
		public static int GetStartDelayModeMinCount()
		{
			return 1;
		}

		public static int StartDelayModeMinCount
		{
			get
			{
				return GetStartDelayModeMinCount();
			}
		}


		public static int GetStartDelayModeMaxCount()
		{
			return 1;
		}

		public static int StartDelayModeMaxCount
		{
			get
			{
				return GetStartDelayModeMaxCount();
			}
		}

		public int GetStartDelayModeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21997));
		}

		public int StartDelayModeCount
		{
			get
			{
				return GetStartDelayModeCount();
			}
		}

		/// <summary>
		/// Presence test for this kind only; it tells nothing about StartDelay, which has its own
		/// key and its own count.
		/// </summary>
		public bool HasStartDelayMode()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997));
		}

		public StartDelayModeType NewStartDelayMode()
		{
			return new StartDelayModeType();
		}

		/// <summary>
		/// Builds a StartDelayModeType from the text of the chosen child. The object is a copy, so
		/// editing it does not change the DOM.
		/// </summary>
		public StartDelayModeType GetStartDelayModeAt(int index)
		{
			return new StartDelayModeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), index)));
		}

		public System.Xml.XmlNode GetStartingStartDelayModeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997));
		}

		public System.Xml.XmlNode GetAdvancedStartDelayModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), curNode);
		}

		/// <summary>
		/// Throws the base XmlException for a null cursor before InnerText is read.
		/// </summary>
		public StartDelayModeType GetStartDelayModeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new StartDelayModeType(curNode.InnerText);
		}

		public StartDelayModeType GetStartDelayMode()
		{
			return GetStartDelayModeAt(0);
		}

		public StartDelayModeType StartDelayMode
		{
			get
			{
				return GetStartDelayModeAt(0);
			}
		}

		public void RemoveStartDelayModeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), index);
		}

		/// <summary>
		/// Removes only the first StartDelayMode child.
		/// </summary>
		public void RemoveStartDelayMode()
		{
			RemoveStartDelayModeAt(0);
		}

		/// <summary>
		/// Writes the text of a non-null value as a new child and returns that node, or null for an
		/// IsNull value.
		/// </summary>
		public System.Xml.XmlNode AddStartDelayMode(StartDelayModeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), newValue.ToString());
			}
			return null;
		}

		public void InsertStartDelayModeAt(StartDelayModeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces without a null check. This is the way to change the single required value in
		/// place.
		/// </summary>
		public void ReplaceStartDelayModeAt(StartDelayModeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21997), index, newValue.ToString());
		}

		#endregion // StartDelayMode Accessor methods

		#region InitialTransitState Accessor methods

		/// <summary>
		/// InitialTransitState is required exactly once. Its values are InitialTransitStateType
		/// objects.
		/// </summary>
		public static int GetInitialTransitStateMinCount()
		{
			return 1;
		}

		public static int InitialTransitStateMinCount
		{
			get
			{
				return GetInitialTransitStateMinCount();
			}
		}


		public static int GetInitialTransitStateMaxCount()
		{
			return 1;
		}

		public static int InitialTransitStateMaxCount
		{
			get
			{
				return GetInitialTransitStateMaxCount();
			}
		}

		/// <summary>
		/// Live count; with the limits met it is 1.
		/// </summary>
		public int GetInitialTransitStateCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(22002));
		}

		public int InitialTransitStateCount
		{
			get
			{
				return GetInitialTransitStateCount();
			}
		}

		public bool HasInitialTransitState()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002));
		}

		public InitialTransitStateType NewInitialTransitState()
		{
			return new InitialTransitStateType();
		}

		/// <summary>
		/// Copies the child's text into a new InitialTransitStateType. The node itself is not kept.
		/// </summary>
		public InitialTransitStateType GetInitialTransitStateAt(int index)
		{
			return new InitialTransitStateType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), index)));
		}

		public System.Xml.XmlNode GetStartingInitialTransitStateCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002));
		}

		public System.Xml.XmlNode GetAdvancedInitialTransitStateCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), curNode);
		}

		/// <summary>
		/// InnerText of the cursor node feeds the InitialTransitStateType constructor.
		/// </summary>
		public InitialTransitStateType GetInitialTransitStateValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new InitialTransitStateType(curNode.InnerText);
		}

		public InitialTransitStateType GetInitialTransitState()
		{
			return GetInitialTransitStateAt(0);
		}

		public InitialTransitStateType InitialTransitState
		{
			get
			{
				return GetInitialTransitStateAt(0);
			}
		}

		public void RemoveInitialTransitStateAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), index);
		}

		public void RemoveInitialTransitState()
		{
			RemoveInitialTransitStateAt(0);
		}

		/// <summary>
		/// Adds the child only if newValue is not IsNull, and returns the new node or null.
		/// </summary>
		public System.Xml.XmlNode AddInitialTransitState(InitialTransitStateType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), newValue.ToString());
			}
			return null;
		}

		public void InsertInitialTransitStateAt(InitialTransitStateType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at that index with no IsNull check.
		/// </summary>
		public void ReplaceInitialTransitStateAt(InitialTransitStateType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(22002), index, newValue.ToString());
		}

		#endregion // InitialTransitState Accessor methods

		#region MinimumTransitTime Accessor methods

		/// <summary>
		/// MinimumTransitTime is optional (minimum 0, maximum 1). Unlike the kinds above, a
		/// document may have none at all, so HasMinimumTransitTime is the guard to use before
		/// GetMinimumTransitTime.
		/// </summary>
		public static int GetMinimumTransitTimeMinCount()
		{
			return 0;
		}

		public static int MinimumTransitTimeMinCount
		{
			get
			{
				return GetMinimumTransitTimeMinCount();
			}
		}


		public static int GetMinimumTransitTimeMaxCount()
		{
			return 1;
		}

		public static int MinimumTransitTimeMaxCount
		{
			get
			{
				return GetMinimumTransitTimeMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 for a document that leaves the element out, which is valid for this kind.
		/// </summary>
		public int GetMinimumTransitTimeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21774));
		}

		public int MinimumTransitTimeCount
		{
			get
			{
				return GetMinimumTransitTimeCount();
			}
		}

		/// <summary>
		/// For this optional kind, a false result is an expected case rather than a sign of a
		/// malformed document.
		/// </summary>
		public bool HasMinimumTransitTime()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774));
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration NewMinimumTransitTime()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration();
		}

		/// <summary>
		/// Reads the child's text and parses it as a SchemaDuration, the same type used for
		/// LogInterval and StartDelay.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetMinimumTransitTimeAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), index)));
		}

		public System.Xml.XmlNode GetStartingMinimumTransitTimeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774));
		}

		public System.Xml.XmlNode GetAdvancedMinimumTransitTimeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), curNode);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetMinimumTransitTimeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(curNode.InnerText);
		}

		/// <summary>
		/// Index 0 here may not exist, since the minimum count is 0. Check HasMinimumTransitTime
		/// first.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetMinimumTransitTime()
		{
			return GetMinimumTransitTimeAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration MinimumTransitTime
		{
			get
			{
				return GetMinimumTransitTimeAt(0);
			}
		}

		public void RemoveMinimumTransitTimeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), index);
		}

		/// <summary>
		/// Removing the only child leaves the configuration within its limits, because this kind
		/// may be absent.
		/// </summary>
		public void RemoveMinimumTransitTime()
		{
			RemoveMinimumTransitTimeAt(0);
		}

		/// <summary>
		/// Appends a duration child unless newValue reports IsNull, in which case it returns null
		/// and writes nothing.
		/// </summary>
		public System.Xml.XmlNode AddMinimumTransitTime(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), newValue.ToString());
			}
			return null;
		}

		public void InsertMinimumTransitTimeAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull check on the replacement value.
		/// </summary>
		public void ReplaceMinimumTransitTimeAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21774), index, newValue.ToString());
		}

		#endregion // MinimumTransitTime Accessor methods

		#region ButtonMode Accessor methods

		/// <summary>
		/// ButtonMode is required exactly once. Its values are ButtonModeType objects.
		/// </summary>
		public static int GetButtonModeMinCount()
		{
			return 1;
		}

		public static int ButtonModeMinCount
		{
			get
			{
				return GetButtonModeMinCount();
			}
		}


		public static int GetButtonModeMaxCount()
		{
			return 1;
		}

		public static int ButtonModeMaxCount
		{
			get
			{
				return GetButtonModeMaxCount();
			}
		}

		public int GetButtonModeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21787));
		}

		public int ButtonModeCount
		{
			get
			{
				return GetButtonModeCount();
			}
		}

		/// <summary>
		/// True when at least one ButtonMode child exists.
		/// </summary>
		public bool HasButtonMode()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787));
		}

		public ButtonModeType NewButtonMode()
		{
			return new ButtonModeType();
		}

		/// <summary>
		/// Parses the child's text into a new ButtonModeType on every call.
		/// </summary>
		public ButtonModeType GetButtonModeAt(int index)
		{
			return new ButtonModeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), index)));
		}

		public System.Xml.XmlNode GetStartingButtonModeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787));
		}

		public System.Xml.XmlNode GetAdvancedButtonModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), curNode);
		}

		/// <summary>
		/// Cursor read through InnerText, with the shared XmlException on a null cursor.
		/// </summary>
		public ButtonModeType GetButtonModeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new ButtonModeType(curNode.InnerText);
		}

		public ButtonModeType GetButtonMode()
		{
			return GetButtonModeAt(0);
		}

		public ButtonModeType ButtonMode
		{
			get
			{
				return GetButtonModeAt(0);
			}
		}

		public void RemoveButtonModeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), index);
		}

		/// <summary>
		/// Removes only the first ButtonMode child.
		/// </summary>
		public void RemoveButtonMode()
		{
			RemoveButtonModeAt(0);
		}

		/// <summary>
		/// Returns the appended node, or null when newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddButtonMode(ButtonModeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), newValue.ToString());
			}
			return null;
		}

		public void InsertButtonModeAt(ButtonModeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes the text form at that index regardless of IsNull.
		/// </summary>
		public void ReplaceButtonModeAt(ButtonModeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21787), index, newValue.ToString());
		}

		#endregion // ButtonMode Accessor methods

		#region DisplayMode Accessor methods

		/// <summary>
		/// DisplayMode is required exactly once. Its values are DisplayModeType objects.
		/// </summary>
		public static int GetDisplayModeMinCount()
		{
			return 1;
		}

		public static int DisplayModeMinCount
		{
			get
			{
				return GetDisplayModeMinCount();
			}
		}


		public static int GetDisplayModeMaxCount()
		{
			return 1;
		}

		public static int DisplayModeMaxCount
		{
			get
			{
				return GetDisplayModeMaxCount();
			}
		}

		/// <summary>
		/// Live count for DisplayMode children only; DisplayIndicator, just below, has its own key
		/// and count.
		/// </summary>
		public int GetDisplayModeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21804));
		}

		public int DisplayModeCount
		{
			get
			{
				return GetDisplayModeCount();
			}
		}

		public bool HasDisplayMode()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804));
		}

		public DisplayModeType NewDisplayMode()
		{
			return new DisplayModeType();
		}

		/// <summary>
		/// A new DisplayModeType built from the text of the chosen child.
		/// </summary>
		public DisplayModeType GetDisplayModeAt(int index)
		{
			return new DisplayModeType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), index)));
		}

		public System.Xml.XmlNode GetStartingDisplayModeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804));
		}

		public System.Xml.XmlNode GetAdvancedDisplayModeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), curNode);
		}

		/// <summary>
		/// The text comes from InnerText of the cursor node.
		/// </summary>
		public DisplayModeType GetDisplayModeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new DisplayModeType(curNode.InnerText);
		}

		public DisplayModeType GetDisplayMode()
		{
			return GetDisplayModeAt(0);
		}

		public DisplayModeType DisplayMode
		{
			get
			{
				return GetDisplayModeAt(0);
			}
		}

		public void RemoveDisplayModeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), index);
		}

		public void RemoveDisplayMode()
		{
			RemoveDisplayModeAt(0);
		}

		/// <summary>
		/// Adds text only for a non-null DisplayModeType and returns the new node; otherwise
		/// returns null.
		/// </summary>
		public System.Xml.XmlNode AddDisplayMode(DisplayModeType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), newValue.ToString());
			}
			return null;
		}

		public void InsertDisplayModeAt(DisplayModeType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull check on replacement.
		/// </summary>
		public void ReplaceDisplayModeAt(DisplayModeType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21804), index, newValue.ToString());
		}

		#endregion // DisplayMode Accessor methods

		#region DisplayIndicator Accessor methods

		/// <summary>
		/// DisplayIndicator is optional (minimum 0, maximum 1), so a valid document may have none.
		/// </summary>
		public static int GetDisplayIndicatorMinCount()
		{
			return 0;
		}

		public static int DisplayIndicatorMinCount
		{
			get
			{
				return GetDisplayIndicatorMinCount();
			}
		}


		public static int GetDisplayIndicatorMaxCount()
		{
			return 1;
		}

		public static int DisplayIndicatorMaxCount
		{
			get
			{
				return GetDisplayIndicatorMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 when the optional element is absent.
		/// </summary>
		public int GetDisplayIndicatorCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21808));
		}

		public int DisplayIndicatorCount
		{
			get
			{
				return GetDisplayIndicatorCount();
			}
		}

		public bool HasDisplayIndicator()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808));
		}

		public DisplayIndicatorType NewDisplayIndicator()
		{
			return new DisplayIndicatorType();
		}

		/// <summary>
		/// Wraps the chosen child's text in a DisplayIndicatorType.
		/// </summary>
		public DisplayIndicatorType GetDisplayIndicatorAt(int index)
		{
			return new DisplayIndicatorType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), index)));
		}

		public System.Xml.XmlNode GetStartingDisplayIndicatorCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808));
		}

		public System.Xml.XmlNode GetAdvancedDisplayIndicatorCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), curNode);
		}

		public DisplayIndicatorType GetDisplayIndicatorValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new DisplayIndicatorType(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0 without checking presence first. For this optional kind, call
		/// HasDisplayIndicator before it.
		/// </summary>
		public DisplayIndicatorType GetDisplayIndicator()
		{
			return GetDisplayIndicatorAt(0);
		}

		public DisplayIndicatorType DisplayIndicator
		{
			get
			{
				return GetDisplayIndicatorAt(0);
			}
		}

		public void RemoveDisplayIndicatorAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), index);
		}

		public void RemoveDisplayIndicator()
		{
			RemoveDisplayIndicatorAt(0);
		}

		/// <summary>
		/// Skips IsNull values by returning null; otherwise appends and returns the new node.
		/// </summary>
		public System.Xml.XmlNode AddDisplayIndicator(DisplayIndicatorType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), newValue.ToString());
			}
			return null;
		}

		public void InsertDisplayIndicatorAt(DisplayIndicatorType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replacement without a null check.
		/// </summary>
		public void ReplaceDisplayIndicatorAt(DisplayIndicatorType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21808), index, newValue.ToString());
		}

		#endregion // DisplayIndicator Accessor methods

		#region TimeZone Accessor methods

		/// <summary>
		/// TimeZone is required exactly once and is held as a SchemaDuration, not as a name or
		/// enumerated value.
		/// </summary>
		public static int GetTimeZoneMinCount()
		{
			return 1;
		}

		public static int TimeZoneMinCount
		{
			get
			{
				return GetTimeZoneMinCount();
			}
		}


		public static int GetTimeZoneMaxCount()
		{
			return 1;
		}

		public static int TimeZoneMaxCount
		{
			get
			{
				return GetTimeZoneMaxCount();
			}
		}

		/// <summary>
		/// Live count of TimeZone children.
		/// </summary>
		public int GetTimeZoneCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21827));
		}

		public int TimeZoneCount
		{
			get
			{
				return GetTimeZoneCount();
			}
		}

		public bool HasTimeZone()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827));
		}

		/// <summary>
		/// An empty SchemaDuration. It carries no DOM link until passed to AddTimeZone or
		/// InsertTimeZoneAt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration NewTimeZone()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration();
		}

		/// <summary>
		/// Parses the chosen child's text as a duration. Text that does not parse is handled by the
		/// SchemaDuration constructor.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetTimeZoneAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), index)));
		}

		public System.Xml.XmlNode GetStartingTimeZoneCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827));
		}

		public System.Xml.XmlNode GetAdvancedTimeZoneCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), curNode);
		}

		/// <summary>
		/// Cursor read: InnerText is parsed as a duration.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetTimeZoneValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration GetTimeZone()
		{
			return GetTimeZoneAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration TimeZone
		{
			get
			{
				return GetTimeZoneAt(0);
			}
		}

		public void RemoveTimeZoneAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), index);
		}

		public void RemoveTimeZone()
		{
			RemoveTimeZoneAt(0);
		}

		/// <summary>
		/// Appends the duration text unless newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddTimeZone(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), newValue.ToString());
			}
			return null;
		}

		public void InsertTimeZoneAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Writes ToString() of the duration at the index without checking IsNull.
		/// </summary>
		public void ReplaceTimeZoneAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21827), index, newValue.ToString());
		}

		#endregion // TimeZone Accessor methods

		#region DaylightSaving Accessor methods

		/// <summary>
		/// DaylightSaving is required exactly once. Its values are DaylightSavingType objects.
		/// </summary>
		public static int GetDaylightSavingMinCount()
		{
			return 1;
		}

		public static int DaylightSavingMinCount
		{
			get
			{
				return GetDaylightSavingMinCount();
			}
		}


		public static int GetDaylightSavingMaxCount()
		{
			return 1;
		}

		public static int DaylightSavingMaxCount
		{
			get
			{
				return GetDaylightSavingMaxCount();
			}
		}

		/// <summary>
		/// Live count; 1 when the limits are met.
		/// </summary>
		public int GetDaylightSavingCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21834));
		}

		public int DaylightSavingCount
		{
			get
			{
				return GetDaylightSavingCount();
			}
		}

		public bool HasDaylightSaving()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834));
		}

		public DaylightSavingType NewDaylightSaving()
		{
			return new DaylightSavingType();
		}

		/// <summary>
		/// Builds a DaylightSavingType from the child's text.
		/// </summary>
		public DaylightSavingType GetDaylightSavingAt(int index)
		{
			return new DaylightSavingType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), index)));
		}

		public System.Xml.XmlNode GetStartingDaylightSavingCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834));
		}

		public System.Xml.XmlNode GetAdvancedDaylightSavingCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), curNode);
		}

		/// <summary>
		/// InnerText of the cursor node goes into DaylightSavingType.
		/// </summary>
		public DaylightSavingType GetDaylightSavingValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new DaylightSavingType(curNode.InnerText);
		}

		public DaylightSavingType GetDaylightSaving()
		{
			return GetDaylightSavingAt(0);
		}

		public DaylightSavingType DaylightSaving
		{
			get
			{
				return GetDaylightSavingAt(0);
			}
		}

		public void RemoveDaylightSavingAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), index);
		}

		public void RemoveDaylightSaving()
		{
			RemoveDaylightSavingAt(0);
		}

		/// <summary>
		/// Returns null and writes nothing when newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddDaylightSaving(DaylightSavingType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), newValue.ToString());
			}
			return null;
		}

		public void InsertDaylightSavingAt(DaylightSavingType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at that index with no null check.
		/// </summary>
		public void ReplaceDaylightSavingAt(DaylightSavingType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21834), index, newValue.ToString());
		}

		#endregion // DaylightSaving Accessor methods

		#region Sensor Accessor methods

		/// <summary>
		/// Sensor is the only kind here that may repeat. At least one is expected and the maximum
		/// is int.MaxValue, which stands for no upper limit.
		/// </summary>
		public static int GetSensorMinCount()
		{
			return 1;
		}

		public static int SensorMinCount
		{
			get
			{
				return GetSensorMinCount();
			}
		}


		public static int GetSensorMaxCount()
		{
			return int.MaxValue;
		}

		public static int SensorMaxCount
		{
			get
			{
				return GetSensorMaxCount();
			}
		}

		/// <summary>
		/// Counts every Sensor child, so it can be any value from 0 up.
		/// </summary>
		public int GetSensorCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(18110));
		}

		public int SensorCount
		{
			get
			{
				return GetSensorCount();
			}
		}

		/// <summary>
		/// True while at least one sensor remains. RemoveSensor loops on this.
		/// </summary>
		public bool HasSensor()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(18110));
		}

		/// <summary>
		/// Unlike the simple kinds, this creates a real XmlElement in this element's owner document
		/// through XmlDocument.CreateElement(name, namespaceURI) with an empty namespace URI. The
		/// element is created but not attached, so it appears in the tree only after AddSensor,
		/// InsertSensorAt or ReplaceSensorAt.
		/// </summary>
		public SensorType2 NewSensor()
		{
			return new SensorType2(domNode.OwnerDocument.CreateElement(n.agy(18110),""));
		}

		/// <summary>
		/// Wraps the DOM node itself in a SensorType2 instead of copying its text, because a sensor
		/// is a structured element rather than a single value.
		/// </summary>
		public SensorType2 GetSensorAt(int index)
		{
			return new SensorType2(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(18110), index));
		}

		public System.Xml.XmlNode GetStartingSensorCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(18110));
		}

		public System.Xml.XmlNode GetAdvancedSensorCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(18110), curNode);
		}

		/// <summary>
		/// Builds the SensorType2 from the cursor node rather than from its InnerText, matching how
		/// GetSensorAt works.
		/// </summary>
		public SensorType2 GetSensorValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new SensorType2(curNode);
		}

		/// <summary>
		/// Returns the first sensor only. Use GetSensorAt, the cursor methods or MySensors to reach
		/// the others.
		/// </summary>
		public SensorType2 GetSensor()
		{
			return GetSensorAt(0);
		}

		public SensorType2 Sensor
		{
			get
			{
				return GetSensorAt(0);
			}
		}

		public void RemoveSensorAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(18110), index);
		}

		/// <summary>
		/// Unlike every other Remove method in this class, this one clears all children of its
		/// kind. It removes index 0 until HasSensor is false: with three sensors it removes at
		/// index 0 three times and stops.
		/// </summary>
		public void RemoveSensor()
		{
			while (HasSensor())
			RemoveSensorAt(0);
		}

		/// <summary>
		/// Hands the SensorType2 to AppendDomElement instead of writing text. There is no IsNull
		/// check here; what happens to the passed element is decided in AppendDomElement.
		/// </summary>
		public System.Xml.XmlNode AddSensor(SensorType2 newValue)
		{
			return AppendDomElement("", n.agy(18110), newValue);
		}

		/// <summary>
		/// Inserts the sensor element at the given position among Sensor children through
		/// InsertDomElementAt.
		/// </summary>
		public void InsertSensorAt(SensorType2 newValue, int index)
		{
			InsertDomElementAt("", n.agy(18110), index, newValue);
		}

		/// <summary>
		/// Replaces the sensor at that index with the given element through ReplaceDomElementAt.
		/// </summary>
		public void ReplaceSensorAt(SensorType2 newValue, int index)
		{
			ReplaceDomElementAt("", n.agy(18110), index, newValue);
		}

		#endregion // Sensor Accessor methods

		#region TemperatureUnit Accessor methods

		/// <summary>
		/// TemperatureUnit is required exactly once. Its values are TemperatureUnitType objects.
		/// </summary>
		public static int GetTemperatureUnitMinCount()
		{
			return 1;
		}

		public static int TemperatureUnitMinCount
		{
			get
			{
				return GetTemperatureUnitMinCount();
			}
		}


		public static int GetTemperatureUnitMaxCount()
		{
			return 1;
		}

		public static int TemperatureUnitMaxCount
		{
			get
			{
				return GetTemperatureUnitMaxCount();
			}
		}

		/// <summary>
		/// Live count of TemperatureUnit children.
		/// </summary>
		public int GetTemperatureUnitCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21851));
		}

		public int TemperatureUnitCount
		{
			get
			{
				return GetTemperatureUnitCount();
			}
		}

		public bool HasTemperatureUnit()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851));
		}

		public TemperatureUnitType NewTemperatureUnit()
		{
			return new TemperatureUnitType();
		}

		/// <summary>
		/// Parses the chosen child's text into a TemperatureUnitType.
		/// </summary>
		public TemperatureUnitType GetTemperatureUnitAt(int index)
		{
			return new TemperatureUnitType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), index)));
		}

		public System.Xml.XmlNode GetStartingTemperatureUnitCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851));
		}

		public System.Xml.XmlNode GetAdvancedTemperatureUnitCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), curNode);
		}

		/// <summary>
		/// The cursor reader uses InnerText.
		/// </summary>
		public TemperatureUnitType GetTemperatureUnitValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new TemperatureUnitType(curNode.InnerText);
		}

		public TemperatureUnitType GetTemperatureUnit()
		{
			return GetTemperatureUnitAt(0);
		}

		public TemperatureUnitType TemperatureUnit
		{
			get
			{
				return GetTemperatureUnitAt(0);
			}
		}

		public void RemoveTemperatureUnitAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), index);
		}

		public void RemoveTemperatureUnit()
		{
			RemoveTemperatureUnitAt(0);
		}

		/// <summary>
		/// Writes nothing and returns null for an IsNull value.
		/// </summary>
		public System.Xml.XmlNode AddTemperatureUnit(TemperatureUnitType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), newValue.ToString());
			}
			return null;
		}

		public void InsertTemperatureUnitAt(TemperatureUnitType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the text at the index with no IsNull check.
		/// </summary>
		public void ReplaceTemperatureUnitAt(TemperatureUnitType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21851), index, newValue.ToString());
		}

		#endregion // TemperatureUnit Accessor methods

		#region DecimalSeparator Accessor methods

		/// <summary>
		/// DecimalSeparator is required exactly once. Its values are DecimalSeparatorType objects.
		/// </summary>
		public static int GetDecimalSeparatorMinCount()
		{
			return 1;
		}

		public static int DecimalSeparatorMinCount
		{
			get
			{
				return GetDecimalSeparatorMinCount();
			}
		}


		public static int GetDecimalSeparatorMaxCount()
		{
			return 1;
		}

		public static int DecimalSeparatorMaxCount
		{
			get
			{
				return GetDecimalSeparatorMaxCount();
			}
		}

		/// <summary>
		/// Live count of DecimalSeparator children.
		/// </summary>
		public int GetDecimalSeparatorCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21867));
		}

		public int DecimalSeparatorCount
		{
			get
			{
				return GetDecimalSeparatorCount();
			}
		}

		public bool HasDecimalSeparator()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867));
		}

		public DecimalSeparatorType NewDecimalSeparator()
		{
			return new DecimalSeparatorType();
		}

		/// <summary>
		/// Builds a DecimalSeparatorType from the child's text each call.
		/// </summary>
		public DecimalSeparatorType GetDecimalSeparatorAt(int index)
		{
			return new DecimalSeparatorType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), index)));
		}

		public System.Xml.XmlNode GetStartingDecimalSeparatorCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867));
		}

		public System.Xml.XmlNode GetAdvancedDecimalSeparatorCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), curNode);
		}

		/// <summary>
		/// InnerText of the cursor node feeds DecimalSeparatorType.
		/// </summary>
		public DecimalSeparatorType GetDecimalSeparatorValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new DecimalSeparatorType(curNode.InnerText);
		}

		public DecimalSeparatorType GetDecimalSeparator()
		{
			return GetDecimalSeparatorAt(0);
		}

		public DecimalSeparatorType DecimalSeparator
		{
			get
			{
				return GetDecimalSeparatorAt(0);
			}
		}

		public void RemoveDecimalSeparatorAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), index);
		}

		public void RemoveDecimalSeparator()
		{
			RemoveDecimalSeparatorAt(0);
		}

		/// <summary>
		/// Adds the child only when newValue is not IsNull.
		/// </summary>
		public System.Xml.XmlNode AddDecimalSeparator(DecimalSeparatorType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), newValue.ToString());
			}
			return null;
		}

		public void InsertDecimalSeparatorAt(DecimalSeparatorType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replacement without a null check.
		/// </summary>
		public void ReplaceDecimalSeparatorAt(DecimalSeparatorType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21867), index, newValue.ToString());
		}

		#endregion // DecimalSeparator Accessor methods

		#region DateFormat Accessor methods

		/// <summary>
		/// DateFormat is required exactly once. Its values are DateFormatType objects.
		/// </summary>
		public static int GetDateFormatMinCount()
		{
			return 1;
		}

		public static int DateFormatMinCount
		{
			get
			{
				return GetDateFormatMinCount();
			}
		}


		public static int GetDateFormatMaxCount()
		{
			return 1;
		}

		public static int DateFormatMaxCount
		{
			get
			{
				return GetDateFormatMaxCount();
			}
		}

		/// <summary>
		/// Live count of DateFormat children.
		/// </summary>
		public int GetDateFormatCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21882));
		}

		public int DateFormatCount
		{
			get
			{
				return GetDateFormatCount();
			}
		}

		public bool HasDateFormat()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882));
		}

		public DateFormatType NewDateFormat()
		{
			return new DateFormatType();
		}

		/// <summary>
		/// A new DateFormatType from the chosen child's text.
		/// </summary>
		public DateFormatType GetDateFormatAt(int index)
		{
			return new DateFormatType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), index)));
		}

		public System.Xml.XmlNode GetStartingDateFormatCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882));
		}

		public System.Xml.XmlNode GetAdvancedDateFormatCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), curNode);
		}

		/// <summary>
		/// Cursor read through InnerText.
		/// </summary>
		public DateFormatType GetDateFormatValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new DateFormatType(curNode.InnerText);
		}

		public DateFormatType GetDateFormat()
		{
			return GetDateFormatAt(0);
		}

		public DateFormatType DateFormat
		{
			get
			{
				return GetDateFormatAt(0);
			}
		}

		public void RemoveDateFormatAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), index);
		}

		public void RemoveDateFormat()
		{
			RemoveDateFormatAt(0);
		}

		/// <summary>
		/// Returns null without writing for an IsNull value.
		/// </summary>
		public System.Xml.XmlNode AddDateFormat(DateFormatType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), newValue.ToString());
			}
			return null;
		}

		public void InsertDateFormatAt(DateFormatType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at that index regardless of IsNull.
		/// </summary>
		public void ReplaceDateFormatAt(DateFormatType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21882), index, newValue.ToString());
		}

		#endregion // DateFormat Accessor methods

		#region TimeFormat Accessor methods

		/// <summary>
		/// TimeFormat is required exactly once. Its values are TimeFormatType objects.
		/// </summary>
		public static int GetTimeFormatMinCount()
		{
			return 1;
		}

		public static int TimeFormatMinCount
		{
			get
			{
				return GetTimeFormatMinCount();
			}
		}


		public static int GetTimeFormatMaxCount()
		{
			return 1;
		}

		public static int TimeFormatMaxCount
		{
			get
			{
				return GetTimeFormatMaxCount();
			}
		}

		/// <summary>
		/// Live count of TimeFormat children.
		/// </summary>
		public int GetTimeFormatCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21647));
		}

		public int TimeFormatCount
		{
			get
			{
				return GetTimeFormatCount();
			}
		}

		public bool HasTimeFormat()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647));
		}

		public TimeFormatType NewTimeFormat()
		{
			return new TimeFormatType();
		}

		/// <summary>
		/// Parses the child's text into a TimeFormatType.
		/// </summary>
		public TimeFormatType GetTimeFormatAt(int index)
		{
			return new TimeFormatType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), index)));
		}

		public System.Xml.XmlNode GetStartingTimeFormatCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647));
		}

		public System.Xml.XmlNode GetAdvancedTimeFormatCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), curNode);
		}

		/// <summary>
		/// InnerText feeds TimeFormatType.
		/// </summary>
		public TimeFormatType GetTimeFormatValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new TimeFormatType(curNode.InnerText);
		}

		public TimeFormatType GetTimeFormat()
		{
			return GetTimeFormatAt(0);
		}

		public TimeFormatType TimeFormat
		{
			get
			{
				return GetTimeFormatAt(0);
			}
		}

		public void RemoveTimeFormatAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), index);
		}

		public void RemoveTimeFormat()
		{
			RemoveTimeFormatAt(0);
		}

		/// <summary>
		/// Appends only non-null values and returns the new node.
		/// </summary>
		public System.Xml.XmlNode AddTimeFormat(TimeFormatType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), newValue.ToString());
			}
			return null;
		}

		public void InsertTimeFormatAt(TimeFormatType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull check on replacement.
		/// </summary>
		public void ReplaceTimeFormatAt(TimeFormatType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21647), index, newValue.ToString());
		}

		#endregion // TimeFormat Accessor methods

		#region Language Accessor methods

		/// <summary>
		/// Language is required exactly once and is held as a plain SchemaString, so any text is
		/// accepted as its value.
		/// </summary>
		public static int GetLanguageMinCount()
		{
			return 1;
		}

		public static int LanguageMinCount
		{
			get
			{
				return GetLanguageMinCount();
			}
		}


		public static int GetLanguageMaxCount()
		{
			return 1;
		}

		public static int LanguageMaxCount
		{
			get
			{
				return GetLanguageMaxCount();
			}
		}

		/// <summary>
		/// Live count of Language children.
		/// </summary>
		public int GetLanguageCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21648));
		}

		public int LanguageCount
		{
			get
			{
				return GetLanguageCount();
			}
		}

		public bool HasLanguage()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648));
		}

		/// <summary>
		/// A new, empty SchemaString. Whether it reports IsNull before a value is set decides
		/// whether AddLanguage writes it.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewLanguage()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}

		/// <summary>
		/// Wraps the child's text in a SchemaString with no further parsing by this class.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLanguageAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), index)));
		}

		public System.Xml.XmlNode GetStartingLanguageCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648));
		}

		public System.Xml.XmlNode GetAdvancedLanguageCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), curNode);
		}

		/// <summary>
		/// Cursor read into a SchemaString from InnerText.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLanguageValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLanguage()
		{
			return GetLanguageAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Language
		{
			get
			{
				return GetLanguageAt(0);
			}
		}

		public void RemoveLanguageAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), index);
		}

		public void RemoveLanguage()
		{
			RemoveLanguageAt(0);
		}

		/// <summary>
		/// Writes the string's text as a new child unless it reports IsNull, and returns the node
		/// or null.
		/// </summary>
		public System.Xml.XmlNode AddLanguage(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), newValue.ToString());
			}
			return null;
		}

		public void InsertLanguageAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the text at the index with no IsNull check.
		/// </summary>
		public void ReplaceLanguageAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21648), index, newValue.ToString());
		}

		#endregion // Language Accessor methods

		#region PDFCustomizing Accessor methods

		/// <summary>
		/// PDFCustomizing is required exactly once. Its values are PDFCustomizingType objects.
		/// </summary>
		public static int GetPDFCustomizingMinCount()
		{
			return 1;
		}

		public static int PDFCustomizingMinCount
		{
			get
			{
				return GetPDFCustomizingMinCount();
			}
		}


		public static int GetPDFCustomizingMaxCount()
		{
			return 1;
		}

		public static int PDFCustomizingMaxCount
		{
			get
			{
				return GetPDFCustomizingMaxCount();
			}
		}

		/// <summary>
		/// Live count of PDFCustomizing children; PDFCustomizingLiberoC, just below, has its own
		/// key.
		/// </summary>
		public int GetPDFCustomizingCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21659));
		}

		public int PDFCustomizingCount
		{
			get
			{
				return GetPDFCustomizingCount();
			}
		}

		public bool HasPDFCustomizing()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659));
		}

		public PDFCustomizingType NewPDFCustomizing()
		{
			return new PDFCustomizingType();
		}

		/// <summary>
		/// Builds a PDFCustomizingType from the child's text.
		/// </summary>
		public PDFCustomizingType GetPDFCustomizingAt(int index)
		{
			return new PDFCustomizingType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), index)));
		}

		public System.Xml.XmlNode GetStartingPDFCustomizingCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659));
		}

		public System.Xml.XmlNode GetAdvancedPDFCustomizingCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), curNode);
		}

		/// <summary>
		/// InnerText of the cursor node feeds PDFCustomizingType.
		/// </summary>
		public PDFCustomizingType GetPDFCustomizingValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new PDFCustomizingType(curNode.InnerText);
		}

		public PDFCustomizingType GetPDFCustomizing()
		{
			return GetPDFCustomizingAt(0);
		}

		public PDFCustomizingType PDFCustomizing
		{
			get
			{
				return GetPDFCustomizingAt(0);
			}
		}

		public void RemovePDFCustomizingAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), index);
		}

		public void RemovePDFCustomizing()
		{
			RemovePDFCustomizingAt(0);
		}

		/// <summary>
		/// Skips IsNull values and returns null for them.
		/// </summary>
		public System.Xml.XmlNode AddPDFCustomizing(PDFCustomizingType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), newValue.ToString());
			}
			return null;
		}

		public void InsertPDFCustomizingAt(PDFCustomizingType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at the index with no null check.
		/// </summary>
		public void ReplacePDFCustomizingAt(PDFCustomizingType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21659), index, newValue.ToString());
		}

		#endregion // PDFCustomizing Accessor methods

		#region PDFCustomizingLiberoC Accessor methods

		/// <summary>
		/// PDFCustomizingLiberoC is optional (minimum 0, maximum 1) and is held as a SchemaLong, so
		/// its text is parsed as a 64-bit integer.
		/// </summary>
		public static int GetPDFCustomizingLiberoCMinCount()
		{
			return 0;
		}

		public static int PDFCustomizingLiberoCMinCount
		{
			get
			{
				return GetPDFCustomizingLiberoCMinCount();
			}
		}


		public static int GetPDFCustomizingLiberoCMaxCount()
		{
			return 1;
		}

		public static int PDFCustomizingLiberoCMaxCount
		{
			get
			{
				return GetPDFCustomizingLiberoCMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 when the optional element is absent.
		/// </summary>
		public int GetPDFCustomizingLiberoCCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21672));
		}

		public int PDFCustomizingLiberoCCount
		{
			get
			{
				return GetPDFCustomizingLiberoCCount();
			}
		}

		public bool HasPDFCustomizingLiberoC()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672));
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong NewPDFCustomizingLiberoC()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong();
		}

		/// <summary>
		/// Parses the child's text as a SchemaLong. Text that does not parse is left to the
		/// SchemaLong constructor.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong GetPDFCustomizingLiberoCAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), index)));
		}

		public System.Xml.XmlNode GetStartingPDFCustomizingLiberoCCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672));
		}

		public System.Xml.XmlNode GetAdvancedPDFCustomizingLiberoCCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), curNode);
		}

		/// <summary>
		/// Cursor read: InnerText is parsed into a SchemaLong.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong GetPDFCustomizingLiberoCValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0 without a presence check. For this optional kind, call
		/// HasPDFCustomizingLiberoC first.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong GetPDFCustomizingLiberoC()
		{
			return GetPDFCustomizingLiberoCAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong PDFCustomizingLiberoC
		{
			get
			{
				return GetPDFCustomizingLiberoCAt(0);
			}
		}

		public void RemovePDFCustomizingLiberoCAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), index);
		}

		public void RemovePDFCustomizingLiberoC()
		{
			RemovePDFCustomizingLiberoCAt(0);
		}

		/// <summary>
		/// Writes the number's text as a new child unless newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddPDFCustomizingLiberoC(FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), newValue.ToString());
			}
			return null;
		}

		public void InsertPDFCustomizingLiberoCAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces with ToString() of the SchemaLong and no IsNull check.
		/// </summary>
		public void ReplacePDFCustomizingLiberoCAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21672), index, newValue.ToString());
		}

		#endregion // PDFCustomizingLiberoC Accessor methods

		#region ShowProfileIDOnLCD Accessor methods

		/// <summary>
		/// ShowProfileIDOnLCD is optional (0..1). Its values are ShowProfileIDOnLCDType objects.
		/// </summary>
		public static int GetShowProfileIDOnLCDMinCount()
		{
			return 0;
		}

		public static int ShowProfileIDOnLCDMinCount
		{
			get
			{
				return GetShowProfileIDOnLCDMinCount();
			}
		}


		public static int GetShowProfileIDOnLCDMaxCount()
		{
			return 1;
		}

		public static int ShowProfileIDOnLCDMaxCount
		{
			get
			{
				return GetShowProfileIDOnLCDMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 for a document without this element.
		/// </summary>
		public int GetShowProfileIDOnLCDCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21702));
		}

		public int ShowProfileIDOnLCDCount
		{
			get
			{
				return GetShowProfileIDOnLCDCount();
			}
		}

		public bool HasShowProfileIDOnLCD()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702));
		}

		public ShowProfileIDOnLCDType NewShowProfileIDOnLCD()
		{
			return new ShowProfileIDOnLCDType();
		}

		/// <summary>
		/// Builds a ShowProfileIDOnLCDType from the child's text.
		/// </summary>
		public ShowProfileIDOnLCDType GetShowProfileIDOnLCDAt(int index)
		{
			return new ShowProfileIDOnLCDType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), index)));
		}

		public System.Xml.XmlNode GetStartingShowProfileIDOnLCDCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702));
		}

		public System.Xml.XmlNode GetAdvancedShowProfileIDOnLCDCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), curNode);
		}

		/// <summary>
		/// Cursor read through InnerText.
		/// </summary>
		public ShowProfileIDOnLCDType GetShowProfileIDOnLCDValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new ShowProfileIDOnLCDType(curNode.InnerText);
		}

		/// <summary>
		/// For this optional kind, check HasShowProfileIDOnLCD before reading index 0.
		/// </summary>
		public ShowProfileIDOnLCDType GetShowProfileIDOnLCD()
		{
			return GetShowProfileIDOnLCDAt(0);
		}

		public ShowProfileIDOnLCDType ShowProfileIDOnLCD
		{
			get
			{
				return GetShowProfileIDOnLCDAt(0);
			}
		}

		public void RemoveShowProfileIDOnLCDAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), index);
		}

		public void RemoveShowProfileIDOnLCD()
		{
			RemoveShowProfileIDOnLCDAt(0);
		}

		/// <summary>
		/// Appends only a non-null value, returning the new node or null.
		/// </summary>
		public System.Xml.XmlNode AddShowProfileIDOnLCD(ShowProfileIDOnLCDType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), newValue.ToString());
			}
			return null;
		}

		public void InsertShowProfileIDOnLCDAt(ShowProfileIDOnLCDType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull check on the replacement value.
		/// </summary>
		public void ReplaceShowProfileIDOnLCDAt(ShowProfileIDOnLCDType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21702), index, newValue.ToString());
		}

		#endregion // ShowProfileIDOnLCD Accessor methods

		#region StartScreen Accessor methods

		/// <summary>
		/// StartScreen is optional (0..1). Its values are StartScreenType objects.
		/// </summary>
		public static int GetStartScreenMinCount()
		{
			return 0;
		}

		public static int StartScreenMinCount
		{
			get
			{
				return GetStartScreenMinCount();
			}
		}


		public static int GetStartScreenMaxCount()
		{
			return 1;
		}

		public static int StartScreenMaxCount
		{
			get
			{
				return GetStartScreenMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 for a document without this element.
		/// </summary>
		public int GetStartScreenCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21715));
		}

		public int StartScreenCount
		{
			get
			{
				return GetStartScreenCount();
			}
		}

		public bool HasStartScreen()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715));
		}

		public StartScreenType NewStartScreen()
		{
			return new StartScreenType();
		}

		/// <summary>
		/// Wraps the chosen child's text in a StartScreenType.
		/// </summary>
		public StartScreenType GetStartScreenAt(int index)
		{
			return new StartScreenType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), index)));
		}

		public System.Xml.XmlNode GetStartingStartScreenCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715));
		}

		public System.Xml.XmlNode GetAdvancedStartScreenCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), curNode);
		}

		/// <summary>
		/// InnerText feeds StartScreenType.
		/// </summary>
		public StartScreenType GetStartScreenValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new StartScreenType(curNode.InnerText);
		}

		/// <summary>
		/// Index 0 may be absent for this optional kind; call HasStartScreen first.
		/// </summary>
		public StartScreenType GetStartScreen()
		{
			return GetStartScreenAt(0);
		}

		public StartScreenType StartScreen
		{
			get
			{
				return GetStartScreenAt(0);
			}
		}

		public void RemoveStartScreenAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), index);
		}

		public void RemoveStartScreen()
		{
			RemoveStartScreenAt(0);
		}

		/// <summary>
		/// Returns null without writing for an IsNull value.
		/// </summary>
		public System.Xml.XmlNode AddStartScreen(StartScreenType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), newValue.ToString());
			}
			return null;
		}

		public void InsertStartScreenAt(StartScreenType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Overwrites the text at the index regardless of IsNull.
		/// </summary>
		public void ReplaceStartScreenAt(StartScreenType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21715), index, newValue.ToString());
		}

		#endregion // StartScreen Accessor methods

		#region MKTActivationEnergy Accessor methods

		/// <summary>
		/// MKTActivationEnergy is optional (0..1) and is held as a SchemaInt, so its text is parsed
		/// as a 32-bit integer.
		/// </summary>
		public static int GetMKTActivationEnergyMinCount()
		{
			return 0;
		}

		public static int MKTActivationEnergyMinCount
		{
			get
			{
				return GetMKTActivationEnergyMinCount();
			}
		}


		public static int GetMKTActivationEnergyMaxCount()
		{
			return 1;
		}

		public static int MKTActivationEnergyMaxCount
		{
			get
			{
				return GetMKTActivationEnergyMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 when the optional element is absent.
		/// </summary>
		public int GetMKTActivationEnergyCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21735));
		}

		public int MKTActivationEnergyCount
		{
			get
			{
				return GetMKTActivationEnergyCount();
			}
		}

		public bool HasMKTActivationEnergy()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735));
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt NewMKTActivationEnergy()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt();
		}

		/// <summary>
		/// Parses the child's text as a SchemaInt on every call.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMKTActivationEnergyAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), index)));
		}

		public System.Xml.XmlNode GetStartingMKTActivationEnergyCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735));
		}

		public System.Xml.XmlNode GetAdvancedMKTActivationEnergyCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), curNode);
		}

		/// <summary>
		/// Cursor read: InnerText parsed as a SchemaInt.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMKTActivationEnergyValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0 without checking presence first; call HasMKTActivationEnergy before it.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt GetMKTActivationEnergy()
		{
			return GetMKTActivationEnergyAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt MKTActivationEnergy
		{
			get
			{
				return GetMKTActivationEnergyAt(0);
			}
		}

		public void RemoveMKTActivationEnergyAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), index);
		}

		public void RemoveMKTActivationEnergy()
		{
			RemoveMKTActivationEnergyAt(0);
		}

		/// <summary>
		/// Writes the integer's text as a new child unless newValue reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddMKTActivationEnergy(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), newValue.ToString());
			}
			return null;
		}

		public void InsertMKTActivationEnergyAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces with ToString() of the SchemaInt and no IsNull check.
		/// </summary>
		public void ReplaceMKTActivationEnergyAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21735), index, newValue.ToString());
		}

		#endregion // MKTActivationEnergy Accessor methods

		#region AlarmPrefixToFilename Accessor methods

		/// <summary>
		/// AlarmPrefixToFilename is optional (0..1). Its values are AlarmPrefixToFilenameType
		/// objects.
		/// </summary>
		public static int GetAlarmPrefixToFilenameMinCount()
		{
			return 0;
		}

		public static int AlarmPrefixToFilenameMinCount
		{
			get
			{
				return GetAlarmPrefixToFilenameMinCount();
			}
		}


		public static int GetAlarmPrefixToFilenameMaxCount()
		{
			return 1;
		}

		public static int AlarmPrefixToFilenameMaxCount
		{
			get
			{
				return GetAlarmPrefixToFilenameMaxCount();
			}
		}

		/// <summary>
		/// Gives 0 when the element is absent.
		/// </summary>
		public int GetAlarmPrefixToFilenameCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21747));
		}

		public int AlarmPrefixToFilenameCount
		{
			get
			{
				return GetAlarmPrefixToFilenameCount();
			}
		}

		public bool HasAlarmPrefixToFilename()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747));
		}

		public AlarmPrefixToFilenameType NewAlarmPrefixToFilename()
		{
			return new AlarmPrefixToFilenameType();
		}

		/// <summary>
		/// Builds an AlarmPrefixToFilenameType from the child's text.
		/// </summary>
		public AlarmPrefixToFilenameType GetAlarmPrefixToFilenameAt(int index)
		{
			return new AlarmPrefixToFilenameType(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), index)));
		}

		public System.Xml.XmlNode GetStartingAlarmPrefixToFilenameCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747));
		}

		public System.Xml.XmlNode GetAdvancedAlarmPrefixToFilenameCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), curNode);
		}

		/// <summary>
		/// InnerText of the cursor node feeds AlarmPrefixToFilenameType.
		/// </summary>
		public AlarmPrefixToFilenameType GetAlarmPrefixToFilenameValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new AlarmPrefixToFilenameType(curNode.InnerText);
		}

		/// <summary>
		/// For this optional kind, check HasAlarmPrefixToFilename before reading index 0.
		/// </summary>
		public AlarmPrefixToFilenameType GetAlarmPrefixToFilename()
		{
			return GetAlarmPrefixToFilenameAt(0);
		}

		public AlarmPrefixToFilenameType AlarmPrefixToFilename
		{
			get
			{
				return GetAlarmPrefixToFilenameAt(0);
			}
		}

		public void RemoveAlarmPrefixToFilenameAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), index);
		}

		public void RemoveAlarmPrefixToFilename()
		{
			RemoveAlarmPrefixToFilenameAt(0);
		}

		/// <summary>
		/// Appends only a non-null value, returning the new node or null.
		/// </summary>
		public System.Xml.XmlNode AddAlarmPrefixToFilename(AlarmPrefixToFilenameType newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), newValue.ToString());
			}
			return null;
		}

		public void InsertAlarmPrefixToFilenameAt(AlarmPrefixToFilenameType newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), index, newValue.ToString());
			}
		}

		/// <summary>
		/// No IsNull check on replacement.
		/// </summary>
		public void ReplaceAlarmPrefixToFilenameAt(AlarmPrefixToFilenameType newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21747), index, newValue.ToString());
		}

		#endregion // AlarmPrefixToFilename Accessor methods

		#region LastConfigurationBy Accessor methods

		/// <summary>
		/// LastConfigurationBy is required exactly once and is held as a plain SchemaString.
		/// </summary>
		public static int GetLastConfigurationByMinCount()
		{
			return 1;
		}

		public static int LastConfigurationByMinCount
		{
			get
			{
				return GetLastConfigurationByMinCount();
			}
		}


		public static int GetLastConfigurationByMaxCount()
		{
			return 1;
		}

		public static int LastConfigurationByMaxCount
		{
			get
			{
				return GetLastConfigurationByMaxCount();
			}
		}

		/// <summary>
		/// Live count of LastConfigurationBy children.
		/// </summary>
		public int GetLastConfigurationByCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21513));
		}

		public int LastConfigurationByCount
		{
			get
			{
				return GetLastConfigurationByCount();
			}
		}

		public bool HasLastConfigurationBy()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513));
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString NewLastConfigurationBy()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString();
		}

		/// <summary>
		/// Wraps the child's text in a SchemaString with no further parsing here.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLastConfigurationByAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), index)));
		}

		public System.Xml.XmlNode GetStartingLastConfigurationByCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513));
		}

		public System.Xml.XmlNode GetAdvancedLastConfigurationByCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), curNode);
		}

		/// <summary>
		/// Cursor read into a SchemaString from InnerText.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLastConfigurationByValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaString(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString GetLastConfigurationBy()
		{
			return GetLastConfigurationByAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString LastConfigurationBy
		{
			get
			{
				return GetLastConfigurationByAt(0);
			}
		}

		public void RemoveLastConfigurationByAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), index);
		}

		public void RemoveLastConfigurationBy()
		{
			RemoveLastConfigurationByAt(0);
		}

		/// <summary>
		/// Writes the string's text as a new child unless it reports IsNull.
		/// </summary>
		public System.Xml.XmlNode AddLastConfigurationBy(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), newValue.ToString());
			}
			return null;
		}

		public void InsertLastConfigurationByAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces the text at the index with no IsNull check.
		/// </summary>
		public void ReplaceLastConfigurationByAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaString newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21513), index, newValue.ToString());
		}

		#endregion // LastConfigurationBy Accessor methods

		#region LastConfigurationTime Accessor methods

		/// <summary>
		/// LastConfigurationTime is required exactly once and is held as a SchemaDateTime, so its
		/// text is parsed as a date-time value.
		/// </summary>
		public static int GetLastConfigurationTimeMinCount()
		{
			return 1;
		}

		public static int LastConfigurationTimeMinCount
		{
			get
			{
				return GetLastConfigurationTimeMinCount();
			}
		}


		public static int GetLastConfigurationTimeMaxCount()
		{
			return 1;
		}

		public static int LastConfigurationTimeMaxCount
		{
			get
			{
				return GetLastConfigurationTimeMaxCount();
			}
		}

		/// <summary>
		/// Live count of LastConfigurationTime children.
		/// </summary>
		public int GetLastConfigurationTimeCount()
		{
			return DomChildCount(Altova.Xml.Node.NodeType.Element, "", n.agy(21541));
		}

		public int LastConfigurationTimeCount
		{
			get
			{
				return GetLastConfigurationTimeCount();
			}
		}

		public bool HasLastConfigurationTime()
		{
			return HasDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541));
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime NewLastConfigurationTime()
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime();
		}

		/// <summary>
		/// Parses the chosen child's text into a SchemaDateTime. Text that does not parse is
		/// handled by the SchemaDateTime constructor.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetLastConfigurationTimeAt(int index)
		{
			return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime(Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), index)));
		}

		public System.Xml.XmlNode GetStartingLastConfigurationTimeCursor()
		{
			return GetDomFirstChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541));
		}

		public System.Xml.XmlNode GetAdvancedLastConfigurationTimeCursor(System.Xml.XmlNode curNode)
		{
			return GetDomNextChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), curNode);
		}

		/// <summary>
		/// Cursor read: InnerText parsed as a SchemaDateTime.
		/// </summary>
		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetLastConfigurationTimeValueAtCursor(System.Xml.XmlNode curNode)
		{
				if (curNode == null) throw new Altova.Xml.XmlException(n.agy(18119));
				return new FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime(curNode.InnerText);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime GetLastConfigurationTime()
		{
			return GetLastConfigurationTimeAt(0);
		}

		public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime LastConfigurationTime
		{
			get
			{
				return GetLastConfigurationTimeAt(0);
			}
		}

		public void RemoveLastConfigurationTimeAt(int index)
		{
			RemoveDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), index);
		}

		public void RemoveLastConfigurationTime()
		{
			RemoveLastConfigurationTimeAt(0);
		}

		/// <summary>
		/// Writes ToString() of the date-time as a new child unless newValue reports IsNull, and
		/// returns the node or null.
		/// </summary>
		public System.Xml.XmlNode AddLastConfigurationTime(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue)
		{
			if (!newValue.IsNull())
			{
				return AppendDomChild(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), newValue.ToString());
			}
			return null;
		}

		public void InsertLastConfigurationTimeAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue, int index)
		{
			if (!newValue.IsNull())
			{
				InsertDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), index, newValue.ToString());
			}
		}

		/// <summary>
		/// Replaces with the date-time's text and no IsNull check.
		/// </summary>
		public void ReplaceLastConfigurationTimeAt(FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(Altova.Xml.Node.NodeType.Element, "", n.agy(21541), index, newValue.ToString());
		}

		#endregion // LastConfigurationTime Accessor methods

        /// <summary>
        /// Points every collection field at this instance. Without this step, each collection's
        /// m_Parent would stay null, and the enumerator it hands out would throw
        /// NullReferenceException on its first MoveNext. All four constructors call it, and it must
        /// cover each field declared at the top of the class: a new kind added there but missed
        /// here could not be enumerated.
        /// </summary>
        private void This_constructor()
        {
            MyLogIntervals.Parent = this;
            MyLogModes.Parent = this;
            MyInspectionRanges.Parent = this;
            MyStartModes.Parent = this;
            MyStartDelays.Parent = this;
            MyStartDelayModes.Parent = this;
            MyInitialTransitStates.Parent = this;
            MyMinimumTransitTimes.Parent = this;
            MyButtonModes.Parent = this;
            MyDisplayModes.Parent = this;
            MyDisplayIndicators.Parent = this;
            MyTimeZones.Parent = this;
            MyDaylightSavings.Parent = this;
            MySensors.Parent = this;
            MyTemperatureUnits.Parent = this;
            MyDecimalSeparators.Parent = this;
            MyDateFormats.Parent = this;
            MyTimeFormats.Parent = this;
            MyLanguages.Parent = this;
            MyPDFCustomizings.Parent = this;
            MyPDFCustomizingLiberoCs.Parent = this;
            MyShowProfileIDOnLCDs.Parent = this;
            MyStartScreens.Parent = this;
            MyMKTActivationEnergys.Parent = this;
            MyAlarmPrefixToFilenames.Parent = this;
            MyLastConfigurationBys.Parent = this;
            MyLastConfigurationTimes.Parent = this;
        }
        /// <summary>
        /// A foreach source over LogInterval children. It stores only the parent, and each
        /// GetEnumerator call returns a new, independent enumerator, so nested or repeated loops do
        /// not interfere.
        /// </summary>
        public class LogIntervalCollection : IEnumerable
        {
            /// <summary>
            /// Setter only: the parent can be assigned but not read back through this property.
            /// </summary>
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public LogIntervalEnumerator GetEnumerator()
            {
                return new LogIntervalEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Walks LogInterval children by index, asking the parent for the count and the value on
        /// every step rather than taking a snapshot.
        /// </summary>
        public class LogIntervalEnumerator : IEnumerator
        {
            /// <summary>
            /// Starts at -1 so the first MoveNext lands on index 0; Reset puts it back there.
            /// </summary>
            int nIndex;
            ConfigurationType parent;
            public LogIntervalEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Advances first, then compares against the live count. With one child, the first call
            /// moves to 0 and returns true (0 &lt; 1); the second moves to 1 and returns false.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.LogIntervalCount);
            }
            /// <summary>
            /// Does not check nIndex, so read it only after MoveNext has returned true. Each read
            /// calls GetLogIntervalAt again and returns a fresh object.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration Current
            {
                get
                {
                    return (parent.GetLogIntervalAt(nIndex));
                }
            }
            /// <summary>
            /// The untyped IEnumerator view returns the same value as the typed Current.
            /// </summary>
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over LogMode children, bound by This_constructor to the owning instance.
        /// </summary>
        public class LogModeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public LogModeEnumerator GetEnumerator()
            {
                return new LogModeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over LogMode children that calls LogModeCount on every step.
        /// </summary>
        public class LogModeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public LogModeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Like the LogInterval version, it increments and then compares against the live
            /// LogModeCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.LogModeCount);
            }
            public LogModeType Current
            {
                get
                {
                    return (parent.GetLogModeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over InspectionRange children; it has no elements of its own.
        /// </summary>
        public class InspectionRangeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public InspectionRangeEnumerator GetEnumerator()
            {
                return new InspectionRangeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over InspectionRange children.
        /// </summary>
        public class InspectionRangeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public InspectionRangeEnumerator(ConfigurationType par)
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
                return (nIndex < parent.InspectionRangeCount);
            }
            /// <summary>
            /// Reads GetInspectionRangeAt at the current index each time. Read it only after
            /// MoveNext has returned true.
            /// </summary>
            public InspectionRangeType Current
            {
                get
                {
                    return (parent.GetInspectionRangeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over StartMode children.
        /// </summary>
        public class StartModeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public StartModeEnumerator GetEnumerator()
            {
                return new StartModeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over StartMode children.
        /// </summary>
        public class StartModeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public StartModeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Returns false on the very first call when no StartMode child exists, because 0 &lt;
            /// 0 is false.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.StartModeCount);
            }
            public StartModeType Current
            {
                get
                {
                    return (parent.GetStartModeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over StartDelay children, which yields SchemaDuration values.
        /// </summary>
        public class StartDelayCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public StartDelayEnumerator GetEnumerator()
            {
                return new StartDelayEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over StartDelay children.
        /// </summary>
        public class StartDelayEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public StartDelayEnumerator(ConfigurationType par)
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
                return (nIndex < parent.StartDelayCount);
            }
            /// <summary>
            /// Each read parses the current child's text into a new SchemaDuration.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration Current
            {
                get
                {
                    return (parent.GetStartDelayAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over StartDelayMode children.
        /// </summary>
        public class StartDelayModeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public StartDelayModeEnumerator GetEnumerator()
            {
                return new StartDelayModeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over StartDelayMode children.
        /// </summary>
        public class StartDelayModeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public StartDelayModeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against StartDelayModeCount, which is recounted on every step.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.StartDelayModeCount);
            }
            public StartDelayModeType Current
            {
                get
                {
                    return (parent.GetStartDelayModeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over InitialTransitState children.
        /// </summary>
        public class InitialTransitStateCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public InitialTransitStateEnumerator GetEnumerator()
            {
                return new InitialTransitStateEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over InitialTransitState children.
        /// </summary>
        public class InitialTransitStateEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public InitialTransitStateEnumerator(ConfigurationType par)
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
                return (nIndex < parent.InitialTransitStateCount);
            }
            /// <summary>
            /// Returns a fresh InitialTransitStateType from the child at nIndex on each read.
            /// </summary>
            public InitialTransitStateType Current
            {
                get
                {
                    return (parent.GetInitialTransitStateAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over the optional MinimumTransitTime children, so a foreach over it may
        /// run zero times.
        /// </summary>
        public class MinimumTransitTimeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public MinimumTransitTimeEnumerator GetEnumerator()
            {
                return new MinimumTransitTimeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over MinimumTransitTime children.
        /// </summary>
        public class MinimumTransitTimeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public MinimumTransitTimeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// When the optional element is absent, the first call compares 0 &lt; 0 and ends the
            /// loop without reading anything.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.MinimumTransitTimeCount);
            }
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration Current
            {
                get
                {
                    return (parent.GetMinimumTransitTimeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over ButtonMode children.
        /// </summary>
        public class ButtonModeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public ButtonModeEnumerator GetEnumerator()
            {
                return new ButtonModeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over ButtonMode children.
        /// </summary>
        public class ButtonModeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public ButtonModeEnumerator(ConfigurationType par)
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
                return (nIndex < parent.ButtonModeCount);
            }
            /// <summary>
            /// Reads GetButtonModeAt at nIndex; valid only after MoveNext has returned true.
            /// </summary>
            public ButtonModeType Current
            {
                get
                {
                    return (parent.GetButtonModeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over DisplayMode children.
        /// </summary>
        public class DisplayModeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public DisplayModeEnumerator GetEnumerator()
            {
                return new DisplayModeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over DisplayMode children.
        /// </summary>
        public class DisplayModeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public DisplayModeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against the live DisplayModeCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.DisplayModeCount);
            }
            public DisplayModeType Current
            {
                get
                {
                    return (parent.GetDisplayModeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over the optional DisplayIndicator children.
        /// </summary>
        public class DisplayIndicatorCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public DisplayIndicatorEnumerator GetEnumerator()
            {
                return new DisplayIndicatorEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over DisplayIndicator children.
        /// </summary>
        public class DisplayIndicatorEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public DisplayIndicatorEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Ends at once with no elements when no DisplayIndicator child exists.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.DisplayIndicatorCount);
            }
            public DisplayIndicatorType Current
            {
                get
                {
                    return (parent.GetDisplayIndicatorAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over TimeZone children, which yields SchemaDuration values.
        /// </summary>
        public class TimeZoneCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public TimeZoneEnumerator GetEnumerator()
            {
                return new TimeZoneEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over TimeZone children.
        /// </summary>
        public class TimeZoneEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public TimeZoneEnumerator(ConfigurationType par)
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
                return (nIndex < parent.TimeZoneCount);
            }
            /// <summary>
            /// Parses the current child's text as a SchemaDuration on each read.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDuration Current
            {
                get
                {
                    return (parent.GetTimeZoneAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over DaylightSaving children.
        /// </summary>
        public class DaylightSavingCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public DaylightSavingEnumerator GetEnumerator()
            {
                return new DaylightSavingEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over DaylightSaving children.
        /// </summary>
        public class DaylightSavingEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public DaylightSavingEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against DaylightSavingCount, recounted on every step.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.DaylightSavingCount);
            }
            public DaylightSavingType Current
            {
                get
                {
                    return (parent.GetDaylightSavingAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over Sensor children, the one kind that can hold many elements. It
        /// yields SchemaType2 wrappers around the sensor nodes.
        /// </summary>
        public class SensorCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public SensorEnumerator GetEnumerator()
            {
                return new SensorEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over Sensor children. Because the count is re-read on every step,
        /// removing sensors mid-walk changes what follows. For example, with three sensors,
        /// removing the first one while at index 0 makes the next step land on what was originally
        /// the third, skipping the second.
        /// </summary>
        public class SensorEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public SensorEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against the live SensorCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.SensorCount);
            }
            /// <summary>
            /// Wraps the sensor node at nIndex in a new SensorType2 on each read. Read it only
            /// after MoveNext has returned true.
            /// </summary>
            public SensorType2 Current
            {
                get
                {
                    return (parent.GetSensorAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over TemperatureUnit children.
        /// </summary>
        public class TemperatureUnitCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public TemperatureUnitEnumerator GetEnumerator()
            {
                return new TemperatureUnitEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over TemperatureUnit children.
        /// </summary>
        public class TemperatureUnitEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public TemperatureUnitEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live TemperatureUnitCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.TemperatureUnitCount);
            }
            public TemperatureUnitType Current
            {
                get
                {
                    return (parent.GetTemperatureUnitAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over DecimalSeparator children.
        /// </summary>
        public class DecimalSeparatorCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public DecimalSeparatorEnumerator GetEnumerator()
            {
                return new DecimalSeparatorEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over DecimalSeparator children.
        /// </summary>
        public class DecimalSeparatorEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public DecimalSeparatorEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against DecimalSeparatorCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.DecimalSeparatorCount);
            }
            public DecimalSeparatorType Current
            {
                get
                {
                    return (parent.GetDecimalSeparatorAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over DateFormat children.
        /// </summary>
        public class DateFormatCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public DateFormatEnumerator GetEnumerator()
            {
                return new DateFormatEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over DateFormat children.
        /// </summary>
        public class DateFormatEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public DateFormatEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live DateFormatCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.DateFormatCount);
            }
            public DateFormatType Current
            {
                get
                {
                    return (parent.GetDateFormatAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over TimeFormat children.
        /// </summary>
        public class TimeFormatCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public TimeFormatEnumerator GetEnumerator()
            {
                return new TimeFormatEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over TimeFormat children.
        /// </summary>
        public class TimeFormatEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public TimeFormatEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against TimeFormatCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.TimeFormatCount);
            }
            public TimeFormatType Current
            {
                get
                {
                    return (parent.GetTimeFormatAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over Language children, which yields SchemaString values.
        /// </summary>
        public class LanguageCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public LanguageEnumerator GetEnumerator()
            {
                return new LanguageEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over Language children.
        /// </summary>
        public class LanguageEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public LanguageEnumerator(ConfigurationType par)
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
                return (nIndex < parent.LanguageCount);
            }
            /// <summary>
            /// Returns a new SchemaString from the current child's text on each read.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
            {
                get
                {
                    return (parent.GetLanguageAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over PDFCustomizing children.
        /// </summary>
        public class PDFCustomizingCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public PDFCustomizingEnumerator GetEnumerator()
            {
                return new PDFCustomizingEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over PDFCustomizing children.
        /// </summary>
        public class PDFCustomizingEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public PDFCustomizingEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live PDFCustomizingCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.PDFCustomizingCount);
            }
            public PDFCustomizingType Current
            {
                get
                {
                    return (parent.GetPDFCustomizingAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over the optional PDFCustomizingLiberoC children, which yields
        /// SchemaLong values.
        /// </summary>
        public class PDFCustomizingLiberoCCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public PDFCustomizingLiberoCEnumerator GetEnumerator()
            {
                return new PDFCustomizingLiberoCEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over PDFCustomizingLiberoC children.
        /// </summary>
        public class PDFCustomizingLiberoCEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public PDFCustomizingLiberoCEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Yields nothing when the optional element is absent.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.PDFCustomizingLiberoCCount);
            }
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaLong Current
            {
                get
                {
                    return (parent.GetPDFCustomizingLiberoCAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over the optional ShowProfileIDOnLCD children.
        /// </summary>
        public class ShowProfileIDOnLCDCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public ShowProfileIDOnLCDEnumerator GetEnumerator()
            {
                return new ShowProfileIDOnLCDEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over ShowProfileIDOnLCD children.
        /// </summary>
        public class ShowProfileIDOnLCDEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public ShowProfileIDOnLCDEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live ShowProfileIDOnLCDCount; with none present, the first call
            /// returns false.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.ShowProfileIDOnLCDCount);
            }
            public ShowProfileIDOnLCDType Current
            {
                get
                {
                    return (parent.GetShowProfileIDOnLCDAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over the optional StartScreen children.
        /// </summary>
        public class StartScreenCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public StartScreenEnumerator GetEnumerator()
            {
                return new StartScreenEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over StartScreen children.
        /// </summary>
        public class StartScreenEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public StartScreenEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against StartScreenCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.StartScreenCount);
            }
            public StartScreenType Current
            {
                get
                {
                    return (parent.GetStartScreenAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over the optional MKTActivationEnergy children, which yields SchemaInt
        /// values.
        /// </summary>
        public class MKTActivationEnergyCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public MKTActivationEnergyEnumerator GetEnumerator()
            {
                return new MKTActivationEnergyEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over MKTActivationEnergy children.
        /// </summary>
        public class MKTActivationEnergyEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public MKTActivationEnergyEnumerator(ConfigurationType par)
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
                return (nIndex < parent.MKTActivationEnergyCount);
            }
            /// <summary>
            /// Parses the current child's text as a SchemaInt on each read.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaInt Current
            {
                get
                {
                    return (parent.GetMKTActivationEnergyAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }

        /// <summary>
        /// Enumerable view over the optional AlarmPrefixToFilename children.
        /// </summary>
        public class AlarmPrefixToFilenameCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public AlarmPrefixToFilenameEnumerator GetEnumerator()
            {
                return new AlarmPrefixToFilenameEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over AlarmPrefixToFilename children.
        /// </summary>
        public class AlarmPrefixToFilenameEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public AlarmPrefixToFilenameEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live AlarmPrefixToFilenameCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.AlarmPrefixToFilenameCount);
            }
            public AlarmPrefixToFilenameType Current
            {
                get
                {
                    return (parent.GetAlarmPrefixToFilenameAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over LastConfigurationBy children, which yields SchemaString values.
        /// </summary>
        public class LastConfigurationByCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public LastConfigurationByEnumerator GetEnumerator()
            {
                return new LastConfigurationByEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over LastConfigurationBy children.
        /// </summary>
        public class LastConfigurationByEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public LastConfigurationByEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Increments and then compares against LastConfigurationByCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.LastConfigurationByCount);
            }
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaString Current
            {
                get
                {
                    return (parent.GetLastConfigurationByAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


        /// <summary>
        /// Enumerable view over LastConfigurationTime children, which yields SchemaDateTime values.
        /// </summary>
        public class LastConfigurationTimeCollection : IEnumerable
        {
            public ConfigurationType Parent
            {
                set { m_Parent = value; }
            }
            private ConfigurationType m_Parent;

            public LastConfigurationTimeEnumerator GetEnumerator()
            {
                return new LastConfigurationTimeEnumerator(this.m_Parent);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// Index-based walk over LastConfigurationTime children, the last of the 27 enumerators.
        /// </summary>
        public class LastConfigurationTimeEnumerator : IEnumerator
        {
            int nIndex;
            ConfigurationType parent;
            public LastConfigurationTimeEnumerator(ConfigurationType par)
            {
                parent = par;
                nIndex = -1;
            }
            public void Reset()
            {
                nIndex = -1;
            }
            /// <summary>
            /// Compares against the live LastConfigurationTimeCount.
            /// </summary>
            public bool MoveNext()
            {
                nIndex++;
                return (nIndex < parent.LastConfigurationTimeCount);
            }
            /// <summary>
            /// Parses the current child's text as a SchemaDateTime on each read; valid only after
            /// MoveNext has returned true.
            /// </summary>
            public FENRETOR.Libero.DataConverter.Altova.Types.SchemaDateTime Current
            {
                get
                {
                    return (parent.GetLastConfigurationTimeAt(nIndex));
                }
            }
            object IEnumerator.Current
            {
                get { return Current; }
            }
        }


	}
}
