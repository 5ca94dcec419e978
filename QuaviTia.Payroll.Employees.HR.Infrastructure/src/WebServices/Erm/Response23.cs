
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response23 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;


        /// <summary>
        /// Attachment ID.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Latest sync status of attachment content.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Response23Status Status { get; set; }

        /// <summary>
        /// Attachment filename.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Filename")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Filename { get; set; }

        /// <summary>
        /// File size in bytes.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Filesize")]
        public long Filesize { get; set; }

        /// <summary>
        /// Description of the document.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Description")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Description { get; set; }

        /// <summary>
        /// MIME type of the attachment.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("MimeType")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string MimeType { get; set; }

        /// <summary>
        /// Document type that determines indexing.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ApplicationFileType")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string ApplicationFileType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Keywords")]
        public System.Collections.Generic.ICollection<Keywords> Keywords { get; set; }

        /// <summary>
        /// Attachment version number. Null if not defined.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Version")]
        [System.ComponentModel.DataAnnotations.StringLength(32, MinimumLength = 1)]
        public string Version { get; set; }

        /// <summary>
        /// Unix timestamp that indicates when the record was created.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }

        /// <summary>
        /// User that created the attachment.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Unix timestamp that indicates when the record was last updated. Null if never updated.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.Nullable<long> UpdatedAt { get; set; }

        /// <summary>
        /// User that last made an update to this record.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string UpdatedBy { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson() 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Response23 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response23>(data, options);
        }
    }
}
