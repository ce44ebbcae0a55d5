using System;
using System.Xml;

namespace FENRETOR.Libero.DataConverter.Altova.Xml
{
	/// <summary>
	/// Base of the typed LoggerData wrappers: a thin view over one DOM node. Nothing is cached;
	/// every call walks the DOM. Children are matched by local name and namespace URI, and an
	/// attribute counts as at most one child.
	/// </summary>
	public abstract class Node
	{
		public enum NodeType
		{
			Attribute,
			Element,
		}

		internal XmlNode domNode;

		protected XmlDocument ownerDocument
		{
			get { return domNode.OwnerDocument; }
		}

		protected Node()
		{
			domNode = new XmlDocument().CreateElement("dummy", "");
		}

		protected Node(XmlDocument doc)
		{
			domNode = doc.DocumentElement;
		}

		protected Node(XmlNode node)
		{
			domNode = node;
		}

		protected Node(Node node)
		{
			domNode = node.domNode;
		}

		protected Node(Document doc, string namespaceURI, string prefix, string name)
		{
			domNode = doc.CreateRootElement(namespaceURI, prefix, name);
		}

		protected Node(Document doc, string namespaceURI, string name) : this(doc, namespaceURI, "", name)
		{
		}

		public virtual void AdjustPrefix()
		{
		}

		/// <summary>
		/// Gives a node in a namespace the prefix declared for that namespace. Nodes in the empty
		/// namespace, which is all this schema uses, stay as they are.
		/// </summary>
		public static void InternalAdjustPrefix(XmlNode node, bool chrFlag)
		{
			if (node == null || string.IsNullOrEmpty(node.NamespaceURI) || node.OwnerDocument == null || node.OwnerDocument.DocumentElement == null)
				return;
			string prefix = node.OwnerDocument.DocumentElement.GetPrefixOfNamespace(node.NamespaceURI);
			if (prefix != null && (prefix.Length > 0 || chrFlag))
				node.Prefix = prefix;
		}

		public static string GetDomNodeValue(XmlNode node)
		{
			if (node == null)
				return null;
			if (node.NodeType == XmlNodeType.Attribute)
				return node.Value;
			return node.InnerText;
		}

		public static void SetDomNodeValue(XmlNode node, string value)
		{
			if (node.NodeType == XmlNodeType.Attribute)
				node.Value = value;
			else
				node.InnerText = value;
		}

		private static bool Matches(XmlNode node, string namespaceURI, string localName)
		{
			return node.NodeType == XmlNodeType.Element && node.LocalName == localName && (node.NamespaceURI ?? "") == (namespaceURI ?? "");
		}

		private XmlElement Element
		{
			get { return (XmlElement)domNode; }
		}

		protected int DomChildCount(NodeType type, string namespaceURI, string localName)
		{
			if (type == NodeType.Attribute)
				return Element.GetAttributeNode(localName, namespaceURI) != null ? 1 : 0;
			int count = 0;
			for (XmlNode child = domNode.FirstChild; child != null; child = child.NextSibling)
				if (Matches(child, namespaceURI, localName))
					count++;
			return count;
		}

		protected bool HasDomChild(NodeType type, string namespaceURI, string localName)
		{
			return GetDomFirstChild(type, namespaceURI, localName) != null;
		}

		protected XmlNode GetDomFirstChild(NodeType type, string namespaceURI, string localName)
		{
			if (type == NodeType.Attribute)
				return Element.GetAttributeNode(localName, namespaceURI);
			for (XmlNode child = domNode.FirstChild; child != null; child = child.NextSibling)
				if (Matches(child, namespaceURI, localName))
					return child;
			return null;
		}

		protected XmlNode GetDomNextChild(NodeType type, string namespaceURI, string localName, XmlNode curNode)
		{
			if (type == NodeType.Attribute || curNode == null)
				return null;
			for (XmlNode child = curNode.NextSibling; child != null; child = child.NextSibling)
				if (Matches(child, namespaceURI, localName))
					return child;
			return null;
		}

		/// <summary>Returns the index-th matching child, or null when there are fewer.</summary>
		protected XmlNode GetDomChildAt(NodeType type, string namespaceURI, string localName, int index)
		{
			if (type == NodeType.Attribute)
				return index == 0 ? Element.GetAttributeNode(localName, namespaceURI) : null;
			XmlNode child = GetDomFirstChild(type, namespaceURI, localName);
			for (int i = 0; child != null && i < index; i++)
				child = GetDomNextChild(type, namespaceURI, localName, child);
			return child;
		}

		protected XmlNode AppendDomChild(NodeType type, string namespaceURI, string localName, string value)
		{
			if (type == NodeType.Attribute)
				return SetAttribute(namespaceURI, localName, value);
			return domNode.AppendChild(CreateTextElement(namespaceURI, localName, value));
		}

		protected XmlNode InsertDomChildAt(NodeType type, string namespaceURI, string localName, int index, string value)
		{
			if (type == NodeType.Attribute)
				return SetAttribute(namespaceURI, localName, value);
			XmlNode next = GetDomChildAt(type, namespaceURI, localName, index);
			XmlNode newNode = CreateTextElement(namespaceURI, localName, value);
			return next == null ? domNode.AppendChild(newNode) : domNode.InsertBefore(newNode, next);
		}

		protected XmlNode ReplaceDomChildAt(NodeType type, string namespaceURI, string localName, int index, string value)
		{
			if (type == NodeType.Attribute)
				return SetAttribute(namespaceURI, localName, value);
			XmlNode old = GetDomChildAt(type, namespaceURI, localName, index);
			if (old == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			XmlNode newNode = CreateTextElement(namespaceURI, localName, value);
			domNode.ReplaceChild(newNode, old);
			return newNode;
		}

		protected void RemoveDomChildAt(NodeType type, string namespaceURI, string localName, int index)
		{
			XmlNode old = GetDomChildAt(type, namespaceURI, localName, index);
			if (old == null)
				return;
			if (type == NodeType.Attribute)
				Element.RemoveAttributeNode((XmlAttribute)old);
			else
				domNode.RemoveChild(old);
		}

		protected XmlNode AppendDomElement(string namespaceURI, string localName, Node node)
		{
			node.domNode = domNode.AppendChild(Adopt(namespaceURI, localName, node));
			return node.domNode;
		}

		protected XmlNode InsertDomElementAt(string namespaceURI, string localName, int index, Node node)
		{
			XmlNode next = GetDomChildAt(NodeType.Element, namespaceURI, localName, index);
			XmlNode newNode = Adopt(namespaceURI, localName, node);
			node.domNode = next == null ? domNode.AppendChild(newNode) : domNode.InsertBefore(newNode, next);
			return node.domNode;
		}

		protected XmlNode ReplaceDomElementAt(string namespaceURI, string localName, int index, Node node)
		{
			XmlNode old = GetDomChildAt(NodeType.Element, namespaceURI, localName, index);
			if (old == null)
				throw new XmlException(XmlExceptionType.XmlNodeUnavailable);
			XmlNode newNode = Adopt(namespaceURI, localName, node);
			domNode.ReplaceChild(newNode, old);
			node.domNode = newNode;
			return newNode;
		}

		private XmlNode SetAttribute(string namespaceURI, string localName, string value)
		{
			XmlAttribute attribute = domNode.OwnerDocument.CreateAttribute(localName, namespaceURI);
			attribute.Value = value;
			return Element.SetAttributeNode(attribute);
		}

		private XmlNode CreateTextElement(string namespaceURI, string localName, string value)
		{
			XmlElement element = domNode.OwnerDocument.CreateElement(localName, namespaceURI);
			element.InnerText = value;
			return element;
		}

		/// <summary>
		/// The element of a detached wrapper, in this document and named localName; an element
		/// of another name is copied over with its attributes and children.
		/// </summary>
		private XmlNode Adopt(string namespaceURI, string localName, Node node)
		{
			XmlNode source = node.domNode;
			if (source.OwnerDocument != domNode.OwnerDocument)
				source = domNode.OwnerDocument.ImportNode(source, true);
			if (source.LocalName == localName && (source.NamespaceURI ?? "") == (namespaceURI ?? ""))
				return source;
			XmlElement element = domNode.OwnerDocument.CreateElement(localName, namespaceURI);
			foreach (XmlAttribute attribute in source.Attributes)
				element.SetAttributeNode((XmlAttribute)attribute.CloneNode(true));
			while (source.FirstChild != null)
				element.AppendChild(source.FirstChild);
			return element;
		}
	}
}
