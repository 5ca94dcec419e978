/*
 * Describes one submission field as read from JSON, mapping camel-case names onto properties such
 * as name, text, constraints, default value, format and options; the type is nullable, so an
 * absent type stays null.
 */
using Common.Services.Json.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices
{/// <summary>
 /// Represents the individual bits of data that are compiled together to make the ExportSummary class
 /// </summary>
    public class Submission : IJson
    {
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("text")]
        public string Text { get; set; }
        [JsonProperty("constraint")]
        public string[] Constraint { get; set; }
        /// <summary>
        /// StringEnumConverter reads and writes the enum by its name rather than its number.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public PreviewFieldType? Type { get; set; }
        /// <summary>
        /// The validation text passes through Base64Converter in both directions.
        /// </summary>
        [JsonProperty("validation")]
        [JsonConverter(typeof(Base64Converter))]
        public string Validation { get; set; }
        [JsonProperty("validationMessage")]
        public string ValidationMessage { get; set; }
        [JsonProperty("defaultValue")]
        public string DefaultValue { get; set; }
        [JsonProperty("friendlyName")]
        public string FriendlyName { get; set; }
        [JsonProperty("description")]
        public string Description { get; set; }
        [JsonProperty("format")]
        public string Format { get; set; }
        [JsonProperty("options")]
        public string[] Options { get; set; }
    }
}
