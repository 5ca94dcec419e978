using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous2 
    {
        private IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^[A-Za-z0-9._-]{1,50}$")]
        public string Name { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("KeyDate")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset KeyDate { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("State")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(JsonStringEnumConverter))]
        public State State { get; set; }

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

        public static Anonymous2 FromJson(string data) 
        {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<Anonymous2>(data, options);
        }
    }
}
