/*
 * Carries one validation message read from JSON: its severity, text, application code, location,
 * link and untyped parameters; ExportSummary decodes arrays of these from stored JSON.
 */
using Newtonsoft.Json;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices
{
    public class SubmissionProviderValidationResponse : IJson
    {
        [JsonProperty("severity")]
        public string Severity { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("applicationCode")]
        public string ApplicationCode { get; set; }
        [JsonProperty("location")]
        public string Location { get; set; }
        [JsonProperty("params")]
        public object[] Parameters { get; set; }
        [JsonProperty("link")]
        public string Link { get; set; }
    }
}
