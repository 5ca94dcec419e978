using System;
using System.Globalization;
using Newtonsoft.Json;

namespace ESSClient.Helpers
{
    /// <summary>
    /// Dates go to the portal as "yyyy-MM-ddTHH:mm:ssZ", the clock reading as it stands (the
    /// value's Kind is not converted). Any date text the portal returns is read back.
    /// </summary>
    public class DateTimeJsonConverter : JsonConverter
    {
        private const string Format = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'";

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            if (reader.Value is DateTime date)
            {
                return date;
            }

            return DateTime.Parse(System.Convert.ToString(reader.Value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(((DateTime)value).ToString(Format, CultureInfo.InvariantCulture));
        }
    }
}
