using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
using FENRETOR.Libero.DataConverter.Altova.Xml;


namespace FENRETOR.Libero.DataConverter.LoggerData
{
  /// <summary>
  /// Container class for complexType SensorType
  /// </summary>
  public class SensorType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
  {
    #region Constructors

      /// <summary>
      /// Copy constructor.
      /// Used internally. Do not call directly.
      /// </summary>
      public SensorType(System.Xml.XmlDocument doc) : base(doc)
      {
        // Must run after the base constructor has set the DOM node, so the collections point at a
        // fully built wrapper.
        __CreateCollections();
      }

      /// <summary>
      /// Copy constructor.
      /// Used internally. Do not call directly.
      /// </summary>
      public SensorType(System.Xml.XmlNode node) : base(node)
      {
        // Same binding as the other constructors. Any new constructor has to repeat this call or
        // enumeration breaks.
        __CreateCollections();
      }

      /// <summary>
      /// Copy constructor.
      /// Used internally. Do not call directly.
      /// </summary>
      public SensorType(Node node) : base(node)
      {
        // Same binding as the other constructors. Any new constructor has to repeat this call or
        // enumeration breaks.
        __CreateCollections();
      }

      /// <summary>
      /// Constructor that creates a new XML element in the given XmlDocument.
      /// Used internally. Do not call directly.
      /// </summary>
      public SensorType(Altova.Xml.Document doc, String strUri, String strLocal, String strQualified) : base(doc, strUri, strLocal, strQualified)
      {
        // Same binding as the other constructors. Any new constructor has to repeat this call or
        // enumeration breaks.
        __CreateCollections();
      }

    #endregion // Constructors

    #region Operators

    #endregion // Operators

    #region AdjustPrefix

      /// <summary>
      /// Internal function. Do not use.
      /// </summary>
      public override void AdjustPrefix()
      {
        // Walks every child this type owns, one name at a time. A value kind left out of these
        // loops would keep its old prefix.
        XmlNode aChildNode;

        // The id is an attribute, so the flag is false here. Only the element children below pass
        // true.
        for (aChildNode = GetDomFirstChild(NodeType.Attribute, "", "id");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Attribute, "", "id", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, false);
        }

        // Elements pass true. The flag is the one thing that differs between attribute and element
        // handling in these loops.
        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementBase");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementBase", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }

        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementRange");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementRange", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }

        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementNCLimit");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementNCLimit", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }

        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementSELimit");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementSELimit", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }

        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementResolution");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementResolution", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }

        // MeasurementDataFormat is adjusted like the plain values. Its wrapper type gets no
        // separate handling here.
        for (aChildNode = GetDomFirstChild(NodeType.Element, "", "MeasurementDataFormat");
             aChildNode != null;
             aChildNode = GetDomNextChild(NodeType.Element, "", "MeasurementDataFormat", aChildNode))
        {
          InternalAdjustPrefix(aChildNode, true);
        }
      }

    #endregion // AdjustPrefix

    #region id

      /// <summary>
      /// Sets the value of the xsi:type attribute of this element.
      /// </summary>
      public void SetXsiType()
      {
        // The cast assumes the wrapped node is an element. A wrapper built over any other node
        // kind would throw InvalidCastException.
        System.Xml.XmlElement el = (System.Xml.XmlElement)(domNode);
        // Writes xsi:type in the XML Schema instance namespace. Its value is a qualified name
        // whose prefix "LoggerData" must be declared in scope for a schema-aware reader to resolve
        // it.
        el.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "LoggerData:SensorType");
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>id</c> attribute.
      /// </summary>
      public static int GetidMinCount()
      {
        // The id is optional. Zero occurrences is valid, so callers should check Hasid before
        // reading it.
        return 0;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>id</c> attribute.
      /// </summary>
      public static int idMinCount
      {
        // Property form of GetidMinCount. The two must return the same number.
        get
        {
          return 0;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>id</c> attribute.
      /// </summary>
      public static int GetidMaxCount()
      {
        // At most one id is allowed. Addid does not enforce this, so a second call could exceed
        // the limit.
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>id</c> attribute.
      /// </summary>
      public static int idMaxCount
      {
        // Property form of GetidMaxCount. The two must return the same number.
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>id</c> attribute.
      /// </summary>
      public int GetidCount()
      {
        // Counts matching attributes with an empty namespace. Given the maximum above, a valid
        // entry yields 0 or 1.
        return DomChildCount(NodeType.Attribute, "", "id");
      }

      /// <summary>
      /// Returns the number of <c>id</c> attribute.
      /// </summary>
      public int idCount
      {
        get
        {
          return DomChildCount(NodeType.Attribute, "", "id");
        }
      }

      /// <summary>
      /// Returns true if <c>id</c> attribute exists.
      /// </summary>
      public bool Hasid()
      {
        // Use this before Getid or the id property, since the attribute may be absent.
        return HasDomChild(NodeType.Attribute, "", "id");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaInt"/> object that can be assigned to the <see cref="SensorType.id">id</see> attribute using <see cref="SensorType.Addid"/>.
      /// </summary>
      /// <seealso cref="SensorType.Addid"/>
      public Altova.Types.SchemaInt Newid()
      {
        // Returns an empty value. Passing it to Addid unchanged appends nothing, because Addid
        // skips null values.
        return new Altova.Types.SchemaInt();
      }

      /// <summary>
      /// Returns the value of the <c>id</c> attribute at the given position.
      /// </summary>
      public Altova.Types.SchemaInt GetidAt(int index)
      {
        // Index 0 is the only valid position while the limit of one holds. The text is parsed into
        // a SchemaInt.
        return new Altova.Types.SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Attribute, "", "id", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>id</c> attribute can be retrieved using the GetAdvancedidCursor.
      /// The function will return null if there are no more <c>id</c> attribute to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingidCursor()
      {
        // Returns null when there is no id, which ends a cursor loop at once.
        return GetDomFirstChild(NodeType.Attribute, "", "id");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetidValueAtCursor will return the next <c>id</c> attribute.
      /// The function will return null if there are no more <c>id</c> attribute to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedidCursor(System.Xml.XmlNode curNode)
      {
        // Pass the node from the previous call. A null result means the end has been reached.
        return GetDomNextChild(NodeType.Attribute, "", "id", curNode);
      }

      /// <summary>
      /// Returns the <c>id</c> attribute currently pointed by curNode (retrieved through the GetAdvancedidCursor).
      /// </summary>
      public Altova.Types.SchemaInt GetidValueAtCursor(System.Xml.XmlNode curNode)
      {
        // A null cursor means the walk is past the end. Reading it is rejected with the library's
        // XmlException rather than a null dereference.
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Attributes carry their text in Value. The element accessors below read InnerText
        // instead.
        return new Altova.Types.SchemaInt(curNode.Value);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>id</c> attribute.
      /// </summary>
      /// <seealso cref="SensorType.idEnumerator"/>
      public idCollection Myids = new idCollection();

      /// <summary>
      /// Returns the value of the <c>id</c> attribute.
      /// </summary>
      public Altova.Types.SchemaInt Getid()
      {
        // Always reads position 0. It is a shortcut for the single permitted occurrence.
        return GetidAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>id</c> attribute.
      /// </summary>
      public Altova.Types.SchemaInt id
      {
        get
        {
          // Same as Getid. It reads position 0 each time it is called, so nothing is cached.
          return GetidAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>id</c> attribute at the given position.
      /// </summary>
      public void RemoveidAt(int index)
      {
        // Removes by position among id attributes only. Other children are not counted.
        RemoveDomChildAt(NodeType.Attribute, "", "id", index);
      }

      /// <summary>
      /// Deletes the <c>id</c> attribute.
      /// </summary>
      public void Removeid()
      {
        // Removes the first id. With at most one allowed, this clears the attribute.
        RemoveidAt(0);
      }

      /// <summary>
      /// Appends a new <c>id</c> attribute to the element.
      /// </summary>
      /// <seealso cref="SensorType.Newid"/>
      public System.Xml.XmlNode Addid(Altova.Types.SchemaInt newValue)
      {
        // A null value adds nothing and returns null. Callers must check the result before using
        // the node.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Attribute, "", "id", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>id</c> attribute at the given position.
      /// </summary>
      /// <seealso cref="SensorType.Newid"/>
      public void InsertidAt(Altova.Types.SchemaInt newValue, int index)
      {
        // A null value is skipped silently, so the count stays unchanged.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>id</c> attribute at the given position.
      /// </summary>
      /// <seealso cref="SensorType.Newid"/>
      public void ReplaceidAt(Altova.Types.SchemaInt newValue, int index)
      {
        // Unlike Add and Insert, this does not check IsNull. It writes whatever ToString yields
        // for the value.
        ReplaceDomChildAt(NodeType.Attribute, "", "id", index, newValue.ToString());
      }

    #endregion // id

    #region MeasurementBase

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementBase</c> element.
      /// </summary>
      public static int GetMeasurementBaseMinCount()
      {
        // Required exactly once, as are all the element values below.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementBase</c> element.
      /// </summary>
      public static int MeasurementBaseMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementBase</c> element.
      /// </summary>
      public static int GetMeasurementBaseMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementBase</c> element.
      /// </summary>
      public static int MeasurementBaseMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementBase</c> element.
      /// </summary>
      public int GetMeasurementBaseCount()
      {
        // A valid entry has exactly 1. A count of 0 means reading index 0 has no node to read.
        return DomChildCount(NodeType.Element, "", "MeasurementBase");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementBase</c> element.
      /// </summary>
      public int MeasurementBaseCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementBase");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementBase</c> element exists.
      /// </summary>
      public bool HasMeasurementBase()
      {
        // Check this before reading when the input may be incomplete, because MeasurementBase is
        // required but may be missing.
        return HasDomChild(NodeType.Element, "", "MeasurementBase");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaDecimal"/> object that can be assigned to the <see cref="SensorType.MeasurementBase">MeasurementBase</see> element using <see cref="SensorType.AddMeasurementBase"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementBase"/>
      public Altova.Types.SchemaDecimal NewMeasurementBase()
      {
        // Returns an empty decimal. Add and Insert ignore it until a value is set.
        return new Altova.Types.SchemaDecimal();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementBase</c> element at the given position.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementBaseAt(int index)
      {
        // The element text is parsed as a decimal.
        return new Altova.Types.SchemaDecimal(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementBase", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementBase</c> element can be retrieved using the GetAdvancedMeasurementBaseCursor.
      /// The function will return null if there are no more <c>MeasurementBase</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementBaseCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementBase");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementBaseValueAtCursor will return the next <c>MeasurementBase</c> element.
      /// The function will return null if there are no more <c>MeasurementBase</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementBaseCursor(System.Xml.XmlNode curNode)
      {
        // Pass the node from the previous call. A null result means the end has been reached.
        return GetDomNextChild(NodeType.Element, "", "MeasurementBase", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementBase</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementBaseCursor).
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementBaseValueAtCursor(System.Xml.XmlNode curNode)
      {
        // A null cursor means the walk is past the end. It is rejected with the library's
        // XmlException.
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Elements are read through InnerText. Text in nested children would be joined into the
        // parsed string.
        return new Altova.Types.SchemaDecimal(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementBase</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementBaseEnumerator"/>
      public MeasurementBaseCollection MyMeasurementBases = new MeasurementBaseCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementBase</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementBase()
      {
        // Reads the first and only permitted occurrence.
        return GetMeasurementBaseAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementBase</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal MeasurementBase
      {
        get
        {
          // Re-reads the DOM on each access, so nothing is cached.
          return GetMeasurementBaseAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementBase</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementBaseAt(int index)
      {
        // Position counts only MeasurementBase elements, not other siblings.
        RemoveDomChildAt(NodeType.Element, "", "MeasurementBase", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementBase</c> element.
      /// </summary>
      public void RemoveMeasurementBase()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementBaseAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementBase</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementBase"/>
      public System.Xml.XmlNode AddMeasurementBase(Altova.Types.SchemaDecimal newValue)
      {
        // A null value adds nothing and returns null. Otherwise the element is appended after the
        // existing children.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementBase", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementBase</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementBase"/>
      public void InsertMeasurementBaseAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementBase", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementBase</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementBase"/>
      public void ReplaceMeasurementBaseAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // Does not check IsNull, unlike Add and Insert.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementBase", index, newValue.ToString());
      }

    #endregion // MeasurementBase

    #region MeasurementRange

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementRange</c> element.
      /// </summary>
      public static int GetMeasurementRangeMinCount()
      {
        // Required exactly once.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementRange</c> element.
      /// </summary>
      public static int MeasurementRangeMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementRange</c> element.
      /// </summary>
      public static int GetMeasurementRangeMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementRange</c> element.
      /// </summary>
      public static int MeasurementRangeMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementRange</c> element.
      /// </summary>
      public int GetMeasurementRangeCount()
      {
        // Counts only MeasurementRange elements with an empty namespace.
        return DomChildCount(NodeType.Element, "", "MeasurementRange");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementRange</c> element.
      /// </summary>
      public int MeasurementRangeCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementRange");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementRange</c> element exists.
      /// </summary>
      public bool HasMeasurementRange()
      {
        return HasDomChild(NodeType.Element, "", "MeasurementRange");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaDecimal"/> object that can be assigned to the <see cref="SensorType.MeasurementRange">MeasurementRange</see> element using <see cref="SensorType.AddMeasurementRange"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementRange"/>
      public Altova.Types.SchemaDecimal NewMeasurementRange()
      {
        return new Altova.Types.SchemaDecimal();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementRange</c> element at the given position.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementRangeAt(int index)
      {
        // The element text is parsed as a decimal.
        return new Altova.Types.SchemaDecimal(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementRange", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementRange</c> element can be retrieved using the GetAdvancedMeasurementRangeCursor.
      /// The function will return null if there are no more <c>MeasurementRange</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementRangeCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementRange");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementRangeValueAtCursor will return the next <c>MeasurementRange</c> element.
      /// The function will return null if there are no more <c>MeasurementRange</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementRangeCursor(System.Xml.XmlNode curNode)
      {
        return GetDomNextChild(NodeType.Element, "", "MeasurementRange", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementRange</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementRangeCursor).
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementRangeValueAtCursor(System.Xml.XmlNode curNode)
      {
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Reads InnerText, as the other element values do.
        return new Altova.Types.SchemaDecimal(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementRange</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementRangeEnumerator"/>
      public MeasurementRangeCollection MyMeasurementRanges = new MeasurementRangeCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementRange</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementRange()
      {
        // Reads position 0.
        return GetMeasurementRangeAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementRange</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal MeasurementRange
      {
        get
        {
          return GetMeasurementRangeAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementRange</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementRangeAt(int index)
      {
        RemoveDomChildAt(NodeType.Element, "", "MeasurementRange", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementRange</c> element.
      /// </summary>
      public void RemoveMeasurementRange()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementRangeAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementRange</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementRange"/>
      public System.Xml.XmlNode AddMeasurementRange(Altova.Types.SchemaDecimal newValue)
      {
        // A null value adds nothing and returns null.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementRange", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementRange</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementRange"/>
      public void InsertMeasurementRangeAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementRange", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementRange</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementRange"/>
      public void ReplaceMeasurementRangeAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // Does not check IsNull.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementRange", index, newValue.ToString());
      }

    #endregion // MeasurementRange

    #region MeasurementNCLimit

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public static int GetMeasurementNCLimitMinCount()
      {
        // Required exactly once.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public static int MeasurementNCLimitMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public static int GetMeasurementNCLimitMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public static int MeasurementNCLimitMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementNCLimit</c> element.
      /// </summary>
      public int GetMeasurementNCLimitCount()
      {
        // Counts only MeasurementNCLimit elements.
        return DomChildCount(NodeType.Element, "", "MeasurementNCLimit");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementNCLimit</c> element.
      /// </summary>
      public int MeasurementNCLimitCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementNCLimit");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementNCLimit</c> element exists.
      /// </summary>
      public bool HasMeasurementNCLimit()
      {
        return HasDomChild(NodeType.Element, "", "MeasurementNCLimit");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaDecimal"/> object that can be assigned to the <see cref="SensorType.MeasurementNCLimit">MeasurementNCLimit</see> element using <see cref="SensorType.AddMeasurementNCLimit"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementNCLimit"/>
      public Altova.Types.SchemaDecimal NewMeasurementNCLimit()
      {
        return new Altova.Types.SchemaDecimal();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementNCLimit</c> element at the given position.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementNCLimitAt(int index)
      {
        // The element text is parsed as a decimal.
        return new Altova.Types.SchemaDecimal(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementNCLimit", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementNCLimit</c> element can be retrieved using the GetAdvancedMeasurementNCLimitCursor.
      /// The function will return null if there are no more <c>MeasurementNCLimit</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementNCLimitCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementNCLimit");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementNCLimitValueAtCursor will return the next <c>MeasurementNCLimit</c> element.
      /// The function will return null if there are no more <c>MeasurementNCLimit</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementNCLimitCursor(System.Xml.XmlNode curNode)
      {
        return GetDomNextChild(NodeType.Element, "", "MeasurementNCLimit", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementNCLimit</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementNCLimitCursor).
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementNCLimitValueAtCursor(System.Xml.XmlNode curNode)
      {
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Reads InnerText.
        return new Altova.Types.SchemaDecimal(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementNCLimit</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementNCLimitEnumerator"/>
      public MeasurementNCLimitCollection MyMeasurementNCLimits = new MeasurementNCLimitCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementNCLimit()
      {
        // Reads position 0.
        return GetMeasurementNCLimitAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal MeasurementNCLimit
      {
        get
        {
          return GetMeasurementNCLimitAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementNCLimit</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementNCLimitAt(int index)
      {
        RemoveDomChildAt(NodeType.Element, "", "MeasurementNCLimit", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementNCLimit</c> element.
      /// </summary>
      public void RemoveMeasurementNCLimit()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementNCLimitAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementNCLimit</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementNCLimit"/>
      public System.Xml.XmlNode AddMeasurementNCLimit(Altova.Types.SchemaDecimal newValue)
      {
        // A null value adds nothing and returns null.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementNCLimit", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementNCLimit</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementNCLimit"/>
      public void InsertMeasurementNCLimitAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementNCLimit", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementNCLimit</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementNCLimit"/>
      public void ReplaceMeasurementNCLimitAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // Does not check IsNull.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementNCLimit", index, newValue.ToString());
      }

    #endregion // MeasurementNCLimit

    #region MeasurementSELimit

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public static int GetMeasurementSELimitMinCount()
      {
        // Required exactly once.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public static int MeasurementSELimitMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public static int GetMeasurementSELimitMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public static int MeasurementSELimitMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementSELimit</c> element.
      /// </summary>
      public int GetMeasurementSELimitCount()
      {
        // Counts only MeasurementSELimit elements.
        return DomChildCount(NodeType.Element, "", "MeasurementSELimit");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementSELimit</c> element.
      /// </summary>
      public int MeasurementSELimitCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementSELimit");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementSELimit</c> element exists.
      /// </summary>
      public bool HasMeasurementSELimit()
      {
        return HasDomChild(NodeType.Element, "", "MeasurementSELimit");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaDecimal"/> object that can be assigned to the <see cref="SensorType.MeasurementSELimit">MeasurementSELimit</see> element using <see cref="SensorType.AddMeasurementSELimit"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementSELimit"/>
      public Altova.Types.SchemaDecimal NewMeasurementSELimit()
      {
        return new Altova.Types.SchemaDecimal();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementSELimit</c> element at the given position.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementSELimitAt(int index)
      {
        // The element text is parsed as a decimal.
        return new Altova.Types.SchemaDecimal(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementSELimit", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementSELimit</c> element can be retrieved using the GetAdvancedMeasurementSELimitCursor.
      /// The function will return null if there are no more <c>MeasurementSELimit</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementSELimitCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementSELimit");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementSELimitValueAtCursor will return the next <c>MeasurementSELimit</c> element.
      /// The function will return null if there are no more <c>MeasurementSELimit</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementSELimitCursor(System.Xml.XmlNode curNode)
      {
        return GetDomNextChild(NodeType.Element, "", "MeasurementSELimit", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementSELimit</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementSELimitCursor).
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementSELimitValueAtCursor(System.Xml.XmlNode curNode)
      {
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Reads InnerText.
        return new Altova.Types.SchemaDecimal(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementSELimit</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementSELimitEnumerator"/>
      public MeasurementSELimitCollection MyMeasurementSELimits = new MeasurementSELimitCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal GetMeasurementSELimit()
      {
        // Reads position 0.
        return GetMeasurementSELimitAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementSELimit</c> element.
      /// </summary>
      public Altova.Types.SchemaDecimal MeasurementSELimit
      {
        get
        {
          return GetMeasurementSELimitAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementSELimit</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementSELimitAt(int index)
      {
        RemoveDomChildAt(NodeType.Element, "", "MeasurementSELimit", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementSELimit</c> element.
      /// </summary>
      public void RemoveMeasurementSELimit()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementSELimitAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementSELimit</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementSELimit"/>
      public System.Xml.XmlNode AddMeasurementSELimit(Altova.Types.SchemaDecimal newValue)
      {
        // A null value adds nothing and returns null.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementSELimit", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementSELimit</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementSELimit"/>
      public void InsertMeasurementSELimitAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementSELimit", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementSELimit</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementSELimit"/>
      public void ReplaceMeasurementSELimitAt(Altova.Types.SchemaDecimal newValue, int index)
      {
        // Does not check IsNull.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementSELimit", index, newValue.ToString());
      }

    #endregion // MeasurementSELimit

    #region MeasurementResolution

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementResolution</c> element.
      /// </summary>
      public static int GetMeasurementResolutionMinCount()
      {
        // Required exactly once.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementResolution</c> element.
      /// </summary>
      public static int MeasurementResolutionMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementResolution</c> element.
      /// </summary>
      public static int GetMeasurementResolutionMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementResolution</c> element.
      /// </summary>
      public static int MeasurementResolutionMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementResolution</c> element.
      /// </summary>
      public int GetMeasurementResolutionCount()
      {
        // Counts only MeasurementResolution elements.
        return DomChildCount(NodeType.Element, "", "MeasurementResolution");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementResolution</c> element.
      /// </summary>
      public int MeasurementResolutionCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementResolution");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementResolution</c> element exists.
      /// </summary>
      public bool HasMeasurementResolution()
      {
        return HasDomChild(NodeType.Element, "", "MeasurementResolution");
      }

      /// <summary>
      /// Returns a new <see cref="Altova.Types.SchemaInt"/> object that can be assigned to the <see cref="SensorType.MeasurementResolution">MeasurementResolution</see> element using <see cref="SensorType.AddMeasurementResolution"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementResolution"/>
      public Altova.Types.SchemaInt NewMeasurementResolution()
      {
        // Returns an empty value. Unlike the limit values, resolution is an integer type, not a
        // decimal.
        return new Altova.Types.SchemaInt();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementResolution</c> element at the given position.
      /// </summary>
      public Altova.Types.SchemaInt GetMeasurementResolutionAt(int index)
      {
        // The element text is parsed as a SchemaInt, so a fractional text value does not fit this
        // type.
        return new Altova.Types.SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementResolution", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementResolution</c> element can be retrieved using the GetAdvancedMeasurementResolutionCursor.
      /// The function will return null if there are no more <c>MeasurementResolution</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementResolutionCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementResolution");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementResolutionValueAtCursor will return the next <c>MeasurementResolution</c> element.
      /// The function will return null if there are no more <c>MeasurementResolution</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementResolutionCursor(System.Xml.XmlNode curNode)
      {
        return GetDomNextChild(NodeType.Element, "", "MeasurementResolution", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementResolution</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementResolutionCursor).
      /// </summary>
      public Altova.Types.SchemaInt GetMeasurementResolutionValueAtCursor(System.Xml.XmlNode curNode)
      {
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Reads InnerText into a SchemaInt.
        return new Altova.Types.SchemaInt(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementResolution</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementResolutionEnumerator"/>
      public MeasurementResolutionCollection MyMeasurementResolutions = new MeasurementResolutionCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementResolution</c> element.
      /// </summary>
      public Altova.Types.SchemaInt GetMeasurementResolution()
      {
        // Reads position 0.
        return GetMeasurementResolutionAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementResolution</c> element.
      /// </summary>
      public Altova.Types.SchemaInt MeasurementResolution
      {
        get
        {
          return GetMeasurementResolutionAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementResolution</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementResolutionAt(int index)
      {
        RemoveDomChildAt(NodeType.Element, "", "MeasurementResolution", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementResolution</c> element.
      /// </summary>
      public void RemoveMeasurementResolution()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementResolutionAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementResolution</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementResolution"/>
      public System.Xml.XmlNode AddMeasurementResolution(Altova.Types.SchemaInt newValue)
      {
        // A null value adds nothing and returns null.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementResolution", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementResolution</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementResolution"/>
      public void InsertMeasurementResolutionAt(Altova.Types.SchemaInt newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementResolution", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementResolution</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementResolution"/>
      public void ReplaceMeasurementResolutionAt(Altova.Types.SchemaInt newValue, int index)
      {
        // Does not check IsNull.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementResolution", index, newValue.ToString());
      }

    #endregion // MeasurementResolution

    #region MeasurementDataFormat

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public static int GetMeasurementDataFormatMinCount()
      {
        // Required exactly once.
        return 1;
      }

      /// <summary>
      /// Returns the minimum occurence constraint of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public static int MeasurementDataFormatMinCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public static int GetMeasurementDataFormatMaxCount()
      {
        return 1;
      }

      /// <summary>
      /// Returns the maximum occurence constraint of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public static int MeasurementDataFormatMaxCount
      {
        get
        {
          return 1;
        }
      }

      /// <summary>
      /// Returns the number of <c>MeasurementDataFormat</c> element.
      /// </summary>
      public int GetMeasurementDataFormatCount()
      {
        // Counts only MeasurementDataFormat elements.
        return DomChildCount(NodeType.Element, "", "MeasurementDataFormat");
      }

      /// <summary>
      /// Returns the number of <c>MeasurementDataFormat</c> element.
      /// </summary>
      public int MeasurementDataFormatCount
      {
        get
        {
          return DomChildCount(NodeType.Element, "", "MeasurementDataFormat");
        }
      }

      /// <summary>
      /// Returns true if <c>MeasurementDataFormat</c> element exists.
      /// </summary>
      public bool HasMeasurementDataFormat()
      {
        return HasDomChild(NodeType.Element, "", "MeasurementDataFormat");
      }

      /// <summary>
      /// Returns a new <see cref="MeasurementDataFormatType"/> object that can be assigned to the <see cref="SensorType.MeasurementDataFormat">MeasurementDataFormat</see> element using <see cref="SensorType.AddMeasurementDataFormat"/>.
      /// </summary>
      /// <seealso cref="SensorType.AddMeasurementDataFormat"/>
      public MeasurementDataFormatType NewMeasurementDataFormat()
      {
        // Returns an empty MeasurementDataFormatType. Add and Insert ignore it while IsNull is
        // true.
        return new MeasurementDataFormatType();
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementDataFormat</c> element at the given position.
      /// </summary>
      public MeasurementDataFormatType GetMeasurementDataFormatAt(int index)
      {
        // The text is wrapped in MeasurementDataFormatType rather than a plain schema value.
        return new MeasurementDataFormatType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", "MeasurementDataFormat", index)));
      }

      /// <summary>
      /// Returns curNode so that the value of the next <c>MeasurementDataFormat</c> element can be retrieved using the GetAdvancedMeasurementDataFormatCursor.
      /// The function will return null if there are no more <c>MeasurementDataFormat</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetStartingMeasurementDataFormatCursor()
      {
        // Returns null when the element is absent.
        return GetDomFirstChild(NodeType.Element, "", "MeasurementDataFormat");
      }

      /// <summary>
      /// Returns the node pointed to by curNode so that the next call to the GetMeasurementDataFormatValueAtCursor will return the next <c>MeasurementDataFormat</c> element.
      /// The function will return null if there are no more <c>MeasurementDataFormat</c> element to retrieve.
      /// </summary>
      public System.Xml.XmlNode GetAdvancedMeasurementDataFormatCursor(System.Xml.XmlNode curNode)
      {
        return GetDomNextChild(NodeType.Element, "", "MeasurementDataFormat", curNode);
      }

      /// <summary>
      /// Returns the <c>MeasurementDataFormat</c> element currently pointed by curNode (retrieved through the GetAdvancedMeasurementDataFormatCursor).
      /// </summary>
      public MeasurementDataFormatType GetMeasurementDataFormatValueAtCursor(System.Xml.XmlNode curNode)
      {
        if (curNode == null)
          throw new Altova.Xml.XmlException(__AltovaStrings.Altova_InvalidNULLCursor);
        // Reads InnerText into MeasurementDataFormatType.
        return new MeasurementDataFormatType(curNode.InnerText);
      }

      /// <summary>
      /// Returns an <see cref="IEnumerable"/> collection of <c>MeasurementDataFormat</c> element.
      /// </summary>
      /// <seealso cref="SensorType.MeasurementDataFormatEnumerator"/>
      public MeasurementDataFormatCollection MyMeasurementDataFormats = new MeasurementDataFormatCollection();

      /// <summary>
      /// Returns the value of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public MeasurementDataFormatType GetMeasurementDataFormat()
      {
        // Reads position 0.
        return GetMeasurementDataFormatAt(0);
      }

      /// <summary>
      /// Returns the value of the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public MeasurementDataFormatType MeasurementDataFormat
      {
        get
        {
          return GetMeasurementDataFormatAt(0);
        }
      }

      /// <summary>
      /// Deletes the <c>MeasurementDataFormat</c> element at the given position.
      /// </summary>
      public void RemoveMeasurementDataFormatAt(int index)
      {
        RemoveDomChildAt(NodeType.Element, "", "MeasurementDataFormat", index);
      }

      /// <summary>
      /// Deletes the <c>MeasurementDataFormat</c> element.
      /// </summary>
      public void RemoveMeasurementDataFormat()
      {
        // Removing this required element leaves the entry below its minimum count.
        RemoveMeasurementDataFormatAt(0);
      }

      /// <summary>
      /// Appends a new <c>MeasurementDataFormat</c> element to the element.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementDataFormat"/>
      public System.Xml.XmlNode AddMeasurementDataFormat(MeasurementDataFormatType newValue)
      {
        // A null value adds nothing and returns null. The element is written from ToString.
        return newValue.IsNull() ? null : AppendDomChild(NodeType.Element, "", "MeasurementDataFormat", newValue.ToString());
      }

      /// <summary>
      /// Inserts a new <c>MeasurementDataFormat</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementDataFormat"/>
      public void InsertMeasurementDataFormatAt(MeasurementDataFormatType newValue, int index)
      {
        // A null value is skipped silently.
        if (!newValue.IsNull())
        {
          InsertDomChildAt(NodeType.Element, "", "MeasurementDataFormat", index, newValue.ToString());
        }
      }

      /// <summary>
      /// Replaces the <c>MeasurementDataFormat</c> element at the given position.
      /// </summary>
      /// <seealso cref="SensorType.NewMeasurementDataFormat"/>
      public void ReplaceMeasurementDataFormatAt(MeasurementDataFormatType newValue, int index)
      {
        // Does not check IsNull.
        ReplaceDomChildAt(NodeType.Element, "", "MeasurementDataFormat", index, newValue.ToString());
      }

    #endregion // MeasurementDataFormat

    /// <summary>
    /// Binds every per-value collection to this instance. Each constructor must call it, because
    /// the collections are created by field initialisers with no parent. Without it, an enumerator
    /// would hold a null parent and its first MoveNext would throw a NullReferenceException.
    /// </summary>
    private void __CreateCollections()
    {
      // The order of these assignments does not matter. What matters is that all seven are set,
      // one per value kind.
      Myids.Parent = this;
      MyMeasurementBases.Parent = this;
      MyMeasurementRanges.Parent = this;
      MyMeasurementNCLimits.Parent = this;
      MyMeasurementSELimits.Parent = this;
      MyMeasurementResolutions.Parent = this;
      MyMeasurementDataFormats.Parent = this;
    }

    #region idCollection class

      /// <summary>
      /// Lets foreach walk the id values. It holds only the parent and reads the DOM through it on
      /// each step.
      /// </summary>
      public class idCollection : IEnumerable
      {

        private SensorType mparent;

        /// <summary>
        /// Write-only. It is set from __CreateCollections and cannot be read back.
        /// </summary>
        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        /// <summary>
        /// Returns a fresh enumerator each time, so separate loops do not share a position.
        /// </summary>
        public idEnumerator GetEnumerator()
        {
          return new idEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // idCollection class

    #region idEnumerator class

      /// <summary>
      /// Enumerates the <c>id</c> attribute
      /// </summary>
      public class idEnumerator : IEnumerator
      {
        /// <summary>
        /// Starts at -1 so that the first MoveNext lands on index 0.
        /// </summary>
        private int mCursor;
        private SensorType mParent;

        public idEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Before the first MoveNext, Current would ask for index -1.
          mCursor = -1;
        }

        public void Reset()
        {
          // Returns to the state before the first element, so the next MoveNext starts again at
          // index 0.
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on every step. Adding or removing ids during a loop changes where
          // it stops. For example, with 1 id, the first call gives 0 < 1 and returns true, and the
          // second gives 1 < 1 and returns false.
          return (mCursor < mParent.idCount);
        }

        public Altova.Types.SchemaInt Current
        {
          get
          {
            // Fetches the value from the DOM on every read. Nothing is cached.
            return mParent.GetidAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // idEnumerator class

    #region MeasurementBaseCollection class

      /// <summary>
      /// Enumerates MeasurementBase through the bound parent, in the same pattern as idCollection.
      /// </summary>
      public class MeasurementBaseCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementBaseEnumerator GetEnumerator()
        {
          return new MeasurementBaseEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementBaseCollection class

    #region MeasurementBaseEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementBase</c> element
      /// </summary>
      public class MeasurementBaseEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementBaseEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step, so changes during the loop affect where it ends.
          return (mCursor < mParent.MeasurementBaseCount);
        }

        public Altova.Types.SchemaDecimal Current
        {
          get
          {
            return mParent.GetMeasurementBaseAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementBaseEnumerator class

    #region MeasurementRangeCollection class

      /// <summary>
      /// Enumerates MeasurementRange through the bound parent.
      /// </summary>
      public class MeasurementRangeCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementRangeEnumerator GetEnumerator()
        {
          return new MeasurementRangeEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementRangeCollection class

    #region MeasurementRangeEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementRange</c> element
      /// </summary>
      public class MeasurementRangeEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementRangeEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step.
          return (mCursor < mParent.MeasurementRangeCount);
        }

        public Altova.Types.SchemaDecimal Current
        {
          get
          {
            return mParent.GetMeasurementRangeAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementRangeEnumerator class

    #region MeasurementNCLimitCollection class

      /// <summary>
      /// Enumerates MeasurementNCLimit through the bound parent.
      /// </summary>
      public class MeasurementNCLimitCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementNCLimitEnumerator GetEnumerator()
        {
          return new MeasurementNCLimitEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementNCLimitCollection class

    #region MeasurementNCLimitEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementNCLimit</c> element
      /// </summary>
      public class MeasurementNCLimitEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementNCLimitEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step.
          return (mCursor < mParent.MeasurementNCLimitCount);
        }

        public Altova.Types.SchemaDecimal Current
        {
          get
          {
            return mParent.GetMeasurementNCLimitAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementNCLimitEnumerator class

    #region MeasurementSELimitCollection class

      /// <summary>
      /// Enumerates MeasurementSELimit through the bound parent.
      /// </summary>
      public class MeasurementSELimitCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementSELimitEnumerator GetEnumerator()
        {
          return new MeasurementSELimitEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementSELimitCollection class

    #region MeasurementSELimitEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementSELimit</c> element
      /// </summary>
      public class MeasurementSELimitEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementSELimitEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step.
          return (mCursor < mParent.MeasurementSELimitCount);
        }

        public Altova.Types.SchemaDecimal Current
        {
          get
          {
            return mParent.GetMeasurementSELimitAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementSELimitEnumerator class

    #region MeasurementResolutionCollection class

      /// <summary>
      /// Enumerates MeasurementResolution through the bound parent.
      /// </summary>
      public class MeasurementResolutionCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementResolutionEnumerator GetEnumerator()
        {
          return new MeasurementResolutionEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementResolutionCollection class

    #region MeasurementResolutionEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementResolution</c> element
      /// </summary>
      public class MeasurementResolutionEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementResolutionEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step.
          return (mCursor < mParent.MeasurementResolutionCount);
        }

        public Altova.Types.SchemaInt Current
        {
          get
          {
            return mParent.GetMeasurementResolutionAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementResolutionEnumerator class

    #region MeasurementDataFormatCollection class

      /// <summary>
      /// Enumerates MeasurementDataFormat through the bound parent.
      /// </summary>
      public class MeasurementDataFormatCollection : IEnumerable
      {

        private SensorType mparent;

        public SensorType Parent
        {
          set
          {
            mparent = value;
          }
        }

        public MeasurementDataFormatEnumerator GetEnumerator()
        {
          return new MeasurementDataFormatEnumerator(mparent);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
          return GetEnumerator();
        }
      }

    #endregion // MeasurementDataFormatCollection class

    #region MeasurementDataFormatEnumerator class

      /// <summary>
      /// Enumerates the <c>MeasurementDataFormat</c> element
      /// </summary>
      public class MeasurementDataFormatEnumerator : IEnumerator
      {
        private int mCursor;
        private SensorType mParent;

        public MeasurementDataFormatEnumerator(SensorType parent)
        {
          this.mParent = parent;
          // Starts at -1 so that the first MoveNext lands on index 0.
          mCursor = -1;
        }

        public void Reset()
        {
          mCursor = -1;
        }

        public bool MoveNext()
        {
          mCursor++;
          // The count is re-read on each step.
          return (mCursor < mParent.MeasurementDataFormatCount);
        }

        public MeasurementDataFormatType Current
        {
          get
          {
            // Builds a new MeasurementDataFormatType from the DOM text on each read.
            return mParent.GetMeasurementDataFormatAt(mCursor);
          }
        }
        object IEnumerator.Current
        {
          get
          {
            return Current;
          }
        }
      }

    #endregion // MeasurementDataFormatEnumerator class

  } // SensorType
} // FENRETOR.Libero.DataConverter.LoggerData
