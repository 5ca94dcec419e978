/*
 * Maps an error body whose $diagnoses array lists diagnoses, each with a severity, code, message
 * and application code, using JsonProperty names that start with a dollar sign.
 */
namespace Common.Services
{
    using Newtonsoft.Json;

    public class ErrorInfo
    {
        [JsonProperty("$diagnoses")]
        public Diagnosis[] diagnoses { get; set; }
    }

    public class Diagnosis
    {
        [JsonProperty("$severity")]
        public string severity { get; set; }
        [JsonProperty("$sdataCode")]
        public string sdataCode { get; set; }
        [JsonProperty("$message")]
        public string message { get; set; }
        [JsonProperty("$applicationCode")]
        public string applicationCode { get; set; }
    }
}
