namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Account2 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UserId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid UserId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        public string? ExternalId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        public string? ExternalSource { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? CreatedBy { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? UpdatedBy { get; set; }
    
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
    
        public static Account2? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Account2>(data, options);
        }
    
    }
    
}
