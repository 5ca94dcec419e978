namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProductInstance3 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BusinessId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string? ProductCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 3)]
        public string? Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ProductType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductInstance3ProductType ProductType { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ScopeTypes")]
        public System.Collections.Generic.ICollection<string>? ScopeTypes { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LaunchUrl")]
        [System.ComponentModel.DataAnnotations.StringLength(2000, MinimumLength = 5)]
        public string? LaunchUrl { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UrlsConfiguration")]
        public System.Collections.Generic.IDictionary<string, string>? UrlsConfiguration { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Behaviour")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductInstance3Behaviour Behaviour { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductInstance3Status Status { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Conflict")]
        public bool Conflict { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Trial")]
        public bool Trial { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string>? ProductLicenseTypeCodes { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("DefaultLocale")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string? DefaultLocale { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("SupportedLocales")]
        public System.Collections.Generic.ICollection<string>? SupportedLocales { get; set; }
    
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
    
        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? DeletedBy { get; set; }
    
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
    
        public static ProductInstance3? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<ProductInstance3>(data, options);
        }
    
    }
    
}
