namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;

#if ALL_GENERATED_MODELS
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous3 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Code")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string Code { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AdministratorRole")]
        public AdministratorRole AdministratorRole { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Behaviour")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Behaviour? Behaviour { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("LaunchUrl")]
        [System.ComponentModel.DataAnnotations.StringLength(2000, MinimumLength = 5)]
        public string LaunchUrl { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ExternalFeatures")]
        public System.Collections.Generic.ICollection<ExternalFeatures> ExternalFeatures { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DefaultLocale")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string DefaultLocale { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SupportedLocales")]
        public System.Collections.Generic.ICollection<string> SupportedLocales { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Transferable")]
        public bool? Transferable { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AllowsBusinessTransfer")]
        public bool? AllowsBusinessTransfer { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("GMOEnabled")]
        public bool? GMOEnabled { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TransferableLicenseTypes")]
        public System.Collections.Generic.ICollection<string> TransferableLicenseTypes { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SupportedTransferTypes")]
        public System.Collections.Generic.ICollection<string> SupportedTransferTypes { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }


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

        public static Anonymous3 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous3>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetProductByCodeResponseModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Code")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 3)]
        public string Code { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AdministratorRole")]
        public AdministratorRole AdministratorRole { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Behaviour")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetProductByCodeResponseModelBehaviour? Behaviour { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("LaunchUrl")]
        [System.ComponentModel.DataAnnotations.StringLength(2000, MinimumLength = 5)]
        public string LaunchUrl { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ExternalFeatures")]
        public System.Collections.Generic.ICollection<ExternalFeatures> ExternalFeatures { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DefaultLocale")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string DefaultLocale { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SupportedLocales")]
        public System.Collections.Generic.ICollection<string> SupportedLocales { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }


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

        public static V1GetProductByCodeResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetProductByCodeResponseModel>(data, options);
        }
    }
#endif

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        public System.Guid? Token { get; set; }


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

        public static Response FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response>(data, options);
        }
    }

#if ALL_GENERATED_MODELS
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetAccountInvitationByTokenResponseModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("InviteType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetAccountInvitationByTokenResponseModelInviteType InviteType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("BusinessIdentifier")]
        [System.ComponentModel.DataAnnotations.StringLength(20, MinimumLength = 3)]
        public string BusinessIdentifier { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TargetBusinessId")]
        public System.Guid TargetBusinessId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SourceBusinessId")]
        public System.Guid SourceBusinessId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SenderName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string SenderName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Token { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("WorkflowInstanceId")]
        public System.Guid WorkflowInstanceId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ExpiresAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CancelledAt")]
        public System.DateTimeOffset? CancelledAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedAt")]
        public System.DateTimeOffset? DeclinedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeclinedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("FailedAt")]
        public System.DateTimeOffset? FailedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CompletedAt")]
        public System.DateTimeOffset? CompletedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("IssuedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string IssuedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedAt")]
        public string AcceptedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string AcceptedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AccountPermissions")]
        public AccountPermissions AccountPermissions { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles7> Roles { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TransferType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetAccountInvitationByTokenResponseModelTransferType? TransferType { get; set; }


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

        public static V1GetAccountInvitationByTokenResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetAccountInvitationByTokenResponseModel>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetAccountInvitationResponseModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("InviteType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetAccountInvitationResponseModelInviteType InviteType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("BusinessIdentifier")]
        [System.ComponentModel.DataAnnotations.StringLength(20, MinimumLength = 3)]
        public string BusinessIdentifier { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TargetBusinessId")]
        public System.Guid TargetBusinessId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SourceBusinessId")]
        public System.Guid SourceBusinessId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SenderName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string SenderName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Token { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ExpiresAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CancelledAt")]
        public System.DateTimeOffset? CancelledAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedAt")]
        public System.DateTimeOffset? DeclinedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeclinedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("FailedAt")]
        public System.DateTimeOffset? FailedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CompletedAt")]
        public System.DateTimeOffset? CompletedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("IssuedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string IssuedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedAt")]
        public System.DateTimeOffset? AcceptedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string AcceptedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AccountPermissions")]
        public AccountPermissions AccountPermissions { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles8> Roles { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TransferType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetAccountInvitationResponseModelTransferType? TransferType { get; set; }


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

        public static V1GetAccountInvitationResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetAccountInvitationResponseModel>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous4 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("InviteType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public InviteType5 InviteType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("SenderName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string SenderName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Token")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Token { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("WorkflowInstanceId")]
        public System.Guid WorkflowInstanceId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("ExpiresAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset ExpiresAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CancelledAt")]
        public System.DateTimeOffset? CancelledAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedAt")]
        public System.DateTimeOffset? DeclinedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("DeclinedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeclinedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("FailedAt")]
        public System.DateTimeOffset? FailedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CompletedAt")]
        public System.DateTimeOffset? CompletedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("IssuedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string IssuedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedAt")]
        public System.DateTimeOffset? AcceptedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AcceptedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string AcceptedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("AccountPermissions")]
        public AccountPermissions AccountPermissions { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Roles")]
        public System.Collections.Generic.ICollection<Roles9> Roles { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("TransferType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public TransferType? TransferType { get; set; }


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

        public static Anonymous4 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous4>(data, options);
        }
    }
#endif

}
