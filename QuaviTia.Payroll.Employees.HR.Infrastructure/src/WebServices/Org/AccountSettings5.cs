namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AccountSettings5
    {
        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Key")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string? Key { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Value")]
        public string? Value { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("OwnerId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string? OwnerId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ReadMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public AccountSettings5ReadMode ReadMode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WriteMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public AccountSettings5WriteMode WriteMode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Schema")]
        public string? Schema { get; set; }
    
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
    
        public static AccountSettings5? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<AccountSettings5>(data, options);
        }
    
    }
    
}
