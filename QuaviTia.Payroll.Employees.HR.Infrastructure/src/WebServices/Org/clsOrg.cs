namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous5
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("InviteType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public InviteType6 InviteType { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("SenderName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string SenderName { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Token { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ExpiresAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset ExpiresAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CancelledAt")]
        public System.DateTimeOffset? CancelledAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedAt")]
        public System.DateTimeOffset? DeclinedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeclinedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("FailedAt")]
        public System.DateTimeOffset? FailedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CompletedAt")]
        public System.DateTimeOffset? CompletedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("IssuedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string IssuedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedAt")]
        public System.DateTimeOffset? AcceptedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string AcceptedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AccountPermissions")]
        public AccountPermissions AccountPermissions { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles9> Roles { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TransferType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public TransferType2? TransferType { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static Anonymous5 FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous5>(data, settings);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous6
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        public System.Guid? AccountId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DisplayName")]
        public string DisplayName { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Telephone")]
        public string Telephone { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Mobile")]
        public string Mobile { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Website")]
        public string Website { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("RegisteredLocation")]
        public string RegisteredLocation { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        public string RegistrationNumber { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TaxNumber")]
        public string TaxNumber { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("RegisteredCountry")]
        public string RegisteredCountry { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        public string ExternalId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        public string ExternalSource { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TemplateId")]
        public System.Guid? TemplateId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        public string CountryCode { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Identifier")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Identifier { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static Anonymous6 FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous6>(data, settings);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1CreateProductInstanceResponseModel
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static V1CreateProductInstanceResponseModel FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1CreateProductInstanceResponseModel>(data, settings);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous7
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("BusinessId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 3)]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductType3 ProductType { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Trial")]
        public bool Trial { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status2 Status { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenses")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public System.Collections.Generic.ICollection<ProductLicenses> ProductLicenses { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static Anonymous7 FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous7>(data, settings);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous8
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("BusinessId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 3)]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Trial")]
        public bool Trial { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductType4 ProductType { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status3 Status { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static Anonymous8 FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous8>(data, settings);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetProductInstanceForAccountResponseModel
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("BusinessId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 3)]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Trial")]
        public bool Trial { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("ProductType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetProductInstanceForAccountResponseModelProductType ProductType { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetProductInstanceForAccountResponseModelStatus Status { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } = default!;


        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, settings);
        }

        public static V1GetProductInstanceForAccountResponseModel FromJson(string data)
        {
            var settings = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetProductInstanceForAccountResponseModel>(data, settings);
        }
    }
}
