namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Subscriptions 
    {    
        [System.Text.Json.Serialization.JsonPropertyName("SubscriptionId")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string? SubscriptionId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeId")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? BackOfficeId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? BackOfficeSource { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeSalesPartner")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? BackOfficeSalesPartner { get; set; }
    
        private System.Collections.Generic.IDictionary<string, object?>? _additionalProperties;

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object?> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object?>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }
    
        public static Subscriptions? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Subscriptions>(data, options);
        }
    
    }
    
}
