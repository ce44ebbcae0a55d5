using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps the errorFlags element of LiberoC: the error buffer and the flag words. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class ErrorFlagsType2 : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public ErrorFlagsType2(System.Xml.XmlDocument doc) : base(doc) { }
		public ErrorFlagsType2(System.Xml.XmlNode node) : base(node) { }
		public ErrorFlagsType2(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public ErrorFlagsType2(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Buffer"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Buffer", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new BufferType(DOMNode).AdjustPrefix();
			}
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Flags"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Flags", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new FlagsType(DOMNode).AdjustPrefix();
			}
		}

		#region "Buffer" accessor methods
		public BufferType NewBuffer()
		{
			return new BufferType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("Buffer", ""));
		}

		public System.Xml.XmlNode AddBuffer(BufferType newValue)
		{
			return AppendDomElement("", "Buffer", newValue);
		}
		#endregion

		#region "Flags" accessor methods
		public FlagsType NewFlags()
		{
			return new FlagsType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("Flags", ""));
		}

		public System.Xml.XmlNode AddFlags(FlagsType newValue)
		{
			return AppendDomElement("", "Flags", newValue);
		}
		#endregion
	}
}
