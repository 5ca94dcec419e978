/*
 * Converts a nullable DateTimeOffset to and from JSON text. On read, a JSON null or an empty
 * string gives null, and any other text is parsed with the invariant culture. On write, only the
 * date is kept, as yyyy-MM-dd.
 */
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
    /// <summary>
    /// Writes a date-only value (yyyy-MM-dd) as the services' date fields expect; reads any date
    /// or date-time text.
    /// </summary>
    public class DateFormatConverter : JsonConverter<DateTimeOffset?>
    {
        public override DateTimeOffset? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Null)
            {
                return null;
            }

            var text = reader.GetString();
            // An empty string is treated like a JSON null rather than passed to Parse. Text that
            // Parse cannot read throws a FormatException out of the converter.
            return string.IsNullOrEmpty(text) ? (DateTimeOffset?)null : DateTimeOffset.Parse(text, CultureInfo.InvariantCulture);
        }

        public override void Write(Utf8JsonWriter writer, DateTimeOffset? value, JsonSerializerOptions options)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Writes the calendar date in the value's own offset. The time of day and the offset
            // are dropped, so a later read of this text cannot restore them.
            writer.WriteStringValue(value.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
