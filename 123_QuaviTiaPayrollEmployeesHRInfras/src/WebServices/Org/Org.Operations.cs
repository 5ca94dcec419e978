
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    // The models of the operations this product calls, as their generator wrote them, taken from
    // files whose other models (of operations it does not call) name generated models that are in
    // no file: OrgClient.cs 

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        public System.Guid? Token { get; set; }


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

        public static Response FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response>(data, options);
        }
    }
}
