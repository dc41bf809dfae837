using System;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    /// <summary>
    /// The result of identifying the document's type and issuer.
    /// </summary>
    [Serializable, DataContract(IsReference = true)]
    public class ClassificationInfo
    {
        [DataMember]
        public int DocumentTypeID { get; set; }

        [DataMember]
        public DocumentSpecification DocumentSpecification { get; set; }

        /// <summary>
        /// Gets or sets the document issuing Country.
        /// </summary>
        [DataMember]
        public string Country { get; set; }

        /// <summary>
        /// Not derived from Country. Both fields are set independently, as are StateProvince and
        /// StateProvinceCode.
        /// </summary>
        [DataMember]
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the state/province where the photo identification was issued.
        /// </summary>
        [DataMember]
        public string StateProvince { get; set; }

        [DataMember]
        public string StateProvinceCode { get; set; }

        /// <summary>
        /// Gets or sets the class associated with the captured ID.
        /// </summary>
        [DataMember]
        public DocumentClassCode ClassCode { get; set; }

        [DataMember]
        public DocumentClassName ClassName { get; set; }

        /// <summary>
        /// Gets or sets the photo identification series.
        /// </summary>
        [DataMember]
        public string Series { get; set; }

        [DataMember]
        public string DocumentTypeName { get; set; }

        [DataMember]
        public AgeRestriction AgeRestriction { get; set; }

        /// <summary>
        /// Stored precomputed text. Nothing here builds it from the other fields.
        /// </summary>
        [DataMember]
        public string AsString { get; set; }

        /// <summary>
        /// Returns null if AsString was never set.
        /// </summary>
        public override string ToString() { return AsString; }

    }
}
