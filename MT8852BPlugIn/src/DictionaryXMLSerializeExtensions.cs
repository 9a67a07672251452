/*
 * Writes each dictionary entry as an XML element named by the key's ToString text, holding the
 * value's own WriteXml output.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace MT8852BPlugIn
{
    [Serializable]
    public static class DictionaryXMLSerializeExtensions
    {
        public static void XMLSerialize<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, XmlWriter writer) where TValue : IXmlSerializable
        {
            // Entries are written in the dictionary's own enumeration order.
            foreach (KeyValuePair<TKey, TValue> pair in dictionary)
            {
                writer.WriteStartElement(pair.Key.ToString());
                pair.Value.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
