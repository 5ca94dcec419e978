/*
 * The dictionary is written as XML: for each pair, an item element wrapping a key element and a
 * value element, each holding XmlSerializer's form of TKey or TValue. ReadXml walks that same
 * shape back, so both methods must agree on the three element names. The outer serializer writes
 * the dictionary's own root element, so WriteXml writes only the items.
 */
namespace Common.UI.Workflow.Persistence
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// A dictionary that XmlSerializer can write and read, as item elements each holding a key
    /// and a value element.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerialisableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        private const string ItemElement = "item";
        private const string KeyElement = "key";
        private const string ValueElement = "value";

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            // The empty check comes before Read: on <dictionary/>, Read already moves past the
            // element, so there is no end element left to consume.
            var isEmpty = reader.IsEmptyElement;
            reader.Read();
            if (isEmpty)
                return;

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Skips whitespace and any other non-element nodes between items.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }

                // Expects exactly item, key, value in that order; for example,
                // <item><key><string>a</string></key><value><int>1</int></value></item> adds "a" →
                // 1.
                reader.ReadStartElement(ItemElement);
                reader.ReadStartElement(KeyElement);
                var key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement(ValueElement);
                var value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();

                // The indexer lets a later duplicate key overwrite an earlier one. Existing
                // entries are not cleared, so reading into a filled dictionary merges the two.
                this[key] = value;
                reader.MoveToContent();
            }

            // Consumes the wrapper's end element so the outer reader carries on after the
            // dictionary.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            var keySerializer = new XmlSerializer(typeof(TKey));
            var valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (var pair in this)
            {
                writer.WriteStartElement(ItemElement);
                writer.WriteStartElement(KeyElement);
                keySerializer.Serialize(writer, pair.Key);
                writer.WriteEndElement();
                writer.WriteStartElement(ValueElement);
                valueSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
