/*
 * Converts DateTimeOffset values to and from JSON strings. Reading accepts any text that
 * DateTimeOffset.TryParse understands, while writing always emits one fixed UTC format.
 */
using System.Text.Json;
using System.Globalization;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices {

    public class DateTimeOffsetConverter : JsonConverter<System.DateTimeOffset>
    {
        private readonly string _format = "yyyy-MM-ddTHH:mm:ssZ";

        public override System.DateTimeOffset Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
        {
            var text = reader.GetString();
            // Parsing uses the current culture and accepts any offset, so a value read as
            // 10:00+02:00 keeps its +02:00 offset, even though writes always end in a literal Z.
            if (System.DateTimeOffset.TryParse(text, out var result))
            {
                return result;
            }
            throw new JsonException($"Invalid date format: '{text}'");
        }

        public override void Write(Utf8JsonWriter writer, System.DateTimeOffset value, JsonSerializerOptions options)
        {
            // The value is converted to UTC first, so 10:00+02:00 is written as 08:00Z, the same
            // true instant.
            writer.WriteStringValue(value.ToUniversalTime().ToString(_format, CultureInfo.InvariantCulture));
        }
    }
}
