/*
 * Pairs a scan's Guid with a sample file's raw bytes for data contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Engine.SDK.UnifiedIdentificationDocument
{
    [Serializable, DataContract]
    public class SampleDocument
    {
        [DataMember]
        public Guid ScanID { get; set; }

        [DataMember]
        public byte[] SampleFileData { get; set; }
    }
}
