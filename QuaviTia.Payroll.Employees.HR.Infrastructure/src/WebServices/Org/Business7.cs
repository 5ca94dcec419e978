namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Business7 
    {
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string? Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("DisplayName")]
        public string? DisplayName { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Telephone")]
        public string? Telephone { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Mobile")]
        public string? Mobile { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Website")]
        public string? Website { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredLocation")]
        public string? RegisteredLocation { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        public string? RegistrationNumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TaxNumber")]
        public string? TaxNumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredCountry")]
        public string? RegisteredCountry { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        public string? ExternalId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        public string? ExternalSource { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TemplateId")]
        public System.Guid? TemplateId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BusinessTypeCode")]
        public string? BusinessTypeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        public string? CountryCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Identifier")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string? Identifier { get; set; }
    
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
    
        [System.Text.Json.Serialization.JsonPropertyName("BusinessSettings")]
        public System.Collections.Generic.ICollection<BusinessSettings3>? BusinessSettings { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        public System.Guid? AccountId { get; set; }
    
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
    
        public static Business7? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Business7>(data, options);
        }
    
    }
    
}
