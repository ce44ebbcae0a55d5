using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps one Sensor element of Values: its id and its DataPoint elements. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class SensorType5 : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public SensorType5(System.Xml.XmlDocument doc) : base(doc) { }
		public SensorType5(System.Xml.XmlNode node) : base(node) { }
		public SensorType5(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public SensorType5(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", DOMNode))
				InternalAdjustPrefix(DOMNode, false);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "DataPoint"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "DataPoint", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new DataPointType(DOMNode).AdjustPrefix();
			}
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

		#region "DataPoint" accessor methods
		public DataPointType NewDataPoint()
		{
			return new DataPointType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("DataPoint", ""));
		}

		public System.Xml.XmlNode AddDataPoint(DataPointType newValue)
		{
			return AppendDomElement("", "DataPoint", newValue);
		}
		#endregion
	}
}
