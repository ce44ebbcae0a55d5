/*
 * Exposes one XML element as a set of typed children, 25 child element kinds in all, and reads or
 * changes the DOM directly on every call. Twenty-four kinds hold plain element text. On read, that
 * text is handed to a value type's constructor: SchemaString, SchemaInt, SchemaLong,
 * SchemaDuration, SchemaDateTime, SchemaDate or a type specific to the field. Sensor children are
 * full elements, which SensorType wraps. For each kind there is the same set of members: static
 * schema bounds, a live count, a presence test, index-based access, a first and next cursor pair,
 * and append, insert, replace and remove calls. There is also a nested collection and enumerator
 * pair so that foreach works. The order of setup matters: the field initializers create the
 * collections, then each constructor calls CreateChildArrays to hand them this wrapper.
 * AdjustPrefix walks all 25 kinds and hands each Sensor to SensorType for its inner elements.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	using System;
	using System.Xml;
	using FENRETOR.Libero.DataConverter.Altova;
	using FENRETOR.Libero.DataConverter.Altova.Xml;
	using FENRETOR.Libero.DataConverter.Altova.Types;
	using XmlException = FENRETOR.Libero.DataConverter.Altova.Xml.XmlException;
	

	/// <summary>
	/// Typed view over one device-information element. Every child element is looked up by local
	/// name in the empty namespace. Each accessor reads the DOM when it is called, so nothing is
	/// cached and every change to the tree shows up at once.
	/// </summary>
	public class DeviceType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors

		/// <summary>
		/// Every constructor calls CreateChildArrays so the My... collections have a parent before
		/// anyone enumerates them. Without that call their enumerators would dereference a null
		/// parent.
		/// </summary>
		public DeviceType(XmlDocument doc) : base(doc) { CreateChildArrays(); }
		/// <summary>
		/// Wraps an existing XmlNode rather than creating one. It runs the same CreateChildArrays
		/// step, so foreach over any My... collection works straight after construction.
		/// </summary>
		public DeviceType(XmlNode node) : base(node) { CreateChildArrays(); }
		/// <summary>
		/// Builds a second DeviceType view from another Node wrapper through the base constructor.
		/// This instance gets its own collection objects, each pointing back to this instance.
		/// </summary>
		public DeviceType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) :base(node) { CreateChildArrays(); }
		/// <summary>
		/// Creates a new element with the given namespace, prefix and name. The child accessors
		/// still look for children in the empty namespace, whatever namespaceURI is passed here.
		/// </summary>
		public DeviceType(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, String namespaceURI, String prefix, String name) : base(doc, namespaceURI, prefix, name) { CreateChildArrays(); }

		#endregion // Forward constructors

		/// <summary>
		/// Walks every known child element and fixes its prefix. Sensor is the only child that
		/// holds its own element structure, so it is the only one that recurses into the child
		/// type.
		/// </summary>
		public override void AdjustPrefix()
		{
			// Each loop starts at the first child with one local name and follows GetDomNextChild
			// until null. Duplicates of a single-valued child are visited too, not just the first.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LoggerFamily"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LoggerFamily", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// The same walk for LoggerFamilyCode. Children of other names in between are skipped
			// by the name filter, not by position.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LoggerFamilyCode"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LoggerFamilyCode", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// The loops run in the order the children are declared in this class. Each loop is
			// independent, so a missing kind only makes its own loop run zero times.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LoggerType"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LoggerType", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LoggerTypeCode"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LoggerTypeCode", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LoggerID"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LoggerID", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// RemainingBattery elements get only their own prefix adjusted, because their content
			// is text, like every non-Sensor child.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "RemainingBattery"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "RemainingBattery", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LogState"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LogState", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "CurrentTransitState"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "CurrentTransitState", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "FirmwareVersion"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "FirmwareVersion", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "FactoryInitialization"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "FactoryInitialization", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Healthy"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Healthy", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "HoltekVersion"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "HoltekVersion", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "HardwareVersion"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "HardwareVersion", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// HardwareSerial is optional, so on many documents this loop finds no child and does
			// nothing.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "HardwareSerial"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "HardwareSerial", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "CpuId"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "CpuId", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "PDFVersion"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "PDFVersion", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "RawDataVersion"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "RawDataVersion", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// This is the last simple child before Sensor. The loops after Sensor continue the
			// same pattern for the remaining six kinds.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ConfigurationCounter"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ConfigurationCounter", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// Sensor children get their own prefix adjusted first. Then the nested elements inside
			// each sensor are handled by SensorType.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "Sensor"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "Sensor", DomChild))
			{
				// The Sensor element's own prefix is adjusted first, with the same call the simple
				// children get.
				InternalAdjustPrefix(DomChild, true);
				// The SensorType wrapper is made on this same node and discarded after the call.
				// It exists only to run SensorType.AdjustPrefix over the sensor's inner elements.
				new SensorType(DomChild).AdjustPrefix();
			}
			// Handling resumes with the simple text children that follow Sensor.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "TotalMeasurementCounter"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "TotalMeasurementCounter", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ProductionDate"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ProductionDate", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "LotNumber"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "LotNumber", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "ExpiryDate"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "ExpiryDate", DomChild))
				InternalAdjustPrefix(DomChild, true);
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "UndervoltageCounter"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "UndervoltageCounter", DomChild))
				InternalAdjustPrefix(DomChild, true);
			// MassStorageMode is the final kind walked. Adding a new child kind to this class
			// means adding a loop here as well.
			for (XmlNode DomChild = GetDomFirstChild(NodeType.Element, "", "MassStorageMode"); DomChild != null; DomChild = GetDomNextChild(NodeType.Element, "", "MassStorageMode", DomChild))
				InternalAdjustPrefix(DomChild, true);
		}

		/// <summary>
		/// The value "dit:DeviceType" is written literally with its prefix. It resolves only if
		/// "dit" is bound to a namespace somewhere in scope of this element.
		/// </summary>
		public void SetXsiType()
		{
			// The cast assumes this wrapper sits on an element node. Any other node kind throws
			// InvalidCastException here.
			XmlElement DomElem = (XmlElement) domNode;
			// XmlElement.SetAttribute with a local name and a namespace URI updates the existing
			// xsi type attribute if there is one. Calling SetXsiType twice therefore leaves one
			// attribute, not two.
			DomElem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "dit:DeviceType");
		}

	
		/// <summary>
		/// Enumerator over the LoggerFamily children. This same pattern repeats for every field
		/// below.
		/// </summary>
		public class LoggerFamilyEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Holds the position of the last MoveNext, starting before the first element. It is
			/// compared against a freshly counted LoggerFamilyCount on every step, never against a
			/// stored snapshot.
			/// </summary>
			private int nIndex;
			/// <summary>
			/// This is the wrapper the enumerator reads through. Both the count and each value come
			/// from this parent's DOM.
			/// </summary>
			private DeviceType parent;
			public LoggerFamilyEnumerator(DeviceType par)
			{
				this.parent = par;
				// The index starts at -1 so the first MoveNext lands on 0. Reading Current before
				// MoveNext asks for index -1.
				nIndex = -1;
			}
			/// <summary>
			/// Reset only rewinds the index. Nothing else needs clearing, because MoveNext and
			/// Current go back to the DOM each time.
			/// </summary>
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// The bound is the live child count and is re-read on each step. Adding or
				// removing LoggerFamily elements during a loop changes what the loop sees, and
				// removing one skips the element that moves into its slot.
				return(nIndex < parent.LoggerFamilyCount);
			}
			/// <summary>
			/// Each read of Current builds a new SchemaString from the element text at nIndex. Two
			/// reads at one position give two separate objects with the same text.
			/// </summary>
			public SchemaString Current
			{
				get
				{
					return(parent.GetLoggerFamilyAt(nIndex));
				}
			}
			/// <summary>
			/// Returns the typed Current as an object, for callers that only see the non-generic
			/// IEnumerator.
			/// </summary>
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LoggerFamilyEnumerator

		/// <summary>
		/// Lets callers use foreach over LoggerFamily values. The parent can only be set, never
		/// read, and it is set once by CreateChildArrays.
		/// </summary>
		public class LoggerFamilyCollection : System.Collections.IEnumerable
		{
			/// <summary>
			/// Stays null until the Parent setter runs. A LoggerFamilyCollection built by hand and
			/// never given a parent hands out enumerators whose first MoveNext dereferences null.
			/// </summary>
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			/// <summary>
			/// Because this public GetEnumerator is typed, foreach binds to it directly, and the
			/// loop variable can be declared as SchemaString without a cast from object.
			/// </summary>
			public LoggerFamilyEnumerator GetEnumerator()
			{
				return new LoggerFamilyEnumerator(this.parent);
			}
			/// <summary>
			/// This is the explicit interface form, for code that holds the collection only as
			/// IEnumerable. It returns the same enumerator type.
			/// </summary>
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LoggerFamilyCollection

		/// <summary>
		/// The field initializer runs before any constructor body. So the collection exists when
		/// CreateChildArrays assigns its parent.
		/// </summary>
		public LoggerFamilyCollection MyLoggerFamilys = new LoggerFamilyCollection();
		/// <summary>
		/// Schema cardinality for LoggerFamily: exactly one. Add, Insert and Remove do not check
		/// these bounds, so the tree can hold zero or several elements.
		/// </summary>
		public static int GetLoggerFamilyMinCount() 
		{
			return 1;	
		}
		/// <summary>
		/// Property form of GetLoggerFamilyMinCount. Both return 1, and neither looks at the
		/// document.
		/// </summary>
		public static int LoggerFamilyMinCount
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// The upper bound equals the lower bound. Comparing GetLoggerFamilyCount with these two
		/// values is how a caller checks a loaded tree against the schema.
		/// </summary>
		public static int GetLoggerFamilyMaxCount() 
		{
			return 1;	
		}
		public static int LoggerFamilyMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Recomputed on every call and never stored, so the value reflects any Add or Remove made
		/// just before.
		/// </summary>
		public int GetLoggerFamilyCount()
		{
			return DomChildCount(NodeType.Element, "", "LoggerFamily");
		}
		/// <summary>
		/// The same count as GetLoggerFamilyCount. The enumerator's MoveNext reads this property on
		/// each step.
		/// </summary>
		public int LoggerFamilyCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LoggerFamily");
			}
		}
		/// <summary>
		/// Tells an absent element apart from an empty one. Use it before the index-0 getters,
		/// because those assume the element exists.
		/// </summary>
		public bool HasLoggerFamily()
		{
			// Returns false both for a new element and after RemoveLoggerFamily has removed the
			// only LoggerFamily.
			return HasDomChild(NodeType.Element, "", "LoggerFamily");		}

		/// <summary>
		/// Returns a fresh value with no DOM behind it. It only becomes part of the document when
		/// passed to AddLoggerFamily or InsertLoggerFamilyAt.
		/// </summary>
		public SchemaString NewLoggerFamily()
		{
			// Nothing in the DOM changes here; the returned value is detached until it is added.
			return new SchemaString();
		}

		/// <summary>
		/// Builds a standalone value from the element's text. Changing the returned value does not
		/// write back; use ReplaceLoggerFamilyAt to change the document.
		/// </summary>
		public SchemaString GetLoggerFamilyAt(int index)
		{
			// The child lookup and the text read are nested in one expression, and nothing here
			// checks index against GetLoggerFamilyCount. Callers keep index within 0 to count
			// minus 1; with one LoggerFamily, only index 0 is in range.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LoggerFamily", index)));
		}

		/// <summary>
		/// Cursor-style walk: start here and advance with GetAdvancedLoggerFamilyCursor until it
		/// returns null. This avoids the repeated index lookups that GetLoggerFamilyAt does.
		/// </summary>
		public XmlNode GetStartingLoggerFamilyCursor()
		{
			// A null result ends a cursor loop before its body runs, as in the AdjustPrefix loops.
			return GetDomFirstChild( NodeType.Element, "", "LoggerFamily" );
		}

		/// <summary>
		/// Moves from curNode to the next LoggerFamily child. Children with other names in between
		/// are passed over, not returned.
		/// </summary>
		public XmlNode GetAdvancedLoggerFamilyCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LoggerFamily", curNode);
		}

		/// <summary>
		/// A null cursor means the walk has ended or the element was never there. Reading it throws
		/// instead of returning a null value.
		/// </summary>
		public SchemaString GetLoggerFamilyValueAtCursor(XmlNode curNode)
		{
			// The explicit null test turns an ended cursor into an XmlException carrying
			// XmlNodeUnavailable, not a NullReferenceException from InnerText.
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// XmlNode.InnerText joins the text of all descendants, so any markup nested inside the
			// element is flattened into one string here.
			return new SchemaString(curNode.InnerText);
		}

		/// <summary>
		/// Single-valued shortcut, because the schema allows at most one LoggerFamily. It always
		/// reads index 0 and ignores any extra elements.
		/// </summary>
		public SchemaString GetLoggerFamily()
		{
			return GetLoggerFamilyAt(0);
		}


		/// <summary>
		/// Property form of GetLoggerFamily. On a document with no LoggerFamily it still reaches
		/// GetLoggerFamilyAt(0), which has no element at that index.
		/// </summary>
		public SchemaString LoggerFamily
		{
			get
			{
				return GetLoggerFamilyAt(0);
			}
		}



		/// <summary>
		/// The index counts only LoggerFamily children. Index 0 is the first LoggerFamily even when
		/// other elements come before it in the parent.
		/// </summary>
		public void RemoveLoggerFamilyAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LoggerFamily", index);
		}

		/// <summary>
		/// Removes only the first LoggerFamily. If duplicates exist, the rest stay in place.
		/// </summary>
		public void RemoveLoggerFamily()
		{
			// On a document with no LoggerFamily this still calls RemoveLoggerFamilyAt(0), so test
			// HasLoggerFamily first when absence is possible.
			RemoveLoggerFamilyAt(0);
		}

		/// <summary>
		/// A null value adds nothing and returns null instead of the new node. Callers that use the
		/// returned node must check it.
		/// </summary>
		public XmlNode AddLoggerFamily(SchemaString newValue)
		{
			// IsNull is tested before ToString, so a null value never turns into an element. The
			// text written is whatever SchemaString.ToString returns.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LoggerFamily", newValue.ToString());
			else
				return null;
		}

		/// <summary>
		/// A null value is skipped silently. No element is inserted and the index has no effect.
		/// </summary>
		public void InsertLoggerFamilyAt(SchemaString newValue, int index)
		{
			// The index is a position among LoggerFamily siblings only. Inserting at 0 puts the
			// new element before the current first LoggerFamily.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LoggerFamily", index, newValue.ToString());
		}

		/// <summary>
		/// Unlike Add and Insert, this has no IsNull check. The value's ToString result is written
		/// whatever state the value is in.
		/// </summary>
		public void ReplaceLoggerFamilyAt(SchemaString newValue, int index)
		{
			// Writes the new text into the LoggerFamily slot at index. The count of LoggerFamily
			// children is the same before and after.
			ReplaceDomChildAt(NodeType.Element, "", "LoggerFamily", index, newValue.ToString());
		}


		/// <summary>
		/// Same access pattern as LoggerFamily. Values are parsed as integers from the element
		/// text.
		/// </summary>
		public class LoggerFamilyCodeEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Starts before the first element, like the LoggerFamily enumerator, and re-counts
			/// LoggerFamilyCode children on each step.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public LoggerFamilyCodeEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Trace with two LoggerFamilyCode children. The first MoveNext sets nIndex to 0,
				// and 0 < 2 is true. The second gives 1 < 2, true. The third gives 2 < 2, false,
				// so the loop sees indexes 0 and 1.
				return(nIndex < parent.LoggerFamilyCodeCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Values arrive as SchemaInt, built from the element text at nIndex on every
					// access.
					return(parent.GetLoggerFamilyCodeAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LoggerFamilyCodeEnumerator

		/// <summary>
		/// A loop such as foreach (SchemaInt code in MyLoggerFamilyCodes) compiles against the
		/// typed GetEnumerator of this class.
		/// </summary>
		public class LoggerFamilyCodeCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LoggerFamilyCodeEnumerator GetEnumerator()
			{
				return new LoggerFamilyCodeEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LoggerFamilyCodeCollection

		/// <summary>
		/// Created empty by its initializer. CreateChildArrays then ties it to this wrapper.
		/// </summary>
		public LoggerFamilyCodeCollection MyLoggerFamilyCodes = new LoggerFamilyCodeCollection();
		/// <summary>
		/// LoggerFamilyCode is required exactly once, with both bounds at 1.
		/// </summary>
		public static int GetLoggerFamilyCodeMinCount() 
		{
			return 1;	
		}
		public static int LoggerFamilyCodeMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetLoggerFamilyCodeMaxCount() 
		{
			return 1;	
		}
		public static int LoggerFamilyCodeMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of LoggerFamilyCode elements, with the same lookup rules as the other counts.
		/// </summary>
		public int GetLoggerFamilyCodeCount()
		{
			return DomChildCount(NodeType.Element, "", "LoggerFamilyCode");
		}
		public int LoggerFamilyCodeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LoggerFamilyCode");
			}
		}
		public bool HasLoggerFamilyCode()
		{
			// The presence test to make before GetLoggerFamilyCode when a document might lack the
			// element.
			return HasDomChild(NodeType.Element, "", "LoggerFamilyCode");		}

		/// <summary>
		/// An empty integer value; it is null until it is assigned.
		/// </summary>
		public SchemaInt NewLoggerFamilyCode()
		{
			return new SchemaInt();
		}

		/// <summary>
		/// The element text is parsed into SchemaInt. Text that is not numeric fails inside the
		/// SchemaInt conversion, not here.
		/// </summary>
		public SchemaInt GetLoggerFamilyCodeAt(int index)
		{
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LoggerFamilyCode", index)));
		}

		public XmlNode GetStartingLoggerFamilyCodeCursor()
		{
			// The first LoggerFamilyCode node or null; pair it with
			// GetAdvancedLoggerFamilyCodeCursor.
			return GetDomFirstChild( NodeType.Element, "", "LoggerFamilyCode" );
		}

		public XmlNode GetAdvancedLoggerFamilyCodeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LoggerFamilyCode", curNode);
		}

		public SchemaInt GetLoggerFamilyCodeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// This uses the InnerText of the node passed in, whereas GetLoggerFamilyCodeAt looks
			// the node up by index and reads it through GetDomNodeValue.
			return new SchemaInt(curNode.InnerText);
		}

		/// <summary>
		/// Reads index 0 only; a second LoggerFamilyCode element, if present, is never seen here.
		/// </summary>
		public SchemaInt GetLoggerFamilyCode()
		{
			return GetLoggerFamilyCodeAt(0);
		}


		public SchemaInt LoggerFamilyCode
		{
			get
			{
				return GetLoggerFamilyCodeAt(0);
			}
		}



		public void RemoveLoggerFamilyCodeAt(int index)
		{
			// Removes by position among LoggerFamilyCode siblings. The later ones shift down by
			// one, so the old index 1 becomes 0.
			RemoveDomChildAt(NodeType.Element, "", "LoggerFamilyCode", index);
		}

		public void RemoveLoggerFamilyCode()
		{
			RemoveLoggerFamilyCodeAt(0);
		}

		public XmlNode AddLoggerFamilyCode(SchemaInt newValue)
		{
			// A value that holds a number is written using its ToString text. A fresh
			// NewLoggerFamilyCode result is null, so this returns null and the tree is unchanged.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LoggerFamilyCode", newValue.ToString());
			else
				return null;
		}

		public void InsertLoggerFamilyCodeAt(SchemaInt newValue, int index)
		{
			// A null SchemaInt is skipped, so InsertLoggerFamilyCodeAt followed by
			// GetLoggerFamilyCodeCount can show no change.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LoggerFamilyCode", index, newValue.ToString());
		}

		public void ReplaceLoggerFamilyCodeAt(SchemaInt newValue, int index)
		{
			// The ToString result of newValue replaces the text at index, with no IsNull branch
			// before it.
			ReplaceDomChildAt(NodeType.Element, "", "LoggerFamilyCode", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates LoggerType values as SchemaString, with the same live-count pattern as
		/// LoggerFamily.
		/// </summary>
		public class LoggerTypeEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public LoggerTypeEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// If LoggerType elements are appended while a foreach runs, the loop also visits
				// them, because the bound is read again here.
				return(nIndex < parent.LoggerTypeCount);
			}
			public SchemaString Current
			{
				get
				{
					// Reads through GetLoggerTypeAt. An index that the count allowed can still
					// miss if the tree shrank between MoveNext and this read.
					return(parent.GetLoggerTypeAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LoggerTypeEnumerator

		public class LoggerTypeCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LoggerTypeEnumerator GetEnumerator()
			{
				return new LoggerTypeEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LoggerTypeCollection

		/// <summary>
		/// One of 25 collection fields, each given its parent in CreateChildArrays.
		/// </summary>
		public LoggerTypeCollection MyLoggerTypes = new LoggerTypeCollection();
		/// <summary>
		/// LoggerType is required exactly once.
		/// </summary>
		public static int GetLoggerTypeMinCount() 
		{
			return 1;	
		}
		public static int LoggerTypeMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetLoggerTypeMaxCount() 
		{
			return 1;	
		}
		public static int LoggerTypeMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Counts LoggerType children at the moment of the call.
		/// </summary>
		public int GetLoggerTypeCount()
		{
			return DomChildCount(NodeType.Element, "", "LoggerType");
		}
		public int LoggerTypeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LoggerType");
			}
		}
		public bool HasLoggerType()
		{
			// Distinguishes a missing LoggerType from one whose text is empty. An empty element
			// still makes this true.
			return HasDomChild(NodeType.Element, "", "LoggerType");		}

		public SchemaString NewLoggerType()
		{
			return new SchemaString();
		}

		/// <summary>
		/// Returns a detached SchemaString holding the text of the LoggerType at index.
		/// </summary>
		public SchemaString GetLoggerTypeAt(int index)
		{
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LoggerType", index)));
		}

		public XmlNode GetStartingLoggerTypeCursor()
		{
			// Begins a cursor walk over LoggerType elements in document order.
			return GetDomFirstChild( NodeType.Element, "", "LoggerType" );
		}

		public XmlNode GetAdvancedLoggerTypeCursor(XmlNode curNode)
		{
			// Returns null after the last LoggerType, which ends a cursor loop.
			return GetDomNextChild(NodeType.Element, "", "LoggerType", curNode);
		}

		public SchemaString GetLoggerTypeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Reached only when curNode is not null, so a null cursor throws before any text is
			// read.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetLoggerType()
		{
			return GetLoggerTypeAt(0);
		}


		public SchemaString LoggerType
		{
			get
			{
				return GetLoggerTypeAt(0);
			}
		}



		/// <summary>
		/// After removal the remaining LoggerType indexes close up. With two LoggerTypes, removing
		/// index 0 makes the old index 1 the new index 0.
		/// </summary>
		public void RemoveLoggerTypeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LoggerType", index);
		}

		public void RemoveLoggerType()
		{
			RemoveLoggerTypeAt(0);
		}

		/// <summary>
		/// The returned node is the new LoggerType element, or null when newValue was null and
		/// nothing was added.
		/// </summary>
		public XmlNode AddLoggerType(SchemaString newValue)
		{
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LoggerType", newValue.ToString());
			else
				return null;
		}

		/// <summary>
		/// The insert position counts LoggerType siblings only.
		/// </summary>
		public void InsertLoggerTypeAt(SchemaString newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LoggerType", index, newValue.ToString());
		}

		/// <summary>
		/// Writes the text of newValue at index, keeping the element count unchanged.
		/// </summary>
		public void ReplaceLoggerTypeAt(SchemaString newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "LoggerType", index, newValue.ToString());
		}


		/// <summary>
		/// LoggerTypeCode values are enumerated as SchemaInt.
		/// </summary>
		public class LoggerTypeCodeEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public LoggerTypeCodeEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// The count is read on each step. Removing the current element while looping skips
				// the one that slides into its place: with three codes, removing index 0 during
				// step 0 makes step 1 read the original third code.
				return(nIndex < parent.LoggerTypeCodeCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Builds a new SchemaInt from the element text at this position.
					return(parent.GetLoggerTypeCodeAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LoggerTypeCodeEnumerator

		public class LoggerTypeCodeCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LoggerTypeCodeEnumerator GetEnumerator()
			{
				return new LoggerTypeCodeEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LoggerTypeCodeCollection

		/// <summary>
		/// Gets its parent in CreateChildArrays, in the fourth assignment there.
		/// </summary>
		public LoggerTypeCodeCollection MyLoggerTypeCodes = new LoggerTypeCodeCollection();
		/// <summary>
		/// LoggerTypeCode is required exactly once.
		/// </summary>
		public static int GetLoggerTypeCodeMinCount() 
		{
			return 1;	
		}
		public static int LoggerTypeCodeMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetLoggerTypeCodeMaxCount() 
		{
			return 1;	
		}
		public static int LoggerTypeCodeMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count; nothing is cached between calls.
		/// </summary>
		public int GetLoggerTypeCodeCount()
		{
			return DomChildCount(NodeType.Element, "", "LoggerTypeCode");
		}
		public int LoggerTypeCodeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LoggerTypeCode");
			}
		}
		public bool HasLoggerTypeCode()
		{
			// True as soon as one LoggerTypeCode child exists, whatever its text.
			return HasDomChild(NodeType.Element, "", "LoggerTypeCode");		}

		public SchemaInt NewLoggerTypeCode()
		{
			return new SchemaInt();
		}

		public SchemaInt GetLoggerTypeCodeAt(int index)
		{
			// Element text is passed to the SchemaInt constructor; any conversion happens there.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LoggerTypeCode", index)));
		}

		public XmlNode GetStartingLoggerTypeCodeCursor()
		{
			// The first LoggerTypeCode node, or null when none exists.
			return GetDomFirstChild( NodeType.Element, "", "LoggerTypeCode" );
		}

		public XmlNode GetAdvancedLoggerTypeCodeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LoggerTypeCode", curNode);
		}

		public SchemaInt GetLoggerTypeCodeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Same null guard and SchemaInt conversion as the LoggerFamilyCode cursor read.
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetLoggerTypeCode()
		{
			return GetLoggerTypeCodeAt(0);
		}


		public SchemaInt LoggerTypeCode
		{
			get
			{
				return GetLoggerTypeCodeAt(0);
			}
		}



		/// <summary>
		/// Removes by position among LoggerTypeCode siblings.
		/// </summary>
		public void RemoveLoggerTypeCodeAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LoggerTypeCode", index);
		}

		public void RemoveLoggerTypeCode()
		{
			RemoveLoggerTypeCodeAt(0);
		}

		public XmlNode AddLoggerTypeCode(SchemaInt newValue)
		{
			// A null SchemaInt adds nothing and yields null for the caller to check.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LoggerTypeCode", newValue.ToString());
			else
				return null;
		}

		public void InsertLoggerTypeCodeAt(SchemaInt newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LoggerTypeCode", index, newValue.ToString());
		}

		/// <summary>
		/// Replaces the text at index with newValue's ToString output.
		/// </summary>
		public void ReplaceLoggerTypeCodeAt(SchemaInt newValue, int index)
		{
			ReplaceDomChildAt(NodeType.Element, "", "LoggerTypeCode", index, newValue.ToString());
		}


		/// <summary>
		/// LoggerID is read as a long value, which is wider than the int codes above.
		/// </summary>
		public class LoggerIDEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among LoggerID children, starting at -1.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public LoggerIDEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Each step re-counts LoggerID elements through the parent.
				return(nIndex < parent.LoggerIDCount);
			}
			public SchemaLong Current
			{
				get
				{
					// Each read makes a SchemaLong from the text of the LoggerID at nIndex.
					return(parent.GetLoggerIDAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LoggerIDEnumerator

		public class LoggerIDCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LoggerIDEnumerator GetEnumerator()
			{
				return new LoggerIDEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LoggerIDCollection

		/// <summary>
		/// Tied to this wrapper by CreateChildArrays before any foreach.
		/// </summary>
		public LoggerIDCollection MyLoggerIDs = new LoggerIDCollection();
		/// <summary>
		/// LoggerID is required exactly once.
		/// </summary>
		public static int GetLoggerIDMinCount() 
		{
			return 1;	
		}
		public static int LoggerIDMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetLoggerIDMaxCount() 
		{
			return 1;	
		}
		public static int LoggerIDMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Counts LoggerID elements directly under this element.
		/// </summary>
		public int GetLoggerIDCount()
		{
			return DomChildCount(NodeType.Element, "", "LoggerID");
		}
		public int LoggerIDCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LoggerID");
			}
		}
		public bool HasLoggerID()
		{
			// True when at least one LoggerID child exists.
			return HasDomChild(NodeType.Element, "", "LoggerID");		}

		/// <summary>
		/// Returns a detached SchemaLong; it reaches the tree only through AddLoggerID or
		/// InsertLoggerIDAt.
		/// </summary>
		public SchemaLong NewLoggerID()
		{
			return new SchemaLong();
		}

		public SchemaLong GetLoggerIDAt(int index)
		{
			// The text at index goes to the SchemaLong constructor, so a value too large for int
			// but within long can be read here.
			return new SchemaLong(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LoggerID", index)));
		}

		public XmlNode GetStartingLoggerIDCursor()
		{
			// Cursor start for LoggerID elements.
			return GetDomFirstChild( NodeType.Element, "", "LoggerID" );
		}

		public XmlNode GetAdvancedLoggerIDCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LoggerID", curNode);
		}

		public SchemaLong GetLoggerIDValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Reads the cursor node's InnerText into a SchemaLong after the null guard.
			return new SchemaLong(curNode.InnerText);
		}

		public SchemaLong GetLoggerID()
		{
			// Reads only the first LoggerID.
			return GetLoggerIDAt(0);
		}


		public SchemaLong LoggerID
		{
			get
			{
				return GetLoggerIDAt(0);
			}
		}



		/// <summary>
		/// Position counts LoggerID siblings only.
		/// </summary>
		public void RemoveLoggerIDAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "LoggerID", index);
		}

		public void RemoveLoggerID()
		{
			RemoveLoggerIDAt(0);
		}

		public XmlNode AddLoggerID(SchemaLong newValue)
		{
			// Only a non-null SchemaLong is appended. Its ToString text becomes the element
			// content.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LoggerID", newValue.ToString());
			else
				return null;
		}

		public void InsertLoggerIDAt(SchemaLong newValue, int index)
		{
			// A null value leaves the tree unchanged, whatever the index.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LoggerID", index, newValue.ToString());
		}

		public void ReplaceLoggerIDAt(SchemaLong newValue, int index)
		{
			// Overwrites the LoggerID text at index with the ToString output.
			ReplaceDomChildAt(NodeType.Element, "", "LoggerID", index, newValue.ToString());
		}


		/// <summary>
		/// RemainingBattery holds a duration value rather than a number.
		/// </summary>
		public class RemainingBatteryEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among RemainingBattery children.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public RemainingBatteryEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step from RemainingBatteryCount.
				return(nIndex < parent.RemainingBatteryCount);
			}
			public SchemaDuration Current
			{
				get
				{
					// Each Current is a new SchemaDuration built from the element text.
					return(parent.GetRemainingBatteryAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // RemainingBatteryEnumerator

		public class RemainingBatteryCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public RemainingBatteryEnumerator GetEnumerator()
			{
				return new RemainingBatteryEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // RemainingBatteryCollection

		/// <summary>
		/// Collection field given its parent by CreateChildArrays.
		/// </summary>
		public RemainingBatteryCollection MyRemainingBatterys = new RemainingBatteryCollection();
		/// <summary>
		/// RemainingBattery is required exactly once.
		/// </summary>
		public static int GetRemainingBatteryMinCount() 
		{
			return 1;	
		}
		public static int RemainingBatteryMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetRemainingBatteryMaxCount() 
		{
			return 1;	
		}
		public static int RemainingBatteryMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of RemainingBattery elements.
		/// </summary>
		public int GetRemainingBatteryCount()
		{
			return DomChildCount(NodeType.Element, "", "RemainingBattery");
		}
		public int RemainingBatteryCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "RemainingBattery");
			}
		}
		public bool HasRemainingBattery()
		{
			// Presence test for RemainingBattery.
			return HasDomChild(NodeType.Element, "", "RemainingBattery");		}

		public SchemaDuration NewRemainingBattery()
		{
			// A null SchemaDuration, which AddRemainingBattery would skip until a value is set.
			return new SchemaDuration();
		}

		/// <summary>
		/// The text must be in the form SchemaDuration parses.
		/// </summary>
		public SchemaDuration GetRemainingBatteryAt(int index)
		{
			return new SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RemainingBattery", index)));
		}

		public XmlNode GetStartingRemainingBatteryCursor()
		{
			// Cursor start for RemainingBattery elements.
			return GetDomFirstChild( NodeType.Element, "", "RemainingBattery" );
		}

		public XmlNode GetAdvancedRemainingBatteryCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "RemainingBattery", curNode);
		}

		public SchemaDuration GetRemainingBatteryValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's text through the SchemaDuration constructor.
			return new SchemaDuration(curNode.InnerText);
		}

		public SchemaDuration GetRemainingBattery()
		{
			// First RemainingBattery only.
			return GetRemainingBatteryAt(0);
		}


		public SchemaDuration RemainingBattery
		{
			get
			{
				return GetRemainingBatteryAt(0);
			}
		}



		/// <summary>
		/// Removes by position among RemainingBattery siblings.
		/// </summary>
		public void RemoveRemainingBatteryAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "RemainingBattery", index);
		}

		public void RemoveRemainingBattery()
		{
			RemoveRemainingBatteryAt(0);
		}

		public XmlNode AddRemainingBattery(SchemaDuration newValue)
		{
			// The stored text is SchemaDuration.ToString, so reading it back passes that same text
			// to the SchemaDuration constructor.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "RemainingBattery", newValue.ToString());
			else
				return null;
		}

		public void InsertRemainingBatteryAt(SchemaDuration newValue, int index)
		{
			// Null durations are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "RemainingBattery", index, newValue.ToString());
		}

		public void ReplaceRemainingBatteryAt(SchemaDuration newValue, int index)
		{
			// Replaces the duration text at index.
			ReplaceDomChildAt(NodeType.Element, "", "RemainingBattery", index, newValue.ToString());
		}


		/// <summary>
		/// LogState is held in its own value type, LogStateType. Only its text is stored in the
		/// element.
		/// </summary>
		public class LogStateEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among LogState children.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public LogStateEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.LogStateCount);
			}
			public LogStateType Current
			{
				get
				{
					// Each read builds a LogStateType from the element text at nIndex.
					return(parent.GetLogStateAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LogStateEnumerator

		public class LogStateCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LogStateEnumerator GetEnumerator()
			{
				return new LogStateEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LogStateCollection

		/// <summary>
		/// Collection over LogState values.
		/// </summary>
		public LogStateCollection MyLogStates = new LogStateCollection();
		/// <summary>
		/// LogState is required exactly once.
		/// </summary>
		public static int GetLogStateMinCount() 
		{
			return 1;	
		}
		public static int LogStateMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetLogStateMaxCount() 
		{
			return 1;	
		}
		public static int LogStateMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of LogState elements.
		/// </summary>
		public int GetLogStateCount()
		{
			return DomChildCount(NodeType.Element, "", "LogState");
		}
		public int LogStateCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LogState");
			}
		}
		public bool HasLogState()
		{
			// Presence test for LogState.
			return HasDomChild(NodeType.Element, "", "LogState");		}

		public LogStateType NewLogState()
		{
			// An empty LogStateType, not yet in the tree.
			return new LogStateType();
		}

		public LogStateType GetLogStateAt(int index)
		{
			// The text of the LogState at index goes to the LogStateType constructor.
			return new LogStateType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LogState", index)));
		}

		public XmlNode GetStartingLogStateCursor()
		{
			// Cursor start for LogState elements.
			return GetDomFirstChild( NodeType.Element, "", "LogState" );
		}

		public XmlNode GetAdvancedLogStateCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LogState", curNode);
		}

		public LogStateType GetLogStateValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Builds a LogStateType from the cursor node's InnerText after the null guard.
			return new LogStateType(curNode.InnerText);
		}

		public LogStateType GetLogState()
		{
			// First LogState only.
			return GetLogStateAt(0);
		}


		public LogStateType LogState
		{
			get
			{
				return GetLogStateAt(0);
			}
		}



		public void RemoveLogStateAt(int index)
		{
			// Removes by position among LogState siblings.
			RemoveDomChildAt(NodeType.Element, "", "LogState", index);
		}

		public void RemoveLogState()
		{
			RemoveLogStateAt(0);
		}

		public XmlNode AddLogState(LogStateType newValue)
		{
			// Uses LogStateType's own IsNull and ToString, so what counts as null and what gets
			// written is decided by that type.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LogState", newValue.ToString());
			else
				return null;
		}

		public void InsertLogStateAt(LogStateType newValue, int index)
		{
			// Skips null values, like every other simple Insert in this class.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LogState", index, newValue.ToString());
		}

		public void ReplaceLogStateAt(LogStateType newValue, int index)
		{
			// Writes newValue.ToString into the LogState at index.
			ReplaceDomChildAt(NodeType.Element, "", "LogState", index, newValue.ToString());
		}


		/// <summary>
		/// CurrentTransitState is likewise stored as text through CurrentTransitStateType.
		/// </summary>
		public class CurrentTransitStateEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among CurrentTransitState children.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public CurrentTransitStateEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step from CurrentTransitStateCount.
				return(nIndex < parent.CurrentTransitStateCount);
			}
			public CurrentTransitStateType Current
			{
				get
				{
					// Each read builds a CurrentTransitStateType from the element text.
					return(parent.GetCurrentTransitStateAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // CurrentTransitStateEnumerator

		public class CurrentTransitStateCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public CurrentTransitStateEnumerator GetEnumerator()
			{
				return new CurrentTransitStateEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // CurrentTransitStateCollection

		/// <summary>
		/// Collection over CurrentTransitState values.
		/// </summary>
		public CurrentTransitStateCollection MyCurrentTransitStates = new CurrentTransitStateCollection();
		/// <summary>
		/// CurrentTransitState is required exactly once.
		/// </summary>
		public static int GetCurrentTransitStateMinCount() 
		{
			return 1;	
		}
		public static int CurrentTransitStateMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetCurrentTransitStateMaxCount() 
		{
			return 1;	
		}
		public static int CurrentTransitStateMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of CurrentTransitState elements.
		/// </summary>
		public int GetCurrentTransitStateCount()
		{
			return DomChildCount(NodeType.Element, "", "CurrentTransitState");
		}
		public int CurrentTransitStateCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "CurrentTransitState");
			}
		}
		public bool HasCurrentTransitState()
		{
			// Presence test for CurrentTransitState.
			return HasDomChild(NodeType.Element, "", "CurrentTransitState");		}

		public CurrentTransitStateType NewCurrentTransitState()
		{
			// An empty CurrentTransitStateType, detached from the document.
			return new CurrentTransitStateType();
		}

		public CurrentTransitStateType GetCurrentTransitStateAt(int index)
		{
			// The text at index goes to the CurrentTransitStateType constructor.
			return new CurrentTransitStateType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "CurrentTransitState", index)));
		}

		public XmlNode GetStartingCurrentTransitStateCursor()
		{
			// Cursor start for CurrentTransitState elements.
			return GetDomFirstChild( NodeType.Element, "", "CurrentTransitState" );
		}

		public XmlNode GetAdvancedCurrentTransitStateCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "CurrentTransitState", curNode);
		}

		public CurrentTransitStateType GetCurrentTransitStateValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new CurrentTransitStateType(curNode.InnerText);
		}

		public CurrentTransitStateType GetCurrentTransitState()
		{
			// First CurrentTransitState only.
			return GetCurrentTransitStateAt(0);
		}


		public CurrentTransitStateType CurrentTransitState
		{
			get
			{
				return GetCurrentTransitStateAt(0);
			}
		}



		public void RemoveCurrentTransitStateAt(int index)
		{
			// Removes by position among CurrentTransitState siblings.
			RemoveDomChildAt(NodeType.Element, "", "CurrentTransitState", index);
		}

		public void RemoveCurrentTransitState()
		{
			RemoveCurrentTransitStateAt(0);
		}

		public XmlNode AddCurrentTransitState(CurrentTransitStateType newValue)
		{
			// Appends only when CurrentTransitStateType reports a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "CurrentTransitState", newValue.ToString());
			else
				return null;
		}

		public void InsertCurrentTransitStateAt(CurrentTransitStateType newValue, int index)
		{
			// Null values are skipped and nothing is inserted.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "CurrentTransitState", index, newValue.ToString());
		}

		public void ReplaceCurrentTransitStateAt(CurrentTransitStateType newValue, int index)
		{
			// Replaces the CurrentTransitState text at index.
			ReplaceDomChildAt(NodeType.Element, "", "CurrentTransitState", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates FirmwareVersion text as SchemaString.
		/// </summary>
		public class FirmwareVersionEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public FirmwareVersionEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.FirmwareVersionCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a new SchemaString from the FirmwareVersion at nIndex.
					return(parent.GetFirmwareVersionAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // FirmwareVersionEnumerator

		public class FirmwareVersionCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public FirmwareVersionEnumerator GetEnumerator()
			{
				return new FirmwareVersionEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // FirmwareVersionCollection

		/// <summary>
		/// Collection over FirmwareVersion values.
		/// </summary>
		public FirmwareVersionCollection MyFirmwareVersions = new FirmwareVersionCollection();
		/// <summary>
		/// FirmwareVersion is required exactly once.
		/// </summary>
		public static int GetFirmwareVersionMinCount() 
		{
			return 1;	
		}
		public static int FirmwareVersionMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetFirmwareVersionMaxCount() 
		{
			return 1;	
		}
		public static int FirmwareVersionMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of FirmwareVersion elements.
		/// </summary>
		public int GetFirmwareVersionCount()
		{
			return DomChildCount(NodeType.Element, "", "FirmwareVersion");
		}
		public int FirmwareVersionCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "FirmwareVersion");
			}
		}
		public bool HasFirmwareVersion()
		{
			// Presence test for FirmwareVersion.
			return HasDomChild(NodeType.Element, "", "FirmwareVersion");		}

		public SchemaString NewFirmwareVersion()
		{
			// A detached, null SchemaString for building a new FirmwareVersion.
			return new SchemaString();
		}

		public SchemaString GetFirmwareVersionAt(int index)
		{
			// Text only; any attributes on the FirmwareVersion element are not part of the
			// returned value.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "FirmwareVersion", index)));
		}

		public XmlNode GetStartingFirmwareVersionCursor()
		{
			// Cursor start for FirmwareVersion elements.
			return GetDomFirstChild( NodeType.Element, "", "FirmwareVersion" );
		}

		public XmlNode GetAdvancedFirmwareVersionCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "FirmwareVersion", curNode);
		}

		public SchemaString GetFirmwareVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetFirmwareVersion()
		{
			// First FirmwareVersion only.
			return GetFirmwareVersionAt(0);
		}


		public SchemaString FirmwareVersion
		{
			get
			{
				return GetFirmwareVersionAt(0);
			}
		}



		/// <summary>
		/// Removes by position among FirmwareVersion siblings.
		/// </summary>
		public void RemoveFirmwareVersionAt(int index)
		{
			RemoveDomChildAt(NodeType.Element, "", "FirmwareVersion", index);
		}

		public void RemoveFirmwareVersion()
		{
			RemoveFirmwareVersionAt(0);
		}

		public XmlNode AddFirmwareVersion(SchemaString newValue)
		{
			// Appends a FirmwareVersion element with newValue's text when it is not null.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "FirmwareVersion", newValue.ToString());
			else
				return null;
		}

		public void InsertFirmwareVersionAt(SchemaString newValue, int index)
		{
			// Index counts FirmwareVersion siblings.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "FirmwareVersion", index, newValue.ToString());
		}

		public void ReplaceFirmwareVersionAt(SchemaString newValue, int index)
		{
			// Replaces the FirmwareVersion text at index.
			ReplaceDomChildAt(NodeType.Element, "", "FirmwareVersion", index, newValue.ToString());
		}


		/// <summary>
		/// FactoryInitialization holds a date-time value.
		/// </summary>
		public class FactoryInitializationEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among FactoryInitialization children.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public FactoryInitializationEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.FactoryInitializationCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					// Each read builds a SchemaDateTime from the element text.
					return(parent.GetFactoryInitializationAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // FactoryInitializationEnumerator

		public class FactoryInitializationCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public FactoryInitializationEnumerator GetEnumerator()
			{
				return new FactoryInitializationEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // FactoryInitializationCollection

		/// <summary>
		/// Collection over FactoryInitialization values.
		/// </summary>
		public FactoryInitializationCollection MyFactoryInitializations = new FactoryInitializationCollection();
		/// <summary>
		/// FactoryInitialization is required exactly once.
		/// </summary>
		public static int GetFactoryInitializationMinCount() 
		{
			return 1;	
		}
		public static int FactoryInitializationMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetFactoryInitializationMaxCount() 
		{
			return 1;	
		}
		public static int FactoryInitializationMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of FactoryInitialization elements.
		/// </summary>
		public int GetFactoryInitializationCount()
		{
			return DomChildCount(NodeType.Element, "", "FactoryInitialization");
		}
		public int FactoryInitializationCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "FactoryInitialization");
			}
		}
		public bool HasFactoryInitialization()
		{
			// Presence test for FactoryInitialization.
			return HasDomChild(NodeType.Element, "", "FactoryInitialization");		}

		public SchemaDateTime NewFactoryInitialization()
		{
			// A null SchemaDateTime, not yet in the document.
			return new SchemaDateTime();
		}

		public SchemaDateTime GetFactoryInitializationAt(int index)
		{
			// The text at index goes to the SchemaDateTime constructor, which decides how the
			// date-time text is read.
			return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "FactoryInitialization", index)));
		}

		public XmlNode GetStartingFactoryInitializationCursor()
		{
			// Cursor start for FactoryInitialization elements.
			return GetDomFirstChild( NodeType.Element, "", "FactoryInitialization" );
		}

		public XmlNode GetAdvancedFactoryInitializationCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "FactoryInitialization", curNode);
		}

		public SchemaDateTime GetFactoryInitializationValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetFactoryInitialization()
		{
			// First FactoryInitialization only.
			return GetFactoryInitializationAt(0);
		}


		public SchemaDateTime FactoryInitialization
		{
			get
			{
				return GetFactoryInitializationAt(0);
			}
		}



		public void RemoveFactoryInitializationAt(int index)
		{
			// Removes by position among FactoryInitialization siblings.
			RemoveDomChildAt(NodeType.Element, "", "FactoryInitialization", index);
		}

		public void RemoveFactoryInitialization()
		{
			RemoveFactoryInitializationAt(0);
		}

		public XmlNode AddFactoryInitialization(SchemaDateTime newValue)
		{
			// The written text is SchemaDateTime.ToString, the same form that
			// GetFactoryInitializationAt later reads back.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "FactoryInitialization", newValue.ToString());
			else
				return null;
		}

		public void InsertFactoryInitializationAt(SchemaDateTime newValue, int index)
		{
			// Null date-times are not inserted.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "FactoryInitialization", index, newValue.ToString());
		}

		public void ReplaceFactoryInitializationAt(SchemaDateTime newValue, int index)
		{
			// Replaces the date-time text at index.
			ReplaceDomChildAt(NodeType.Element, "", "FactoryInitialization", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates Healthy values as HealthyType.
		/// </summary>
		public class HealthyEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public HealthyEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// With no Healthy element, which the schema allows, the first MoveNext gives 0 <
				// 0, false, and a foreach body never runs.
				return(nIndex < parent.HealthyCount);
			}
			public HealthyType Current
			{
				get
				{
					// Each read builds a HealthyType from the element text.
					return(parent.GetHealthyAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // HealthyEnumerator

		public class HealthyCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public HealthyEnumerator GetEnumerator()
			{
				return new HealthyEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // HealthyCollection

		/// <summary>
		/// Collection over Healthy values. It can be empty on a valid document.
		/// </summary>
		public HealthyCollection MyHealthys = new HealthyCollection();
		/// <summary>
		/// Healthy is optional (0..1), so check HasHealthy before calling GetHealthy or the Healthy
		/// property.
		/// </summary>
		public static int GetHealthyMinCount() 
		{
			return 0;	
		}
		public static int HealthyMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// The maximum is 1 while the minimum is 0, so a valid document has zero or one Healthy.
		/// </summary>
		public static int GetHealthyMaxCount() 
		{
			return 1;	
		}
		public static int HealthyMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count. A result of 0 is normal here, not an error.
		/// </summary>
		public int GetHealthyCount()
		{
			return DomChildCount(NodeType.Element, "", "Healthy");
		}
		public int HealthyCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Healthy");
			}
		}
		public bool HasHealthy()
		{
			// The guard to call before GetHealthy or the Healthy property.
			return HasDomChild(NodeType.Element, "", "Healthy");		}

		public HealthyType NewHealthy()
		{
			// An empty HealthyType for building a new Healthy entry.
			return new HealthyType();
		}

		public HealthyType GetHealthyAt(int index)
		{
			// The text at index goes to the HealthyType constructor.
			return new HealthyType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Healthy", index)));
		}

		public XmlNode GetStartingHealthyCursor()
		{
			// Returns null on documents without Healthy, so a cursor loop is the form that needs
			// no prior HasHealthy check.
			return GetDomFirstChild( NodeType.Element, "", "Healthy" );
		}

		public XmlNode GetAdvancedHealthyCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "Healthy", curNode);
		}

		public HealthyType GetHealthyValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new HealthyType(curNode.InnerText);
		}

		public HealthyType GetHealthy()
		{
			// Reads index 0 with no presence check of its own.
			return GetHealthyAt(0);
		}


		public HealthyType Healthy
		{
			get
			{
				return GetHealthyAt(0);
			}
		}



		public void RemoveHealthyAt(int index)
		{
			// Removes by position among Healthy siblings.
			RemoveDomChildAt(NodeType.Element, "", "Healthy", index);
		}

		public void RemoveHealthy()
		{
			// Removes index 0, so on a document without Healthy it still calls RemoveHealthyAt(0);
			// guard with HasHealthy.
			RemoveHealthyAt(0);
		}

		public XmlNode AddHealthy(HealthyType newValue)
		{
			// Appends a Healthy element when newValue is not null.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "Healthy", newValue.ToString());
			else
				return null;
		}

		public void InsertHealthyAt(HealthyType newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "Healthy", index, newValue.ToString());
		}

		public void ReplaceHealthyAt(HealthyType newValue, int index)
		{
			// Replaces the Healthy text at index.
			ReplaceDomChildAt(NodeType.Element, "", "Healthy", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates HoltekVersion text as SchemaString.
		/// </summary>
		public class HoltekVersionEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public HoltekVersionEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0, since HoltekVersion is optional.
				return(nIndex < parent.HoltekVersionCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a SchemaString from the element text.
					return(parent.GetHoltekVersionAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // HoltekVersionEnumerator

		public class HoltekVersionCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public HoltekVersionEnumerator GetEnumerator()
			{
				return new HoltekVersionEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // HoltekVersionCollection

		/// <summary>
		/// Collection over HoltekVersion values.
		/// </summary>
		public HoltekVersionCollection MyHoltekVersions = new HoltekVersionCollection();
		/// <summary>
		/// HoltekVersion is optional (0..1).
		/// </summary>
		public static int GetHoltekVersionMinCount() 
		{
			return 0;	
		}
		public static int HoltekVersionMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one HoltekVersion.
		/// </summary>
		public static int GetHoltekVersionMaxCount() 
		{
			return 1;	
		}
		public static int HoltekVersionMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of HoltekVersion elements, 0 when absent.
		/// </summary>
		public int GetHoltekVersionCount()
		{
			return DomChildCount(NodeType.Element, "", "HoltekVersion");
		}
		public int HoltekVersionCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "HoltekVersion");
			}
		}
		public bool HasHoltekVersion()
		{
			// The check to make before reading HoltekVersion by index or property.
			return HasDomChild(NodeType.Element, "", "HoltekVersion");		}

		public SchemaString NewHoltekVersion()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetHoltekVersionAt(int index)
		{
			// Text of the HoltekVersion at index as a SchemaString.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "HoltekVersion", index)));
		}

		public XmlNode GetStartingHoltekVersionCursor()
		{
			// Cursor start, or null when the optional element is missing.
			return GetDomFirstChild( NodeType.Element, "", "HoltekVersion" );
		}

		public XmlNode GetAdvancedHoltekVersionCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "HoltekVersion", curNode);
		}

		public SchemaString GetHoltekVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetHoltekVersion()
		{
			// Reads index 0 without checking presence.
			return GetHoltekVersionAt(0);
		}


		public SchemaString HoltekVersion
		{
			get
			{
				return GetHoltekVersionAt(0);
			}
		}



		public void RemoveHoltekVersionAt(int index)
		{
			// Removes by position among HoltekVersion siblings.
			RemoveDomChildAt(NodeType.Element, "", "HoltekVersion", index);
		}

		public void RemoveHoltekVersion()
		{
			// Guard with HasHoltekVersion when absence is possible.
			RemoveHoltekVersionAt(0);
		}

		public XmlNode AddHoltekVersion(SchemaString newValue)
		{
			// Appends a HoltekVersion element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "HoltekVersion", newValue.ToString());
			else
				return null;
		}

		public void InsertHoltekVersionAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "HoltekVersion", index, newValue.ToString());
		}

		public void ReplaceHoltekVersionAt(SchemaString newValue, int index)
		{
			// Replaces the HoltekVersion text at index.
			ReplaceDomChildAt(NodeType.Element, "", "HoltekVersion", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates HardwareVersion text as SchemaString.
		/// </summary>
		public class HardwareVersionEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public HardwareVersionEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.HardwareVersionCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a new SchemaString from the element text.
					return(parent.GetHardwareVersionAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // HardwareVersionEnumerator

		public class HardwareVersionCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public HardwareVersionEnumerator GetEnumerator()
			{
				return new HardwareVersionEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // HardwareVersionCollection

		/// <summary>
		/// Collection over HardwareVersion values.
		/// </summary>
		public HardwareVersionCollection MyHardwareVersions = new HardwareVersionCollection();
		/// <summary>
		/// HardwareVersion is required exactly once, unlike the optional HardwareSerial that
		/// follows.
		/// </summary>
		public static int GetHardwareVersionMinCount() 
		{
			return 1;	
		}
		public static int HardwareVersionMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetHardwareVersionMaxCount() 
		{
			return 1;	
		}
		public static int HardwareVersionMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of HardwareVersion elements.
		/// </summary>
		public int GetHardwareVersionCount()
		{
			return DomChildCount(NodeType.Element, "", "HardwareVersion");
		}
		public int HardwareVersionCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "HardwareVersion");
			}
		}
		public bool HasHardwareVersion()
		{
			// Presence test for HardwareVersion.
			return HasDomChild(NodeType.Element, "", "HardwareVersion");		}

		public SchemaString NewHardwareVersion()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetHardwareVersionAt(int index)
		{
			// Text of the HardwareVersion at index.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "HardwareVersion", index)));
		}

		public XmlNode GetStartingHardwareVersionCursor()
		{
			// Cursor start for HardwareVersion elements.
			return GetDomFirstChild( NodeType.Element, "", "HardwareVersion" );
		}

		public XmlNode GetAdvancedHardwareVersionCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "HardwareVersion", curNode);
		}

		public SchemaString GetHardwareVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetHardwareVersion()
		{
			// First HardwareVersion only.
			return GetHardwareVersionAt(0);
		}


		public SchemaString HardwareVersion
		{
			get
			{
				return GetHardwareVersionAt(0);
			}
		}



		public void RemoveHardwareVersionAt(int index)
		{
			// Removes by position among HardwareVersion siblings.
			RemoveDomChildAt(NodeType.Element, "", "HardwareVersion", index);
		}

		public void RemoveHardwareVersion()
		{
			RemoveHardwareVersionAt(0);
		}

		public XmlNode AddHardwareVersion(SchemaString newValue)
		{
			// Appends a HardwareVersion element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "HardwareVersion", newValue.ToString());
			else
				return null;
		}

		public void InsertHardwareVersionAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "HardwareVersion", index, newValue.ToString());
		}

		public void ReplaceHardwareVersionAt(SchemaString newValue, int index)
		{
			// Replaces the HardwareVersion text at index.
			ReplaceDomChildAt(NodeType.Element, "", "HardwareVersion", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates HardwareSerial text as SchemaString.
		/// </summary>
		public class HardwareSerialEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public HardwareSerialEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it is 0 when the optional element is absent.
				return(nIndex < parent.HardwareSerialCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a SchemaString from the element text.
					return(parent.GetHardwareSerialAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // HardwareSerialEnumerator

		public class HardwareSerialCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public HardwareSerialEnumerator GetEnumerator()
			{
				return new HardwareSerialEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // HardwareSerialCollection

		/// <summary>
		/// Collection over HardwareSerial values.
		/// </summary>
		public HardwareSerialCollection MyHardwareSerials = new HardwareSerialCollection();
		/// <summary>
		/// HardwareSerial is optional (0..1).
		/// </summary>
		public static int GetHardwareSerialMinCount() 
		{
			return 0;	
		}
		public static int HardwareSerialMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one HardwareSerial.
		/// </summary>
		public static int GetHardwareSerialMaxCount() 
		{
			return 1;	
		}
		public static int HardwareSerialMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of HardwareSerial elements.
		/// </summary>
		public int GetHardwareSerialCount()
		{
			return DomChildCount(NodeType.Element, "", "HardwareSerial");
		}
		public int HardwareSerialCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "HardwareSerial");
			}
		}
		public bool HasHardwareSerial()
		{
			// Check this before GetHardwareSerial on documents that may leave it out.
			return HasDomChild(NodeType.Element, "", "HardwareSerial");		}

		public SchemaString NewHardwareSerial()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetHardwareSerialAt(int index)
		{
			// Text of the HardwareSerial at index.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "HardwareSerial", index)));
		}

		public XmlNode GetStartingHardwareSerialCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "HardwareSerial" );
		}

		public XmlNode GetAdvancedHardwareSerialCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "HardwareSerial", curNode);
		}

		public SchemaString GetHardwareSerialValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetHardwareSerial()
		{
			// Reads index 0 without a presence check.
			return GetHardwareSerialAt(0);
		}


		public SchemaString HardwareSerial
		{
			get
			{
				return GetHardwareSerialAt(0);
			}
		}



		public void RemoveHardwareSerialAt(int index)
		{
			// Removes by position among HardwareSerial siblings.
			RemoveDomChildAt(NodeType.Element, "", "HardwareSerial", index);
		}

		public void RemoveHardwareSerial()
		{
			// Removes index 0 only.
			RemoveHardwareSerialAt(0);
		}

		public XmlNode AddHardwareSerial(SchemaString newValue)
		{
			// Appends a HardwareSerial element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "HardwareSerial", newValue.ToString());
			else
				return null;
		}

		public void InsertHardwareSerialAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "HardwareSerial", index, newValue.ToString());
		}

		public void ReplaceHardwareSerialAt(SchemaString newValue, int index)
		{
			// Replaces the HardwareSerial text at index.
			ReplaceDomChildAt(NodeType.Element, "", "HardwareSerial", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates CpuId text as SchemaString.
		/// </summary>
		public class CpuIdEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public CpuIdEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.CpuIdCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a SchemaString from the element text.
					return(parent.GetCpuIdAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // CpuIdEnumerator

		public class CpuIdCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public CpuIdEnumerator GetEnumerator()
			{
				return new CpuIdEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // CpuIdCollection

		/// <summary>
		/// Collection over CpuId values.
		/// </summary>
		public CpuIdCollection MyCpuIds = new CpuIdCollection();
		/// <summary>
		/// CpuId is optional (0..1).
		/// </summary>
		public static int GetCpuIdMinCount() 
		{
			return 0;	
		}
		public static int CpuIdMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one CpuId.
		/// </summary>
		public static int GetCpuIdMaxCount() 
		{
			return 1;	
		}
		public static int CpuIdMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of CpuId elements.
		/// </summary>
		public int GetCpuIdCount()
		{
			return DomChildCount(NodeType.Element, "", "CpuId");
		}
		public int CpuIdCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "CpuId");
			}
		}
		public bool HasCpuId()
		{
			// Check this before reading CpuId by index or property.
			return HasDomChild(NodeType.Element, "", "CpuId");		}

		public SchemaString NewCpuId()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetCpuIdAt(int index)
		{
			// Text of the CpuId at index, kept as a string with no numeric conversion.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "CpuId", index)));
		}

		public XmlNode GetStartingCpuIdCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "CpuId" );
		}

		public XmlNode GetAdvancedCpuIdCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "CpuId", curNode);
		}

		public SchemaString GetCpuIdValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetCpuId()
		{
			// Reads index 0 without a presence check.
			return GetCpuIdAt(0);
		}


		public SchemaString CpuId
		{
			get
			{
				return GetCpuIdAt(0);
			}
		}



		public void RemoveCpuIdAt(int index)
		{
			// Removes by position among CpuId siblings.
			RemoveDomChildAt(NodeType.Element, "", "CpuId", index);
		}

		public void RemoveCpuId()
		{
			// Removes index 0 only.
			RemoveCpuIdAt(0);
		}

		public XmlNode AddCpuId(SchemaString newValue)
		{
			// Appends a CpuId element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "CpuId", newValue.ToString());
			else
				return null;
		}

		public void InsertCpuIdAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "CpuId", index, newValue.ToString());
		}

		public void ReplaceCpuIdAt(SchemaString newValue, int index)
		{
			// Replaces the CpuId text at index.
			ReplaceDomChildAt(NodeType.Element, "", "CpuId", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates PDFVersion text as SchemaString.
		/// </summary>
		public class PDFVersionEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public PDFVersionEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.PDFVersionCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a SchemaString from the element text.
					return(parent.GetPDFVersionAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // PDFVersionEnumerator

		public class PDFVersionCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public PDFVersionEnumerator GetEnumerator()
			{
				return new PDFVersionEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // PDFVersionCollection

		/// <summary>
		/// Collection over PDFVersion values.
		/// </summary>
		public PDFVersionCollection MyPDFVersions = new PDFVersionCollection();
		/// <summary>
		/// PDFVersion is required exactly once.
		/// </summary>
		public static int GetPDFVersionMinCount() 
		{
			return 1;	
		}
		public static int PDFVersionMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetPDFVersionMaxCount() 
		{
			return 1;	
		}
		public static int PDFVersionMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of PDFVersion elements.
		/// </summary>
		public int GetPDFVersionCount()
		{
			return DomChildCount(NodeType.Element, "", "PDFVersion");
		}
		public int PDFVersionCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "PDFVersion");
			}
		}
		public bool HasPDFVersion()
		{
			// Presence test for PDFVersion.
			return HasDomChild(NodeType.Element, "", "PDFVersion");		}

		public SchemaString NewPDFVersion()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetPDFVersionAt(int index)
		{
			// Text of the PDFVersion at index.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "PDFVersion", index)));
		}

		public XmlNode GetStartingPDFVersionCursor()
		{
			// Cursor start for PDFVersion elements.
			return GetDomFirstChild( NodeType.Element, "", "PDFVersion" );
		}

		public XmlNode GetAdvancedPDFVersionCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "PDFVersion", curNode);
		}

		public SchemaString GetPDFVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetPDFVersion()
		{
			// First PDFVersion only.
			return GetPDFVersionAt(0);
		}


		public SchemaString PDFVersion
		{
			get
			{
				return GetPDFVersionAt(0);
			}
		}



		public void RemovePDFVersionAt(int index)
		{
			// Removes by position among PDFVersion siblings.
			RemoveDomChildAt(NodeType.Element, "", "PDFVersion", index);
		}

		public void RemovePDFVersion()
		{
			RemovePDFVersionAt(0);
		}

		public XmlNode AddPDFVersion(SchemaString newValue)
		{
			// Appends a PDFVersion element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "PDFVersion", newValue.ToString());
			else
				return null;
		}

		public void InsertPDFVersionAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "PDFVersion", index, newValue.ToString());
		}

		public void ReplacePDFVersionAt(SchemaString newValue, int index)
		{
			// Replaces the PDFVersion text at index.
			ReplaceDomChildAt(NodeType.Element, "", "PDFVersion", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates RawDataVersion text as SchemaString.
		/// </summary>
		public class RawDataVersionEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public RawDataVersionEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.RawDataVersionCount);
			}
			public SchemaString Current
			{
				get
				{
					// Each read builds a SchemaString from the element text.
					return(parent.GetRawDataVersionAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // RawDataVersionEnumerator

		public class RawDataVersionCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public RawDataVersionEnumerator GetEnumerator()
			{
				return new RawDataVersionEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // RawDataVersionCollection

		/// <summary>
		/// Collection over RawDataVersion values.
		/// </summary>
		public RawDataVersionCollection MyRawDataVersions = new RawDataVersionCollection();
		/// <summary>
		/// RawDataVersion is required exactly once.
		/// </summary>
		public static int GetRawDataVersionMinCount() 
		{
			return 1;	
		}
		public static int RawDataVersionMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetRawDataVersionMaxCount() 
		{
			return 1;	
		}
		public static int RawDataVersionMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of RawDataVersion elements.
		/// </summary>
		public int GetRawDataVersionCount()
		{
			return DomChildCount(NodeType.Element, "", "RawDataVersion");
		}
		public int RawDataVersionCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "RawDataVersion");
			}
		}
		public bool HasRawDataVersion()
		{
			// Presence test for RawDataVersion.
			return HasDomChild(NodeType.Element, "", "RawDataVersion");		}

		public SchemaString NewRawDataVersion()
		{
			// A detached, null SchemaString.
			return new SchemaString();
		}

		public SchemaString GetRawDataVersionAt(int index)
		{
			// Text of the RawDataVersion at index.
			return new SchemaString(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "RawDataVersion", index)));
		}

		public XmlNode GetStartingRawDataVersionCursor()
		{
			// Cursor start for RawDataVersion elements.
			return GetDomFirstChild( NodeType.Element, "", "RawDataVersion" );
		}

		public XmlNode GetAdvancedRawDataVersionCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "RawDataVersion", curNode);
		}

		public SchemaString GetRawDataVersionValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node's InnerText after the null guard.
			return new SchemaString(curNode.InnerText);
		}

		public SchemaString GetRawDataVersion()
		{
			// First RawDataVersion only.
			return GetRawDataVersionAt(0);
		}


		public SchemaString RawDataVersion
		{
			get
			{
				return GetRawDataVersionAt(0);
			}
		}



		public void RemoveRawDataVersionAt(int index)
		{
			// Removes by position among RawDataVersion siblings.
			RemoveDomChildAt(NodeType.Element, "", "RawDataVersion", index);
		}

		public void RemoveRawDataVersion()
		{
			RemoveRawDataVersionAt(0);
		}

		public XmlNode AddRawDataVersion(SchemaString newValue)
		{
			// Appends a RawDataVersion element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "RawDataVersion", newValue.ToString());
			else
				return null;
		}

		public void InsertRawDataVersionAt(SchemaString newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "RawDataVersion", index, newValue.ToString());
		}

		public void ReplaceRawDataVersionAt(SchemaString newValue, int index)
		{
			// Replaces the RawDataVersion text at index.
			ReplaceDomChildAt(NodeType.Element, "", "RawDataVersion", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates ConfigurationCounter values as SchemaInt.
		/// </summary>
		public class ConfigurationCounterEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public ConfigurationCounterEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.ConfigurationCounterCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Each read builds a SchemaInt from the element text.
					return(parent.GetConfigurationCounterAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // ConfigurationCounterEnumerator

		public class ConfigurationCounterCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public ConfigurationCounterEnumerator GetEnumerator()
			{
				return new ConfigurationCounterEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // ConfigurationCounterCollection

		/// <summary>
		/// Collection over ConfigurationCounter values.
		/// </summary>
		public ConfigurationCounterCollection MyConfigurationCounters = new ConfigurationCounterCollection();
		/// <summary>
		/// ConfigurationCounter is required exactly once.
		/// </summary>
		public static int GetConfigurationCounterMinCount() 
		{
			return 1;	
		}
		public static int ConfigurationCounterMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetConfigurationCounterMaxCount() 
		{
			return 1;	
		}
		public static int ConfigurationCounterMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of ConfigurationCounter elements.
		/// </summary>
		public int GetConfigurationCounterCount()
		{
			return DomChildCount(NodeType.Element, "", "ConfigurationCounter");
		}
		public int ConfigurationCounterCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ConfigurationCounter");
			}
		}
		public bool HasConfigurationCounter()
		{
			// Presence test for ConfigurationCounter.
			return HasDomChild(NodeType.Element, "", "ConfigurationCounter");		}

		public SchemaInt NewConfigurationCounter()
		{
			// A null SchemaInt, detached from the document.
			return new SchemaInt();
		}

		public SchemaInt GetConfigurationCounterAt(int index)
		{
			// The text at index goes to the SchemaInt constructor.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ConfigurationCounter", index)));
		}

		public XmlNode GetStartingConfigurationCounterCursor()
		{
			// Cursor start for ConfigurationCounter elements.
			return GetDomFirstChild( NodeType.Element, "", "ConfigurationCounter" );
		}

		public XmlNode GetAdvancedConfigurationCounterCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ConfigurationCounter", curNode);
		}

		public SchemaInt GetConfigurationCounterValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetConfigurationCounter()
		{
			// First ConfigurationCounter only.
			return GetConfigurationCounterAt(0);
		}


		public SchemaInt ConfigurationCounter
		{
			get
			{
				return GetConfigurationCounterAt(0);
			}
		}



		public void RemoveConfigurationCounterAt(int index)
		{
			// Removes by position among ConfigurationCounter siblings.
			RemoveDomChildAt(NodeType.Element, "", "ConfigurationCounter", index);
		}

		public void RemoveConfigurationCounter()
		{
			RemoveConfigurationCounterAt(0);
		}

		public XmlNode AddConfigurationCounter(SchemaInt newValue)
		{
			// Appends a ConfigurationCounter element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "ConfigurationCounter", newValue.ToString());
			else
				return null;
		}

		public void InsertConfigurationCounterAt(SchemaInt newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ConfigurationCounter", index, newValue.ToString());
		}

		public void ReplaceConfigurationCounterAt(SchemaInt newValue, int index)
		{
			// Replaces the ConfigurationCounter text at index.
			ReplaceDomChildAt(NodeType.Element, "", "ConfigurationCounter", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates live SensorType wrappers, not copies of values.
		/// </summary>
		public class SensorEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among Sensor children, which can be many.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public SensorEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// With three sensors, MoveNext returns true for nIndex 0, 1 and 2, and false at 3.
				return(nIndex < parent.SensorCount);
			}
			public SensorType Current
			{
				get
				{
					// A new SensorType is made on each read of Current, but wrappers made for the
					// same index wrap the same child node.
					return(parent.GetSensorAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // SensorEnumerator

		public class SensorCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public SensorEnumerator GetEnumerator()
			{
				return new SensorEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // SensorCollection

		/// <summary>
		/// Collection over Sensor elements. Its items are SensorType wrappers, not values.
		/// </summary>
		public SensorCollection MySensors = new SensorCollection();
		/// <summary>
		/// At least one Sensor is required.
		/// </summary>
		public static int GetSensorMinCount() 
		{
			return 1;	
		}
		public static int SensorMinCount
		{
			get
			{
				return 1;
			}
		}
		
		/// <summary>
		/// int.MaxValue stands for an unbounded upper limit. The schema requires at least one
		/// Sensor and puts no cap on how many.
		/// </summary>
		public static int GetSensorMaxCount() 
		{
			return int.MaxValue;	
		}
		public static int SensorMaxCount
		{
			get
			{
				return int.MaxValue;
			}
		}
	
		/// <summary>
		/// Live count of Sensor elements; this is the bound that the enumerator and RemoveSensor
		/// rely on.
		/// </summary>
		public int GetSensorCount()
		{
			return DomChildCount(NodeType.Element, "", "Sensor");
		}
		public int SensorCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "Sensor");
			}
		}
		public bool HasSensor()
		{
			// RemoveSensor uses this test as its loop condition.
			return HasDomChild(NodeType.Element, "", "Sensor");		}

		/// <summary>
		/// Creates a detached Sensor element in the empty namespace of this document. It is not a
		/// child of anything until it is passed to AddSensor, InsertSensorAt or ReplaceSensorAt.
		/// </summary>
		public SensorType NewSensor()
		{
			// CreateElement on domNode.OwnerDocument ties the new element to this document, which
			// XmlNode insertion requires for any later append here.
			return new SensorType((XmlNode)domNode.OwnerDocument.CreateElement("Sensor", ""));
		}

		/// <summary>
		/// Wraps the actual child node, so edits made through the returned SensorType change the
		/// document directly. This differs from the text-based getters of the simple fields.
		/// </summary>
		public SensorType GetSensorAt(int index)
		{
			// Passes the child node itself to SensorType, with no text conversion step.
			return new SensorType(GetDomChildAt(NodeType.Element, "", "Sensor", index));
		}

		public XmlNode GetStartingSensorCursor()
		{
			// Cursor start for Sensor elements.
			return GetDomFirstChild( NodeType.Element, "", "Sensor" );
		}

		public XmlNode GetAdvancedSensorCursor(XmlNode curNode)
		{
			// Moves to the next Sensor, skipping other children in between.
			return GetDomNextChild(NodeType.Element, "", "Sensor", curNode);
		}

		public SensorType GetSensorValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Wraps the cursor node itself, so changes made through it write through to the tree.
			return new SensorType(curNode);
		}

		public SensorType GetSensor()
		{
			// Returns only the first of possibly many sensors. Reach the rest through MySensors or
			// the cursor pair.
			return GetSensorAt(0);
		}


		/// <summary>
		/// Property form of GetSensor. It also reads only index 0.
		/// </summary>
		public SensorType Sensor
		{
			get
			{
				return GetSensorAt(0);
			}
		}



		public void RemoveSensorAt(int index)
		{
			// Removes by position among Sensor siblings. The later sensors shift down by one.
			RemoveDomChildAt(NodeType.Element, "", "Sensor", index);
		}

		/// <summary>
		/// Unlike the other single Remove methods, this one loops until every Sensor child is gone.
		/// That matters because Sensor can occur many times.
		/// </summary>
		public void RemoveSensor()
		{
			// Trace with three sensors: HasSensor is true, and RemoveSensorAt(0) leaves two, then
			// one, then none. HasSensor then returns false, so the loop ends after three removals.
			while (HasSensor())
				RemoveSensorAt(0);
		}

		/// <summary>
		/// Adds the whole SensorType element, not a text value. There is no IsNull guard, unlike
		/// the simple-field Add methods.
		/// </summary>
		public XmlNode AddSensor(SensorType newValue)
		{
			// Returns the XmlNode from AppendDomElement, the same return type as the text-based
			// Add methods.
			return AppendDomElement("", "Sensor", newValue);
		}

		public void InsertSensorAt(SensorType newValue, int index)
		{
			// Index counts Sensor siblings only, as in the other InsertAt methods.
			InsertDomElementAt("", "Sensor", index, newValue);
		}

		public void ReplaceSensorAt(SensorType newValue, int index)
		{
			// Replaces the Sensor at index with the element held by newValue.
			ReplaceDomElementAt("", "Sensor", index, newValue);
		}


		/// <summary>
		/// Enumerates TotalMeasurementCounter values as SchemaInt.
		/// </summary>
		public class TotalMeasurementCounterEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public TotalMeasurementCounterEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step.
				return(nIndex < parent.TotalMeasurementCounterCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Each read builds a SchemaInt from the element text.
					return(parent.GetTotalMeasurementCounterAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // TotalMeasurementCounterEnumerator

		public class TotalMeasurementCounterCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public TotalMeasurementCounterEnumerator GetEnumerator()
			{
				return new TotalMeasurementCounterEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // TotalMeasurementCounterCollection

		/// <summary>
		/// Collection over TotalMeasurementCounter values.
		/// </summary>
		public TotalMeasurementCounterCollection MyTotalMeasurementCounters = new TotalMeasurementCounterCollection();
		/// <summary>
		/// TotalMeasurementCounter is required exactly once.
		/// </summary>
		public static int GetTotalMeasurementCounterMinCount() 
		{
			return 1;	
		}
		public static int TotalMeasurementCounterMinCount
		{
			get
			{
				return 1;
			}
		}
		
		public static int GetTotalMeasurementCounterMaxCount() 
		{
			return 1;	
		}
		public static int TotalMeasurementCounterMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of TotalMeasurementCounter elements.
		/// </summary>
		public int GetTotalMeasurementCounterCount()
		{
			return DomChildCount(NodeType.Element, "", "TotalMeasurementCounter");
		}
		public int TotalMeasurementCounterCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "TotalMeasurementCounter");
			}
		}
		public bool HasTotalMeasurementCounter()
		{
			// Presence test for TotalMeasurementCounter.
			return HasDomChild(NodeType.Element, "", "TotalMeasurementCounter");		}

		public SchemaInt NewTotalMeasurementCounter()
		{
			// A null SchemaInt, detached from the document.
			return new SchemaInt();
		}

		public SchemaInt GetTotalMeasurementCounterAt(int index)
		{
			// The text at index goes to the SchemaInt constructor.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "TotalMeasurementCounter", index)));
		}

		public XmlNode GetStartingTotalMeasurementCounterCursor()
		{
			// Cursor start for TotalMeasurementCounter elements.
			return GetDomFirstChild( NodeType.Element, "", "TotalMeasurementCounter" );
		}

		public XmlNode GetAdvancedTotalMeasurementCounterCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "TotalMeasurementCounter", curNode);
		}

		public SchemaInt GetTotalMeasurementCounterValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetTotalMeasurementCounter()
		{
			// First TotalMeasurementCounter only.
			return GetTotalMeasurementCounterAt(0);
		}


		public SchemaInt TotalMeasurementCounter
		{
			get
			{
				return GetTotalMeasurementCounterAt(0);
			}
		}



		public void RemoveTotalMeasurementCounterAt(int index)
		{
			// Removes by position among TotalMeasurementCounter siblings.
			RemoveDomChildAt(NodeType.Element, "", "TotalMeasurementCounter", index);
		}

		public void RemoveTotalMeasurementCounter()
		{
			RemoveTotalMeasurementCounterAt(0);
		}

		public XmlNode AddTotalMeasurementCounter(SchemaInt newValue)
		{
			// Appends a TotalMeasurementCounter element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "TotalMeasurementCounter", newValue.ToString());
			else
				return null;
		}

		public void InsertTotalMeasurementCounterAt(SchemaInt newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "TotalMeasurementCounter", index, newValue.ToString());
		}

		public void ReplaceTotalMeasurementCounterAt(SchemaInt newValue, int index)
		{
			// Replaces the TotalMeasurementCounter text at index.
			ReplaceDomChildAt(NodeType.Element, "", "TotalMeasurementCounter", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates ProductionDate values as SchemaDateTime.
		/// </summary>
		public class ProductionDateEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public ProductionDateEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.ProductionDateCount);
			}
			public SchemaDateTime Current
			{
				get
				{
					// Each read builds a SchemaDateTime from the element text.
					return(parent.GetProductionDateAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // ProductionDateEnumerator

		public class ProductionDateCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public ProductionDateEnumerator GetEnumerator()
			{
				return new ProductionDateEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // ProductionDateCollection

		/// <summary>
		/// Collection over ProductionDate values.
		/// </summary>
		public ProductionDateCollection MyProductionDates = new ProductionDateCollection();
		/// <summary>
		/// ProductionDate is optional (0..1).
		/// </summary>
		public static int GetProductionDateMinCount() 
		{
			return 0;	
		}
		public static int ProductionDateMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one ProductionDate.
		/// </summary>
		public static int GetProductionDateMaxCount() 
		{
			return 1;	
		}
		public static int ProductionDateMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of ProductionDate elements.
		/// </summary>
		public int GetProductionDateCount()
		{
			return DomChildCount(NodeType.Element, "", "ProductionDate");
		}
		public int ProductionDateCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ProductionDate");
			}
		}
		public bool HasProductionDate()
		{
			// Check this before reading ProductionDate by index or property.
			return HasDomChild(NodeType.Element, "", "ProductionDate");		}

		public SchemaDateTime NewProductionDate()
		{
			// A null SchemaDateTime, detached from the document.
			return new SchemaDateTime();
		}

		public SchemaDateTime GetProductionDateAt(int index)
		{
			// The text at index goes to the SchemaDateTime constructor.
			return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ProductionDate", index)));
		}

		public XmlNode GetStartingProductionDateCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "ProductionDate" );
		}

		public XmlNode GetAdvancedProductionDateCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ProductionDate", curNode);
		}

		public SchemaDateTime GetProductionDateValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaDateTime(curNode.InnerText);
		}

		public SchemaDateTime GetProductionDate()
		{
			// Reads index 0 without a presence check.
			return GetProductionDateAt(0);
		}


		public SchemaDateTime ProductionDate
		{
			get
			{
				return GetProductionDateAt(0);
			}
		}



		public void RemoveProductionDateAt(int index)
		{
			// Removes by position among ProductionDate siblings.
			RemoveDomChildAt(NodeType.Element, "", "ProductionDate", index);
		}

		public void RemoveProductionDate()
		{
			// Removes index 0 only.
			RemoveProductionDateAt(0);
		}

		public XmlNode AddProductionDate(SchemaDateTime newValue)
		{
			// Appends a ProductionDate element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "ProductionDate", newValue.ToString());
			else
				return null;
		}

		public void InsertProductionDateAt(SchemaDateTime newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ProductionDate", index, newValue.ToString());
		}

		public void ReplaceProductionDateAt(SchemaDateTime newValue, int index)
		{
			// Replaces the ProductionDate text at index.
			ReplaceDomChildAt(NodeType.Element, "", "ProductionDate", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates LotNumber values as SchemaInt.
		/// </summary>
		public class LotNumberEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public LotNumberEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.LotNumberCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Each read builds a SchemaInt from the element text.
					return(parent.GetLotNumberAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // LotNumberEnumerator

		public class LotNumberCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public LotNumberEnumerator GetEnumerator()
			{
				return new LotNumberEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // LotNumberCollection

		/// <summary>
		/// Collection over LotNumber values.
		/// </summary>
		public LotNumberCollection MyLotNumbers = new LotNumberCollection();
		/// <summary>
		/// LotNumber is optional (0..1) and parsed as an integer.
		/// </summary>
		public static int GetLotNumberMinCount() 
		{
			return 0;	
		}
		public static int LotNumberMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one LotNumber.
		/// </summary>
		public static int GetLotNumberMaxCount() 
		{
			return 1;	
		}
		public static int LotNumberMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of LotNumber elements.
		/// </summary>
		public int GetLotNumberCount()
		{
			return DomChildCount(NodeType.Element, "", "LotNumber");
		}
		public int LotNumberCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "LotNumber");
			}
		}
		public bool HasLotNumber()
		{
			// Check this before reading LotNumber by index or property.
			return HasDomChild(NodeType.Element, "", "LotNumber");		}

		public SchemaInt NewLotNumber()
		{
			// A null SchemaInt, detached from the document.
			return new SchemaInt();
		}

		public SchemaInt GetLotNumberAt(int index)
		{
			// The text at index goes to the SchemaInt constructor.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "LotNumber", index)));
		}

		public XmlNode GetStartingLotNumberCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "LotNumber" );
		}

		public XmlNode GetAdvancedLotNumberCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "LotNumber", curNode);
		}

		public SchemaInt GetLotNumberValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetLotNumber()
		{
			// Reads index 0 without a presence check.
			return GetLotNumberAt(0);
		}


		public SchemaInt LotNumber
		{
			get
			{
				return GetLotNumberAt(0);
			}
		}



		public void RemoveLotNumberAt(int index)
		{
			// Removes by position among LotNumber siblings.
			RemoveDomChildAt(NodeType.Element, "", "LotNumber", index);
		}

		public void RemoveLotNumber()
		{
			// Removes index 0 only.
			RemoveLotNumberAt(0);
		}

		public XmlNode AddLotNumber(SchemaInt newValue)
		{
			// Appends a LotNumber element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "LotNumber", newValue.ToString());
			else
				return null;
		}

		public void InsertLotNumberAt(SchemaInt newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "LotNumber", index, newValue.ToString());
		}

		public void ReplaceLotNumberAt(SchemaInt newValue, int index)
		{
			// Replaces the LotNumber text at index.
			ReplaceDomChildAt(NodeType.Element, "", "LotNumber", index, newValue.ToString());
		}


		/// <summary>
		/// ExpiryDate holds a date without a time part, unlike ProductionDate.
		/// </summary>
		public class ExpiryDateEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Position among ExpiryDate children.
			/// </summary>
			private int nIndex;
			private DeviceType parent;
			public ExpiryDateEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.ExpiryDateCount);
			}
			public SchemaDate Current
			{
				get
				{
					// Each read builds a SchemaDate from the element text.
					return(parent.GetExpiryDateAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // ExpiryDateEnumerator

		public class ExpiryDateCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public ExpiryDateEnumerator GetEnumerator()
			{
				return new ExpiryDateEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // ExpiryDateCollection

		/// <summary>
		/// Collection over ExpiryDate values.
		/// </summary>
		public ExpiryDateCollection MyExpiryDates = new ExpiryDateCollection();
		/// <summary>
		/// ExpiryDate is optional, with a minimum of 0.
		/// </summary>
		public static int GetExpiryDateMinCount() 
		{
			return 0;	
		}
		public static int ExpiryDateMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one ExpiryDate.
		/// </summary>
		public static int GetExpiryDateMaxCount() 
		{
			return 1;	
		}
		public static int ExpiryDateMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of ExpiryDate elements.
		/// </summary>
		public int GetExpiryDateCount()
		{
			return DomChildCount(NodeType.Element, "", "ExpiryDate");
		}
		public int ExpiryDateCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "ExpiryDate");
			}
		}
		public bool HasExpiryDate()
		{
			// Check this before reading ExpiryDate by index or property.
			return HasDomChild(NodeType.Element, "", "ExpiryDate");		}

		public SchemaDate NewExpiryDate()
		{
			// A null SchemaDate, detached from the document.
			return new SchemaDate();
		}

		public SchemaDate GetExpiryDateAt(int index)
		{
			// The text at index goes to the SchemaDate constructor.
			return new SchemaDate(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ExpiryDate", index)));
		}

		public XmlNode GetStartingExpiryDateCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "ExpiryDate" );
		}

		public XmlNode GetAdvancedExpiryDateCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "ExpiryDate", curNode);
		}

		public SchemaDate GetExpiryDateValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaDate(curNode.InnerText);
		}

		public SchemaDate GetExpiryDate()
		{
			// Reads index 0 without a presence check.
			return GetExpiryDateAt(0);
		}


		public SchemaDate ExpiryDate
		{
			get
			{
				return GetExpiryDateAt(0);
			}
		}



		public void RemoveExpiryDateAt(int index)
		{
			// Removes by position among ExpiryDate siblings.
			RemoveDomChildAt(NodeType.Element, "", "ExpiryDate", index);
		}

		public void RemoveExpiryDate()
		{
			// Removes index 0 only.
			RemoveExpiryDateAt(0);
		}

		public XmlNode AddExpiryDate(SchemaDate newValue)
		{
			// Appends an ExpiryDate element holding SchemaDate.ToString text for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "ExpiryDate", newValue.ToString());
			else
				return null;
		}

		public void InsertExpiryDateAt(SchemaDate newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "ExpiryDate", index, newValue.ToString());
		}

		public void ReplaceExpiryDateAt(SchemaDate newValue, int index)
		{
			// Replaces the ExpiryDate text at index.
			ReplaceDomChildAt(NodeType.Element, "", "ExpiryDate", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates UndervoltageCounter values as SchemaInt.
		/// </summary>
		public class UndervoltageCounterEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public UndervoltageCounterEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.UndervoltageCounterCount);
			}
			public SchemaInt Current
			{
				get
				{
					// Each read builds a SchemaInt from the element text.
					return(parent.GetUndervoltageCounterAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // UndervoltageCounterEnumerator

		public class UndervoltageCounterCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public UndervoltageCounterEnumerator GetEnumerator()
			{
				return new UndervoltageCounterEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // UndervoltageCounterCollection

		/// <summary>
		/// Collection over UndervoltageCounter values.
		/// </summary>
		public UndervoltageCounterCollection MyUndervoltageCounters = new UndervoltageCounterCollection();
		/// <summary>
		/// UndervoltageCounter is optional (0..1).
		/// </summary>
		public static int GetUndervoltageCounterMinCount() 
		{
			return 0;	
		}
		public static int UndervoltageCounterMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one UndervoltageCounter.
		/// </summary>
		public static int GetUndervoltageCounterMaxCount() 
		{
			return 1;	
		}
		public static int UndervoltageCounterMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of UndervoltageCounter elements.
		/// </summary>
		public int GetUndervoltageCounterCount()
		{
			return DomChildCount(NodeType.Element, "", "UndervoltageCounter");
		}
		public int UndervoltageCounterCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "UndervoltageCounter");
			}
		}
		public bool HasUndervoltageCounter()
		{
			// Check this before reading UndervoltageCounter by index or property.
			return HasDomChild(NodeType.Element, "", "UndervoltageCounter");		}

		public SchemaInt NewUndervoltageCounter()
		{
			// A null SchemaInt, detached from the document.
			return new SchemaInt();
		}

		public SchemaInt GetUndervoltageCounterAt(int index)
		{
			// The text at index goes to the SchemaInt constructor.
			return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "UndervoltageCounter", index)));
		}

		public XmlNode GetStartingUndervoltageCounterCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "UndervoltageCounter" );
		}

		public XmlNode GetAdvancedUndervoltageCounterCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "UndervoltageCounter", curNode);
		}

		public SchemaInt GetUndervoltageCounterValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new SchemaInt(curNode.InnerText);
		}

		public SchemaInt GetUndervoltageCounter()
		{
			// Reads index 0 without a presence check.
			return GetUndervoltageCounterAt(0);
		}


		public SchemaInt UndervoltageCounter
		{
			get
			{
				return GetUndervoltageCounterAt(0);
			}
		}



		public void RemoveUndervoltageCounterAt(int index)
		{
			// Removes by position among UndervoltageCounter siblings.
			RemoveDomChildAt(NodeType.Element, "", "UndervoltageCounter", index);
		}

		public void RemoveUndervoltageCounter()
		{
			// Removes index 0 only.
			RemoveUndervoltageCounterAt(0);
		}

		public XmlNode AddUndervoltageCounter(SchemaInt newValue)
		{
			// Appends an UndervoltageCounter element for a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "UndervoltageCounter", newValue.ToString());
			else
				return null;
		}

		public void InsertUndervoltageCounterAt(SchemaInt newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "UndervoltageCounter", index, newValue.ToString());
		}

		public void ReplaceUndervoltageCounterAt(SchemaInt newValue, int index)
		{
			// Replaces the UndervoltageCounter text at index.
			ReplaceDomChildAt(NodeType.Element, "", "UndervoltageCounter", index, newValue.ToString());
		}


		/// <summary>
		/// Enumerates MassStorageMode values as MassStorageModeType.
		/// </summary>
		public class MassStorageModeEnumerator : System.Collections.IEnumerator
		{
			private int nIndex;
			private DeviceType parent;
			public MassStorageModeEnumerator(DeviceType par)
			{
				this.parent = par;
				nIndex = -1;
			}
			public void Reset()
			{
				nIndex = -1;
			}
			public bool MoveNext()
			{
				nIndex++;
				// Bound re-read each step; it can be 0.
				return(nIndex < parent.MassStorageModeCount);
			}
			public MassStorageModeType Current
			{
				get
				{
					// Each read builds a MassStorageModeType from the element text.
					return(parent.GetMassStorageModeAt(nIndex));
				}
			}
			object System.Collections.IEnumerator.Current
			{
				get
				{
					return(Current);
				}
			}
		} // MassStorageModeEnumerator

		public class MassStorageModeCollection : System.Collections.IEnumerable
		{
			private DeviceType parent;
			public DeviceType Parent
			{
				set { this.parent = value; }
			}
			public MassStorageModeEnumerator GetEnumerator()
			{
				return new MassStorageModeEnumerator(this.parent);
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		} // MassStorageModeCollection

		/// <summary>
		/// Collection over MassStorageMode values.
		/// </summary>
		public MassStorageModeCollection MyMassStorageModes = new MassStorageModeCollection();
		/// <summary>
		/// MassStorageMode is optional (0..1).
		/// </summary>
		public static int GetMassStorageModeMinCount() 
		{
			return 0;	
		}
		public static int MassStorageModeMinCount
		{
			get
			{
				return 0;
			}
		}
		
		/// <summary>
		/// At most one MassStorageMode.
		/// </summary>
		public static int GetMassStorageModeMaxCount() 
		{
			return 1;	
		}
		public static int MassStorageModeMaxCount
		{
			get
			{
				return 1;
			}
		}
	
		/// <summary>
		/// Live count of MassStorageMode elements.
		/// </summary>
		public int GetMassStorageModeCount()
		{
			return DomChildCount(NodeType.Element, "", "MassStorageMode");
		}
		public int MassStorageModeCount
		{
			get
			{
				return DomChildCount(NodeType.Element, "", "MassStorageMode");
			}
		}
		public bool HasMassStorageMode()
		{
			// Check this before reading MassStorageMode by index or property.
			return HasDomChild(NodeType.Element, "", "MassStorageMode");		}

		public MassStorageModeType NewMassStorageMode()
		{
			// An empty MassStorageModeType, detached from the document.
			return new MassStorageModeType();
		}

		public MassStorageModeType GetMassStorageModeAt(int index)
		{
			// The text at index goes to the MassStorageModeType constructor.
			return new MassStorageModeType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MassStorageMode", index)));
		}

		public XmlNode GetStartingMassStorageModeCursor()
		{
			// Cursor start, or null when absent.
			return GetDomFirstChild( NodeType.Element, "", "MassStorageMode" );
		}

		public XmlNode GetAdvancedMassStorageModeCursor(XmlNode curNode)
		{
			return GetDomNextChild(NodeType.Element, "", "MassStorageMode", curNode);
		}

		public MassStorageModeType GetMassStorageModeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			// Converts the cursor node's InnerText after the null guard.
			return new MassStorageModeType(curNode.InnerText);
		}

		public MassStorageModeType GetMassStorageMode()
		{
			// Reads index 0 without a presence check.
			return GetMassStorageModeAt(0);
		}


		public MassStorageModeType MassStorageMode
		{
			get
			{
				return GetMassStorageModeAt(0);
			}
		}



		public void RemoveMassStorageModeAt(int index)
		{
			// Removes by position among MassStorageMode siblings.
			RemoveDomChildAt(NodeType.Element, "", "MassStorageMode", index);
		}

		public void RemoveMassStorageMode()
		{
			// Removes index 0 only.
			RemoveMassStorageModeAt(0);
		}

		public XmlNode AddMassStorageMode(MassStorageModeType newValue)
		{
			// Appends a MassStorageMode element when MassStorageModeType reports a non-null value.
			if (!newValue.IsNull())
				return AppendDomChild(NodeType.Element, "", "MassStorageMode", newValue.ToString());
			else
				return null;
		}

		public void InsertMassStorageModeAt(MassStorageModeType newValue, int index)
		{
			// Null values are skipped.
			if (!newValue.IsNull())
				InsertDomChildAt(NodeType.Element, "", "MassStorageMode", index, newValue.ToString());
		}

		public void ReplaceMassStorageModeAt(MassStorageModeType newValue, int index)
		{
			// Replaces the MassStorageMode text at index.
			ReplaceDomChildAt(NodeType.Element, "", "MassStorageMode", index, newValue.ToString());
		}

	
		/// <summary>
		/// Gives each collection a reference to this wrapper. Any new child collection must be
		/// added to this list, or its enumerator will have a null parent.
		/// </summary>
		private void CreateChildArrays()
		{
			// Each assignment only stores this in one collection and none reads another. The order
			// follows the field declarations, and no step depends on it.
			MyLoggerFamilys.Parent = this;
			MyLoggerFamilyCodes.Parent = this;
			MyLoggerTypes.Parent = this;
			MyLoggerTypeCodes.Parent = this;
			MyLoggerIDs.Parent = this;
			MyRemainingBatterys.Parent = this;
			MyLogStates.Parent = this;
			MyCurrentTransitStates.Parent = this;
			MyFirmwareVersions.Parent = this;
			MyFactoryInitializations.Parent = this;
			MyHealthys.Parent = this;
			MyHoltekVersions.Parent = this;
			MyHardwareVersions.Parent = this;
			MyHardwareSerials.Parent = this;
			MyCpuIds.Parent = this;
			MyPDFVersions.Parent = this;
			MyRawDataVersions.Parent = this;
			MyConfigurationCounters.Parent = this;
			// Once this is set, MySensors hands out SensorType wrappers over this element's Sensor
			// children.
			MySensors.Parent = this;
			MyTotalMeasurementCounters.Parent = this;
			MyProductionDates.Parent = this;
			MyLotNumbers.Parent = this;
			MyExpiryDates.Parent = this;
			MyUndervoltageCounters.Parent = this;
			// The last of 25 assignments, one for each collection field declared above.
			MyMassStorageModes.Parent = this;

		}
	
	
	}
}
