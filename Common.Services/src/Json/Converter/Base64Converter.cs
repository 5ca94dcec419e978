namespace Common.Services.Json.Converter
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// A string that travels Base64 encoded (UTF-8) and is plain text in the object.
    /// </summary>
    public class Base64Converter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return reader.TokenType == JsonToken.Null ? null : ((string)reader.Value).FromBase64();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((string)value).ToBase64());
        }
    }
}
