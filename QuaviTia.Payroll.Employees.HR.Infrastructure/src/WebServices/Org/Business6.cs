namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Business6 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        public string? Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("DisplayName")]
        public string? DisplayName { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Telephone")]
        public string? Telephone { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Mobile")]
        public string? Mobile { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Website")]
        public string? Website { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        public System.Guid AccountId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        public string? ExternalSource { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        public string? ExternalId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        public string? RegistrationNumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TaxNumber")]
        public string? TaxNumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredCountry")]
        public string? RegisteredCountry { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredLocation")]
        public string? RegisteredLocation { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TemplateId")]
        public System.Guid TemplateId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BusinessTypeCode")]
        public string? BusinessTypeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        public string? CountryCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Identifier")]
        public string? Identifier { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("IsAccountant")]
        public bool IsAccountant { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("RelatedAccountants")]
        public System.Collections.Generic.ICollection<RelatedAccountants2>? RelatedAccountants { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Addresses")]
        public System.Collections.Generic.ICollection<Addresses>? Addresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset UpdatedAt { get; set; }
    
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
    
        public static Business6? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Business6>(data, options);
        }
    
    }
    
}
