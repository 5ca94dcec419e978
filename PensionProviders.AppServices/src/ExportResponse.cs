/*
 * Describes the JSON shape of an export response: arrays of column headers, submissions and
 * summaries, plus two arrays of validation results whose JSON names begin with an underscore.
 * Header carries the metadata for one column. Its Type is read and written as the enum member
 * name, and its Validation text passes through Base64Converter in both directions.
 */
using System.Diagnostics.CodeAnalysis;

using SDK.API.Interfaces;
using Newtonsoft.Json;
using Common.Services.Json.Converter;
using InvalidOperationException = System.InvalidOperationException;
using Common.Services.Extensions;
using System;

namespace PensionProviders.AppServices
{
    public class ExportResponse : IJson
    {
        [JsonProperty("headers")]
        public Header[] Headers { get; set; }

        [JsonProperty("submission")]
        public Submission[] Submissions { get; set; }

        [JsonProperty("summaries")]
        public ExportSummary[] Summaries { get; set; }

        #region Validation

        [JsonProperty("_validationResults")]
        public ValidationResponse[] ValidationResults { get; set; }

        [JsonProperty("_providerValidationResults")]
        public SubmissionProviderValidationResponse[] SubmissionProviderValidationResults { get; set; }

        #endregion Validation
    }

    public class Header : IJson
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// A null Type is allowed; StringEnumConverter writes a set value by its member name rather
        /// than its number.
        /// </summary>
        [JsonProperty("type")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public PreviewFieldType? Type { get; set; }

        [JsonProperty("validation")]
        [JsonConverter(typeof(Base64Converter))]
        public string Validation { get; set; }

        [JsonProperty("validationMessage")]
        public string ValidationMessage { get; set; }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("defaultValue")]
        public string DefaultValue { get; set; }

        [JsonProperty("friendlyName")]
        public string FriendlyName { get; set; }
        
        /// <summary>
        /// Readonly is derived, not stored: it is true whenever Type has a value and false when
        /// Type is null, JsonIgnore keeps it out of the JSON, and assignments are discarded.
        /// </summary>
        [JsonIgnore]
        public bool Readonly
        {
            get
            {
                return Type.HasValue;
            }
            set { /* intentionally left blank */ }
        }
    }
}
