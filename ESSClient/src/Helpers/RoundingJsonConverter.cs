using System;
using Newtonsoft.Json;

namespace ESSClient.Helpers
{
    /// <summary>
    /// Writes an amount rounded to the given number of decimal places (half away from zero), so
    /// 12.345 goes out as 12.35 with two places. Reading takes the number as sent.
    /// </summary>
    public class RoundingJsonConverter : JsonConverter
    {
        private readonly int _decimals;

        public RoundingJsonConverter(int decimals)
        {
            _decimals = decimals;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal) || objectType == typeof(decimal?);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            return System.Convert.ToDecimal(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }

            writer.WriteValue(Math.Round((decimal)value, _decimals, MidpointRounding.AwayFromZero));
        }
    }
}
