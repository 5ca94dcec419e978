namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProductInstances8 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string? ProductCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductInstances8Status Status { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("IsTrial")]
        public bool IsTrial { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("IsExpired")]
        public bool IsExpired { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExpiresAt")]
        public System.DateTimeOffset ExpiresAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset UpdatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Subscriptions")]
        public System.Collections.Generic.ICollection<Subscriptions3>? Subscriptions { get; set; }
    
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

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
    
        public static ProductInstances8? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<ProductInstances8>(data, options);
        }
    
    }
    
}
