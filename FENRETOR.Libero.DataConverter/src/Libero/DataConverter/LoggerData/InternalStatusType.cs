/*
 * Wraps one XML element of logger data as a typed status record with fourteen child elements, all
 * read and written through the base Altova Node helpers in the empty namespace. Each child has the
 * same set of members: static occurrence limits, a live count and presence test, indexed get,
 * replace, insert and remove, an append that skips null values, a cursor walk over matching
 * siblings, and a collection whose enumerator indexes back into this object. The class holds no
 * cached values, so every read goes to the DOM and edits made through one path show at once in
 * counts, cursors and enumerators. Every constructor runs the base constructor and then BindThis,
 * which points each collection at this instance. Several C# member names differ from the element
 * names in MyTags, and the tag constant, not the property name, decides which element is touched.
 */
namespace FENRETOR.Libero.DataConverter.LoggerData
{
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;

/// <summary>
/// Extends the Altova Node base, which holds the wrapped DOM node (domNode) and the child lookup
/// helpers that this class calls with tag names taken from MyTags.
/// </summary>
public class InternalStatusType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
{
	#region Constructors and destructors
	
	/// <summary>
	/// Wraps an XmlDocument. Field initializers have already created the fourteen collections
	/// before this body runs, so BindThis only has to give each one its parent.
	/// </summary>
	public InternalStatusType(XmlDocument doc) : base(doc)
	{
		BindThis();
	}
	
	/// <summary>
	/// Wraps an existing DOM node; BindThis follows for the same reason as in the other
	/// constructors.
	/// </summary>
	public InternalStatusType(XmlNode node) : base(node)
	{
		BindThis();
	}
	
	/// <summary>
	/// Wraps the node held by another Altova Node wrapper, then binds the collections to this
	/// instance.
	/// </summary>
	public InternalStatusType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node)
	{
		BindThis();
	}
	
	/// <summary>
	/// Creates the element with the given namespace URI, prefix and name through the base
	/// constructor. The child helpers below still look children up in the empty namespace, whatever
	/// namespaceURI is passed here.
	/// </summary>
	public InternalStatusType(FENRETOR.Libero.DataConverter.Altova.Xml.Document doc, string namespaceURI, string prefix, string name) : base(doc, namespaceURI, prefix, name)
	{
		BindThis();
	}
		
	/// <summary>
	/// Visits every child element of each of the fourteen tags, in the order MyTags lists them, and
	/// passes each one to the base InternalAdjustPrefix with true. A tag with no children is
	/// skipped because GetDomFirstChild then yields null and that loop ends before its body.
	/// </summary>
	public override void AdjustPrefix()
	{
		// Each loop is a cursor walk: it starts at the first child with the tag, steps to the next
		// sibling with the same tag and stops at null. A new element tag needs its own loop here
		// as well as a constant, or its elements never reach InternalAdjustPrefix.
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagTransitValuesCounter); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagTransitValuesCounter, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentSector); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentSector, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentPage); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentPage, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentTime); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentTime, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagLastValueLimitTime); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagLastValueLimitTime, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagMode); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagMode, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagARSMask); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagARSMask, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagARS); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagARS, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagHRSMask); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagHRSMask, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagHRS); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagHRS, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentMenu); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentMenu, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
		for (XmlNode DomNode = GetDomFirstChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange); DomNode != null; DomNode = GetDomNextChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange, DomNode))
		{
			InternalAdjustPrefix(DomNode, true);
		}
	}

	#endregion //Constructors and destructors
            
	#region Attribute and Element Fixed Strings
		
	/// <summary>
	/// Maps each accessor group to the element local name it reads and writes. Several differ from
	/// the property names, for example NumberOfInvalidValues uses InvalidValuesCounter and HIRS
	/// uses HRS. The fields are static and not readonly, so assigning one changes the element name
	/// for every instance at once.
	/// </summary>
	private struct MyTags
    {
        /// <summary>
        /// Element behind the NumberOfInvalidValues members.
        /// </summary>
        public static string TagInvalidValuesCounter = "InvalidValuesCounter";
        /// <summary>
        /// Element behind the NumberOfInvalidValuesInLastTransitArrived members.
        /// </summary>
        public static string TagInvalidValuesCounterArrived = "InvalidValuesCounterArrived";
        public static string TagTransitValuesCounter = "TransitValuesCounter";
        /// <summary>
        /// Element behind the CurrentSectorNumber members.
        /// </summary>
        public static string TagCurrentSector = "CurrentSector";
        public static string TagCurrentPage = "CurrentPage";
        public static string TagCurrentTime = "CurrentTime";
        /// <summary>
        /// Element behind the LastValueTime members, which is the only optional child.
        /// </summary>
        public static string TagLastValueLimitTime = "LastValueLimitTime";
        /// <summary>
        /// Element behind the OperationMode members.
        /// </summary>
        public static string TagMode = "Mode";
        public static string TagARSMask = "ARSMask";
        /// <summary>
        /// Element behind the ARS members. It is distinct from ARSMask, so the two groups never see
        /// each other's children.
        /// </summary>
        public static string TagARS = "ARS";
        public static string TagHRSMask = "HRSMask";
        /// <summary>
        /// Element behind the HIRS members, not the HRSBitMask members, which use HRSMask.
        /// </summary>
        public static string TagHRS = "HRS";
        /// <summary>
        /// Element behind the CurrentMenuEntry members.
        /// </summary>
        public static string TagCurrentMenu = "CurrentMenu";
        public static string TagTimeLastMenuChange = "TimeLastMenuChange";
    }
    
    /// <summary>
    /// Sets the parent of all fourteen collections to this instance. Their enumerators read counts
    /// and values through that reference, so without it MoveNext would dereference a null parent
    /// and throw NullReferenceException. Any new collection field needs a line here.
    /// </summary>
    private void BindThis()
    {
		MyNumberOfInvalidValuess.Parent = this;
		MyNumberOfInvalidValuesInLastTransitArriveds.Parent = this;
		MyNumberOfTransitValuess.Parent = this;
		MyCurrentSectorNumbers.Parent = this;
		MyCurrentPageNumbers.Parent = this;
		MyCurrentTimes.Parent = this;
		MyLastValueTimes.Parent = this;
		MyOperationModes.Parent = this;
		MyARSBitMasks.Parent = this;
		MyARSs.Parent = this;
		MyHRSBitMasks.Parent = this;
		MyHIRSs.Parent = this;
		MyCurrentMenuEntrys.Parent = this;
		MyTimeLastMenuChanges.Parent = this;
    }
    #endregion //Attribute and Element Fixed Strings
    
	#region Validation Method

	/// <summary>
	/// Casts the wrapped node to XmlElement, so this throws InvalidCastException when the wrapper
	/// holds another kind of node. It then sets xsi:type, in the XML Schema instance namespace, to
	/// the qualified name ns2:InternalStatusType. A schema processor resolves the ns2 prefix in
	/// that value against the namespace declarations in scope, so the document has to declare ns2
	/// for the type to be found.
	/// </summary>
	public void SetXsiType()
	{
	    XmlElement DomElem = (XmlElement)domNode;
	    DomElem.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "ns2:InternalStatusType");
	}
	#endregion //Validation

    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Schema minimum for the InvalidValuesCounter element. It is a constant for callers and
	/// validators, and no method in this class checks it.
	/// </summary>
	public static int GetNumberOfInvalidValuesMinCount() {
		return 1;
	}
	/// <summary>
	/// Property form of the same minimum of 1.
	/// </summary>
	public static int NumberOfInvalidValuesMinCount {
		get {
			return 1;
		}
	}

	/// <summary>
	/// Maximum of 1. AddNumberOfInvalidValues does not consult it, so a second add leaves two
	/// elements and NumberOfInvalidValuesCount then reports 2.
	/// </summary>
	public static int GetNumberOfInvalidValuesMaxCount() {
		return 1;
	}
	public static int NumberOfInvalidValuesMaxCount {
		get {
			return 1;
		}
	}

	/// <summary>
	/// Counts the direct child elements with this local name in the empty namespace, asking the DOM
	/// again on each call.
	/// </summary>
	public int GetNumberOfInvalidValuesCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagInvalidValuesCounter);
	}
	/// <summary>
	/// The enumerator's MoveNext compares against this property, so the loop bound is always the
	/// current count.
	/// </summary>
	public int NumberOfInvalidValuesCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagInvalidValuesCounter);
		}
	}

	/// <summary>
	/// True when at least one such child exists. Check it before GetNumberOfInvalidValues when the
	/// element may be absent, because that getter always asks for index 0.
	/// </summary>
	public bool HasNumberOfInvalidValues()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter);
	}

	/// <summary>
	/// Returns a SchemaInt from its parameterless constructor. Nothing is written to the document
	/// until the value is passed to AddNumberOfInvalidValues or to an insert or replace method.
	/// </summary>
	public SchemaInt NewNumberOfInvalidValues()
	{
		return new SchemaInt();
	}

    /// <summary>
    /// A light view that keeps only a parent reference and creates a fresh enumerator per
    /// GetEnumerator call, so several loops can run at once, each with its own index.
    /// </summary>
    public class NumberOfInvalidValuesCollection : IEnumerable
    {
		InternalStatusType parent;
		/// <summary>
		/// Write-only and set by BindThis; with no getter, the binding cannot be read back.
		/// </summary>
		public InternalStatusType Parent {
			set { parent = value; }
		}
		/// <summary>
		/// This public, strongly typed GetEnumerator lets foreach yield SchemaInt without a cast,
		/// since foreach prefers it over the explicit interface method.
		/// </summary>
		public NumberOfInvalidValuesEnumerator GetEnumerator() {
			return new NumberOfInvalidValuesEnumerator(parent);
		}
		/// <summary>
		/// Serves callers that see the collection only as IEnumerable. The cast always holds
		/// because the enumerator implements IEnumerator.
		/// </summary>
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    /// <summary>
    /// Works by index, not by node. Each step asks the parent for the count and for the value at
    /// nIndex, so it reflects the current DOM rather than a snapshot.
    /// </summary>
    public class NumberOfInvalidValuesEnumerator : IEnumerator
    {
		/// <summary>
		/// Position of the current element. The value -1 means before the first, which is the state
		/// IEnumerator requires after creation or Reset.
		/// </summary>
		int nIndex;
		InternalStatusType parent;
        public NumberOfInvalidValuesEnumerator(InternalStatusType par)
        {
            parent = par;
            nIndex = -1;
        }
		public void Reset()
		{
			nIndex = -1;
		}
		/// <summary>
		/// Advances first, then compares with the live count. With one element, the first call
		/// makes nIndex 0 and 0 &lt; 1 returns true; the second makes it 1 and returns false.
		/// Removing the current element during a loop shifts the next one down to the current
		/// index, and the following MoveNext steps past it.
		/// </summary>
		public bool MoveNext()
		{
		    nIndex++;
		    return(nIndex < parent.NumberOfInvalidValuesCount);
		}
		/// <summary>
		/// Re-reads the value through GetNumberOfInvalidValuesAt(nIndex) on each access. Reading it
		/// before the first MoveNext passes -1.
		/// </summary>
		public SchemaInt Current {
			get {
				return(parent.GetNumberOfInvalidValuesAt(nIndex));
			}
		}

		/// <summary>
		/// Non-generic form that returns the same value as an object.
		/// </summary>
		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.NumberOfInvalidValuesEnumerator class

		
	/// <summary>
	/// Finds the index-th matching child, takes its value through the base GetDomNodeValue and
	/// parses it with the SchemaInt string constructor. The index runs over the same children that
	/// NumberOfInvalidValuesCount counts.
	/// </summary>
	public SchemaInt GetNumberOfInvalidValuesAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounter, index)));
	}


	/// <summary>
	/// Returns the first matching child element, or null when there is none. That null is how a
	/// cursor loop, like those in AdjustPrefix, ends before its first step.
	/// </summary>
	public XmlNode GetStartingNumberOfInvalidValuesCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter);
	}

	/// <summary>
	/// Returns the next sibling after curNode that has the same tag, or null at the end. Pass in
	/// the node that the previous call returned.
	/// </summary>
	public XmlNode GetAdvancedNumberOfInvalidValuesCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter, curNode);
	}

	/// <summary>
	/// Reads curNode.InnerText directly instead of going through GetDomNodeValue, so for an element
	/// it joins all descendant text, and it does not check the node's name. A finished walk leaves
	/// a null cursor, which makes this throw the Altova XmlException, so test for null first.
	/// </summary>
	public SchemaInt GetNumberOfInvalidValuesValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	/// <summary>
	/// Shortcut for index 0. The schema allows only one occurrence of this element, so this is the
	/// usual getter.
	/// </summary>
	public SchemaInt GetNumberOfInvalidValues() {
		return GetNumberOfInvalidValuesAt(0);
	}
	/// <summary>
	/// Property form of GetNumberOfInvalidValues, also fixed at index 0.
	/// </summary>
	public SchemaInt NumberOfInvalidValues {
		get {
			return GetNumberOfInvalidValuesAt(0);
		}
	}
	/// <summary>
	/// Removes the index-th InvalidValuesCounter child. Later matching children move down one
	/// index.
	/// </summary>
	public void RemoveNumberOfInvalidValuesAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounter, index);
	}

	/// <summary>
	/// Removes the first matching child. When it was the only one, HasNumberOfInvalidValues then
	/// returns false and the count falls below the minimum of 1; nothing here prevents that.
	/// </summary>
	public void RemoveNumberOfInvalidValues()
	{
		RemoveNumberOfInvalidValuesAt(0);
	}

	/// <summary>
	/// Appends a new child at the end, with newValue.ToString() as its text, and returns the new
	/// node. A value whose IsNull is true adds nothing and returns null, so check the result. For
	/// example, on a record that already has one such element, a successful add makes the count 2
	/// while GetNumberOfInvalidValues still returns the first.
	/// </summary>
	public XmlNode AddNumberOfInvalidValues(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagInvalidValuesCounter, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	/// <summary>
	/// Places the new element at the given index among the matching children. A null-valued
	/// SchemaInt is dropped without notice, and since nothing is returned, only the count shows
	/// which outcome happened.
	/// </summary>
	public void InsertNumberOfInvalidValuesAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounter, index, ((SchemaInt)newValue).ToString());
	}

	/// <summary>
	/// Overwrites the text of the index-th matching child with newValue.ToString(). Unlike Add and
	/// Insert, it has no IsNull branch.
	/// </summary>
	public void ReplaceNumberOfInvalidValuesAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounter, index, ((SchemaInt)newValue).ToString());
	}

    /// <summary>
    /// Bound to this instance by BindThis. Because this is a public field, assigning a new
    /// collection swaps in an unbound one whose enumerator has a null parent.
    /// </summary>
    public NumberOfInvalidValuesCollection MyNumberOfInvalidValuess = new NumberOfInvalidValuesCollection();	
	#endregion //NumberOfInvalidValues
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Occurrence limits for the InvalidValuesCounterArrived element: one is required and at most
	/// one is allowed. As in the group above, these values are for reference only.
	/// </summary>
	public static int GetNumberOfInvalidValuesInLastTransitArrivedMinCount() {
		return 1;
	}
	public static int NumberOfInvalidValuesInLastTransitArrivedMinCount {
		get {
			return 1;
		}
	}

	public static int GetNumberOfInvalidValuesInLastTransitArrivedMaxCount() {
		return 1;
	}
	public static int NumberOfInvalidValuesInLastTransitArrivedMaxCount {
		get {
			return 1;
		}
	}

	/// <summary>
	/// Live count of the InvalidValuesCounterArrived children in the empty namespace.
	/// </summary>
	public int GetNumberOfInvalidValuesInLastTransitArrivedCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived);
	}
	public int NumberOfInvalidValuesInLastTransitArrivedCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived);
		}
	}

	public bool HasNumberOfInvalidValuesInLastTransitArrived()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived);
	}

	public SchemaInt NewNumberOfInvalidValuesInLastTransitArrived()
	{
		return new SchemaInt();
	}

    /// <summary>
    /// Same kind of view as NumberOfInvalidValuesCollection, but its enumerator walks the
    /// InvalidValuesCounterArrived children. It gets its parent from BindThis.
    /// </summary>
    public class NumberOfInvalidValuesInLastTransitArrivedCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public NumberOfInvalidValuesInLastTransitArrivedEnumerator GetEnumerator() {
			return new NumberOfInvalidValuesInLastTransitArrivedEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class NumberOfInvalidValuesInLastTransitArrivedEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public NumberOfInvalidValuesInLastTransitArrivedEnumerator(InternalStatusType par)
        {
            parent = par;
            nIndex = -1;
        }
		public void Reset()
		{
			nIndex = -1;
		}
		/// <summary>
		/// Reads NumberOfInvalidValuesInLastTransitArrivedCount again on every step, so the loop
		/// bound follows any edits made while iterating.
		/// </summary>
		public bool MoveNext()
		{
		    nIndex++;
		    return(nIndex < parent.NumberOfInvalidValuesInLastTransitArrivedCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetNumberOfInvalidValuesInLastTransitArrivedAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.NumberOfInvalidValuesInLastTransitArrivedEnumerator class

		
	/// <summary>
	/// Parses the text of the index-th InvalidValuesCounterArrived child as a SchemaInt. The
	/// single-value getter and the property both use index 0.
	/// </summary>
	public SchemaInt GetNumberOfInvalidValuesInLastTransitArrivedAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, index)));
	}


	public XmlNode GetStartingNumberOfInvalidValuesInLastTransitArrivedCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived);
	}

	public XmlNode GetAdvancedNumberOfInvalidValuesInLastTransitArrivedCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, curNode);
	}

	/// <summary>
	/// Throws for a null cursor instead of returning an empty value. It reads the InnerText of
	/// whatever node it is given, without checking the node's name.
	/// </summary>
	public SchemaInt GetNumberOfInvalidValuesInLastTransitArrivedValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetNumberOfInvalidValuesInLastTransitArrived() {
		return GetNumberOfInvalidValuesInLastTransitArrivedAt(0);
	}
	public SchemaInt NumberOfInvalidValuesInLastTransitArrived {
		get {
			return GetNumberOfInvalidValuesInLastTransitArrivedAt(0);
		}
	}
	public void RemoveNumberOfInvalidValuesInLastTransitArrivedAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, index);
	}

	public void RemoveNumberOfInvalidValuesInLastTransitArrived()
	{
		RemoveNumberOfInvalidValuesInLastTransitArrivedAt(0);
	}

	/// <summary>
	/// Writes a new InvalidValuesCounterArrived element at the end. It writes nothing and returns
	/// null when the value reports IsNull.
	/// </summary>
	public XmlNode AddNumberOfInvalidValuesInLastTransitArrived(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertNumberOfInvalidValuesInLastTransitArrivedAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceNumberOfInvalidValuesInLastTransitArrivedAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagInvalidValuesCounterArrived, index, ((SchemaInt)newValue).ToString());
	}

    /// <summary>
    /// Collection bound in BindThis; foreach over it yields SchemaInt values read from the DOM at
    /// each step.
    /// </summary>
    public NumberOfInvalidValuesInLastTransitArrivedCollection MyNumberOfInvalidValuesInLastTransitArriveds = new NumberOfInvalidValuesInLastTransitArrivedCollection();	
	#endregion //NumberOfInvalidValuesInLastTransitArrived
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the TransitValuesCounter element: exactly one is expected, and no method here
	/// enforces that.
	/// </summary>
	public static int GetNumberOfTransitValuesMinCount() {
		return 1;
	}
	public static int NumberOfTransitValuesMinCount {
		get {
			return 1;
		}
	}

	public static int GetNumberOfTransitValuesMaxCount() {
		return 1;
	}
	public static int NumberOfTransitValuesMaxCount {
		get {
			return 1;
		}
	}

	/// <summary>
	/// Counts TransitValuesCounter children. NumberOfTransitValuesEnumerator compares against the
	/// property form of this same count.
	/// </summary>
	public int GetNumberOfTransitValuesCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagTransitValuesCounter);
	}
	public int NumberOfTransitValuesCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagTransitValuesCounter);
		}
	}

	public bool HasNumberOfTransitValues()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagTransitValuesCounter);
	}

	public SchemaInt NewNumberOfTransitValues()
	{
		return new SchemaInt();
	}

    public class NumberOfTransitValuesCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public NumberOfTransitValuesEnumerator GetEnumerator() {
			return new NumberOfTransitValuesEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class NumberOfTransitValuesEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public NumberOfTransitValuesEnumerator(InternalStatusType par)
        {
            parent = par;
            nIndex = -1;
        }
		public void Reset()
		{
			nIndex = -1;
		}
		/// <summary>
		/// With no TransitValuesCounter child, the first call makes nIndex 0, and 0 &lt; 0 is
		/// false, so the loop body never runs.
		/// </summary>
		public bool MoveNext()
		{
		    nIndex++;
		    return(nIndex < parent.NumberOfTransitValuesCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetNumberOfTransitValuesAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.NumberOfTransitValuesEnumerator class

		
	/// <summary>
	/// Parses the value of the index-th TransitValuesCounter child as a SchemaInt.
	/// </summary>
	public SchemaInt GetNumberOfTransitValuesAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagTransitValuesCounter, index)));
	}


	public XmlNode GetStartingNumberOfTransitValuesCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagTransitValuesCounter);
	}

	public XmlNode GetAdvancedNumberOfTransitValuesCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagTransitValuesCounter, curNode);
	}

	public SchemaInt GetNumberOfTransitValuesValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetNumberOfTransitValues() {
		return GetNumberOfTransitValuesAt(0);
	}
	public SchemaInt NumberOfTransitValues {
		get {
			return GetNumberOfTransitValuesAt(0);
		}
	}
	public void RemoveNumberOfTransitValuesAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagTransitValuesCounter, index);
	}

	/// <summary>
	/// Deletes the first TransitValuesCounter child and leaves any later ones, which then move down
	/// to index 0.
	/// </summary>
	public void RemoveNumberOfTransitValues()
	{
		RemoveNumberOfTransitValuesAt(0);
	}

	public XmlNode AddNumberOfTransitValues(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagTransitValuesCounter, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	/// <summary>
	/// Inserts at the given index among TransitValuesCounter children. Input whose IsNull is true
	/// is ignored without notice.
	/// </summary>
	public void InsertNumberOfTransitValuesAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagTransitValuesCounter, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceNumberOfTransitValuesAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagTransitValuesCounter, index, ((SchemaInt)newValue).ToString());
	}

    /// <summary>
    /// Bound to this instance by BindThis like the other collection fields.
    /// </summary>
    public NumberOfTransitValuesCollection MyNumberOfTransitValuess = new NumberOfTransitValuesCollection();	
	#endregion //NumberOfTransitValues
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Occurrence limits for the CurrentSector element that backs the CurrentSectorNumber members.
	/// </summary>
	public static int GetCurrentSectorNumberMinCount() {
		return 1;
	}
	public static int CurrentSectorNumberMinCount {
		get {
			return 1;
		}
	}

	public static int GetCurrentSectorNumberMaxCount() {
		return 1;
	}
	public static int CurrentSectorNumberMaxCount {
		get {
			return 1;
		}
	}

	public int GetCurrentSectorNumberCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagCurrentSector);
	}
	public int CurrentSectorNumberCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagCurrentSector);
		}
	}

	/// <summary>
	/// Presence test over CurrentSector elements. The property name and the tag differ, so when
	/// reading the XML look for CurrentSector, not CurrentSectorNumber.
	/// </summary>
	public bool HasCurrentSectorNumber()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagCurrentSector);
	}

	public SchemaInt NewCurrentSectorNumber()
	{
		return new SchemaInt();
	}

    public class CurrentSectorNumberCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public CurrentSectorNumberEnumerator GetEnumerator() {
			return new CurrentSectorNumberEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class CurrentSectorNumberEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public CurrentSectorNumberEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.CurrentSectorNumberCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetCurrentSectorNumberAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.CurrentSectorNumberEnumerator class

		
	/// <summary>
	/// Reads the index-th CurrentSector child and parses it through the SchemaInt string
	/// constructor.
	/// </summary>
	public SchemaInt GetCurrentSectorNumberAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagCurrentSector, index)));
	}


	public XmlNode GetStartingCurrentSectorNumberCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentSector);
	}

	public XmlNode GetAdvancedCurrentSectorNumberCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentSector, curNode);
	}

	/// <summary>
	/// Parses InnerText of the given cursor node as a SchemaInt and throws for a null cursor.
	/// </summary>
	public SchemaInt GetCurrentSectorNumberValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetCurrentSectorNumber() {
		return GetCurrentSectorNumberAt(0);
	}
	public SchemaInt CurrentSectorNumber {
		get {
			return GetCurrentSectorNumberAt(0);
		}
	}
	public void RemoveCurrentSectorNumberAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagCurrentSector, index);
	}

	public void RemoveCurrentSectorNumber()
	{
		RemoveCurrentSectorNumberAt(0);
	}

	/// <summary>
	/// Appends a CurrentSector element holding the SchemaInt's string form and returns it. An
	/// IsNull value gives null and no element.
	/// </summary>
	public XmlNode AddCurrentSectorNumber(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagCurrentSector, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertCurrentSectorNumberAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagCurrentSector, index, ((SchemaInt)newValue).ToString());
	}

	/// <summary>
	/// Rewrites the index-th CurrentSector child's text from newValue.ToString().
	/// </summary>
	public void ReplaceCurrentSectorNumberAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagCurrentSector, index, ((SchemaInt)newValue).ToString());
	}

    public CurrentSectorNumberCollection MyCurrentSectorNumbers = new CurrentSectorNumberCollection();	
	#endregion //CurrentSectorNumber
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the CurrentPage element behind the CurrentPageNumber members: one is required and
	/// one is allowed.
	/// </summary>
	public static int GetCurrentPageNumberMinCount() {
		return 1;
	}
	public static int CurrentPageNumberMinCount {
		get {
			return 1;
		}
	}

	public static int GetCurrentPageNumberMaxCount() {
		return 1;
	}
	public static int CurrentPageNumberMaxCount {
		get {
			return 1;
		}
	}

	public int GetCurrentPageNumberCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagCurrentPage);
	}
	public int CurrentPageNumberCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagCurrentPage);
		}
	}

	/// <summary>
	/// True once any CurrentPage child is present.
	/// </summary>
	public bool HasCurrentPageNumber()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagCurrentPage);
	}

	public SchemaInt NewCurrentPageNumber()
	{
		return new SchemaInt();
	}

    public class CurrentPageNumberCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public CurrentPageNumberEnumerator GetEnumerator() {
			return new CurrentPageNumberEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class CurrentPageNumberEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public CurrentPageNumberEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.CurrentPageNumberCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetCurrentPageNumberAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.CurrentPageNumberEnumerator class

		
	/// <summary>
	/// Parses the index-th CurrentPage child's value as a SchemaInt.
	/// </summary>
	public SchemaInt GetCurrentPageNumberAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagCurrentPage, index)));
	}


	public XmlNode GetStartingCurrentPageNumberCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentPage);
	}

	public XmlNode GetAdvancedCurrentPageNumberCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentPage, curNode);
	}

	/// <summary>
	/// Turns the InnerText of a cursor node from GetStartingCurrentPageNumberCursor or
	/// GetAdvancedCurrentPageNumberCursor into a SchemaInt.
	/// </summary>
	public SchemaInt GetCurrentPageNumberValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetCurrentPageNumber() {
		return GetCurrentPageNumberAt(0);
	}
	public SchemaInt CurrentPageNumber {
		get {
			return GetCurrentPageNumberAt(0);
		}
	}
	public void RemoveCurrentPageNumberAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagCurrentPage, index);
	}

	public void RemoveCurrentPageNumber()
	{
		RemoveCurrentPageNumberAt(0);
	}

	/// <summary>
	/// Appends a CurrentPage element unless the value reports IsNull, in which case it returns null
	/// and writes nothing.
	/// </summary>
	public XmlNode AddCurrentPageNumber(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagCurrentPage, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertCurrentPageNumberAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagCurrentPage, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceCurrentPageNumberAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagCurrentPage, index, ((SchemaInt)newValue).ToString());
	}

    public CurrentPageNumberCollection MyCurrentPageNumbers = new CurrentPageNumberCollection();	
	#endregion //CurrentPageNumber
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for CurrentTime: one is required and one is allowed. This group carries
	/// SchemaDateTime rather than SchemaInt.
	/// </summary>
	public static int GetCurrentTimeMinCount() {
		return 1;
	}
	public static int CurrentTimeMinCount {
		get {
			return 1;
		}
	}

	public static int GetCurrentTimeMaxCount() {
		return 1;
	}
	public static int CurrentTimeMaxCount {
		get {
			return 1;
		}
	}

	public int GetCurrentTimeCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagCurrentTime);
	}
	public int CurrentTimeCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagCurrentTime);
		}
	}

	public bool HasCurrentTime()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagCurrentTime);
	}

	/// <summary>
	/// Returns a SchemaDateTime from its parameterless constructor. It stays detached from the
	/// document until passed to AddCurrentTime or to an insert or replace method.
	/// </summary>
	public SchemaDateTime NewCurrentTime()
	{
		return new SchemaDateTime();
	}

    public class CurrentTimeCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public CurrentTimeEnumerator GetEnumerator() {
			return new CurrentTimeEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class CurrentTimeEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public CurrentTimeEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.CurrentTimeCount);
		}
		/// <summary>
		/// Typed Current that yields a SchemaDateTime, re-parsed from the DOM at each access.
		/// </summary>
		public SchemaDateTime Current {
			get {
				return(parent.GetCurrentTimeAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.CurrentTimeEnumerator class

		
	/// <summary>
	/// Builds a SchemaDateTime from the child's text through its string constructor, so the
	/// accepted text format is whatever that constructor accepts.
	/// </summary>
	public SchemaDateTime GetCurrentTimeAt(int index)
	{
		return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagCurrentTime, index)));
	}


	public XmlNode GetStartingCurrentTimeCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentTime);
	}

	public XmlNode GetAdvancedCurrentTimeCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentTime, curNode);
	}

	public SchemaDateTime GetCurrentTimeValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaDateTime(curNode.InnerText);
	}

	public SchemaDateTime GetCurrentTime() {
		return GetCurrentTimeAt(0);
	}
	public SchemaDateTime CurrentTime {
		get {
			return GetCurrentTimeAt(0);
		}
	}
	public void RemoveCurrentTimeAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagCurrentTime, index);
	}

	public void RemoveCurrentTime()
	{
		RemoveCurrentTimeAt(0);
	}

	/// <summary>
	/// Writes the value through SchemaDateTime.ToString(), so the stored text takes the form that
	/// method produces. Values that report IsNull are not written, and null is returned.
	/// </summary>
	public XmlNode AddCurrentTime(SchemaDateTime newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagCurrentTime, ((SchemaDateTime)newValue).ToString());
		else
			return null;
	}

	public void InsertCurrentTimeAt(SchemaDateTime newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagCurrentTime, index, ((SchemaDateTime)newValue).ToString());
	}

	/// <summary>
	/// Overwrites the index-th CurrentTime text with newValue.ToString(), with no IsNull branch.
	/// </summary>
	public void ReplaceCurrentTimeAt(SchemaDateTime newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagCurrentTime, index, ((SchemaDateTime)newValue).ToString());
	}

    public CurrentTimeCollection MyCurrentTimes = new CurrentTimeCollection();	
	#endregion //CurrentTime
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// The only member of this type with a minimum of 0, because LastValueLimitTime may be missing
	/// from a record.
	/// </summary>
	public static int GetLastValueTimeMinCount() {
		return 0;
	}
	public static int LastValueTimeMinCount {
		get {
			return 0;
		}
	}

	/// <summary>
	/// At most one LastValueLimitTime is allowed. The add methods do not check this limit.
	/// </summary>
	public static int GetLastValueTimeMaxCount() {
		return 1;
	}
	public static int LastValueTimeMaxCount {
		get {
			return 1;
		}
	}

	public int GetLastValueTimeCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagLastValueLimitTime);
	}
	public int LastValueTimeCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagLastValueLimitTime);
		}
	}

	/// <summary>
	/// Because the element is optional, call this before GetLastValueTime or LastValueTime. Both
	/// always ask for index 0, whether or not the element exists.
	/// </summary>
	public bool HasLastValueTime()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagLastValueLimitTime);
	}

	public SchemaDateTime NewLastValueTime()
	{
		return new SchemaDateTime();
	}

    public class LastValueTimeCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public LastValueTimeEnumerator GetEnumerator() {
			return new LastValueTimeEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    /// <summary>
    /// When the element is absent, the first MoveNext makes nIndex 0 and 0 &lt; 0 is false, so a
    /// foreach over MyLastValueTimes runs zero times. That is the safe way to read an optional
    /// value.
    /// </summary>
    public class LastValueTimeEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public LastValueTimeEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.LastValueTimeCount);
		}
		public SchemaDateTime Current {
			get {
				return(parent.GetLastValueTimeAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.LastValueTimeEnumerator class

		
	/// <summary>
	/// Reads the LastValueLimitTime child, not an element named LastValueTime, and parses it as a
	/// SchemaDateTime.
	/// </summary>
	public SchemaDateTime GetLastValueTimeAt(int index)
	{
		return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagLastValueLimitTime, index)));
	}


	public XmlNode GetStartingLastValueTimeCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagLastValueLimitTime);
	}

	public XmlNode GetAdvancedLastValueTimeCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagLastValueLimitTime, curNode);
	}

	public SchemaDateTime GetLastValueTimeValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaDateTime(curNode.InnerText);
	}

	public SchemaDateTime GetLastValueTime() {
		return GetLastValueTimeAt(0);
	}
	public SchemaDateTime LastValueTime {
		get {
			return GetLastValueTimeAt(0);
		}
	}
	public void RemoveLastValueTimeAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagLastValueLimitTime, index);
	}

	/// <summary>
	/// Removing the only LastValueLimitTime leaves a record that still meets its minimum of 0.
	/// </summary>
	public void RemoveLastValueTime()
	{
		RemoveLastValueTimeAt(0);
	}

	/// <summary>
	/// Appends a LastValueLimitTime element from SchemaDateTime.ToString(). For an IsNull value it
	/// returns null and leaves the record without the element.
	/// </summary>
	public XmlNode AddLastValueTime(SchemaDateTime newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagLastValueLimitTime, ((SchemaDateTime)newValue).ToString());
		else
			return null;
	}

	public void InsertLastValueTimeAt(SchemaDateTime newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagLastValueLimitTime, index, ((SchemaDateTime)newValue).ToString());
	}

	public void ReplaceLastValueTimeAt(SchemaDateTime newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagLastValueLimitTime, index, ((SchemaDateTime)newValue).ToString());
	}

    public LastValueTimeCollection MyLastValueTimes = new LastValueTimeCollection();	
	#endregion //LastValueTime
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the Mode element behind the OperationMode members.
	/// </summary>
	public static int GetOperationModeMinCount() {
		return 1;
	}
	public static int OperationModeMinCount {
		get {
			return 1;
		}
	}

	public static int GetOperationModeMaxCount() {
		return 1;
	}
	public static int OperationModeMaxCount {
		get {
			return 1;
		}
	}

	public int GetOperationModeCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagMode);
	}
	public int OperationModeCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagMode);
		}
	}

	public bool HasOperationMode()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagMode);
	}

	/// <summary>
	/// Returns an OperationModeType made by its parameterless constructor; it is detached until
	/// added.
	/// </summary>
	public OperationModeType NewOperationMode()
	{
		return new OperationModeType();
	}

    public class OperationModeCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public OperationModeEnumerator GetEnumerator() {
			return new OperationModeEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class OperationModeEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public OperationModeEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.OperationModeCount);
		}
		public OperationModeType Current {
			get {
				return(parent.GetOperationModeAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.OperationModeEnumerator class

		
	/// <summary>
	/// Wraps the text of the index-th Mode child in an OperationModeType through its string
	/// constructor. That type decides which values it accepts.
	/// </summary>
	public OperationModeType GetOperationModeAt(int index)
	{
		return new OperationModeType(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagMode, index)));
	}


	public XmlNode GetStartingOperationModeCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagMode);
	}

	public XmlNode GetAdvancedOperationModeCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagMode, curNode);
	}

	/// <summary>
	/// Builds an OperationModeType from the cursor node's InnerText and throws for a null cursor.
	/// </summary>
	public OperationModeType GetOperationModeValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new OperationModeType(curNode.InnerText);
	}

	public OperationModeType GetOperationMode() {
		return GetOperationModeAt(0);
	}
	public OperationModeType OperationMode {
		get {
			return GetOperationModeAt(0);
		}
	}
	public void RemoveOperationModeAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagMode, index);
	}

	public void RemoveOperationMode()
	{
		RemoveOperationModeAt(0);
	}

	/// <summary>
	/// Stores OperationModeType.ToString() as the text of a new Mode element. An IsNull value
	/// yields no element and a null return.
	/// </summary>
	public XmlNode AddOperationMode(OperationModeType newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagMode, ((OperationModeType)newValue).ToString());
		else
			return null;
	}

	public void InsertOperationModeAt(OperationModeType newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagMode, index, ((OperationModeType)newValue).ToString());
	}

	public void ReplaceOperationModeAt(OperationModeType newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagMode, index, ((OperationModeType)newValue).ToString());
	}

    public OperationModeCollection MyOperationModes = new OperationModeCollection();	
	#endregion //OperationMode
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the ARSMask element behind the ARSBitMask members. It is separate from the ARS
	/// element in the next group.
	/// </summary>
	public static int GetARSBitMaskMinCount() {
		return 1;
	}
	public static int ARSBitMaskMinCount {
		get {
			return 1;
		}
	}

	public static int GetARSBitMaskMaxCount() {
		return 1;
	}
	public static int ARSBitMaskMaxCount {
		get {
			return 1;
		}
	}

	public int GetARSBitMaskCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagARSMask);
	}
	public int ARSBitMaskCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagARSMask);
		}
	}

	public bool HasARSBitMask()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagARSMask);
	}

	public SchemaInt NewARSBitMask()
	{
		return new SchemaInt();
	}

    public class ARSBitMaskCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public ARSBitMaskEnumerator GetEnumerator() {
			return new ARSBitMaskEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class ARSBitMaskEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public ARSBitMaskEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.ARSBitMaskCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetARSBitMaskAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.ARSBitMaskEnumerator class

		
	/// <summary>
	/// Returns the ARSMask value as a SchemaInt. Nothing here reads its individual bits; that is
	/// left to the caller.
	/// </summary>
	public SchemaInt GetARSBitMaskAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagARSMask, index)));
	}


	public XmlNode GetStartingARSBitMaskCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagARSMask);
	}

	public XmlNode GetAdvancedARSBitMaskCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagARSMask, curNode);
	}

	public SchemaInt GetARSBitMaskValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetARSBitMask() {
		return GetARSBitMaskAt(0);
	}
	public SchemaInt ARSBitMask {
		get {
			return GetARSBitMaskAt(0);
		}
	}
	public void RemoveARSBitMaskAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagARSMask, index);
	}

	public void RemoveARSBitMask()
	{
		RemoveARSBitMaskAt(0);
	}

	/// <summary>
	/// Appends an ARSMask element from the SchemaInt's string form and returns it, or returns null
	/// for an IsNull value.
	/// </summary>
	public XmlNode AddARSBitMask(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagARSMask, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertARSBitMaskAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagARSMask, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceARSBitMaskAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagARSMask, index, ((SchemaInt)newValue).ToString());
	}

    public ARSBitMaskCollection MyARSBitMasks = new ARSBitMaskCollection();	
	#endregion //ARSBitMask
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the ARS element. TagARS and TagARSMask are different names, so the ARS methods
	/// never match ARSMask children.
	/// </summary>
	public static int GetARSMinCount() {
		return 1;
	}
	public static int ARSMinCount {
		get {
			return 1;
		}
	}

	public static int GetARSMaxCount() {
		return 1;
	}
	public static int ARSMaxCount {
		get {
			return 1;
		}
	}

	public int GetARSCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagARS);
	}
	public int ARSCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagARS);
		}
	}

	public bool HasARS()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagARS);
	}

	public SchemaInt NewARS()
	{
		return new SchemaInt();
	}

    public class ARSCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public ARSEnumerator GetEnumerator() {
			return new ARSEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class ARSEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public ARSEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.ARSCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetARSAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.ARSEnumerator class

		
	/// <summary>
	/// Parses the index-th ARS child's value as a SchemaInt.
	/// </summary>
	public SchemaInt GetARSAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagARS, index)));
	}


	public XmlNode GetStartingARSCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagARS);
	}

	public XmlNode GetAdvancedARSCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagARS, curNode);
	}

	public SchemaInt GetARSValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetARS() {
		return GetARSAt(0);
	}
	public SchemaInt ARS {
		get {
			return GetARSAt(0);
		}
	}
	public void RemoveARSAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagARS, index);
	}

	public void RemoveARS()
	{
		RemoveARSAt(0);
	}

	/// <summary>
	/// Appends an ARS element unless the value is null by IsNull. A second call adds a second ARS
	/// even though the maximum is 1.
	/// </summary>
	public XmlNode AddARS(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagARS, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertARSAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagARS, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceARSAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagARS, index, ((SchemaInt)newValue).ToString());
	}

    public ARSCollection MyARSs = new ARSCollection();	
	#endregion //ARS
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the HRSMask element behind the HRSBitMask members.
	/// </summary>
	public static int GetHRSBitMaskMinCount() {
		return 1;
	}
	public static int HRSBitMaskMinCount {
		get {
			return 1;
		}
	}

	public static int GetHRSBitMaskMaxCount() {
		return 1;
	}
	public static int HRSBitMaskMaxCount {
		get {
			return 1;
		}
	}

	public int GetHRSBitMaskCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagHRSMask);
	}
	public int HRSBitMaskCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagHRSMask);
		}
	}

	public bool HasHRSBitMask()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagHRSMask);
	}

	public SchemaInt NewHRSBitMask()
	{
		return new SchemaInt();
	}

    public class HRSBitMaskCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public HRSBitMaskEnumerator GetEnumerator() {
			return new HRSBitMaskEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class HRSBitMaskEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public HRSBitMaskEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.HRSBitMaskCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetHRSBitMaskAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.HRSBitMaskEnumerator class

		
	/// <summary>
	/// Reads the index-th HRSMask child as a SchemaInt.
	/// </summary>
	public SchemaInt GetHRSBitMaskAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagHRSMask, index)));
	}


	public XmlNode GetStartingHRSBitMaskCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagHRSMask);
	}

	public XmlNode GetAdvancedHRSBitMaskCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagHRSMask, curNode);
	}

	public SchemaInt GetHRSBitMaskValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetHRSBitMask() {
		return GetHRSBitMaskAt(0);
	}
	public SchemaInt HRSBitMask {
		get {
			return GetHRSBitMaskAt(0);
		}
	}
	public void RemoveHRSBitMaskAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagHRSMask, index);
	}

	public void RemoveHRSBitMask()
	{
		RemoveHRSBitMaskAt(0);
	}

	/// <summary>
	/// Appends an HRSMask element from newValue.ToString(), or returns null without writing when
	/// the value reports IsNull.
	/// </summary>
	public XmlNode AddHRSBitMask(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagHRSMask, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertHRSBitMaskAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagHRSMask, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceHRSBitMaskAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagHRSMask, index, ((SchemaInt)newValue).ToString());
	}

    public HRSBitMaskCollection MyHRSBitMasks = new HRSBitMaskCollection();	
	#endregion //HRSBitMask
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the HRS element. The members here are named HIRS, but every DOM call uses
	/// MyTags.TagHRS.
	/// </summary>
	public static int GetHIRSMinCount() {
		return 1;
	}
	public static int HIRSMinCount {
		get {
			return 1;
		}
	}

	public static int GetHIRSMaxCount() {
		return 1;
	}
	public static int HIRSMaxCount {
		get {
			return 1;
		}
	}

	public int GetHIRSCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagHRS);
	}
	public int HIRSCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagHRS);
		}
	}

	public bool HasHIRS()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagHRS);
	}

	public SchemaInt NewHIRS()
	{
		return new SchemaInt();
	}

    public class HIRSCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public HIRSEnumerator GetEnumerator() {
			return new HIRSEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class HIRSEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public HIRSEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.HIRSCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetHIRSAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.HIRSEnumerator class

		
	/// <summary>
	/// Parses the HRS child at the given index, which is the element a search for the HRS tag in
	/// the XML would find.
	/// </summary>
	public SchemaInt GetHIRSAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagHRS, index)));
	}


	public XmlNode GetStartingHIRSCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagHRS);
	}

	public XmlNode GetAdvancedHIRSCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagHRS, curNode);
	}

	public SchemaInt GetHIRSValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetHIRS() {
		return GetHIRSAt(0);
	}
	public SchemaInt HIRS {
		get {
			return GetHIRSAt(0);
		}
	}
	public void RemoveHIRSAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagHRS, index);
	}

	public void RemoveHIRS()
	{
		RemoveHIRSAt(0);
	}

	/// <summary>
	/// Appends an HRS element holding the SchemaInt's string form, or returns null for an IsNull
	/// value.
	/// </summary>
	public XmlNode AddHIRS(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagHRS, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertHIRSAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagHRS, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceHIRSAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagHRS, index, ((SchemaInt)newValue).ToString());
	}

    /// <summary>
    /// Bound in BindThis under the name MyHIRSs; its enumerator walks HRS children.
    /// </summary>
    public HIRSCollection MyHIRSs = new HIRSCollection();	
	#endregion //HIRS
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for the CurrentMenu element behind the CurrentMenuEntry members.
	/// </summary>
	public static int GetCurrentMenuEntryMinCount() {
		return 1;
	}
	public static int CurrentMenuEntryMinCount {
		get {
			return 1;
		}
	}

	public static int GetCurrentMenuEntryMaxCount() {
		return 1;
	}
	public static int CurrentMenuEntryMaxCount {
		get {
			return 1;
		}
	}

	public int GetCurrentMenuEntryCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagCurrentMenu);
	}
	public int CurrentMenuEntryCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagCurrentMenu);
		}
	}

	public bool HasCurrentMenuEntry()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagCurrentMenu);
	}

	public SchemaInt NewCurrentMenuEntry()
	{
		return new SchemaInt();
	}

    public class CurrentMenuEntryCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public CurrentMenuEntryEnumerator GetEnumerator() {
			return new CurrentMenuEntryEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class CurrentMenuEntryEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public CurrentMenuEntryEnumerator(InternalStatusType par)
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
		    return(nIndex < parent.CurrentMenuEntryCount);
		}
		public SchemaInt Current {
			get {
				return(parent.GetCurrentMenuEntryAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.CurrentMenuEntryEnumerator class

		
	/// <summary>
	/// Parses the index-th CurrentMenu child's value as a SchemaInt.
	/// </summary>
	public SchemaInt GetCurrentMenuEntryAt(int index)
	{
		return new SchemaInt(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagCurrentMenu, index)));
	}


	public XmlNode GetStartingCurrentMenuEntryCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagCurrentMenu);
	}

	public XmlNode GetAdvancedCurrentMenuEntryCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagCurrentMenu, curNode);
	}

	public SchemaInt GetCurrentMenuEntryValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaInt(curNode.InnerText);
	}

	public SchemaInt GetCurrentMenuEntry() {
		return GetCurrentMenuEntryAt(0);
	}
	public SchemaInt CurrentMenuEntry {
		get {
			return GetCurrentMenuEntryAt(0);
		}
	}
	/// <summary>
	/// Removes the index-th CurrentMenu child, and the later ones shift down.
	/// </summary>
	public void RemoveCurrentMenuEntryAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagCurrentMenu, index);
	}

	public void RemoveCurrentMenuEntry()
	{
		RemoveCurrentMenuEntryAt(0);
	}

	/// <summary>
	/// Appends a CurrentMenu element and returns it, or returns null and writes nothing when the
	/// value reports IsNull.
	/// </summary>
	public XmlNode AddCurrentMenuEntry(SchemaInt newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagCurrentMenu, ((SchemaInt)newValue).ToString());
		else
			return null;
	}

	public void InsertCurrentMenuEntryAt(SchemaInt newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagCurrentMenu, index, ((SchemaInt)newValue).ToString());
	}

	public void ReplaceCurrentMenuEntryAt(SchemaInt newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagCurrentMenu, index, ((SchemaInt)newValue).ToString());
	}

    public CurrentMenuEntryCollection MyCurrentMenuEntrys = new CurrentMenuEntryCollection();	
	#endregion //CurrentMenuEntry
	
    #region Get/Set Minimum Occurance Methods
	/// <summary>
	/// Limits for TimeLastMenuChange, which is last in AdjustPrefix order. Here the element name
	/// matches the property name.
	/// </summary>
	public static int GetTimeLastMenuChangeMinCount() {
		return 1;
	}
	public static int TimeLastMenuChangeMinCount {
		get {
			return 1;
		}
	}

	public static int GetTimeLastMenuChangeMaxCount() {
		return 1;
	}
	public static int TimeLastMenuChangeMaxCount {
		get {
			return 1;
		}
	}

	public int GetTimeLastMenuChangeCount()
	{
		return DomChildCount(NodeType.Element, "", MyTags.TagTimeLastMenuChange);
	}
	public int TimeLastMenuChangeCount
	{
		get {
			return DomChildCount(NodeType.Element, "", MyTags.TagTimeLastMenuChange);
		}
	}

	public bool HasTimeLastMenuChange()
	{
		return HasDomChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange);
	}

	/// <summary>
	/// Returns a detached SchemaDateTime from its parameterless constructor.
	/// </summary>
	public SchemaDateTime NewTimeLastMenuChange()
	{
		return new SchemaDateTime();
	}

    public class TimeLastMenuChangeCollection : IEnumerable
    {
		InternalStatusType parent;
		public InternalStatusType Parent {
			set { parent = value; }
		}
		public TimeLastMenuChangeEnumerator GetEnumerator() {
			return new TimeLastMenuChangeEnumerator(parent);
		}
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return (System.Collections.IEnumerator)GetEnumerator();
		}
    }


    public class TimeLastMenuChangeEnumerator : IEnumerator
    {
		int nIndex;
		InternalStatusType parent;
        public TimeLastMenuChangeEnumerator(InternalStatusType par)
        {
            parent = par;
            nIndex = -1;
        }
		public void Reset()
		{
			nIndex = -1;
		}
		/// <summary>
		/// Re-reads TimeLastMenuChangeCount on each step, as the other enumerators do with their
		/// own counts.
		/// </summary>
		public bool MoveNext()
		{
		    nIndex++;
		    return(nIndex < parent.TimeLastMenuChangeCount);
		}
		public SchemaDateTime Current {
			get {
				return(parent.GetTimeLastMenuChangeAt(nIndex));
			}
		}

		object IEnumerator.Current {
			get {
				return(Current);
			}
		}

    } // End Altova InternalStatusType.TimeLastMenuChangeEnumerator class

		
	/// <summary>
	/// Parses the index-th TimeLastMenuChange child through the SchemaDateTime string constructor.
	/// </summary>
	public SchemaDateTime GetTimeLastMenuChangeAt(int index)
	{
		return new SchemaDateTime(GetDomNodeValue(GetDomChildAt(NodeType.Element, "", MyTags.TagTimeLastMenuChange, index)));
	}


	public XmlNode GetStartingTimeLastMenuChangeCursor()
	{
		return GetDomFirstChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange);
	}

	public XmlNode GetAdvancedTimeLastMenuChangeCursor(XmlNode curNode)
	{
		return GetDomNextChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange, curNode);
	}

	/// <summary>
	/// Builds a SchemaDateTime from the cursor node's InnerText and throws the Altova XmlException
	/// when the cursor is null.
	/// </summary>
	public SchemaDateTime GetTimeLastMenuChangeValueAtCursor(XmlNode curNode) {
		if (curNode == null) {
			throw new FENRETOR.Libero.DataConverter.Altova.Xml.XmlException("curNode cannot be null.");
		}
		return new SchemaDateTime(curNode.InnerText);
	}

	public SchemaDateTime GetTimeLastMenuChange() {
		return GetTimeLastMenuChangeAt(0);
	}
	public SchemaDateTime TimeLastMenuChange {
		get {
			return GetTimeLastMenuChangeAt(0);
		}
	}
	public void RemoveTimeLastMenuChangeAt(int index)
	{
		RemoveDomChildAt(NodeType.Element, "", MyTags.TagTimeLastMenuChange, index);
	}

	public void RemoveTimeLastMenuChange()
	{
		RemoveTimeLastMenuChangeAt(0);
	}

	/// <summary>
	/// Appends a TimeLastMenuChange element written by SchemaDateTime.ToString(), or returns null
	/// for an IsNull value.
	/// </summary>
	public XmlNode AddTimeLastMenuChange(SchemaDateTime newValue)
	{
		if (!newValue.IsNull())
			return AppendDomChild(NodeType.Element, "", MyTags.TagTimeLastMenuChange, ((SchemaDateTime)newValue).ToString());
		else
			return null;
	}

	public void InsertTimeLastMenuChangeAt(SchemaDateTime newValue, int index) {
        if (!newValue.IsNull())
		    InsertDomChildAt(NodeType.Element, "", MyTags.TagTimeLastMenuChange, index, ((SchemaDateTime)newValue).ToString());
	}

	/// <summary>
	/// Overwrites the index-th TimeLastMenuChange text with newValue.ToString(). Unlike the add and
	/// insert methods, it has no IsNull branch.
	/// </summary>
	public void ReplaceTimeLastMenuChangeAt(SchemaDateTime newValue, int index)
	{
		ReplaceDomChildAt(NodeType.Element, "", MyTags.TagTimeLastMenuChange, index, ((SchemaDateTime)newValue).ToString());
	}

    /// <summary>
    /// Last collection bound in BindThis; its enumerator yields SchemaDateTime values.
    /// </summary>
    public TimeLastMenuChangeCollection MyTimeLastMenuChanges = new TimeLastMenuChangeCollection();	
	#endregion //TimeLastMenuChange
	
}; // End Altova InternalStatusType class

} // End namespace LoggerData
