namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

#if ALL_GENERATED_MODELS
    /// <summary>A Business record</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Business11
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>Trading name of the Business</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("TradingName")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string TradingName { get; set; }

        /// <summary>Registered Name of the Business</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("RegisteredName")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string RegisteredName { get; set; }

        /// <summary>
        /// StringLength only takes effect when the record is run through DataAnnotations
        /// validation; serialization writes and reads longer strings unchanged.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("BusinessName")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string BusinessName { get; set; }

        /// <summary>Date Registration Value</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("DateOfRegistration")]
        [global::System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateOfRegistration { get; set; }

        /// <summary>Date Business Commenced</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("DateTradingCommenced")]
        [global::System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateTradingCommenced { get; set; }

        /// <summary>Date Business Ceased</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("DateTradingCeased")]
        [global::System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateTradingCeased { get; set; }

        /// <summary>
        /// Null when the field is absent from the JSON, so callers must check it before reading its
        /// members.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("FinancialYearEnd")]
        public FinancialYearEnd FinancialYearEnd { get; set; }

        /// <summary>
        /// Unknown JSON members read by FromJson are collected here and written back out by ToJson,
        /// so fields this record has no property for survive a round trip.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            // The dictionary is created on first read, so callers never see null from the getter;
            // assigning null clears it and the next read starts a fresh empty one.
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        public string ToJson()
        {
            // Default options are built on every call: property names come only from the
            // JsonPropertyName attributes, and null properties are still written as JSON nulls.
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        /// <summary>
        /// Deserialize returns null when the input text is the JSON literal null, and throws
        /// JsonException on malformed JSON or on a value whose type does not fit its property.
        /// </summary>
        public static Business11 FromJson(string data)
        {
            // Options mirror ToJson, so matching of member names is case sensitive and a
            // differently cased field lands in AdditionalProperties instead of its property.
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Deserialize<Business11>(data, options);
        }
    }
#endif

    /// <summary>Represents an address.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Addresses10
    {
        /// <summary>
        /// Backing field for AdditionalProperties, left null until the property is first read.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
        
        /// <summary>Unique Id of the Address</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        /// <summary>Name of the Address</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Name")]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; }

        /// <summary>The first line of the address.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine1 { get; set; }

        /// <summary>The second line of the address.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine2 { get; set; }

        /// <summary>The province or state.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Province")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Province { get; set; }

        /// <summary>The city or town.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("City")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; }

        /// <summary>The suburb or district.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Suburb")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Suburb { get; set; }

        /// <summary>The postal or zip code.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("PostCode")]
        [global::System.ComponentModel.DataAnnotations.StringLength(20)]
        public string PostCode { get; set; }

        /// <summary>The country code, according to the ISO_3166-1 2 letter. standard.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [global::System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; }

        /// <summary>Types of the Address</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes11> AddressTypes { get; set; } = new System.Collections.ObjectModel.Collection<AddressTypes11>();

        /// <summary>
        /// Defaults to a new Locale11 so a freshly built address already has a value for this
        /// required member; JSON that sends null here still leaves it null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public Locale11 Locale { get; set; } = new Locale11();

        /// <summary>
        /// Same round-trip store as on Business11: unknown address fields are kept so writing the
        /// record back does not drop them.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        public string ToJson()
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static Addresses10 FromJson(string data)
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Deserialize<Addresses10>(data, options);
        }
    }

#if ALL_GENERATED_MODELS
    /// <summary>
    /// A link from a business to a client or contact entity, carrying the entity's id, name and
    /// type together with the kind of relationship.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Relationships
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// Guid is a value type, so Required never fails here; a missing Id reads as Guid.Empty
        /// instead of causing an error.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("EntityId")]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EntityId { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("EntityName")]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string EntityName { get; set; }

        /// <summary>
        /// The string enum converter writes and reads enum member names rather than numbers; a name
        /// with no matching member makes deserialization throw.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("EntityType")]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
        public RelationshipsEntityType EntityType { get; set; }

        /// <summary>
        /// Starts as a new RelationshipType10 so a new record is never missing this required member
        /// before it is filled in.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("RelationshipType")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public RelationshipType10 RelationshipType { get; set; } = new RelationshipType10();

        /// <summary>
        /// Client and Contact are both optional, and nothing here enforces that only one of them is
        /// set or that it matches EntityType.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Client")]
        public Client Client { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("Contact")]
        public Contact Contact { get; set; }

        /// <summary>
        /// Absent in the JSON means false, because bool has no null state.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("IsPrimary")]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// A missing CreatedAt deserializes to DateTimeOffset's default value and not to an error,
        /// since the type is not nullable.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Nullable, so a record that was never updated serializes with an explicit null here.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
        
        [global::System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        public string ToJson()
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static Relationships FromJson(string data)
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Deserialize<Relationships>(data, options);
        }
    }
#endif

    /// <summary>
    /// An industry classification entry: a code of 1 to 10 characters and its description.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class IndustryCodes2
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        /// <summary>
        /// MinimumLength = 1 rejects an empty string on validation, but null still passes because
        /// the property is not Required.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("IndustryCode")]
        [global::System.ComponentModel.DataAnnotations.StringLength(10, MinimumLength = 1)]
        public string IndustryCode { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("Description")]
        [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Description { get; set; }
        
        [global::System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        public string ToJson()
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static IndustryCodes2 FromJson(string data)
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Deserialize<IndustryCodes2>(data, options);
        }
    }

#if ALL_GENERATED_MODELS
    /// <summary>
    /// A business sub-type definition, with flags, a grouping label and schema and UI-hint text
    /// stored as plain strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class SubType8
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("Name")]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string Name { get; set; }

        /// <summary>
        /// The three flags default to false when absent, so a missing flag cannot be told apart
        /// from an explicit false.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("IsRegistered")]
        public bool IsRegistered { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("IsDefault")]
        public bool IsDefault { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("IsUnclassified")]
        public bool IsUnclassified { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("Grouping")]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength = 1)]
        public string Grouping { get; set; }

        /// <summary>
        /// Held as a raw string, so JSON carried inside it is neither parsed nor checked here; the
        /// service must send a JSON string value, not an object.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("PropertySchema")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public string PropertySchema { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("UiHints")]
        [global::System.ComponentModel.DataAnnotations.Required]
        public string UiHints { get; set; }

        /// <summary>
        /// Legislation and BusinessTemplate are optional nested records that stay null when the
        /// JSON omits them.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("Legislation")]
        public Legislation Legislation { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("BusinessTemplate")]
        public BusinessTemplate BusinessTemplate { get; set; }
        
        [global::System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
        
        public string ToJson()
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static SubType8 FromJson(string data)
        {
            var options = new global::System.Text.Json.JsonSerializerOptions();
			return global::System.Text.Json.JsonSerializer.Deserialize<SubType8>(data, options);
        }
    }
#endif
}
