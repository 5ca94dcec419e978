/*
 * Pairs a field name and value with the provider validation messages raised for that field;
 * ExportSummary decodes arrays of these from JSON.
 */
using Newtonsoft.Json;
using SDK.API.Interfaces;

namespace PensionProviders.AppServices
{
    public class ValidationResponse : IJson
    {
        [JsonProperty("fieldName")]
        public string FieldName { get; set; }
        [JsonProperty("fieldValue")]
        public string FieldValue { get; set; }
        [JsonProperty("fieldValidationResults")]
        public SubmissionProviderValidationResponse[] FieldValidationResults { get; set; }
    }
}
