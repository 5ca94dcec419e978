using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1UpdateClientAttachmentRequestModel 
    {
        private IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Description")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Description { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Version")]
        [System.ComponentModel.DataAnnotations.StringLength(32, MinimumLength = 1)]
        public string Version { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ParentId")]
        public System.Nullable<System.Guid> ParentId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Filename")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^[a-zA-ZÀ-Ÿ0-9()_ .'’-]*$")]
        public string Filename { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TargetOwningTypeName")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string TargetOwningTypeName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TargetOwningObjectId")]
        public System.Nullable<System.Guid> TargetOwningObjectId { get; set; }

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

        public static V1UpdateClientAttachmentRequestModel FromJson(string data) 
        {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<V1UpdateClientAttachmentRequestModel>(data, options);
        }
    }
}
