/*
 * Wraps one XML element as a typed record with an optional integer id attribute and twelve child
 * elements: ZoneEnabled, Threshold, AllowedDuration, UnlimitedViolationsAllowed,
 * AllowedViolations, ZoneMode, DurationLastEvent, DurationTotal, ViolationCounter, AlarmFlag,
 * AlarmTime and DurationLongestEvent. Nothing is cached: each getter finds the matching node
 * through the base Node helpers, keyed by node kind, the empty namespace and the local name, and
 * builds a new value object from its text, while writers store the value's ToString text. Each
 * member has a nested collection and enumerator pair so it can be used in foreach. Those
 * enumerators index back into the owner, so every constructor must run SetCollectionParents.
 * AdjustPrefix walks the same names in the same order as the accessors.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{
  using System;
  using System.Collections;
  using System.Xml;
  using FENRETOR.Libero.DataConverter.Altova.Xml;
  using FENRETOR.Libero.DataConverter.Altova.Types;
  using XmlException = FENRETOR.Libero.DataConverter.Altova.Xml.XmlException;
  
  /// <summary>
  /// Keeps no member values in fields; the only instance state is the thirteen collection objects,
  /// and all data is read from and written to the node the base Node holds.
  /// </summary>
  public class ZoneType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
  {
    #region Forward constructors
    /// <summary>
    /// Each constructor forwards its argument to the matching base constructor and then ties the
    /// thirteen collections to this instance. C# runs instance field initializers before the base
    /// constructor call, so the collections already exist when SetCollectionParents runs.
    /// </summary>
    public ZoneType(XmlDocument doc) : base(doc) { SetCollectionParents(); }
    public ZoneType(XmlNode node) : base(node) { SetCollectionParents(); }
    public ZoneType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { SetCollectionParents(); }
    /// <summary>
    /// Hands the namespace URI, local name and prefix to the base constructor unchanged; like the
    /// other constructors it ends with SetCollectionParents, without which every enumerator would
    /// hold a null owner.
    /// </summary>
    public ZoneType(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string nsURI, string localName, string prefix) : base(doc, nsURI, localName, prefix)
    {
      SetCollectionParents();
    }
    
    /// <summary>
    /// Hands the id attribute, then every child element of each known name, to
    /// InternalAdjustPrefix. It passes false for the attribute and true for the elements. A name
    /// with no matching node adds no iterations, so a zone with no children runs only the empty
    /// loops.
    /// </summary>
    public override void AdjustPrefix()
    {
    
      // The next node is looked up only after InternalAdjustPrefix returns, relative to the node
      // just handled, so the walk follows the tree as it stands after each call. The loop ends
      // when GetDomNextChild returns null.
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Attribute, "", "id"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, false);
      
        DOMNode = GetDomNextChild(NodeType.Attribute, "", "id", DOMNode);
      }
    
      // There is one loop per element name rather than a single pass over all children, so nodes
      // are visited grouped by name in this fixed order, not in document order.
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "ZoneEnabled"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "ZoneEnabled", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "Threshold"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "Threshold", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "AllowedDuration"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "AllowedDuration", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "UnlimitedViolationsAllowed"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "UnlimitedViolationsAllowed", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "AllowedViolations"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "AllowedViolations", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "ZoneMode"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "ZoneMode", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "DurationLastEvent"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "DurationLastEvent", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "DurationTotal"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "DurationTotal", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "ViolationCounter"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "ViolationCounter", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "AlarmFlag"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "AlarmFlag", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "AlarmTime"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "AlarmTime", DOMNode);
      }
    
      for (XmlNode DOMNode = this.GetDomFirstChild(NodeType.Element, "", "DurationLongestEvent"); DOMNode != null;)
      {
        InternalAdjustPrefix(DOMNode, true);
        DOMNode = this.GetDomNextChild(NodeType.Element, "", "DurationLongestEvent", DOMNode);
      }
    }
    
    /// <summary>
    /// Adds an xsi:type attribute whose value is ZoneType in the XML Schema instance namespace,
    /// through the XmlElement.SetAttribute(localName, namespaceURI, value) overload. The cast of
    /// the base domNode throws InvalidCastException if that node is not an element. A second call
    /// overwrites the same attribute rather than adding another.
    /// </summary>
    public void SetXsiType()
    {
      XmlElement el = (XmlElement) domNode;
      el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "ZoneType");
    }
    #endregion // Forward constructors
    
    /// <summary>
    /// A foreach adapter that holds no items, only the owning ZoneType. Each enumeration reads live
    /// from the owner. The public GetEnumerator returns the concrete enumerator type, so foreach
    /// can type its variable as SchemaInt; the explicit IEnumerable version serves callers that use
    /// the non-generic interface.
    /// </summary>
    public class idCollection : IEnumerable
    {
      ZoneType parent;
      /// <summary>
      /// Write-only, and assigned only by SetCollectionParents. An enumerator handed out before
      /// that holds a null owner, and its first MoveNext throws NullReferenceException.
      /// </summary>
      public ZoneType Parent { set { parent = value; } }
        
      public idEnumerator GetEnumerator()
      {
        return new idEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new idEnumerator(parent);
      }
    }
    /// <summary>
    /// A cursor over the owner's id attributes that works by index. nIndex starts at -1 so the
    /// first MoveNext lands on 0. Trace with one id present: MoveNext sets nIndex to 0, 0 &lt; 1 is
    /// true, Current reads GetidAt(0); the next MoveNext sets 1, 1 &lt; 1 is false.
    /// </summary>
    public class idEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public idEnumerator(ZoneType par)
      {
        parent = par;
        nIndex = -1;
      }
      
      /// <summary>
      /// Moves back to the position before the first item, so the next MoveNext starts again at
      /// index 0 against the count as it stands then.
      /// </summary>
      public void Reset()
      {
        nIndex = -1;
      }
      public bool MoveNext()
      {
        // The count is read again from the DOM on every call rather than stored at construction.
        // Adding or removing id nodes during a loop therefore changes how far the loop runs, and
        // nothing detects such a change.
        nIndex++;
        return(nIndex < parent.idCount);
      }
      /// <summary>
      /// Builds a new SchemaInt from the node text on each access, so reading Current twice parses
      /// twice. If read before the first MoveNext, it passes index -1 to GetidAt.
      /// </summary>
      public SchemaInt Current
      {
        get
        {
          { return( parent.GetidAt(nIndex) ); }
        }
      }
      /// <summary>
      /// The non-generic IEnumerator view; it returns the same newly built value typed as object.
      /// </summary>
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Same adapter shape as idCollection, over ZoneEnabled child elements. Its enumerator yields
    /// ZoneEnabledType values.
    /// </summary>
    public class ZoneEnabledCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public ZoneEnabledEnumerator GetEnumerator()
      {
        return new ZoneEnabledEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new ZoneEnabledEnumerator(parent);
      }
    }
    /// <summary>
    /// ZoneEnabledMinCount and ZoneEnabledMaxCount are both 1, yet this enumerator runs to whatever
    /// ZoneEnabledCount reports, whether 0 or more than 1; it enforces neither bound.
    /// </summary>
    public class ZoneEnabledEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public ZoneEnabledEnumerator(ZoneType par)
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
        return(nIndex < parent.ZoneEnabledCount);
      }
      public ZoneEnabledType Current
      {
        get
        {
          { return( parent.GetZoneEnabledAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Lets foreach over MyThresholds yield SchemaDecimal values. Every enumerator it returns
    /// starts fresh at -1, so two loops over it do not share a position.
    /// </summary>
    public class ThresholdCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public ThresholdEnumerator GetEnumerator()
      {
        return new ThresholdEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new ThresholdEnumerator(parent);
      }
    }
    /// <summary>
    /// With no Threshold element present, the first MoveNext compares 0 &lt; 0 and returns false,
    /// so the loop body never runs and GetThresholdAt is never called.
    /// </summary>
    public class ThresholdEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public ThresholdEnumerator(ZoneType par)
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
        return(nIndex < parent.ThresholdCount);
      }
      public SchemaDecimal Current
      {
        get
        {
          { return( parent.GetThresholdAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for AllowedDuration elements. The enumerator yields SchemaDuration, the same value
    /// type used by the three other duration members.
    /// </summary>
    public class AllowedDurationCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public AllowedDurationEnumerator GetEnumerator()
      {
        return new AllowedDurationEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new AllowedDurationEnumerator(parent);
      }
    }
    /// <summary>
    /// Every step calls AllowedDurationCount, which counts the DOM again, so a loop over n items
    /// does n + 1 counts plus n lookups.
    /// </summary>
    public class AllowedDurationEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public AllowedDurationEnumerator(ZoneType par)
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
        return(nIndex < parent.AllowedDurationCount);
      }
      public SchemaDuration Current
      {
        get
        {
          { return( parent.GetAllowedDurationAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for UnlimitedViolationsAllowed elements, whose values come out as SchemaBoolean.
    /// </summary>
    public class UnlimitedViolationsAllowedCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public UnlimitedViolationsAllowedEnumerator GetEnumerator()
      {
        return new UnlimitedViolationsAllowedEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new UnlimitedViolationsAllowedEnumerator(parent);
      }
    }
    /// <summary>
    /// Each Current builds a new SchemaBoolean from the text. Keep the value from one read if it is
    /// needed more than once within an iteration.
    /// </summary>
    public class UnlimitedViolationsAllowedEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public UnlimitedViolationsAllowedEnumerator(ZoneType par)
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
        return(nIndex < parent.UnlimitedViolationsAllowedCount);
      }
      public SchemaBoolean Current
      {
        get
        {
          { return( parent.GetUnlimitedViolationsAllowedAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for AllowedViolations elements, yielding SchemaInt like the id attribute and
    /// ViolationCounter.
    /// </summary>
    public class AllowedViolationsCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public AllowedViolationsEnumerator GetEnumerator()
      {
        return new AllowedViolationsEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new AllowedViolationsEnumerator(parent);
      }
    }
    /// <summary>
    /// The same -1 start and count re-read as the other enumerators. Removing the current item
    /// during a loop shifts later items down one index, so the item after it is skipped.
    /// </summary>
    public class AllowedViolationsEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public AllowedViolationsEnumerator(ZoneType par)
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
        return(nIndex < parent.AllowedViolationsCount);
      }
      public SchemaInt Current
      {
        get
        {
          { return( parent.GetAllowedViolationsAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for ZoneMode elements. Unlike most members, ZoneMode has its own value type,
    /// ZoneModeType, rather than a generic Schema type.
    /// </summary>
    public class ZoneModeCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public ZoneModeEnumerator GetEnumerator()
      {
        return new ZoneModeEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new ZoneModeEnumerator(parent);
      }
    }
    /// <summary>
    /// Current returns ZoneModeType built from the element text at the current index, through
    /// GetZoneModeAt.
    /// </summary>
    public class ZoneModeEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public ZoneModeEnumerator(ZoneType par)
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
        return(nIndex < parent.ZoneModeCount);
      }
      public ZoneModeType Current
      {
        get
        {
          { return( parent.GetZoneModeAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for DurationLastEvent elements, yielding SchemaDuration.
    /// </summary>
    public class DurationLastEventCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public DurationLastEventEnumerator GetEnumerator()
      {
        return new DurationLastEventEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new DurationLastEventEnumerator(parent);
      }
    }
    /// <summary>
    /// Once MoveNext has returned false, nIndex stays one past the count. Reading Current then asks
    /// GetDurationLastEventAt for an index with no matching element.
    /// </summary>
    public class DurationLastEventEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public DurationLastEventEnumerator(ZoneType par)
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
        return(nIndex < parent.DurationLastEventCount);
      }
      public SchemaDuration Current
      {
        get
        {
          { return( parent.GetDurationLastEventAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for DurationTotal elements, yielding SchemaDuration.
    /// </summary>
    public class DurationTotalCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public DurationTotalEnumerator GetEnumerator()
      {
        return new DurationTotalEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new DurationTotalEnumerator(parent);
      }
    }
    /// <summary>
    /// Reset puts nIndex back to -1; no other state exists, because the owner is fixed at
    /// construction.
    /// </summary>
    public class DurationTotalEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public DurationTotalEnumerator(ZoneType par)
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
        return(nIndex < parent.DurationTotalCount);
      }
      public SchemaDuration Current
      {
        get
        {
          { return( parent.GetDurationTotalAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for ViolationCounter elements, yielding SchemaInt.
    /// </summary>
    public class ViolationCounterCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public ViolationCounterEnumerator GetEnumerator()
      {
        return new ViolationCounterEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new ViolationCounterEnumerator(parent);
      }
    }
    /// <summary>
    /// The bound is ViolationCounterCount, read live. With one counter element present the loop
    /// yields exactly one value.
    /// </summary>
    public class ViolationCounterEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public ViolationCounterEnumerator(ZoneType par)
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
        return(nIndex < parent.ViolationCounterCount);
      }
      public SchemaInt Current
      {
        get
        {
          { return( parent.GetViolationCounterAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for AlarmFlag elements, yielding the dedicated AlarmFlagType.
    /// </summary>
    public class AlarmFlagCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public AlarmFlagEnumerator GetEnumerator()
      {
        return new AlarmFlagEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new AlarmFlagEnumerator(parent);
      }
    }
    /// <summary>
    /// Current wraps GetAlarmFlagAt, so each value comes from the element text through
    /// GetDomNodeValue.
    /// </summary>
    public class AlarmFlagEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public AlarmFlagEnumerator(ZoneType par)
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
        return(nIndex < parent.AlarmFlagCount);
      }
      public AlarmFlagType Current
      {
        get
        {
          { return( parent.GetAlarmFlagAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for AlarmTime elements, the only member whose values are SchemaDateTime.
    /// </summary>
    public class AlarmTimeCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public AlarmTimeEnumerator GetEnumerator()
      {
        return new AlarmTimeEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new AlarmTimeEnumerator(parent);
      }
    }
    /// <summary>
    /// Iterates AlarmTime elements by index, up to AlarmTimeCount checked on each step.
    /// </summary>
    public class AlarmTimeEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public AlarmTimeEnumerator(ZoneType par)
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
        return(nIndex < parent.AlarmTimeCount);
      }
      public SchemaDateTime Current
      {
        get
        {
          { return( parent.GetAlarmTimeAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    /// <summary>
    /// Adapter for DurationLongestEvent elements, the last of the four SchemaDuration members.
    /// </summary>
    public class DurationLongestEventCollection : IEnumerable
    {
      ZoneType parent;
      public ZoneType Parent { set { parent = value; } }
        
      public DurationLongestEventEnumerator GetEnumerator()
      {
        return new DurationLongestEventEnumerator(parent);
      }
      
      IEnumerator IEnumerable.GetEnumerator()
      {
        return new DurationLongestEventEnumerator(parent);
      }
    }
    /// <summary>
    /// The last enumerator, with the same behaviour as the others: start at -1, recount on each
    /// MoveNext, and build a new value on each Current.
    /// </summary>
    public class DurationLongestEventEnumerator : IEnumerator
    {
      int nIndex;
      ZoneType parent;
      public DurationLongestEventEnumerator(ZoneType par)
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
        return(nIndex < parent.DurationLongestEventCount);
      }
      public SchemaDuration Current
      {
        get
        {
          { return( parent.GetDurationLongestEventAt(nIndex) ); }
        }
      }
      object IEnumerator.Current
      {
        get
        {
          return( Current );
        }
      }
    }
    
    // lists
    public idCollection Myids = new idCollection();
    /// <summary>
    /// These and Myids are the foreach entry points, for example foreach (SchemaDecimal t in
    /// zone.MyThresholds). Each is created by its field initializer and bound to this instance by
    /// SetCollectionParents.
    /// </summary>
    public ZoneEnabledCollection MyZoneEnableds = new ZoneEnabledCollection();
    public ThresholdCollection MyThresholds = new ThresholdCollection();
    public AllowedDurationCollection MyAllowedDurations = new AllowedDurationCollection();
    public UnlimitedViolationsAllowedCollection MyUnlimitedViolationsAlloweds = new UnlimitedViolationsAllowedCollection();
    public AllowedViolationsCollection MyAllowedViolationss = new AllowedViolationsCollection();
    public ZoneModeCollection MyZoneModes = new ZoneModeCollection();
    public DurationLastEventCollection MyDurationLastEvents = new DurationLastEventCollection();
    public DurationTotalCollection MyDurationTotals = new DurationTotalCollection();
    public ViolationCounterCollection MyViolationCounters = new ViolationCounterCollection();
    public AlarmFlagCollection MyAlarmFlags = new AlarmFlagCollection();
    public AlarmTimeCollection MyAlarmTimes = new AlarmTimeCollection();
    public DurationLongestEventCollection MyDurationLongestEvents = new DurationLongestEventCollection();
    /// <summary>
    /// The occurrence bounds for id are 0 and 1, so it is optional and single. Each is exposed both
    /// as a static method and as a static property; nothing in this class reads them, and Addid and
    /// InsertidAt do not consult them.
    /// </summary>
    public static int GetidMinCount()
    {
      return 0;
    }
    public static int idMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetidMaxCount()
    {
      return 1;
    }
    public static int idMaxCount
    {
      get
      {
        return 1;
      }
    }
    /// <summary>
    /// Counts anew on every call through DomChildCount, for attributes named id in the empty
    /// namespace. The idCount property below gives the same result.
    /// </summary>
    public int GetidCount()
    {
      return DomChildCount(NodeType.Attribute, "", "id");
    }
    public int idCount
    {
      get
      {
        return DomChildCount(NodeType.Attribute, "", "id");
      }
    }
    /// <summary>
    /// Check this before reading, because Getid and the id property always ask for index 0 whether
    /// or not an id is present.
    /// </summary>
    public bool Hasid()
    {
      return HasDomChild(NodeType.Attribute, "", "id");
    }
    /// <summary>
    /// Returns a new SchemaInt from its parameterless constructor, not attached to the tree.
    /// Storing it needs a call to Addid, InsertidAt or ReplaceidAt.
    /// </summary>
    public SchemaInt Newid()
    {
      return new SchemaInt();
    }
    /// <summary>
    /// Finds the index-th id attribute with GetDomChildAt, takes its text with GetDomNodeValue and
    /// builds a new SchemaInt from that string. The result has no link to the node, so a change to
    /// the DOM needs ReplaceidAt.
    /// </summary>
    public SchemaInt GetidAt(int index)
    {
      return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id", index)));
    }
    /// <summary>
    /// Starts the cursor walk that replaces index access: read with GetidValueAtCursor, step with
    /// GetAdvancedidCursor, and stop when the cursor is null.
    /// </summary>
    public XmlNode GetStartingidCursor()
    {
      return GetDomFirstChild(NodeType.Attribute, "", "id");
    }
    /// <summary>
    /// Returns the next id node after curNode, or null at the end, the same step that AdjustPrefix
    /// uses.
    /// </summary>
    public XmlNode GetAdvancedidCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Attribute, "", "id", curNode);
    }
    /// <summary>
    /// Reads curNode.Value, the attribute's own value, whereas the element readers below use
    /// InnerText. A null cursor, which is where the walk ends, raises the Altova XmlException
    /// aliased at the top instead of a NullReferenceException.
    /// </summary>
    public SchemaInt GetidValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaInt(curNode.Value);
    }
    /// <summary>
    /// Reads index 0, like the id property below.
    /// </summary>
    public SchemaInt Getid()
    {
        return GetidAt(0);
    }
    
    public SchemaInt id
    {
      get
      {
        return GetidAt(0);
      }
    }
    
    /// <summary>
    /// RemoveidAt, Removeid and every other remover in this class pass the index to
    /// RemoveDomChildAt together with the node kind and name, so the index is given per member.
    /// </summary>
    public void RemoveidAt(int index)
    {
      RemoveDomChildAt(NodeType.Attribute, "", "id", index);
    }
    /// <summary>
    /// Always removes index 0; for id, whose maximum count is 1, that is the single attribute.
    /// </summary>
    public void Removeid()
    {
      RemoveidAt(0);
    }
    /// <summary>
    /// A value whose IsNull() is true leaves the tree unchanged and returns null, so a null result
    /// means nothing was written. Otherwise the value's ToString text becomes the attribute content
    /// and the new node is returned.
    /// </summary>
    public XmlNode Addid(SchemaInt newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Attribute, "", "id", newValue.ToString());
    }
    /// <summary>
    /// Skips null values like Addid, but silently: there is no return value to tell the caller that
    /// nothing was inserted.
    /// </summary>
    public void InsertidAt(SchemaInt newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
    }
    /// <summary>
    /// Unlike Add and Insert, there is no IsNull test here; the value's ToString text is written
    /// whatever its null state.
    /// </summary>
    public void ReplaceidAt(SchemaInt newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
    }
    /// <summary>
    /// ZoneEnabled is the only member whose minimum is 1; every other member returns 0. The bound
    /// is only reported: RemoveZoneEnabled can still bring ZoneEnabledCount to 0.
    /// </summary>
    public static int GetZoneEnabledMinCount()
    {
      return 1;
    }
    public static int ZoneEnabledMinCount
    {
      get
      {
        return 1;
      }
    }
    public static int GetZoneEnabledMaxCount()
    {
      return 1;
    }
    public static int ZoneEnabledMaxCount
    {
      get
      {
        return 1;
      }
    }
    /// <summary>
    /// A live count of ZoneEnabled elements; the static bounds above do not limit it.
    /// </summary>
    public int GetZoneEnabledCount()
    {
      return DomChildCount(NodeType.Element, "", "ZoneEnabled");
    }
    public int ZoneEnabledCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ZoneEnabled");
      }
    }
    /// <summary>
    /// True when at least one ZoneEnabled element exists. Use it before GetZoneEnabled, which
    /// always reads index 0.
    /// </summary>
    public bool HasZoneEnabled()
    {
      return HasDomChild(NodeType.Element, "", "ZoneEnabled");
    }
    /// <summary>
    /// Creates a detached ZoneEnabledType with its parameterless constructor, ready to be passed to
    /// AddZoneEnabled.
    /// </summary>
    public ZoneEnabledType NewZoneEnabled()
    {
      return new ZoneEnabledType();
    }
    /// <summary>
    /// ZoneEnabled, ZoneMode and AlarmFlag use their own value types rather than the generic Schema
    /// types. Here the node text is passed to ZoneEnabledType's string constructor.
    /// </summary>
    public ZoneEnabledType GetZoneEnabledAt(int index)
    {
      return new ZoneEnabledType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZoneEnabled", index)));
    }
    public XmlNode GetStartingZoneEnabledCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "ZoneEnabled");
    }
    public XmlNode GetAdvancedZoneEnabledCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "ZoneEnabled", curNode);
    }
    /// <summary>
    /// Reads InnerText, which for an element joins the text of all its descendants. The indexed
    /// getter goes through GetDomNodeValue instead, so the two paths are separate code.
    /// </summary>
    public ZoneEnabledType GetZoneEnabledValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new ZoneEnabledType(curNode.InnerText);
    }
    /// <summary>
    /// Reads index 0, like the ZoneEnabled property.
    /// </summary>
    public ZoneEnabledType GetZoneEnabled()
    {
        return GetZoneEnabledAt(0);
    }
    
    public ZoneEnabledType ZoneEnabled
    {
      get
      {
        return GetZoneEnabledAt(0);
      }
    }
    
    /// <summary>
    /// Removes the ZoneEnabled element at the given index; RemoveZoneEnabled below targets index 0.
    /// </summary>
    public void RemoveZoneEnabledAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "ZoneEnabled", index);
    }
    public void RemoveZoneEnabled()
    {
      RemoveZoneEnabledAt(0);
    }
    /// <summary>
    /// Appends a ZoneEnabled element containing newValue's ToString text and returns it. A null
    /// value writes nothing and returns null. The maximum of 1 is not checked, so a second call can
    /// produce two elements.
    /// </summary>
    public XmlNode AddZoneEnabled(ZoneEnabledType newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "ZoneEnabled", newValue.ToString());
    }
    /// <summary>
    /// Inserts at the given index only when the value is not null; otherwise it does nothing.
    /// </summary>
    public void InsertZoneEnabledAt(ZoneEnabledType newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ZoneEnabled", index, newValue.ToString());
    }
    /// <summary>
    /// Overwrites the element at index with ToString text and performs no IsNull check, in the same
    /// way as every Replace method here.
    /// </summary>
    public void ReplaceZoneEnabledAt(ZoneEnabledType newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ZoneEnabled", index, newValue.ToString());
    }
    /// <summary>
    /// Threshold is optional and single (0..1); these constants are for callers, since the add
    /// methods ignore them.
    /// </summary>
    public static int GetThresholdMinCount()
    {
      return 0;
    }
    public static int ThresholdMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetThresholdMaxCount()
    {
      return 1;
    }
    public static int ThresholdMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetThresholdCount()
    {
      return DomChildCount(NodeType.Element, "", "Threshold");
    }
    public int ThresholdCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "Threshold");
      }
    }
    public bool HasThreshold()
    {
      return HasDomChild(NodeType.Element, "", "Threshold");
    }
    public SchemaDecimal NewThreshold()
    {
      return new SchemaDecimal();
    }
    /// <summary>
    /// Builds a SchemaDecimal from the text of the index-th Threshold element. For example, with
    /// two Threshold elements in the DOM, GetThresholdAt(1) reads the second while GetThreshold
    /// still returns the first.
    /// </summary>
    public SchemaDecimal GetThresholdAt(int index)
    {
      return new SchemaDecimal(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "Threshold", index)));
    }
    public XmlNode GetStartingThresholdCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "Threshold");
    }
    public XmlNode GetAdvancedThresholdCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "Threshold", curNode);
    }
    /// <summary>
    /// The cursor reader for Threshold. A null cursor raises XmlException; otherwise SchemaDecimal
    /// parses the element's InnerText.
    /// </summary>
    public SchemaDecimal GetThresholdValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDecimal(curNode.InnerText);
    }
    /// <summary>
    /// Reads index 0 regardless of presence; pair it with HasThreshold.
    /// </summary>
    public SchemaDecimal GetThreshold()
    {
        return GetThresholdAt(0);
    }
    
    public SchemaDecimal Threshold
    {
      get
      {
        return GetThresholdAt(0);
      }
    }
    
    public void RemoveThresholdAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "Threshold", index);
    }
    public void RemoveThreshold()
    {
      RemoveThresholdAt(0);
    }
    /// <summary>
    /// Appends a Threshold element with the decimal's ToString text, or returns null and writes
    /// nothing when the value is null.
    /// </summary>
    public XmlNode AddThreshold(SchemaDecimal newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "Threshold", newValue.ToString());
    }
    public void InsertThresholdAt(SchemaDecimal newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "Threshold", index, newValue.ToString());
    }
    /// <summary>
    /// Replaces the Threshold text at index with ToString text and performs no IsNull check.
    /// </summary>
    public void ReplaceThresholdAt(SchemaDecimal newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "Threshold", index, newValue.ToString());
    }
    /// <summary>
    /// AllowedDuration is optional and single (0..1); these are constants only.
    /// </summary>
    public static int GetAllowedDurationMinCount()
    {
      return 0;
    }
    public static int AllowedDurationMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetAllowedDurationMaxCount()
    {
      return 1;
    }
    public static int AllowedDurationMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetAllowedDurationCount()
    {
      return DomChildCount(NodeType.Element, "", "AllowedDuration");
    }
    public int AllowedDurationCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AllowedDuration");
      }
    }
    public bool HasAllowedDuration()
    {
      return HasDomChild(NodeType.Element, "", "AllowedDuration");
    }
    public SchemaDuration NewAllowedDuration()
    {
      return new SchemaDuration();
    }
    /// <summary>
    /// Builds a new SchemaDuration from the index-th AllowedDuration element's text; later edits to
    /// the DOM do not change the returned object.
    /// </summary>
    public SchemaDuration GetAllowedDurationAt(int index)
    {
      return new SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AllowedDuration", index)));
    }
    public XmlNode GetStartingAllowedDurationCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "AllowedDuration");
    }
    public XmlNode GetAdvancedAllowedDurationCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "AllowedDuration", curNode);
    }
    /// <summary>
    /// The AllowedDuration cursor reader parses InnerText and throws XmlException on a null cursor.
    /// </summary>
    public SchemaDuration GetAllowedDurationValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDuration(curNode.InnerText);
    }
    public SchemaDuration GetAllowedDuration()
    {
        return GetAllowedDurationAt(0);
    }
    
    public SchemaDuration AllowedDuration
    {
      get
      {
        return GetAllowedDurationAt(0);
      }
    }
    
    /// <summary>
    /// Removes by index among AllowedDuration elements; RemoveAllowedDuration fixes the index at 0.
    /// </summary>
    public void RemoveAllowedDurationAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "AllowedDuration", index);
    }
    public void RemoveAllowedDuration()
    {
      RemoveAllowedDurationAt(0);
    }
    /// <summary>
    /// Appends an AllowedDuration element from ToString text unless the value is null, in which
    /// case it returns null.
    /// </summary>
    public XmlNode AddAllowedDuration(SchemaDuration newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "AllowedDuration", newValue.ToString());
    }
    public void InsertAllowedDurationAt(SchemaDuration newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AllowedDuration", index, newValue.ToString());
    }
    public void ReplaceAllowedDurationAt(SchemaDuration newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AllowedDuration", index, newValue.ToString());
    }
    /// <summary>
    /// UnlimitedViolationsAllowed is optional and single (0..1), like most members here.
    /// </summary>
    public static int GetUnlimitedViolationsAllowedMinCount()
    {
      return 0;
    }
    public static int UnlimitedViolationsAllowedMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetUnlimitedViolationsAllowedMaxCount()
    {
      return 1;
    }
    public static int UnlimitedViolationsAllowedMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetUnlimitedViolationsAllowedCount()
    {
      return DomChildCount(NodeType.Element, "", "UnlimitedViolationsAllowed");
    }
    public int UnlimitedViolationsAllowedCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "UnlimitedViolationsAllowed");
      }
    }
    public bool HasUnlimitedViolationsAllowed()
    {
      return HasDomChild(NodeType.Element, "", "UnlimitedViolationsAllowed");
    }
    public SchemaBoolean NewUnlimitedViolationsAllowed()
    {
      return new SchemaBoolean();
    }
    /// <summary>
    /// Builds a SchemaBoolean from the node text found through GetDomChildAt and GetDomNodeValue.
    /// </summary>
    public SchemaBoolean GetUnlimitedViolationsAllowedAt(int index)
    {
      return new SchemaBoolean(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "UnlimitedViolationsAllowed", index)));
    }
    public XmlNode GetStartingUnlimitedViolationsAllowedCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "UnlimitedViolationsAllowed");
    }
    public XmlNode GetAdvancedUnlimitedViolationsAllowedCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "UnlimitedViolationsAllowed", curNode);
    }
    /// <summary>
    /// The cursor variant for UnlimitedViolationsAllowed: it uses InnerText and throws XmlException
    /// when curNode is null.
    /// </summary>
    public SchemaBoolean GetUnlimitedViolationsAllowedValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaBoolean(curNode.InnerText);
    }
    /// <summary>
    /// Reads index 0; HasUnlimitedViolationsAllowed tells whether that element exists.
    /// </summary>
    public SchemaBoolean GetUnlimitedViolationsAllowed()
    {
        return GetUnlimitedViolationsAllowedAt(0);
    }
    
    public SchemaBoolean UnlimitedViolationsAllowed
    {
      get
      {
        return GetUnlimitedViolationsAllowedAt(0);
      }
    }
    
    public void RemoveUnlimitedViolationsAllowedAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "UnlimitedViolationsAllowed", index);
    }
    public void RemoveUnlimitedViolationsAllowed()
    {
      RemoveUnlimitedViolationsAllowedAt(0);
    }
    /// <summary>
    /// Appends the SchemaBoolean's ToString text as a new element, or returns null for a null value
    /// without changing the tree.
    /// </summary>
    public XmlNode AddUnlimitedViolationsAllowed(SchemaBoolean newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "UnlimitedViolationsAllowed", newValue.ToString());
    }
    public void InsertUnlimitedViolationsAllowedAt(SchemaBoolean newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "UnlimitedViolationsAllowed", index, newValue.ToString());
    }
    /// <summary>
    /// Writes ToString text at index with no IsNull check.
    /// </summary>
    public void ReplaceUnlimitedViolationsAllowedAt(SchemaBoolean newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "UnlimitedViolationsAllowed", index, newValue.ToString());
    }
    /// <summary>
    /// AllowedViolations has bounds 0 and 1, returned by both the method and the property forms.
    /// </summary>
    public static int GetAllowedViolationsMinCount()
    {
      return 0;
    }
    public static int AllowedViolationsMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetAllowedViolationsMaxCount()
    {
      return 1;
    }
    public static int AllowedViolationsMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetAllowedViolationsCount()
    {
      return DomChildCount(NodeType.Element, "", "AllowedViolations");
    }
    public int AllowedViolationsCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AllowedViolations");
      }
    }
    public bool HasAllowedViolations()
    {
      return HasDomChild(NodeType.Element, "", "AllowedViolations");
    }
    public SchemaInt NewAllowedViolations()
    {
      return new SchemaInt();
    }
    /// <summary>
    /// Parses the index-th AllowedViolations element text into a new SchemaInt.
    /// </summary>
    public SchemaInt GetAllowedViolationsAt(int index)
    {
      return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AllowedViolations", index)));
    }
    public XmlNode GetStartingAllowedViolationsCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "AllowedViolations");
    }
    public XmlNode GetAdvancedAllowedViolationsCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "AllowedViolations", curNode);
    }
    /// <summary>
    /// Reads AllowedViolations from a cursor node's InnerText, raising XmlException for null.
    /// </summary>
    public SchemaInt GetAllowedViolationsValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaInt(curNode.InnerText);
    }
    public SchemaInt GetAllowedViolations()
    {
        return GetAllowedViolationsAt(0);
    }
    
    public SchemaInt AllowedViolations
    {
      get
      {
        return GetAllowedViolationsAt(0);
      }
    }
    
    /// <summary>
    /// Removes the AllowedViolations element at the given index; RemoveAllowedViolations below
    /// targets index 0.
    /// </summary>
    public void RemoveAllowedViolationsAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "AllowedViolations", index);
    }
    public void RemoveAllowedViolations()
    {
      RemoveAllowedViolationsAt(0);
    }
    public XmlNode AddAllowedViolations(SchemaInt newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "AllowedViolations", newValue.ToString());
    }
    /// <summary>
    /// Inserts at index only for a non-null SchemaInt; a null value is dropped with no signal.
    /// </summary>
    public void InsertAllowedViolationsAt(SchemaInt newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AllowedViolations", index, newValue.ToString());
    }
    public void ReplaceAllowedViolationsAt(SchemaInt newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AllowedViolations", index, newValue.ToString());
    }
    /// <summary>
    /// ZoneMode is optional and single (0..1).
    /// </summary>
    public static int GetZoneModeMinCount()
    {
      return 0;
    }
    public static int ZoneModeMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetZoneModeMaxCount()
    {
      return 1;
    }
    public static int ZoneModeMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetZoneModeCount()
    {
      return DomChildCount(NodeType.Element, "", "ZoneMode");
    }
    public int ZoneModeCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ZoneMode");
      }
    }
    public bool HasZoneMode()
    {
      return HasDomChild(NodeType.Element, "", "ZoneMode");
    }
    public ZoneModeType NewZoneMode()
    {
      return new ZoneModeType();
    }
    /// <summary>
    /// Passes the node text to ZoneModeType's string constructor.
    /// </summary>
    public ZoneModeType GetZoneModeAt(int index)
    {
      return new ZoneModeType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ZoneMode", index)));
    }
    public XmlNode GetStartingZoneModeCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "ZoneMode");
    }
    public XmlNode GetAdvancedZoneModeCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "ZoneMode", curNode);
    }
    /// <summary>
    /// The ZoneMode cursor reader uses InnerText and throws XmlException when the cursor is null.
    /// </summary>
    public ZoneModeType GetZoneModeValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new ZoneModeType(curNode.InnerText);
    }
    public ZoneModeType GetZoneMode()
    {
        return GetZoneModeAt(0);
    }
    
    /// <summary>
    /// Reads index 0, the same as GetZoneMode.
    /// </summary>
    public ZoneModeType ZoneMode
    {
      get
      {
        return GetZoneModeAt(0);
      }
    }
    
    public void RemoveZoneModeAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "ZoneMode", index);
    }
    public void RemoveZoneMode()
    {
      RemoveZoneModeAt(0);
    }
    /// <summary>
    /// Appends a ZoneMode element holding ToString text, unless IsNull(), in which case it returns
    /// null and leaves the node unchanged.
    /// </summary>
    public XmlNode AddZoneMode(ZoneModeType newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "ZoneMode", newValue.ToString());
    }
    public void InsertZoneModeAt(ZoneModeType newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ZoneMode", index, newValue.ToString());
    }
    /// <summary>
    /// Replaces the ZoneMode text at index; it performs no IsNull check.
    /// </summary>
    public void ReplaceZoneModeAt(ZoneModeType newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ZoneMode", index, newValue.ToString());
    }
    /// <summary>
    /// DurationLastEvent bounds are 0..1 and are not enforced anywhere in this class.
    /// </summary>
    public static int GetDurationLastEventMinCount()
    {
      return 0;
    }
    public static int DurationLastEventMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetDurationLastEventMaxCount()
    {
      return 1;
    }
    public static int DurationLastEventMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetDurationLastEventCount()
    {
      return DomChildCount(NodeType.Element, "", "DurationLastEvent");
    }
    public int DurationLastEventCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DurationLastEvent");
      }
    }
    public bool HasDurationLastEvent()
    {
      return HasDomChild(NodeType.Element, "", "DurationLastEvent");
    }
    public SchemaDuration NewDurationLastEvent()
    {
      return new SchemaDuration();
    }
    /// <summary>
    /// Builds a SchemaDuration from the index-th DurationLastEvent element's text.
    /// </summary>
    public SchemaDuration GetDurationLastEventAt(int index)
    {
      return new SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DurationLastEvent", index)));
    }
    public XmlNode GetStartingDurationLastEventCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "DurationLastEvent");
    }
    public XmlNode GetAdvancedDurationLastEventCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "DurationLastEvent", curNode);
    }
    /// <summary>
    /// Cursor reader for DurationLastEvent: InnerText, or XmlException for a null cursor.
    /// </summary>
    public SchemaDuration GetDurationLastEventValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDuration(curNode.InnerText);
    }
    public SchemaDuration GetDurationLastEvent()
    {
        return GetDurationLastEventAt(0);
    }
    
    public SchemaDuration DurationLastEvent
    {
      get
      {
        return GetDurationLastEventAt(0);
      }
    }
    
    /// <summary>
    /// Removes by index among DurationLastEvent elements.
    /// </summary>
    public void RemoveDurationLastEventAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "DurationLastEvent", index);
    }
    public void RemoveDurationLastEvent()
    {
      RemoveDurationLastEventAt(0);
    }
    /// <summary>
    /// Appends a DurationLastEvent element for a non-null value; for a null one it returns null and
    /// writes nothing.
    /// </summary>
    public XmlNode AddDurationLastEvent(SchemaDuration newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "DurationLastEvent", newValue.ToString());
    }
    public void InsertDurationLastEventAt(SchemaDuration newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DurationLastEvent", index, newValue.ToString());
    }
    /// <summary>
    /// Writes the duration's ToString text at index with no IsNull test.
    /// </summary>
    public void ReplaceDurationLastEventAt(SchemaDuration newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DurationLastEvent", index, newValue.ToString());
    }
    /// <summary>
    /// DurationTotal bounds are 0..1 and are constants only.
    /// </summary>
    public static int GetDurationTotalMinCount()
    {
      return 0;
    }
    public static int DurationTotalMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetDurationTotalMaxCount()
    {
      return 1;
    }
    public static int DurationTotalMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetDurationTotalCount()
    {
      return DomChildCount(NodeType.Element, "", "DurationTotal");
    }
    public int DurationTotalCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DurationTotal");
      }
    }
    public bool HasDurationTotal()
    {
      return HasDomChild(NodeType.Element, "", "DurationTotal");
    }
    public SchemaDuration NewDurationTotal()
    {
      return new SchemaDuration();
    }
    /// <summary>
    /// Parses the index-th DurationTotal element into a new SchemaDuration.
    /// </summary>
    public SchemaDuration GetDurationTotalAt(int index)
    {
      return new SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DurationTotal", index)));
    }
    public XmlNode GetStartingDurationTotalCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "DurationTotal");
    }
    public XmlNode GetAdvancedDurationTotalCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "DurationTotal", curNode);
    }
    /// <summary>
    /// Cursor reader for DurationTotal: InnerText, with XmlException for null.
    /// </summary>
    public SchemaDuration GetDurationTotalValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDuration(curNode.InnerText);
    }
    public SchemaDuration GetDurationTotal()
    {
        return GetDurationTotalAt(0);
    }
    
    public SchemaDuration DurationTotal
    {
      get
      {
        return GetDurationTotalAt(0);
      }
    }
    
    /// <summary>
    /// Removes by index among DurationTotal elements; RemoveDurationTotal uses index 0.
    /// </summary>
    public void RemoveDurationTotalAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "DurationTotal", index);
    }
    public void RemoveDurationTotal()
    {
      RemoveDurationTotalAt(0);
    }
    public XmlNode AddDurationTotal(SchemaDuration newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "DurationTotal", newValue.ToString());
    }
    /// <summary>
    /// Inserts a DurationTotal element at index only when the value is not null.
    /// </summary>
    public void InsertDurationTotalAt(SchemaDuration newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DurationTotal", index, newValue.ToString());
    }
    public void ReplaceDurationTotalAt(SchemaDuration newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DurationTotal", index, newValue.ToString());
    }
    /// <summary>
    /// ViolationCounter bounds are 0..1; as elsewhere, Add and Insert do not check them.
    /// </summary>
    public static int GetViolationCounterMinCount()
    {
      return 0;
    }
    public static int ViolationCounterMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetViolationCounterMaxCount()
    {
      return 1;
    }
    public static int ViolationCounterMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetViolationCounterCount()
    {
      return DomChildCount(NodeType.Element, "", "ViolationCounter");
    }
    public int ViolationCounterCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "ViolationCounter");
      }
    }
    public bool HasViolationCounter()
    {
      return HasDomChild(NodeType.Element, "", "ViolationCounter");
    }
    public SchemaInt NewViolationCounter()
    {
      return new SchemaInt();
    }
    /// <summary>
    /// Builds a SchemaInt from the index-th ViolationCounter element's text.
    /// </summary>
    public SchemaInt GetViolationCounterAt(int index)
    {
      return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "ViolationCounter", index)));
    }
    public XmlNode GetStartingViolationCounterCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "ViolationCounter");
    }
    public XmlNode GetAdvancedViolationCounterCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "ViolationCounter", curNode);
    }
    /// <summary>
    /// Cursor reader for ViolationCounter: it parses InnerText and rejects a null cursor with
    /// XmlException.
    /// </summary>
    public SchemaInt GetViolationCounterValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaInt(curNode.InnerText);
    }
    public SchemaInt GetViolationCounter()
    {
        return GetViolationCounterAt(0);
    }
    
    public SchemaInt ViolationCounter
    {
      get
      {
        return GetViolationCounterAt(0);
      }
    }
    
    /// <summary>
    /// Removes by index among ViolationCounter elements.
    /// </summary>
    public void RemoveViolationCounterAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "ViolationCounter", index);
    }
    public void RemoveViolationCounter()
    {
      RemoveViolationCounterAt(0);
    }
    /// <summary>
    /// Appends a ViolationCounter element from ToString text, or returns null for a null value.
    /// </summary>
    public XmlNode AddViolationCounter(SchemaInt newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "ViolationCounter", newValue.ToString());
    }
    public void InsertViolationCounterAt(SchemaInt newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "ViolationCounter", index, newValue.ToString());
    }
    /// <summary>
    /// Overwrites the counter text at index; the value is written even if IsNull() holds.
    /// </summary>
    public void ReplaceViolationCounterAt(SchemaInt newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "ViolationCounter", index, newValue.ToString());
    }
    /// <summary>
    /// AlarmFlag bounds are 0..1.
    /// </summary>
    public static int GetAlarmFlagMinCount()
    {
      return 0;
    }
    public static int AlarmFlagMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetAlarmFlagMaxCount()
    {
      return 1;
    }
    public static int AlarmFlagMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetAlarmFlagCount()
    {
      return DomChildCount(NodeType.Element, "", "AlarmFlag");
    }
    public int AlarmFlagCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AlarmFlag");
      }
    }
    public bool HasAlarmFlag()
    {
      return HasDomChild(NodeType.Element, "", "AlarmFlag");
    }
    public AlarmFlagType NewAlarmFlag()
    {
      return new AlarmFlagType();
    }
    /// <summary>
    /// Passes the index-th AlarmFlag element's text to AlarmFlagType's string constructor.
    /// </summary>
    public AlarmFlagType GetAlarmFlagAt(int index)
    {
      return new AlarmFlagType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AlarmFlag", index)));
    }
    public XmlNode GetStartingAlarmFlagCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "AlarmFlag");
    }
    public XmlNode GetAdvancedAlarmFlagCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "AlarmFlag", curNode);
    }
    /// <summary>
    /// Cursor reader for AlarmFlag: InnerText, or XmlException for a null cursor.
    /// </summary>
    public AlarmFlagType GetAlarmFlagValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new AlarmFlagType(curNode.InnerText);
    }
    public AlarmFlagType GetAlarmFlag()
    {
        return GetAlarmFlagAt(0);
    }
    
    public AlarmFlagType AlarmFlag
    {
      get
      {
        return GetAlarmFlagAt(0);
      }
    }
    
    /// <summary>
    /// Removes the AlarmFlag element at the given index; RemoveAlarmFlag targets index 0.
    /// </summary>
    public void RemoveAlarmFlagAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "AlarmFlag", index);
    }
    public void RemoveAlarmFlag()
    {
      RemoveAlarmFlagAt(0);
    }
    /// <summary>
    /// Appends an AlarmFlag element unless the value is null, in which case it returns null.
    /// </summary>
    public XmlNode AddAlarmFlag(AlarmFlagType newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "AlarmFlag", newValue.ToString());
    }
    /// <summary>
    /// Inserts AlarmFlag at index only for a non-null value; a null value is ignored without
    /// notice.
    /// </summary>
    public void InsertAlarmFlagAt(AlarmFlagType newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AlarmFlag", index, newValue.ToString());
    }
    public void ReplaceAlarmFlagAt(AlarmFlagType newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AlarmFlag", index, newValue.ToString());
    }
    /// <summary>
    /// AlarmTime bounds are 0..1.
    /// </summary>
    public static int GetAlarmTimeMinCount()
    {
      return 0;
    }
    public static int AlarmTimeMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetAlarmTimeMaxCount()
    {
      return 1;
    }
    public static int AlarmTimeMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetAlarmTimeCount()
    {
      return DomChildCount(NodeType.Element, "", "AlarmTime");
    }
    public int AlarmTimeCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "AlarmTime");
      }
    }
    public bool HasAlarmTime()
    {
      return HasDomChild(NodeType.Element, "", "AlarmTime");
    }
    public SchemaDateTime NewAlarmTime()
    {
      return new SchemaDateTime();
    }
    /// <summary>
    /// Builds a SchemaDateTime, the only date-time member, from the index-th AlarmTime element's
    /// text.
    /// </summary>
    public SchemaDateTime GetAlarmTimeAt(int index)
    {
      return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "AlarmTime", index)));
    }
    public XmlNode GetStartingAlarmTimeCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "AlarmTime");
    }
    public XmlNode GetAdvancedAlarmTimeCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "AlarmTime", curNode);
    }
    /// <summary>
    /// Cursor reader for AlarmTime: InnerText, with XmlException when curNode is null.
    /// </summary>
    public SchemaDateTime GetAlarmTimeValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDateTime(curNode.InnerText);
    }
    /// <summary>
    /// Reads index 0; check HasAlarmTime first, because the element is optional.
    /// </summary>
    public SchemaDateTime GetAlarmTime()
    {
        return GetAlarmTimeAt(0);
    }
    
    public SchemaDateTime AlarmTime
    {
      get
      {
        return GetAlarmTimeAt(0);
      }
    }
    
    public void RemoveAlarmTimeAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "AlarmTime", index);
    }
    public void RemoveAlarmTime()
    {
      RemoveAlarmTimeAt(0);
    }
    /// <summary>
    /// Appends an AlarmTime element with the SchemaDateTime's ToString text, or returns null for a
    /// null value.
    /// </summary>
    public XmlNode AddAlarmTime(SchemaDateTime newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "AlarmTime", newValue.ToString());
    }
    public void InsertAlarmTimeAt(SchemaDateTime newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "AlarmTime", index, newValue.ToString());
    }
    /// <summary>
    /// Replaces AlarmTime text at index with no IsNull check.
    /// </summary>
    public void ReplaceAlarmTimeAt(SchemaDateTime newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "AlarmTime", index, newValue.ToString());
    }
    /// <summary>
    /// DurationLongestEvent bounds are 0..1.
    /// </summary>
    public static int GetDurationLongestEventMinCount()
    {
      return 0;
    }
    public static int DurationLongestEventMinCount
    {
      get
      {
        return 0;
      }
    }
    public static int GetDurationLongestEventMaxCount()
    {
      return 1;
    }
    public static int DurationLongestEventMaxCount
    {
      get
      {
        return 1;
      }
    }
    public int GetDurationLongestEventCount()
    {
      return DomChildCount(NodeType.Element, "", "DurationLongestEvent");
    }
    public int DurationLongestEventCount
    {
      get
      {
        return DomChildCount(NodeType.Element, "", "DurationLongestEvent");
      }
    }
    public bool HasDurationLongestEvent()
    {
      return HasDomChild(NodeType.Element, "", "DurationLongestEvent");
    }
    public SchemaDuration NewDurationLongestEvent()
    {
      return new SchemaDuration();
    }
    /// <summary>
    /// Parses the index-th DurationLongestEvent element into a new SchemaDuration.
    /// </summary>
    public SchemaDuration GetDurationLongestEventAt(int index)
    {
      return new SchemaDuration(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "DurationLongestEvent", index)));
    }
    public XmlNode GetStartingDurationLongestEventCursor()
    {
      return GetDomFirstChild(NodeType.Element, "", "DurationLongestEvent");
    }
    public XmlNode GetAdvancedDurationLongestEventCursor(XmlNode curNode)
    {
      return GetDomNextChild(NodeType.Element, "", "DurationLongestEvent", curNode);
    }
    /// <summary>
    /// Cursor reader for DurationLongestEvent: InnerText, or XmlException for a null cursor.
    /// </summary>
    public SchemaDuration GetDurationLongestEventValueAtCursor(XmlNode curNode)
    {
      if (curNode == null)
      throw new XmlException("Illegal value for function parameter.");
      else        return new SchemaDuration(curNode.InnerText);
    }
    public SchemaDuration GetDurationLongestEvent()
    {
        return GetDurationLongestEventAt(0);
    }
    
    public SchemaDuration DurationLongestEvent
    {
      get
      {
        return GetDurationLongestEventAt(0);
      }
    }
    
    public void RemoveDurationLongestEventAt(int index)
    {
      RemoveDomChildAt(NodeType.Element, "", "DurationLongestEvent", index);
    }
    /// <summary>
    /// Removes index 0, the single DurationLongestEvent element allowed by the bounds.
    /// </summary>
    public void RemoveDurationLongestEvent()
    {
      RemoveDurationLongestEventAt(0);
    }
    /// <summary>
    /// Appends a DurationLongestEvent element for a non-null value and returns it; for a null value
    /// it returns null.
    /// </summary>
    public XmlNode AddDurationLongestEvent(SchemaDuration newValue)
    {
      if (newValue.IsNull()) return null;
      else
        return AppendDomChild(NodeType.Element, "", "DurationLongestEvent", newValue.ToString());
    }
    public void InsertDurationLongestEventAt(SchemaDuration newValue, int index)
    {
      if (!newValue.IsNull())
        InsertDomChildAt(NodeType.Element, "", "DurationLongestEvent", index, newValue.ToString());
    }
    /// <summary>
    /// Writes the duration's ToString text at index without checking IsNull.
    /// </summary>
    public void ReplaceDurationLongestEventAt(SchemaDuration newValue, int index)
    {
      ReplaceDomChildAt(NodeType.Element, "", "DurationLongestEvent", index, newValue.ToString());
    }
    /// <summary>
    /// Points each of the thirteen collections at this instance so their enumerators can call the
    /// count and GetXAt members. Every constructor calls it; a new constructor that skipped it
    /// would leave every collection's owner null.
    /// </summary>
    private void SetCollectionParents()
    {
      {Myids.Parent = this;}
      {MyZoneEnableds.Parent = this;}
      {MyThresholds.Parent = this;}
      {MyAllowedDurations.Parent = this;}
      {MyUnlimitedViolationsAlloweds.Parent = this;}
      {MyAllowedViolationss.Parent = this;}
      {MyZoneModes.Parent = this;}
      {MyDurationLastEvents.Parent = this;}
      {MyDurationTotals.Parent = this;}
      {MyViolationCounters.Parent = this;}
      {MyAlarmFlags.Parent = this;}
      {MyAlarmTimes.Parent = this;}
      {MyDurationLongestEvents.Parent = this;}
    }
  }
}
