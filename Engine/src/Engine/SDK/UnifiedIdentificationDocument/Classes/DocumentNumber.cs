/*
 * Records one document number string with the DataSource it was read from. A Document may hold
 * several of these.
 */
using System;
using System.Runtime.Serialization;
using Engine.SDK.UnifiedIdentificationDocument.Enums;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class DocumentNumber
    {
        [DataMember]
        public DataSource DataSource { get; set; }
        [DataMember]
        public string Number { get; set; }

        public DocumentNumber() {}
		
        public DocumentNumber(DataSource dataSource, string number)
        {
            DataSource = dataSource;
            Number = number;
        }
    }
}
