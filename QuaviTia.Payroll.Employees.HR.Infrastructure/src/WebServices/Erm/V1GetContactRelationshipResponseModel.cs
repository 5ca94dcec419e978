
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    #pragma warning disable // Disable all warnings

    /// <summary>
    /// Contact relationship payload
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetContactRelationshipResponseModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;


        /// <summary>
        /// Relationship type.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RelationshipType")]
        [System.ComponentModel.DataAnnotations.Required()]
        public RelationshipType8 RelationshipType { get; set; } = new RelationshipType8();

        /// <summary>
        /// Relationship identifier
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Identifier for this contact's employer record or for this client record.
        /// For example, the employee personId or client organisationId.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("EntityId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EntityId { get; set; }

        /// <summary>
        /// Employer/client name that helps identify the person linked to Contact object. For example, the
        /// employee forename and surname, or, for a limited company, legal name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("EntityName")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string EntityName { get; set; }

        /// <summary>
        /// Entity type (i.e. employee, client)
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("EntityType")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V1GetContactRelationshipResponseModelEntityType EntityType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Client")]
        public Client Client { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("Contact")]
        public Contact Contact { get; set; }

        /// <summary>
        /// Is primary
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("IsPrimary")]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Relationship creation date
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// User that created the relationship
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Relationship update date
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.Nullable<System.DateTimeOffset> UpdatedAt { get; set; }

        /// <summary>
        /// User that updated the relationship
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

        /// <summary>
        /// Relationship deletion date
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.Nullable<System.DateTimeOffset> DeletedAt { get; set; }

        /// <summary>
        /// User that deleted the relationship
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; }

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

        public static V1GetContactRelationshipResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1GetContactRelationshipResponseModel>(data, options);
        }
    }
}
