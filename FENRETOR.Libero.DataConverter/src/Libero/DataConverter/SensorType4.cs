using System;
using System.Text;
using System.Collections;
using System.Xml;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

namespace FENRETOR.Libero.DataConverter
{
namespace LoggerData
{
	/// <summary>
	/// Typed wrapper over one sensor element. Every accessor reads and writes the underlying DOM
	/// directly and keeps no cached copy, so counts and values always reflect the document as it is
	/// at that moment.
	/// </summary>
	public class SensorType4 : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Custom Code
		#endregion
		// Attribute idCollection
		public class idCollection : IEnumerable
		{
			/// <summary>
			/// Set by the owning SensorType4's constructor. The enumerator it hands out reads
			/// counts and values from that parent.
			/// </summary>
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.idEnumerator GetEnumerator()
			{
				return new SensorType4.idEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of Attribute idCollection

		// Attribute idEnumerator
		public class idEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts before the first item, so MoveNext must be called before Current is
			/// read.
			/// </summary>
			public idEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				// The count is read again on every step, so removing ids while enumerating
				// shortens the walk instead of overrunning it.
				return (curIndex < node.idCount);
			}
			
			// Return current node
			public SchemaInt Current
			{
				get {
					// Reading Current before the first MoveNext, or after MoveNext returned false,
					// passes an out-of-range index to GetidAt.
					return node.GetidAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of idEnumerator
		/// <summary>
		/// Lets a caller foreach over the id values. It is empty when the attribute is absent.
		/// </summary>
		public SensorType4.idCollection Myids = new SensorType4.idCollection();

		// AlarmMode
		public class AlarmModeCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.AlarmModeEnumerator GetEnumerator()
			{
				return new SensorType4.AlarmModeEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of AlarmModeCollection

		public class AlarmModeEnumerator : IEnumerator
		{
			/// <summary>
			/// Same pattern as idEnumerator: the index begins at -1 and only becomes valid after
			/// MoveNext.
			/// </summary>
			public AlarmModeEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				// Live count, checked again on each step.
				return (curIndex < node.AlarmModeCount);
			}
			
			// Return current node
			public AlarmModeType Current
			{
				get {
					return node.GetAlarmModeAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of AlarmModeEnumerator
		public SensorType4.AlarmModeCollection MyAlarmModes = new SensorType4.AlarmModeCollection();

		// AlarmOnMKT
		public class AlarmOnMKTCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.AlarmOnMKTEnumerator GetEnumerator()
			{
				return new SensorType4.AlarmOnMKTEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of AlarmOnMKTCollection

		public class AlarmOnMKTEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public AlarmOnMKTEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.AlarmOnMKTCount);
			}
			
			// Return current node
			public AlarmOnMKTType Current
			{
				get {
					return node.GetAlarmOnMKTAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of AlarmOnMKTEnumerator
		public SensorType4.AlarmOnMKTCollection MyAlarmOnMKTs = new SensorType4.AlarmOnMKTCollection();

		// CoupledZone3and5
		public class CoupledZone3and5Collection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.CoupledZone3and5Enumerator GetEnumerator()
			{
				return new SensorType4.CoupledZone3and5Enumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of CoupledZone3and5Collection

		public class CoupledZone3and5Enumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public CoupledZone3and5Enumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.CoupledZone3and5Count);
			}
			
			// Return current node
			public CoupledZone3and5Type Current
			{
				get {
					return node.GetCoupledZone3and5At (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of CoupledZone3and5Enumerator
		public SensorType4.CoupledZone3and5Collection MyCoupledZone3and5s = new SensorType4.CoupledZone3and5Collection();

		// DurationWithoutAlarm
		public class DurationWithoutAlarmCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.DurationWithoutAlarmEnumerator GetEnumerator()
			{
				return new SensorType4.DurationWithoutAlarmEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of DurationWithoutAlarmCollection

		public class DurationWithoutAlarmEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public DurationWithoutAlarmEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.DurationWithoutAlarmCount);
			}
			
			// Return current node
			public SchemaDuration Current
			{
				get {
					return node.GetDurationWithoutAlarmAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of DurationWithoutAlarmEnumerator
		public SensorType4.DurationWithoutAlarmCollection MyDurationWithoutAlarms = new SensorType4.DurationWithoutAlarmCollection();

		// MKTUpperThresholdAlarmFlag
		public class MKTUpperThresholdAlarmFlagCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.MKTUpperThresholdAlarmFlagEnumerator GetEnumerator()
			{
				return new SensorType4.MKTUpperThresholdAlarmFlagEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of MKTUpperThresholdAlarmFlagCollection

		public class MKTUpperThresholdAlarmFlagEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public MKTUpperThresholdAlarmFlagEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.MKTUpperThresholdAlarmFlagCount);
			}
			
			// Return current node
			public MKTUpperThresholdAlarmFlagType Current
			{
				get {
					return node.GetMKTUpperThresholdAlarmFlagAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of MKTUpperThresholdAlarmFlagEnumerator
		public SensorType4.MKTUpperThresholdAlarmFlagCollection MyMKTUpperThresholdAlarmFlags = new SensorType4.MKTUpperThresholdAlarmFlagCollection();

		// MKTLowerThresholdAlarmFlag
		public class MKTLowerThresholdAlarmFlagCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.MKTLowerThresholdAlarmFlagEnumerator GetEnumerator()
			{
				return new SensorType4.MKTLowerThresholdAlarmFlagEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of MKTLowerThresholdAlarmFlagCollection

		public class MKTLowerThresholdAlarmFlagEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public MKTLowerThresholdAlarmFlagEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.MKTLowerThresholdAlarmFlagCount);
			}
			
			// Return current node
			public MKTLowerThresholdAlarmFlagType Current
			{
				get {
					return node.GetMKTLowerThresholdAlarmFlagAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of MKTLowerThresholdAlarmFlagEnumerator
		public SensorType4.MKTLowerThresholdAlarmFlagCollection MyMKTLowerThresholdAlarmFlags = new SensorType4.MKTLowerThresholdAlarmFlagCollection();

		// MKTUpperThreshold
		public class MKTUpperThresholdCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.MKTUpperThresholdEnumerator GetEnumerator()
			{
				return new SensorType4.MKTUpperThresholdEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of MKTUpperThresholdCollection

		public class MKTUpperThresholdEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public MKTUpperThresholdEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.MKTUpperThresholdCount);
			}
			
			// Return current node
			public SchemaDecimal Current
			{
				get {
					return node.GetMKTUpperThresholdAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of MKTUpperThresholdEnumerator
		public SensorType4.MKTUpperThresholdCollection MyMKTUpperThresholds = new SensorType4.MKTUpperThresholdCollection();

		// MKTLowerThreshold
		public class MKTLowerThresholdCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.MKTLowerThresholdEnumerator GetEnumerator()
			{
				return new SensorType4.MKTLowerThresholdEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of MKTLowerThresholdCollection

		public class MKTLowerThresholdEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public MKTLowerThresholdEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				return (curIndex < node.MKTLowerThresholdCount);
			}
			
			// Return current node
			public SchemaDecimal Current
			{
				get {
					return node.GetMKTLowerThresholdAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of MKTLowerThresholdEnumerator
		public SensorType4.MKTLowerThresholdCollection MyMKTLowerThresholds = new SensorType4.MKTLowerThresholdCollection();

		// Zone
		public class ZoneCollection : IEnumerable
		{
			public SensorType4 Parent {set {parent = value;}}
			private SensorType4 parent;
			
			// Return the iterator for this collection
			public SensorType4.ZoneEnumerator GetEnumerator()
			{
				return new SensorType4.ZoneEnumerator(parent);
			}
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.GetEnumerator();
			}
		} // end of ZoneCollection

		public class ZoneEnumerator : IEnumerator
		{
			/// <summary>
			/// The index starts at -1. The first MoveNext moves it to item 0.
			/// </summary>
			public ZoneEnumerator(SensorType4 n)
			{
				curIndex = -1;
				node = n;
			}
			
			// Reset index
			public void Reset()
			{
				curIndex = -1;
			}
			
			// Get next node
			public bool MoveNext()
			{
				curIndex++;
				// Zone may repeat, so this is the one enumerator that can yield more than one
				// item.
				return (curIndex < node.ZoneCount);
			}
			
			// Return current node
			public ZoneType Current
			{
				get {
					// Each item is a live ZoneType over the child element, not a copy of it.
					return node.GetZoneAt (curIndex);
				}
			}
			object IEnumerator.Current
			{
				get {
					return this.Current;
				}
			}
			
			private int curIndex;
			private SensorType4 node;
		} // end of ZoneEnumerator
		public SensorType4.ZoneCollection MyZones = new SensorType4.ZoneCollection();

		/// <summary>
		/// Each constructor ends with bp so the enumerable fields can be used at once.
		/// </summary>
		public SensorType4(XmlDocument s) : base(s) {bp();}
		public SensorType4(XmlNode s) : base(s) {bp();}
		public SensorType4(FENRETOR.Libero.DataConverter.Altova.Xml.Node s) : base(s) {bp();}
		public SensorType4(FENRETOR.Libero.DataConverter.Altova.Xml.Document s, string _namespace, string _prefix, string _schemaLocation) : base(s, _namespace, _prefix, _schemaLocation) {bp();}
		// AdjustPrefix
		public override void AdjustPrefix()
		{
			// Each loop walks every matching child, not just the first, so repeated or
			// out-of-schema duplicates are also adjusted.
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), curNode))
			{
				// Attributes are adjusted with false and elements with true, so the id attribute
				// is treated differently from the child elements below.
				InternalAdjustPrefix(curNode, false);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), curNode))
			{
				InternalAdjustPrefix(curNode, true);
			}
			// Zone is the only complex child. After its own prefix is adjusted, its subtree is
			// walked as well, so nested elements get prefixes too.
			for (XmlNode curNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908)); curNode != null; curNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908), curNode))
			{
				InternalAdjustPrefix(curNode, true);
				new ZoneType(curNode).AdjustPrefix();
			}
		} // AdjustPrefix

		// SetXsiType
		public void SetXsiType()
		{
			// The cast assumes this node wraps an element. It fails for a node built over a whole
			// document or over a non-element node.
			XmlElement el = (XmlElement)domNode;
			el.SetAttribute (OutCulture.GetString(18099), OutCulture.GetString(18223), OutCulture.GetString(18110));
		} // End of SetXsiType

		// Attribute id
		// Get number of id nodes
		public static int GetidMinCount()
		{
			// The id attribute is optional: the minimum is 0 and the maximum is 1.
			return 0;
		}
		public static int idMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetidMaxCount()
		{
			return 1;
		}
		public static int idMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetidCount()
		{
			// Counts attributes of this name. Since an element holds one attribute per name, the
			// result is 0 or 1.
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092));
		}
		public int idCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092));
			}
		}
		public bool Hasid()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092));
		}
		public SchemaInt Newid()
		{
			return new SchemaInt();
		}
		// Get/Set id nodes
		public SchemaInt GetidAt(int index)
		{
			// Copies the attribute's text into a new SchemaInt. Changing the returned value does
			// not change the document; use ReplaceidAt for that.
			return new SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), index)));
		}
		public XmlNode GetStartingidCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092));
		}
		public XmlNode GetAdvancedidCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), curNode);
		}
		public SchemaInt GetidValueAtCursor(XmlNode curNode)
		{
			// A null cursor marks the end of the walk started by GetStartingidCursor. Reading past
			// it throws instead of returning an empty value.
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			// Attributes carry their text in Value, while the element accessors below read
			// InnerText.
			return new SchemaInt(curNode.Value);
		}
		public SchemaInt Getid()
		{
			// Shorthand for index 0. With no id present, this reads an out-of-range index.
			return GetidAt(0);
		}
		public SchemaInt id
		{
			get {
				return GetidAt(0);
			}
		}
		// Remove id nodes
		public void RemoveidAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), index);
		}

		public void Removeid()
		{
			RemoveidAt(0);
		}
		// Add id node
		public XmlNode Addid(SchemaInt newValue)
		{
			// A null SchemaInt is not written and the method returns null. Callers must check the
			// result before using the node.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), newValue.ToString());
			return null;
		}

		// Insert id node
		public void InsertidAt(SchemaInt newValue, int index)
		{
			// A null value is skipped silently and nothing is inserted.
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), index, newValue.ToString());
		}
		// Replace id node
		public void ReplaceidAt(SchemaInt newValue, int index)
		{
			// No null check here, unlike Add and Insert. The value's string form is written as it
			// stands.
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", OutCulture.GetString(18092), index, newValue.ToString());
		}

		// Element AlarmMode
		// Get number of AlarmMode nodes
		public static int GetAlarmModeMinCount()
		{
			// The schema requires exactly one AlarmMode, so both the minimum and the maximum are
			// 1.
			return 1;
		}
		public static int AlarmModeMinCount
		{
			get {
				return 1;
			}
		}
		public static int GetAlarmModeMaxCount()
		{
			return 1;
		}
		public static int AlarmModeMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetAlarmModeCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009));
		}
		public int AlarmModeCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009));
			}
		}
		public bool HasAlarmMode()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009));
		}
		public AlarmModeType NewAlarmMode()
		{
			return new AlarmModeType();
		}
		// Get/Set AlarmMode nodes
		public AlarmModeType GetAlarmModeAt(int index)
		{
			// Copies the element's text into a new AlarmModeType, so the result is detached from
			// the document.
			return new AlarmModeType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), index)));
		}
		public XmlNode GetStartingAlarmModeCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009));
		}
		public XmlNode GetAdvancedAlarmModeCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), curNode);
		}
		public AlarmModeType GetAlarmModeValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			// Uses the element's full InnerText, including text of any descendants.
			return new AlarmModeType(curNode.InnerText);
		}
		public AlarmModeType GetAlarmMode()
		{
			// Shorthand for the single required AlarmMode at index 0.
			return GetAlarmModeAt(0);
		}
		public AlarmModeType AlarmMode
		{
			get {
				return GetAlarmModeAt(0);
			}
		}
		// Remove AlarmMode nodes
		public void RemoveAlarmModeAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), index);
		}

		public void RemoveAlarmMode()
		{
			RemoveAlarmModeAt(0);
		}
		// Add AlarmMode node
		public XmlNode AddAlarmMode(AlarmModeType newValue)
		{
			// A null value is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), newValue.ToString());
			return null;
		}

		// Insert AlarmMode node
		public void InsertAlarmModeAt(AlarmModeType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), index, newValue.ToString());
		}
		// Replace AlarmMode node
		public void ReplaceAlarmModeAt(AlarmModeType newValue, int index)
		{
			// Overwrites the text of the child at the index. Nothing checks the value for null
			// first.
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18009), index, newValue.ToString());
		}

		// Element AlarmOnMKT
		// Get number of AlarmOnMKT nodes
		public static int GetAlarmOnMKTMinCount()
		{
			// AlarmOnMKT is optional: between 0 and 1 may appear.
			return 0;
		}
		public static int AlarmOnMKTMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetAlarmOnMKTMaxCount()
		{
			return 1;
		}
		public static int AlarmOnMKTMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetAlarmOnMKTCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019));
		}
		public int AlarmOnMKTCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019));
			}
		}
		public bool HasAlarmOnMKT()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019));
		}
		public AlarmOnMKTType NewAlarmOnMKT()
		{
			return new AlarmOnMKTType();
		}
		// Get/Set AlarmOnMKT nodes
		public AlarmOnMKTType GetAlarmOnMKTAt(int index)
		{
			// Copies the text into a new value, detached from the document.
			return new AlarmOnMKTType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), index)));
		}
		public XmlNode GetStartingAlarmOnMKTCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019));
		}
		public XmlNode GetAdvancedAlarmOnMKTCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), curNode);
		}
		public AlarmOnMKTType GetAlarmOnMKTValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new AlarmOnMKTType(curNode.InnerText);
		}
		public AlarmOnMKTType GetAlarmOnMKT()
		{
			// Reads index 0. Check HasAlarmOnMKT first, since the element may be absent.
			return GetAlarmOnMKTAt(0);
		}
		public AlarmOnMKTType AlarmOnMKT
		{
			get {
				return GetAlarmOnMKTAt(0);
			}
		}
		// Remove AlarmOnMKT nodes
		public void RemoveAlarmOnMKTAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), index);
		}

		public void RemoveAlarmOnMKT()
		{
			RemoveAlarmOnMKTAt(0);
		}
		// Add AlarmOnMKT node
		public XmlNode AddAlarmOnMKT(AlarmOnMKTType newValue)
		{
			// A null value is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), newValue.ToString());
			return null;
		}

		// Insert AlarmOnMKT node
		public void InsertAlarmOnMKTAt(AlarmOnMKTType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), index, newValue.ToString());
		}
		// Replace AlarmOnMKT node
		public void ReplaceAlarmOnMKTAt(AlarmOnMKTType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18019), index, newValue.ToString());
		}

		// Element CoupledZone3and5
		// Get number of CoupledZone3and5 nodes
		public static int GetCoupledZone3and5MinCount()
		{
			// Exactly one CoupledZone3and5 is required.
			return 1;
		}
		public static int CoupledZone3and5MinCount
		{
			get {
				return 1;
			}
		}
		public static int GetCoupledZone3and5MaxCount()
		{
			return 1;
		}
		public static int CoupledZone3and5MaxCount
		{
			get {
				return 1;
			}
		}
		public int GetCoupledZone3and5Count()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036));
		}
		public int CoupledZone3and5Count
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036));
			}
		}
		public bool HasCoupledZone3and5()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036));
		}
		public CoupledZone3and5Type NewCoupledZone3and5()
		{
			return new CoupledZone3and5Type();
		}
		// Get/Set CoupledZone3and5 nodes
		public CoupledZone3and5Type GetCoupledZone3and5At(int index)
		{
			// Copies the text into a new value, detached from the document.
			return new CoupledZone3and5Type(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), index)));
		}
		public XmlNode GetStartingCoupledZone3and5Cursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036));
		}
		public XmlNode GetAdvancedCoupledZone3and5Cursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), curNode);
		}
		public CoupledZone3and5Type GetCoupledZone3and5ValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new CoupledZone3and5Type(curNode.InnerText);
		}
		public CoupledZone3and5Type GetCoupledZone3and5()
		{
			return GetCoupledZone3and5At(0);
		}
		public CoupledZone3and5Type CoupledZone3and5
		{
			get {
				return GetCoupledZone3and5At(0);
			}
		}
		// Remove CoupledZone3and5 nodes
		public void RemoveCoupledZone3and5At(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), index);
		}

		public void RemoveCoupledZone3and5()
		{
			RemoveCoupledZone3and5At(0);
		}
		// Add CoupledZone3and5 node
		public XmlNode AddCoupledZone3and5(CoupledZone3and5Type newValue)
		{
			// A null value is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), newValue.ToString());
			return null;
		}

		// Insert CoupledZone3and5 node
		public void InsertCoupledZone3and5At(CoupledZone3and5Type newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), index, newValue.ToString());
		}
		// Replace CoupledZone3and5 node
		public void ReplaceCoupledZone3and5At(CoupledZone3and5Type newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(18036), index, newValue.ToString());
		}

		// Element DurationWithoutAlarm
		// Get number of DurationWithoutAlarm nodes
		public static int GetDurationWithoutAlarmMinCount()
		{
			// Exactly one DurationWithoutAlarm is required.
			return 1;
		}
		public static int DurationWithoutAlarmMinCount
		{
			get {
				return 1;
			}
		}
		public static int GetDurationWithoutAlarmMaxCount()
		{
			return 1;
		}
		public static int DurationWithoutAlarmMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetDurationWithoutAlarmCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799));
		}
		public int DurationWithoutAlarmCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799));
			}
		}
		public bool HasDurationWithoutAlarm()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799));
		}
		public SchemaDuration NewDurationWithoutAlarm()
		{
			return new SchemaDuration();
		}
		// Get/Set DurationWithoutAlarm nodes
		public SchemaDuration GetDurationWithoutAlarmAt(int index)
		{
			// Parses the element's text into a SchemaDuration copy.
			return new SchemaDuration(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), index)));
		}
		public XmlNode GetStartingDurationWithoutAlarmCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799));
		}
		public XmlNode GetAdvancedDurationWithoutAlarmCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), curNode);
		}
		public SchemaDuration GetDurationWithoutAlarmValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new SchemaDuration(curNode.InnerText);
		}
		public SchemaDuration GetDurationWithoutAlarm()
		{
			return GetDurationWithoutAlarmAt(0);
		}
		public SchemaDuration DurationWithoutAlarm
		{
			get {
				return GetDurationWithoutAlarmAt(0);
			}
		}
		// Remove DurationWithoutAlarm nodes
		public void RemoveDurationWithoutAlarmAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), index);
		}

		public void RemoveDurationWithoutAlarm()
		{
			RemoveDurationWithoutAlarmAt(0);
		}
		// Add DurationWithoutAlarm node
		public XmlNode AddDurationWithoutAlarm(SchemaDuration newValue)
		{
			// A null duration is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), newValue.ToString());
			return null;
		}

		// Insert DurationWithoutAlarm node
		public void InsertDurationWithoutAlarmAt(SchemaDuration newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), index, newValue.ToString());
		}
		// Replace DurationWithoutAlarm node
		public void ReplaceDurationWithoutAlarmAt(SchemaDuration newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17799), index, newValue.ToString());
		}

		// Element MKTUpperThresholdAlarmFlag
		// Get number of MKTUpperThresholdAlarmFlag nodes
		public static int GetMKTUpperThresholdAlarmFlagMinCount()
		{
			// The upper-threshold alarm flag is optional, with at most one.
			return 0;
		}
		public static int MKTUpperThresholdAlarmFlagMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetMKTUpperThresholdAlarmFlagMaxCount()
		{
			return 1;
		}
		public static int MKTUpperThresholdAlarmFlagMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetMKTUpperThresholdAlarmFlagCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810));
		}
		public int MKTUpperThresholdAlarmFlagCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810));
			}
		}
		public bool HasMKTUpperThresholdAlarmFlag()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810));
		}
		public MKTUpperThresholdAlarmFlagType NewMKTUpperThresholdAlarmFlag()
		{
			return new MKTUpperThresholdAlarmFlagType();
		}
		// Get/Set MKTUpperThresholdAlarmFlag nodes
		public MKTUpperThresholdAlarmFlagType GetMKTUpperThresholdAlarmFlagAt(int index)
		{
			// Copies the text, so edits to the result do not reach the document.
			return new MKTUpperThresholdAlarmFlagType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), index)));
		}
		public XmlNode GetStartingMKTUpperThresholdAlarmFlagCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810));
		}
		public XmlNode GetAdvancedMKTUpperThresholdAlarmFlagCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), curNode);
		}
		public MKTUpperThresholdAlarmFlagType GetMKTUpperThresholdAlarmFlagValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new MKTUpperThresholdAlarmFlagType(curNode.InnerText);
		}
		public MKTUpperThresholdAlarmFlagType GetMKTUpperThresholdAlarmFlag()
		{
			// Reads index 0. Check HasMKTUpperThresholdAlarmFlag first, since the flag may be
			// absent.
			return GetMKTUpperThresholdAlarmFlagAt(0);
		}
		public MKTUpperThresholdAlarmFlagType MKTUpperThresholdAlarmFlag
		{
			get {
				return GetMKTUpperThresholdAlarmFlagAt(0);
			}
		}
		// Remove MKTUpperThresholdAlarmFlag nodes
		public void RemoveMKTUpperThresholdAlarmFlagAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), index);
		}

		public void RemoveMKTUpperThresholdAlarmFlag()
		{
			RemoveMKTUpperThresholdAlarmFlagAt(0);
		}
		// Add MKTUpperThresholdAlarmFlag node
		public XmlNode AddMKTUpperThresholdAlarmFlag(MKTUpperThresholdAlarmFlagType newValue)
		{
			// A null value is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), newValue.ToString());
			return null;
		}

		// Insert MKTUpperThresholdAlarmFlag node
		public void InsertMKTUpperThresholdAlarmFlagAt(MKTUpperThresholdAlarmFlagType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), index, newValue.ToString());
		}
		// Replace MKTUpperThresholdAlarmFlag node
		public void ReplaceMKTUpperThresholdAlarmFlagAt(MKTUpperThresholdAlarmFlagType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17810), index, newValue.ToString());
		}

		// Element MKTLowerThresholdAlarmFlag
		// Get number of MKTLowerThresholdAlarmFlag nodes
		public static int GetMKTLowerThresholdAlarmFlagMinCount()
		{
			// The lower-threshold alarm flag is optional, with at most one.
			return 0;
		}
		public static int MKTLowerThresholdAlarmFlagMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetMKTLowerThresholdAlarmFlagMaxCount()
		{
			return 1;
		}
		public static int MKTLowerThresholdAlarmFlagMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetMKTLowerThresholdAlarmFlagCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847));
		}
		public int MKTLowerThresholdAlarmFlagCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847));
			}
		}
		public bool HasMKTLowerThresholdAlarmFlag()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847));
		}
		public MKTLowerThresholdAlarmFlagType NewMKTLowerThresholdAlarmFlag()
		{
			return new MKTLowerThresholdAlarmFlagType();
		}
		// Get/Set MKTLowerThresholdAlarmFlag nodes
		public MKTLowerThresholdAlarmFlagType GetMKTLowerThresholdAlarmFlagAt(int index)
		{
			// Copies the text, so edits to the result do not reach the document.
			return new MKTLowerThresholdAlarmFlagType(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), index)));
		}
		public XmlNode GetStartingMKTLowerThresholdAlarmFlagCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847));
		}
		public XmlNode GetAdvancedMKTLowerThresholdAlarmFlagCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), curNode);
		}
		public MKTLowerThresholdAlarmFlagType GetMKTLowerThresholdAlarmFlagValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new MKTLowerThresholdAlarmFlagType(curNode.InnerText);
		}
		public MKTLowerThresholdAlarmFlagType GetMKTLowerThresholdAlarmFlag()
		{
			// Reads index 0. Check HasMKTLowerThresholdAlarmFlag first.
			return GetMKTLowerThresholdAlarmFlagAt(0);
		}
		public MKTLowerThresholdAlarmFlagType MKTLowerThresholdAlarmFlag
		{
			get {
				return GetMKTLowerThresholdAlarmFlagAt(0);
			}
		}
		// Remove MKTLowerThresholdAlarmFlag nodes
		public void RemoveMKTLowerThresholdAlarmFlagAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), index);
		}

		public void RemoveMKTLowerThresholdAlarmFlag()
		{
			RemoveMKTLowerThresholdAlarmFlagAt(0);
		}
		// Add MKTLowerThresholdAlarmFlag node
		public XmlNode AddMKTLowerThresholdAlarmFlag(MKTLowerThresholdAlarmFlagType newValue)
		{
			// A null value is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), newValue.ToString());
			return null;
		}

		// Insert MKTLowerThresholdAlarmFlag node
		public void InsertMKTLowerThresholdAlarmFlagAt(MKTLowerThresholdAlarmFlagType newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), index, newValue.ToString());
		}
		// Replace MKTLowerThresholdAlarmFlag node
		public void ReplaceMKTLowerThresholdAlarmFlagAt(MKTLowerThresholdAlarmFlagType newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17847), index, newValue.ToString());
		}

		// Element MKTUpperThreshold
		// Get number of MKTUpperThreshold nodes
		public static int GetMKTUpperThresholdMinCount()
		{
			// The upper MKT threshold is optional, with at most one.
			return 0;
		}
		public static int MKTUpperThresholdMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetMKTUpperThresholdMaxCount()
		{
			return 1;
		}
		public static int MKTUpperThresholdMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetMKTUpperThresholdCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864));
		}
		public int MKTUpperThresholdCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864));
			}
		}
		public bool HasMKTUpperThreshold()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864));
		}
		public SchemaDecimal NewMKTUpperThreshold()
		{
			return new SchemaDecimal();
		}
		// Get/Set MKTUpperThreshold nodes
		public SchemaDecimal GetMKTUpperThresholdAt(int index)
		{
			// Parses the text into a SchemaDecimal copy.
			return new SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), index)));
		}
		public XmlNode GetStartingMKTUpperThresholdCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864));
		}
		public XmlNode GetAdvancedMKTUpperThresholdCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), curNode);
		}
		public SchemaDecimal GetMKTUpperThresholdValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new SchemaDecimal(curNode.InnerText);
		}
		public SchemaDecimal GetMKTUpperThreshold()
		{
			// Reads index 0. Check HasMKTUpperThreshold first, since the threshold may be absent.
			return GetMKTUpperThresholdAt(0);
		}
		public SchemaDecimal MKTUpperThreshold
		{
			get {
				return GetMKTUpperThresholdAt(0);
			}
		}
		// Remove MKTUpperThreshold nodes
		public void RemoveMKTUpperThresholdAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), index);
		}

		public void RemoveMKTUpperThreshold()
		{
			RemoveMKTUpperThresholdAt(0);
		}
		// Add MKTUpperThreshold node
		public XmlNode AddMKTUpperThreshold(SchemaDecimal newValue)
		{
			// A null decimal is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), newValue.ToString());
			return null;
		}

		// Insert MKTUpperThreshold node
		public void InsertMKTUpperThresholdAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), index, newValue.ToString());
		}
		// Replace MKTUpperThreshold node
		public void ReplaceMKTUpperThresholdAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17864), index, newValue.ToString());
		}

		// Element MKTLowerThreshold
		// Get number of MKTLowerThreshold nodes
		public static int GetMKTLowerThresholdMinCount()
		{
			// The lower MKT threshold is optional, with at most one.
			return 0;
		}
		public static int MKTLowerThresholdMinCount
		{
			get {
				return 0;
			}
		}
		public static int GetMKTLowerThresholdMaxCount()
		{
			return 1;
		}
		public static int MKTLowerThresholdMaxCount
		{
			get {
				return 1;
			}
		}
		public int GetMKTLowerThresholdCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882));
		}
		public int MKTLowerThresholdCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882));
			}
		}
		public bool HasMKTLowerThreshold()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882));
		}
		public SchemaDecimal NewMKTLowerThreshold()
		{
			return new SchemaDecimal();
		}
		// Get/Set MKTLowerThreshold nodes
		public SchemaDecimal GetMKTLowerThresholdAt(int index)
		{
			// Parses the text into a SchemaDecimal copy.
			return new SchemaDecimal(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), index)));
		}
		public XmlNode GetStartingMKTLowerThresholdCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882));
		}
		public XmlNode GetAdvancedMKTLowerThresholdCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), curNode);
		}
		public SchemaDecimal GetMKTLowerThresholdValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			return new SchemaDecimal(curNode.InnerText);
		}
		public SchemaDecimal GetMKTLowerThreshold()
		{
			return GetMKTLowerThresholdAt(0);
		}
		public SchemaDecimal MKTLowerThreshold
		{
			get {
				return GetMKTLowerThresholdAt(0);
			}
		}
		// Remove MKTLowerThreshold nodes
		public void RemoveMKTLowerThresholdAt(int index)
		{
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), index);
		}

		public void RemoveMKTLowerThreshold()
		{
			RemoveMKTLowerThresholdAt(0);
		}
		// Add MKTLowerThreshold node
		public XmlNode AddMKTLowerThreshold(SchemaDecimal newValue)
		{
			// A null decimal is not appended and the method returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), newValue.ToString());
			return null;
		}

		// Insert MKTLowerThreshold node
		public void InsertMKTLowerThresholdAt(SchemaDecimal newValue, int index)
		{
			if (!newValue.IsNull())
				InsertDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), index, newValue.ToString());
		}
		// Replace MKTLowerThreshold node
		public void ReplaceMKTLowerThresholdAt(SchemaDecimal newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17882), index, newValue.ToString());
		}

		// Element Zone
		// Get number of Zone nodes
		public static int GetZoneMinCount()
		{
			// At least one Zone is required. The maximum is unbounded and is expressed as
			// int.MaxValue.
			return 1;
		}
		public static int ZoneMinCount
		{
			get {
				return 1;
			}
		}
		public static int GetZoneMaxCount()
		{
			return int.MaxValue;
		}
		public static int ZoneMaxCount
		{
			get {
				return int.MaxValue;
			}
		}
		public int GetZoneCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908));
		}
		public int ZoneCount
		{
			get {
				return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908));
			}
		}
		public bool HasZone()
		{
			return HasDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908));
		}
		public ZoneType NewZone()
		{
			// Creates the element in this node's owner document but does not attach it. The caller
			// must still pass it to AddZone, InsertZoneAt or ReplaceZoneAt for it to appear under
			// this sensor.
			return new ZoneType(domNode.OwnerDocument.CreateElement(OutCulture.GetString(17908), ""));
		}
		// Get/Set Zone nodes
		public ZoneType GetZoneAt(int index)
		{
			// Zone is a complex type, so this wraps the child node itself rather than its text.
			// Changes made through the returned ZoneType go straight into this document.
			return new ZoneType(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908), index));
		}
		public XmlNode GetStartingZoneCursor()
		{
			return GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908));
		}
		public XmlNode GetAdvancedZoneCursor(XmlNode curNode)
		{
			return GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908), curNode);
		}
		/// <summary>
		/// Pass a cursor from GetStartingZoneCursor or GetAdvancedZoneCursor. A null cursor throws.
		/// </summary>
		public ZoneType GetZoneValueAtCursor(XmlNode curNode)
		{
			if (curNode == null) throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException (OutCulture.GetString(18119));
			
			// Wraps the cursor node directly, as GetZoneAt does, so edits through the result
			// change the document.
			return new ZoneType(curNode);
		}
		public ZoneType GetZone()
		{
			// Returns only the first zone. Use GetZoneAt, the cursor methods or MyZones to reach
			// the rest.
			return GetZoneAt(0);
		}
		public ZoneType Zone
		{
			get {
				return GetZoneAt(0);
			}
		}
		// Remove Zone nodes
		public void RemoveZoneAt(int index)
		{
			// Removes a single zone by position. The indexes of later zones shift down by one.
			RemoveDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", OutCulture.GetString(17908), index);
		}

		public void RemoveZone()
		{
			// Unlike the other single-name Remove methods, which drop only index 0, this removes
			// every Zone child, because Zone may repeat without limit. It stops as soon as none is
			// left, so it is a no-op when there are no zones.
			while (HasZone()) {
				RemoveZoneAt(0);
			}
		}
		// Add Zone node
		public XmlNode AddZone(ZoneType newValue)
		{
			// Zone values are whole elements, so they are appended as an element rather than as
			// text. Unlike the simple-valued Add methods, there is no null-value check here.
			return AppendDomElement("", OutCulture.GetString(17908), newValue);
		}

		// Insert Zone node
		public void InsertZoneAt(ZoneType newValue, int index)
		{
			// Inserts the whole element at the given position among the Zone siblings.
			InsertDomElementAt("", OutCulture.GetString(17908), index, newValue);
		}
		// Replace Zone node
		public void ReplaceZoneAt(ZoneType newValue, int index)
		{
			// Replaces the whole element at the index, not just its text.
			ReplaceDomElementAt("", OutCulture.GetString(17908), index, newValue);
		}

		/// <summary>
		/// Binds every collection to this node. All four constructors call it, so a collection
		/// never enumerates over a missing parent. Field initializers run before the base
		/// constructor, so every collection field already exists when this runs.
		/// </summary>
		private void bp() {
			Myids.Parent = this;
			MyAlarmModes.Parent = this;
			MyAlarmOnMKTs.Parent = this;
			MyCoupledZone3and5s.Parent = this;
			MyDurationWithoutAlarms.Parent = this;
			MyMKTUpperThresholdAlarmFlags.Parent = this;
			MyMKTLowerThresholdAlarmFlags.Parent = this;
			MyMKTUpperThresholds.Parent = this;
			MyMKTLowerThresholds.Parent = this;
			MyZones.Parent = this;
		}
	} // end of SensorType4
} // LoggerData
}
