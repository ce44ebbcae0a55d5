using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps one Sensor element of Calibration: id, calibration points and timing. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class SensorType6 : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public SensorType6(System.Xml.XmlDocument doc) : base(doc) { }
		public SensorType6(System.Xml.XmlNode node) : base(node) { }
		public SensorType6(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public SensorType6(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Attribute, "", "id", DOMNode))
				InternalAdjustPrefix(DOMNode, false);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfCalibrationPoints"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfCalibrationPoints", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationPoint"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationPoint", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new CalibrationPointType(DOMNode).AdjustPrefix();
			}
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StartDelay"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StartDelay", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "MeasuringTime"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "MeasuringTime", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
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

		#region "NumberOfCalibrationPoints" accessor methods
		public SchemaInt GetNumberOfCalibrationPointsAt(int index)
		{
			return new SchemaInt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfCalibrationPoints", index)));
		}

		public SchemaInt NumberOfCalibrationPoints
		{
			get { return GetNumberOfCalibrationPointsAt(0); }
		}

		public System.Xml.XmlNode AddNumberOfCalibrationPoints(SchemaInt newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "NumberOfCalibrationPoints", newValue.ToString());
			return null;
		}
		#endregion

		#region "CalibrationPoint" accessor methods
		public CalibrationPointType NewCalibrationPoint()
		{
			return new CalibrationPointType((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("CalibrationPoint", ""));
		}

		public System.Xml.XmlNode AddCalibrationPoint(CalibrationPointType newValue)
		{
			return AppendDomElement("", "CalibrationPoint", newValue);
		}
		#endregion

		#region "StartDelay" accessor methods
		public System.Xml.XmlNode AddStartDelay(SchemaDuration newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "StartDelay", newValue.ToString());
			return null;
		}
		#endregion

		#region "MeasuringTime" accessor methods
		public System.Xml.XmlNode AddMeasuringTime(SchemaDuration newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "MeasuringTime", newValue.ToString());
			return null;
		}
		#endregion
	}
}
