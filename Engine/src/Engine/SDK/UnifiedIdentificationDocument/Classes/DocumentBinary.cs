/*
 * Wraps a raw byte array for serialization. DocumentImage derives from it and keeps its pixel data
 * here.
 */
using System;
using System.Runtime.Serialization;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class DocumentBinary
    {
        [DataMember]
        public byte[] Data { get; set; }

        public DocumentBinary() { }
		
        public DocumentBinary(byte[] data)
        {
            Data = data;
        }
    }
}
