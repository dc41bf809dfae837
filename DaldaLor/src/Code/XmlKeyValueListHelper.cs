/*
 * Writes each key/value pair as one XML element. The key is escaped into a legal element name and
 * the value converted to culture-invariant text, so keys with spaces or a leading digit still
 * serialize.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;

namespace DaldaLor.Code
{
    public static class XmlKeyValueListHelper
    {
        public static void WriteXml<T>(XmlWriter writer,
            ICollection<KeyValuePair<string, T>> collection, TypeConverter typeConverter)
        {
            foreach (KeyValuePair<string, T> kvp in collection)
            {
                // Write start element, using key as element name
                writer.WriteStartElement(XmlConvert.EncodeName(kvp.Key));
// Write item value
                writer.WriteValue(typeConverter.ConvertToInvariantString(kvp.Value));
// End element
                writer.WriteEndElement();
            }
        }
    }
}
