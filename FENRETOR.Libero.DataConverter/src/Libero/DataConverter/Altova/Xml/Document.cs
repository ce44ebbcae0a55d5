using System;
using System.IO;
using System.Text;
using System.Xml;

namespace FENRETOR.Libero.DataConverter.Altova.Xml
{
	/// <summary>
	/// Holds the DOM document of one typed XML file. The generated document class says which
	/// namespaces the root element declares.
	/// </summary>
	public abstract class Document
	{
		protected XmlDocument domDocument = new XmlDocument();

		protected abstract void DeclareNamespaces(Node node);

		protected void DeclareNamespace(Node node, string prefix, string namespaceURI)
		{
			XmlAttribute declaration = node.domNode.OwnerDocument.CreateAttribute("xmlns", prefix, "http://www.w3.org/2000/xmlns/");
			declaration.Value = namespaceURI;
			((XmlElement)node.domNode).SetAttributeNode(declaration);
		}

		internal XmlNode CreateRootElement(string namespaceURI, string prefix, string name)
		{
			domDocument.RemoveAll();
			domDocument.AppendChild(domDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
			return domDocument.AppendChild(domDocument.CreateElement(prefix, name, namespaceURI));
		}

		/// <summary>The whole document with the given root, as XML text.</summary>
		public string SaveToString(Node node)
		{
			DeclareNamespaces(node);
			node.AdjustPrefix();
			StringBuilder text = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
			using (XmlWriter writer = XmlWriter.Create(text, settings))
				node.domNode.OwnerDocument.DocumentElement.WriteTo(writer);
			return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + Environment.NewLine + text.ToString();
		}
	}

	/// <summary>Message texts of the runtime's exceptions.</summary>
	public static class XmlExceptionType
	{
		public const string XmlNodeUnavailable = "The requested XML node is not available.";
	}

	public static class XmlResourceManager
	{
		public static string GetString(string name)
		{
			switch (name)
			{
				case "InvalidCursor": return "Illegal cursor value.";
				default: return name;
			}
		}
	}
}

namespace FENRETOR.Libero.DataConverter.LoggerData
{
	/// <summary>The LoggerData document; its root carries the identifier of the PDF file schema.</summary>
	public class LoggerDataDoc : FENRETOR.Libero.DataConverter.Altova.Xml.Document
	{
		protected override void DeclareNamespaces(FENRETOR.Libero.DataConverter.Altova.Xml.Node node)
		{
			DeclareNamespace(node, "xsi", "http://www.w3.org/2001/XMLSchema-instance");
			DeclareNamespace(node, "pdf", "http://www.fenretor-telvavan.ch/SchemaLibero/PDFFile");
		}
	}

	internal static class __AltovaStrings
	{
		public const string Altova_InvalidNULLCursor = "Illegal cursor value: the cursor is null.";
	}
}
