/*
 * Extends the generic Dictionary so that XmlSerializer can write and read it as a sequence of item
 * elements. Each item holds a key element and a value element, filled by separate XmlSerializers
 * for TKey and TValue. WriteXml emits only the items inside the caller's outer element, while
 * ReadXml consumes that outer element too. The private constructor lets binary serialization
 * restore entries through the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Common
{
  [Serializable]
  [XmlRoot("dictionary")]
  public sealed class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
  {
    public SerializableDictionary()
    {
    }

    /// <summary>
    /// Constructor for binary deserialization; the base class restores the entries.
    /// </summary>
    private SerializableDictionary(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
      XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

      // An empty outer element such as <dictionary/> has no end tag, so the method returns right
      // after reading past it.
      bool wasEmpty = reader.IsEmptyElement;
      reader.Read();

      if (wasEmpty)
      {
        return;
      }

      while (reader.NodeType != XmlNodeType.EndElement)
      {
        reader.ReadStartElement("item");

        reader.ReadStartElement("key");
        TKey key = (TKey)keySerializer.Deserialize(reader);
        reader.ReadEndElement();

        reader.ReadStartElement("value");
        TValue value = (TValue)valueSerializer.Deserialize(reader);
        reader.ReadEndElement();

        // Add throws on a repeated key, so XML with duplicate keys fails partway through, after
        // the earlier entries have been added.
        Add(key, value);

        reader.ReadEndElement();
        // This skips whitespace between items, so the loop test sees the outer end tag rather than
        // a text node.
        reader.MoveToContent();
      }

      reader.ReadEndElement();
    }

    public void WriteXml(XmlWriter writer)
    {
      XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
      XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

      foreach (TKey key in Keys)
      {
        writer.WriteStartElement("item");

        writer.WriteStartElement("key");
        keySerializer.Serialize(writer, key);
        writer.WriteEndElement();

        writer.WriteStartElement("value");
        TValue value = this[key];
        valueSerializer.Serialize(writer, value);
        writer.WriteEndElement();

        writer.WriteEndElement();
      }
    }
  }
}
