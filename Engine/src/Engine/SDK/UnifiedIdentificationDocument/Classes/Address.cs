/*
 * Holds one postal address read from an identity document, tagged with the DataSource it came
 * from, as a plain data contract with no logic. FullAddress is kept beside the split fields, and
 * the constructor stores both as given without deriving or checking one against the other.
 */
using System;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    /// <summary>
    /// IsReference = true makes the data contract serializer write a shared Address instance once
    /// and keep that reference identity on read.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
    public class Address
    {
        [DataMember]
        public DataSource DataSource { get; set; }
        [DataMember]
        public string FullAddress { get; set; }
        [DataMember]
        public string Address1 { get; set; }
        [DataMember]
        public string Address2 { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string PostalCode { get; set; }
        [DataMember]
        public string Country { get; set; }
        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// Parameterless constructor leaves every field at its default (null strings, default enum)
        /// for serializers and object initializers.
        /// </summary>
        public Address() { }

        public Address(DataSource dataSource, string fullAddress, string address1, string address2, string city, string state, string postalCode, string country, string language)
        {
            DataSource = dataSource;
            FullAddress = fullAddress;
            Address1 = address1;
            Address2 = address2;
            City = city;
            State = state;
            PostalCode = postalCode;
            Country = country;
            Language = language;
        }
    }
}
