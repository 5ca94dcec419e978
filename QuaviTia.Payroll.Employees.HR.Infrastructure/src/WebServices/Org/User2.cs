namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class User2 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? Email { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("FirstName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? FirstName { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LastName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? LastName { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Initials")]
        [System.ComponentModel.DataAnnotations.StringLength(10)]
        public string? Initials { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string? Locale { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("DisplayEmail")]
        public string? DisplayEmail { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalSource { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Platform")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? Platform { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? CreatedBy { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? UpdatedBy { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("UserSettings")]
        public System.Collections.Generic.ICollection<UserSettings9>? UserSettings { get; set; }
    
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
    
        public static User2? FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<User2>(data, options);
        }
    
    }
    
}
