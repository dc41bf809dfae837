/*
 * Newtonsoft.Json converter that reads a JSON object into a Dictionary<string, object> and stores
 * integer values as Int32 instead of the reader's default Int64. Other values are deserialized
 * normally. It cannot write: CanWrite is false and WriteJson throws.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DaldaLor.Code
{
    public class Int32Converter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Dictionary<string, object>);
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            var dictionary = new Dictionary<string, object>();
            reader.Read();
            // The Read above stepped past StartObject onto the first property name. Each pass
            // reads the value and then steps past it, so the loop stops at EndObject.
            while (reader.TokenType == JsonToken.PropertyName)
            {
                var propertyName = reader.Value as string;
                reader.Read();
                object valObj;
                if (reader.TokenType == JsonToken.Integer)
                {
                    // An integer outside the Int32 range, such as 3000000000, makes
                    // Convert.ToInt32 throw OverflowException.
                    valObj = Convert.ToInt32(reader.Value);
                }
                else
                {
                    valObj = serializer.Deserialize(reader);
                }

                dictionary.Add(propertyName, valObj);
                reader.Read();
            }
            return dictionary;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
