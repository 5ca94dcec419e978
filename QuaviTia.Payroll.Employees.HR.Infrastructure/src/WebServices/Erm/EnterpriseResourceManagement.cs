#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'true' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073
#pragma warning disable 3016
#pragma warning disable 8603
#pragma warning disable 8604
#pragma warning disable 8625

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous70 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes11> AddressTypes { get; set; }  = new System.Collections.ObjectModel.Collection<AddressTypes11>();

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        public Locale11 Locale { get; set; }  = new Locale11();

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine1 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine2 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Province")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Province { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("City")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Suburb")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Suburb { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("PostCode")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string PostCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static Anonymous70 FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous70>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V2GetClientAddressResponseModel 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes11> AddressTypes { get; set; }  = new System.Collections.ObjectModel.Collection<AddressTypes11>();

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        public Locale11 Locale { get; set; }  = new Locale11();

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine1 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine2 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Province")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Province { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("City")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Suburb")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Suburb { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("PostCode")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string PostCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static V2GetClientAddressResponseModel FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<V2GetClientAddressResponseModel>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous72 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes11> AddressTypes { get; set; }  = new System.Collections.ObjectModel.Collection<AddressTypes11>();

        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        public Locale11 Locale { get; set; }  = new Locale11();

        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine1 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine2 { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Province")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Province { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("City")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Suburb")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Suburb { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("PostCode")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string PostCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static Anonymous72 FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous72>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetClientPhoneNumberResponseModel 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("PhoneNumberType")]
        [System.ComponentModel.DataAnnotations.Required]
        public PhoneNumberType11 PhoneNumberType { get; set; }  = new PhoneNumberType11();

        [System.Text.Json.Serialization.JsonPropertyName("Number")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string Number { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("IsMainNumber")]
        public bool IsMainNumber { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static V1GetClientPhoneNumberResponseModel FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<V1GetClientPhoneNumberResponseModel>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous75 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("PhoneNumberType")]
        [System.ComponentModel.DataAnnotations.Required]
        public PhoneNumberType11 PhoneNumberType { get; set; }  = new PhoneNumberType11();

        [System.Text.Json.Serialization.JsonPropertyName("Number")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string Number { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("IsMainNumber")]
        public bool IsMainNumber { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static Anonymous75 FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous75>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

#if ALL_GENERATED_MODELS
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous76 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("RelationshipType")]
        [System.ComponentModel.DataAnnotations.Required]
        public RelationshipType5 RelationshipType { get; set; }  = new RelationshipType5();

        [System.Text.Json.Serialization.JsonPropertyName("EntityId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EntityId { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("EntityName")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string EntityName { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("EntityType")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public EntityType EntityType { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Client")]
        public Client Client { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Contact")]
        public Contact Contact { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("IsPrimary")]
        public bool IsPrimary { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static Anonymous76 FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous76>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V2GetClientRelationshipResponseModel 
    {
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("RelationshipType")]
        [System.ComponentModel.DataAnnotations.Required]
        public RelationshipType6 RelationshipType { get; set; }  = new RelationshipType6();

        [System.Text.Json.Serialization.JsonPropertyName("EntityId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EntityId { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("EntityName")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string EntityName { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("EntityType")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V2GetClientRelationshipResponseModelEntityType EntityType { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Client")]
        public Client Client { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("Contact")]
        public Contact Contact { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("IsPrimary")]
        public bool IsPrimary { get; set; } 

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

        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; } 

        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; } 

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        public string ToJson() 
        {
            return System.Text.Json.JsonSerializer.Serialize(this, new System.Text.Json.JsonSerializerOptions());
        }
        
        public static V2GetClientRelationshipResponseModel FromJson(string data)
        {
            return System.Text.Json.JsonSerializer.Deserialize<V2GetClientRelationshipResponseModel>(data, new System.Text.Json.JsonSerializerOptions());
        }
    }
#endif
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8604
#pragma warning restore 8625
