using System;
using FENRETOR.Libero.DataConverter.Altova.Xml;
using FENRETOR.Libero.DataConverter.Altova.Types;
namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>
	/// Wraps the Calibration element: state, last calibration and one Sensor element per sensor. All reads and writes go
	/// straight to the underlying DOM node.
	/// </summary>
	public class CalibrationType : FENRETOR.Libero.DataConverter.Altova.Xml.Node
	{
		#region Forward constructors
		public CalibrationType(System.Xml.XmlDocument doc) : base(doc) { }
		public CalibrationType(System.Xml.XmlNode node) : base(node) { }
		public CalibrationType(FENRETOR.Libero.DataConverter.Altova.Xml.Node node) : base(node) { }
		public CalibrationType(FENRETOR.Libero.DataConverter.Altova.Xml.Document altovaDocument, string ns, string prefix, string name) : base(altovaDocument, ns, prefix, name) { }
		#endregion // Forward constructors

		public override void AdjustPrefix()
		{
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Sensor"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "Sensor", DOMNode))
			{
				InternalAdjustPrefix(DOMNode, true);
				new SensorType6(DOMNode).AdjustPrefix();
			}
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationState"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationState", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationBy"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationBy", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationComment"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationComment", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
			for (System.Xml.XmlNode DOMNode = GetDomFirstChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime"); DOMNode != null; DOMNode = GetDomNextChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime", DOMNode))
				InternalAdjustPrefix(DOMNode, true);
		}

		#region "Sensor" accessor methods
		public SensorType6 NewSensor()
		{
			return new SensorType6((System.Xml.XmlNode)domNode.OwnerDocument.CreateElement("Sensor", ""));
		}

		public System.Xml.XmlNode AddSensor(SensorType6 newValue)
		{
			return AppendDomElement("", "Sensor", newValue);
		}
		#endregion

		#region "CalibrationState" accessor methods
		public System.Xml.XmlNode AddCalibrationState(CalibrationStateType newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationState", newValue.ToString());
			return null;
		}
		#endregion

		#region "LastCalibrationBy" accessor methods
		public System.Xml.XmlNode AddLastCalibrationBy(SchemaString newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationBy", newValue.ToString());
			return null;
		}
		#endregion

		#region "CalibrationComment" accessor methods
		public System.Xml.XmlNode AddCalibrationComment(SchemaString newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "CalibrationComment", newValue.ToString());
			return null;
		}
		#endregion

		#region "LastCalibrationTime" accessor methods
		public int GetLastCalibrationTimeCount()
		{
			return DomChildCount(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime");
		}

		public SchemaDateTime GetLastCalibrationTimeAt(int index)
		{
			return new SchemaDateTime(FENRETOR.Libero.DataConverter.Altova.Xml.Node.GetDomNodeValue(GetDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime", index)));
		}

		public SchemaDateTime LastCalibrationTime
		{
			get { return GetLastCalibrationTimeAt(0); }
		}

		public System.Xml.XmlNode AddLastCalibrationTime(SchemaDateTime newValue)
		{
			// A null value writes nothing and returns null.
			if (!newValue.IsNull())
				return AppendDomChild(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime", newValue.ToString());
			return null;
		}

		public void ReplaceLastCalibrationTimeAt(SchemaDateTime newValue, int index)
		{
			ReplaceDomChildAt(FENRETOR.Libero.DataConverter.Altova.Xml.Node.NodeType.Element, "", "LastCalibrationTime", index, newValue.ToString());
		}
		#endregion
	}
}
