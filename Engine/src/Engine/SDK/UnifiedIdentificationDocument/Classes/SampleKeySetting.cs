/*
 * Pairs a key type name with its settings as an unparsed JSON string. Nothing here reads or checks
 * the JSON.
 */
using System;
using System.Runtime.Serialization;

namespace Engine.SDK.UnifiedIdentificationDocument.Classes
{
    [Serializable, DataContract(IsReference = true)]
    public class SampleKeySetting
    {
        [DataMember]
        public string KeyType { get; set; }
        [DataMember]
        public string JsonSettings { get; set; }

        public SampleKeySetting() { }

        public SampleKeySetting(string keyType, string jsonSettings)
        {
            KeyType = keyType;
            JsonSettings = jsonSettings;
        }
    }
}
