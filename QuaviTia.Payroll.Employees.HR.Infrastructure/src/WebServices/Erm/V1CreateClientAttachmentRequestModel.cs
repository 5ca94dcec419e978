using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1CreateClientAttachmentRequestModel 
    {
        private IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Filename")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^[a-zA-ZÀ-Ÿ0-9()_ .'’-]*$")]
        public string Filename { get; set; }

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

        [System.Text.Json.Serialization.JsonPropertyName("SourceAttachmentId")]
        public System.Guid SourceAttachmentId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Keywords")]
        [System.ComponentModel.DataAnnotations.MaxLength(128)]
        public System.Collections.Generic.ICollection<Keywords> Keywords { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Version")]
        [System.ComponentModel.DataAnnotations.StringLength(32, MinimumLength = 1)]
        public string Version { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("IsHidden")]
        public bool IsHidden { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ConflictBehaviour")]
        [System.Text.Json.Serialization.JsonConverter(typeof(JsonStringEnumConverter))]
        public V1CreateClientAttachmentRequestModelConflictBehaviour ConflictBehaviour { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson() 
        {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Serialize(this, options);
        }

        public static V1CreateClientAttachmentRequestModel FromJson(string data) 
        {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<V1CreateClientAttachmentRequestModel>(data, options);
        }
    }
}
