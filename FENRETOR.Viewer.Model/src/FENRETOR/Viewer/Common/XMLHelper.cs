using System.Xml;

namespace FENRETOR.Viewer.Common
{
    /// <summary>
    /// Finds elements below a node by namespace URI and local name.
    /// </summary>
    internal static class XMLHelper
    {
        internal static XmlNode GetNodeFromXmlElementByNamespaceAndLocalName(string namespaceUri, string localName, XmlNode node)
        {
            XmlNodeList nodes = GetNodesFromXmlElementByNamespaceAndLocalName(namespaceUri, localName, node);
            return nodes.Count > 0 ? nodes[0] : null;
        }

        internal static XmlNodeList GetNodesFromXmlElementByNamespaceAndLocalName(string namespaceUri, string localName, XmlNode node)
        {
            XmlElement element = node as XmlElement ?? ((XmlDocument)node).DocumentElement;
            return element.GetElementsByTagName(localName, namespaceUri);
        }
    }
}
