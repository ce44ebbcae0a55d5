using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps one flag word: id attribute and integer content. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class FlagsType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public FlagsType(System.Xml.XmlDocument doc) : base(doc) { }
		public FlagsType(System.Xml.XmlNode node) : base(node) { }
		public FlagsType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public FlagsType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public SchemaInt Value
		{
			get { return new SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(domNode)); }
			set { FENRETOR.Libero.DataConverter.Altova.Xml.Node.SetDomNodeValue(domNode, value.ToString()); }
		}

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", DOMNode))
				InternalAdjustPrefix(DOMNode, false);
		}

		#region "id" accessor methods
		public System.Xml.XmlNode Addid(SchemaInt newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", newValue.ToString());
			return null;
		}
		#endregion
	}
}
