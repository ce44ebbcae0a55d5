using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps the Libero element: error flags and internal status of the older loggers. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class LiberoType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public LiberoType(System.Xml.XmlDocument doc) : base(doc) { }
		public LiberoType(System.Xml.XmlNode node) : base(node) { }
		public LiberoType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public LiberoType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ErrorFlags"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "ErrorFlags", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new ErrorFlagsType(DOMNode).AdjustPrefix();
			}
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InternalStatus"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "InternalStatus", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new InternalStatusType(DOMNode).AdjustPrefix();
			}
		}

		#region "ErrorFlags" accessor methods
		public ErrorFlagsType NewErrorFlags()
		{
			return new ErrorFlagsType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("ErrorFlags", ""));
		}

		public System.Xml.XmlNode AddErrorFlags(ErrorFlagsType newValue)
		{
			return AppendDomElement("", "ErrorFlags", newValue);
		}
		#endregion

		#region "InternalStatus" accessor methods
		public InternalStatusType NewInternalStatus()
		{
			return new InternalStatusType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("InternalStatus", ""));
		}

		public System.Xml.XmlNode AddInternalStatus(InternalStatusType newValue)
		{
			return AppendDomElement("", "InternalStatus", newValue);
		}
		#endregion
	}
}
