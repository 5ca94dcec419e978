using System;
using Newtonsoft.Json;

namespace ESSClient.Helpers
{
    /// <summary>
    /// Writes a <see cref="LowerCaseString"/> as a plain JSON string and reads any JSON string
    /// (or null) back into one.
    /// </summary>
    public class LowerCaseStringJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(LowerCaseString);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            return new LowerCaseString(System.Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture));
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value?.ToString());
        }
    }
}
