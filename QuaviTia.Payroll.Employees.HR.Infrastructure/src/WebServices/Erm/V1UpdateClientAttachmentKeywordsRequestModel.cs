using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1UpdateClientAttachmentKeywordsRequestModel 
    {
        private IDictionary<string, object> _additionalProperties;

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

        public static V1UpdateClientAttachmentKeywordsRequestModel FromJson(string data) 
        {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<V1UpdateClientAttachmentKeywordsRequestModel>(data, options);
        }

        [System.Text.Json.Serialization.JsonPropertyName("Keywords")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.MaxLength(128)]
        public System.Collections.Generic.ICollection<Keywords> Keywords { get; set; } = new System.Collections.ObjectModel.Collection<Keywords>();
    }
}
