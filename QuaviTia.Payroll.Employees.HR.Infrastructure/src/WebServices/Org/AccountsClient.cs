using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable disable
#pragma warning disable 1591

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous13 
    {

        [JsonPropertyName("Id")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [JsonPropertyName("AccountId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("BusinessId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; }

        [JsonPropertyName("TenantId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }

        [JsonPropertyName("ProductCode")]
        [StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; }

        [JsonPropertyName("Name")]
        [StringLength(150, MinimumLength = 3)]
        public string Name { get; set; }

        [JsonPropertyName("Trial")]
        public bool Trial { get; set; } 

        [JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } 

        [JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; }

        [JsonPropertyName("ProductType")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ProductType5 ProductType { get; set; } 

        [JsonPropertyName("Status")]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public Status4 Status { get; set; } 

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        [JsonPropertyName("DeletedAt")]
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonPropertyName("DeletedBy")]
        [StringLength(128)]
        public string DeletedBy { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Anonymous13 FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous13>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response7 
    {

        [JsonPropertyName("Id")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [JsonPropertyName("ExternalId")]
        public string ExternalId { get; set; }

        [JsonPropertyName("ExternalSource")]
        public string ExternalSource { get; set; }

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Response7 FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response7>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class V1GetBusinessInvitationResponseModel 
    {

        [JsonPropertyName("Id")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [JsonPropertyName("InviteType")]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public V1GetBusinessInvitationResponseModelInviteType InviteType { get; set; } 

        [JsonPropertyName("BusinessIdentifier")]
        [StringLength(20, MinimumLength = 3)]
        public string BusinessIdentifier { get; set; }

        [JsonPropertyName("TargetBusinessId")]
        public System.Guid TargetBusinessId { get; set; } 

        [JsonPropertyName("SourceBusinessId")]
        public System.Guid SourceBusinessId { get; set; } 

        [JsonPropertyName("Email")]
        [Required]
        [StringLength(255, MinimumLength = 5)]
        public string Email { get; set; }

        [JsonPropertyName("SenderName")]
        [StringLength(255)]
        public string SenderName { get; set; }

        [JsonPropertyName("Token")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Token { get; set; }

        [JsonPropertyName("Locale")]
        [StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; }

        [JsonPropertyName("ExpiresAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset ExpiresAt { get; set; }

        [JsonPropertyName("CancelledAt")]
        public DateTimeOffset? CancelledAt { get; set; }

        [JsonPropertyName("DeclinedAt")]
        public DateTimeOffset? DeclinedAt { get; set; }

        [JsonPropertyName("DeclinedBy")]
        [StringLength(128)]
        public string DeclinedBy { get; set; }

        [JsonPropertyName("FailedAt")]
        public DateTimeOffset? FailedAt { get; set; }

        [JsonPropertyName("CompletedAt")]
        public DateTimeOffset? CompletedAt { get; set; }

        [JsonPropertyName("IssuedBy")]
        [StringLength(128)]
        public string IssuedBy { get; set; }

        [JsonPropertyName("AcceptedAt")]
        public DateTimeOffset? AcceptedAt { get; set; }

        [JsonPropertyName("AcceptedBy")]
        [StringLength(128)]
        public string AcceptedBy { get; set; }

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [Required]
        [StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        [JsonPropertyName("AccountPermissions")]
        public AccountPermissions AccountPermissions { get; set; }

        [JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles8> Roles { get; set; }

        [JsonPropertyName("TransferType")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public V1GetBusinessInvitationResponseModelTransferType? TransferType { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static V1GetBusinessInvitationResponseModel FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetBusinessInvitationResponseModel>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous14 
    {

        [JsonPropertyName("Id")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [JsonPropertyName("AccountId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("BusinessId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; }

        [JsonPropertyName("TenantId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }

        [JsonPropertyName("ProductCode")]
        [StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; }

        [JsonPropertyName("Name")]
        [StringLength(150, MinimumLength = 3)]
        public string Name { get; set; }

        [JsonPropertyName("Trial")]
        public bool Trial { get; set; } 

        [JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } 

        [JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; }

        [JsonPropertyName("ProductType")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ProductType6 ProductType { get; set; } 

        [JsonPropertyName("Status")]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public Status5 Status { get; set; } 

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        [JsonPropertyName("DeletedAt")]
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonPropertyName("DeletedBy")]
        [StringLength(128)]
        public string DeletedBy { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Anonymous14 FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous14>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous15 
    {

        [JsonPropertyName("Id")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [JsonPropertyName("AccountId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; }

        [JsonPropertyName("BusinessId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid BusinessId { get; set; }

        [JsonPropertyName("TenantId")]
        [Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }

        [JsonPropertyName("ProductCode")]
        [StringLength(50, MinimumLength = 3)]
        public string ProductCode { get; set; }

        [JsonPropertyName("Name")]
        [StringLength(150, MinimumLength = 3)]
        public string Name { get; set; }

        [JsonPropertyName("ProductType")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public ProductType7 ProductType { get; set; } 

        [JsonPropertyName("Trial")]
        public bool Trial { get; set; } 

        [JsonPropertyName("ProductLicenseTypeCodes")]
        public System.Collections.Generic.ICollection<string> ProductLicenseTypeCodes { get; set; }

        [JsonPropertyName("Status")]
        [Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public Status6 Status { get; set; } 

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [Required(AllowEmptyStrings = true)]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        [JsonPropertyName("DeletedAt")]
        public DateTimeOffset? DeletedAt { get; set; }

        [JsonPropertyName("DeletedBy")]
        [StringLength(128)]
        public string DeletedBy { get; set; }

        [JsonPropertyName("Conflict")]
        public bool Conflict { get; set; } 

        [JsonPropertyName("ProductLicenses")]
        [MaxLength(500)]
        public System.Collections.Generic.ICollection<ProductLicenses2> ProductLicenses { get; set; }

        [JsonPropertyName("ProductDetails")]
        public ProductDetails ProductDetails { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Anonymous15 FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous15>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous16 
    {

        [JsonPropertyName("Code")]
        [Required]
        [StringLength(50, MinimumLength = 3)]
        public string Code { get; set; }

        [JsonPropertyName("AdministratorRole")]
        public AdministratorRole AdministratorRole { get; set; }

        [JsonPropertyName("Behaviour")]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public Behaviour2? Behaviour { get; set; }

        [JsonPropertyName("LaunchUrl")]
        [StringLength(2000, MinimumLength = 5)]
        public string LaunchUrl { get; set; }

        [JsonPropertyName("ExternalFeatures")]
        public System.Collections.Generic.ICollection<ExternalFeatures> ExternalFeatures { get; set; }

        [JsonPropertyName("DefaultLocale")]
        [StringLength(5)]
        public string DefaultLocale { get; set; }

        [JsonPropertyName("SupportedLocales")]
        public System.Collections.Generic.ICollection<string> SupportedLocales { get; set; }

        [JsonPropertyName("Transferable")]
        public bool? Transferable { get; set; }

        [JsonPropertyName("AllowsBusinessTransfer")]
        public bool? AllowsBusinessTransfer { get; set; }

        [JsonPropertyName("GMOEnabled")]
        public bool? GMOEnabled { get; set; }

        [JsonPropertyName("TransferableLicenseTypes")]
        public System.Collections.Generic.ICollection<string> TransferableLicenseTypes { get; set; }

        [JsonPropertyName("SupportedTransferTypes")]
        public System.Collections.Generic.ICollection<string> SupportedTransferTypes { get; set; }

        [JsonPropertyName("CreatedAt")]
        [Required(AllowEmptyStrings = true)]
        public DateTimeOffset CreatedAt { get; set; }

        [JsonPropertyName("CreatedBy")]
        [StringLength(128)]
        public string CreatedBy { get; set; }

        [JsonPropertyName("UpdatedAt")]
        public DateTimeOffset? UpdatedAt { get; set; }

        [JsonPropertyName("UpdatedBy")]
        [StringLength(128)]
        public string UpdatedBy { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        public string ToJson()
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }

        public static Anonymous16 FromJson(string data)
        {
            var options = new JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous16>(data, options);
        }
    }

}
