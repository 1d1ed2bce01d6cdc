/*
 * Lets a generic dictionary take part in XML serialization by writing each entry as an item
 * element holding a key element and a value element. Keys and values are serialized with
 * XmlSerializer for their own types. ReadXml consumes the enclosing element that WriteXml leaves
 * to its caller.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Penguin.AppCode
{
    /// <summary>
    /// Dictionary of class.
    /// </summary>
    /// <typeparam name="TKey">Generic type.</typeparam>
    /// <typeparam name="TValue">Generic type.</typeparam>
    [XmlRoot("Dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        /// <summary>
        /// Gets schema.
        /// </summary>
        /// <returns>Xml schema.</returns>
        public XmlSchema GetSchema()
        {
            // No schema is supplied, as IXmlSerializable expects for custom-written XML.
            return null;
        }

        /// <summary>
        /// Reads xml.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // The flag must be read before Read advances past the wrapper, since an empty
            // <Dictionary/> has no end tag to consume.
            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
            {
                return;
            }

            // Loops until the wrapper's end tag, reading one item per pass; an item element out of
            // order makes ReadStartElement throw.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a duplicate key, so XML with a repeated key fails to load instead
                // of overwriting.
                this.Add(key, value);

                reader.ReadEndElement();
                // Skips whitespace between items so the loop condition sees the next element or
                // the end tag.
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes xml.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Entries are written in the dictionary's enumeration order, and no wrapper element is
            // written here.
            foreach (var key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                var value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}
