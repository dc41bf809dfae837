/*
 * Makes key/value pairs serializable. Transactions names a list of them for data contracts, and
 * Transaction writes its pairs through the IXmlSerializable hooks on top of the
 * collection-forwarding base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections;

namespace DaldaLor.Code
{
    [CollectionDataContract(Name = "Transactions", ItemName = "Transaction")]
    public class Transactions : List<Transaction>
    {
    }

    /// <summary>
    /// A key/value collection that takes part in XML serialization. WriteXml writes each pair as
    /// an element named by its key; ReadXml reads nothing back.
    /// </summary>
    public class Transaction : CollectionWrapper<KeyValuePair<string, string>>, IXmlSerializable
    {
        /// <summary>
        /// Backs the instance with a fresh empty list; the other constructors share a caller's
        /// collection or delegate.
        /// </summary>
        public Transaction()
            : base(new List<KeyValuePair<string, string>>())
        {
        }

        public Transaction(ICollection<KeyValuePair<string, string>> baseCollection)
            : base(baseCollection)
        {
        }

        public Transaction(Func<ICollection<KeyValuePair<string, string>>> getCollection)
            : base(getCollection)
        {
        }

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // Returning null is what IXmlSerializable expects when no schema is supplied.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var converter = TypeDescriptor.GetConverter(typeof(string));
        }

        public void WriteXml(XmlWriter writer)
        {
            var converter = TypeDescriptor.GetConverter(typeof(string));
            foreach (var pair in this)
            {
                // Keys go in as raw element names, so a key that is not a valid XML name makes the
                // writer throw; duplicate keys give repeated elements in enumeration order.
                writer.WriteElementString(pair.Key, converter.ConvertToString(pair.Value));
            }
        }
    }
}
