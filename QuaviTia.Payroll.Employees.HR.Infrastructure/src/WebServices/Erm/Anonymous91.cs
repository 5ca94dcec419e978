namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{

    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous91
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ParentId")]
        public System.Guid? ParentId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status Status { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Filename")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Filename { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Filesize")]
        public long Filesize { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Description")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Description { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("MimeType")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string MimeType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ApplicationFileType")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string ApplicationFileType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Keywords")]
        public System.Collections.Generic.ICollection<Keywords> Keywords { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Version")]
        [System.ComponentModel.DataAnnotations.StringLength(32, MinimumLength = 1)]
        public string? Version { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedByUser")]
        public CreatedByUser? CreatedByUser { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string? UpdatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedByUser")]
        public UpdatedByUser? UpdatedByUser { get; set; }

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

        public static Anonymous91 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous91>(data, options);
        }
    }

}
