using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps the Values element: the number of values and one Sensor element per sensor. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class ValuesType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public ValuesType(System.Xml.XmlDocument doc) : base(doc) { }
		public ValuesType(System.Xml.XmlNode node) : base(node) { }
		public ValuesType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public ValuesType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfValues"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfValues", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Sensor"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Sensor", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new SensorType5(DOMNode).AdjustPrefix();
			}
		}

		#region "NumberOfValues" accessor methods
		public System.Xml.XmlNode AddNumberOfValues(SchemaInt newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfValues", newValue.ToString());
			return null;
		}
		#endregion

		#region "Sensor" accessor methods
		public SensorType5 NewSensor()
		{
			return new SensorType5((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("Sensor", ""));
		}

		public System.Xml.XmlNode AddSensor(SensorType5 newValue)
		{
			return AppendDomElement("", "Sensor", newValue);
		}
		#endregion
	}
}
