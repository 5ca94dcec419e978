
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
	using System = global::System;
	using System.Linq;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.CodeDom.Compiler;
	using System.ComponentModel.DataAnnotations;
	using System.Text.Json.Serialization;
	using System.Text.Json;
    // The models of the operations this product calls, as their generator wrote them, taken from
    // files whose other models (of operations it does not call) name generated models that are in
    // no file: Erm.cs Erm.2.cs EnterpriseResourceManagement.cs TypeGen.cs Erm.Org.V2.cs 

/// <summary>
/// Patched bank account details
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public class Anonymous80 
{
    [System.Text.Json.Serialization.JsonPropertyName("Id")]
    [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.Guid Id { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Name")]
    [System.ComponentModel.DataAnnotations.Required]
    [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
    public string Name { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BranchCode")]
    [System.ComponentModel.DataAnnotations.StringLength(20)]
    public string BranchCode { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("AccountNumber")]
    [System.ComponentModel.DataAnnotations.StringLength(50)]
    public string AccountNumber { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("Iban")]
    [System.ComponentModel.DataAnnotations.StringLength(39)]
    public string Iban { get; set; }
    
    [System.Text.Json.Serialization.JsonPropertyName("BicSwift")]
    [System.ComponentModel.DataAnnotations.StringLength(11)]
    public string BicSwift { get; set; }
    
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
        get
        {
            if (_additionalProperties == null)
                _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
            return _additionalProperties;
        }

        set { _additionalProperties = value; }
    }
    private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
	public string ToJson()
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Serialize(this, options);
    }

    public static Anonymous80 FromJson(string data)
    {
        var options = new System.Text.Json.JsonSerializerOptions
        {
        };
        return System.Text.Json.JsonSerializer.Deserialize<Anonymous80>(data, options);
    }
}

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous111 
    {
    
        /// <summary>The record id.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumberType")]
        [System.ComponentModel.DataAnnotations.Required]
        public RegistrationNumberType5 RegistrationNumberType { get; set; } = new RegistrationNumberType5();

    
        /// <summary>The registration number.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string RegistrationNumber { get; set; } 

    
        /// <summary>The time the resource was created in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }

    
        /// <summary>The user that created the resource. ONLY AVAILABLE FOR ADMIN USERS.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

    
        /// <summary>The time the resource was last updated in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; }

    
        /// <summary>The user that last updated the resource. ONLY AVAILABLE FOR ADMIN USERS.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

    
        /// <summary>The time the resource was deleted in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; }

    
        /// <summary>The user that deleted the resource. ONLY AVAILABLE FOR ADMIN USERS.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }


        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions { }; 
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static Anonymous111 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous111>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous117 
    {
    
        /// <summary>The record id.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("Person")]
        [System.ComponentModel.DataAnnotations.Required]
        public Person17 Person { get; set; } = new Person17();

    
        /// <summary>The name of the employee / employment.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; } 

    
        /// <summary>The employee code (AKA Works number or External ID).</summary>
        [System.Text.Json.Serialization.JsonPropertyName("EmployeeCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string EmployeeCode { get; set; }

    
        /// <summary>The date that the employee started work. ISO format (YYYY-MM-DD), ignores time and timezone (Effective date)</summary>
        [System.Text.Json.Serialization.JsonPropertyName("WorkStartDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }

    
        /// <summary>The date that the employee ended work in ISO format (YYYY-MM-DD).</summary>
        [System.Text.Json.Serialization.JsonPropertyName("WorkEndDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }

    
        /// <summary>The termination reason (N/A for regional variants).</summary>
        [System.Text.Json.Serialization.JsonPropertyName("TerminationReason")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TerminationReason { get; set; }

    
        /// <summary>The termination code (FW only).</summary>
        [System.Text.Json.Serialization.JsonPropertyName("TerminationCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string TerminationCode { get; set; }

    
        /// <summary>The position (N/A for regional variants).</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Position")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Position { get; set; }

    
        /// <summary>Indicates whether the payroll record has been completed.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }

    
        /// <summary>The date in the current tax year when the employee was last paid using Run or Vert payroll runs.&lt;p&gt;Exclusions: AJIM.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("LastPayRun")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? LastPayRun { get; set; }

    
        /// <summary>Indicates whether the employment is active.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("IsActive")]
        public bool IsActive { get; set; }

    
        /// <summary>The user&apos;s locale code. Exclusions: AJIM | FW | KYET | MYHR | NMIM | PayGlobal | SPA | SST | SW1 | VTL.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string LocaleCode { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("External")]
        public External External { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("LastChange")]
        public LastChange2 LastChange { get; set; }

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }


        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions { }; 
            return System.Text.Json.JsonSerializer.Serialize(this, options);
        }
        
        public static Anonymous117 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous117>(data, options);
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

	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class Addresses
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// Address Line 1, provides building name and street. e.g. '999 Loremipsum Rd'
		/// </summary>
		[JsonPropertyName("AddressLine1")]
		[StringLength(255)]
		public string AddressLine1 { get; set; }
		/// <summary>
		/// Address Line 2, provides additional address information e.g. 'Knightsbridge'
		/// </summary>
		[JsonPropertyName("AddressLine2")]
		[StringLength(255)]
		public string AddressLine2 { get; set; }
		/// <summary>
		/// The Province (or State/Region/County) where the business is located. For the UK this could be 'London' or may be hierachied by 'London/Greater London' to disambiguate for other global origanisations.
		/// </summary>
		[JsonPropertyName("Province")]
		[StringLength(255)]
		public string Province { get; set; }
		/// <summary>
		/// The city where the business is located. e.g. 'London'
		/// </summary>
		[JsonPropertyName("City")]
		[StringLength(255)]
		public string City { get; set; }
		/// <summary>
		/// The suburb where the business is located. e.g. 'Westminster'
		/// </summary>
		[JsonPropertyName("Suburb")]
		[StringLength(255)]
		public string Suburb { get; set; }
		/// <summary>
		/// The postcode/zipcode where the business is located. e.g. 'SW1A 1AA'
		/// </summary>
		[JsonPropertyName("PostCode")]
		[StringLength(20)]
		public string PostCode { get; set; }
		/// <summary>
		/// The 2-character sort code of the country where the business is located. e.g. 'UK'. This SHOULD primarily adhere to ISO3166 where the country is a member of the UN. Australia does not and has added 'AU (A)' to the address list. Other examples include: 'US' (United States), 'CA' (Canada)
		/// </summary>
		[JsonPropertyName("CountryCode")]
		[StringLength(2, MinimumLength = 2)]
		public string CountryCode { get; set; }
		/// <summary>
		/// Unique name of the address. e.g. 'MainRegisteredAddress'
		/// </summary>
		[JsonPropertyName("Name")]
		[StringLength(50)]
		public string Name { get; set; }
		[JsonPropertyName("AddressTypes")]
		[Required]
		[MinLength(1)]
		public ICollection<AddressTypes> AddressTypes { get; set; } = new Collection<AddressTypes>();
		[JsonPropertyName("Locale")]
		[Required]
		public Locale Locale { get; set; } = new Locale();

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static Addresses FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<Addresses>(data, options);
		}
	}

	[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
	public class External
	{
		private IDictionary<string, object> _additionalProperties;

		/// <summary>
		/// The ExternalID from, and matching, the source system (see below). This is often the ID the source system uses for the business.
		/// </summary>
		[JsonPropertyName("Id")]
		[Required]
		[StringLength(40, MinimumLength = 3)]
		public string Id { get; set; }
		/// <summary>
		/// Name of the source system that the business originally came from. e.g. the company name, or 'HMRC' for Imported Businesses legacy 'EORI' lookups.
		/// </summary>
		[JsonPropertyName("Source")]
		[Required]
		[StringLength(25, MinimumLength = 3)]
		public string Source { get; set; }

		[JsonExtensionData]
		public IDictionary<string, object> AdditionalProperties
		{
			get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
			set { _additionalProperties = value; }
		}

		/// <summary>
		/// Serializes the current instance to a JSON string.
		/// </summary>
		/// <returns>The JSON string.</returns>
		/// <exception cref="JsonException">A member of the current value is (or contains a member that is) a cyclic reference or deeper than <see cref="JsonSerializerOptions.MaxDepth"/>.
		/// -or-
		/// A <see cref="Type"/> member is not supported by the serializer by default.-or-
		/// A value declared in a <see cref="JsonSerializerContext"/> is null.-or-
		/// There is no compatible <see cref="System.Text.Json.Serialization.JsonConverter"/>
		/// for a <see cref="Type"/> or value encountered.</exception>
		public string ToJson()
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Serialize(this, options);
		}

		/// <summary>
		/// Deserializes a JSON string to an instance of the current type.
		/// </summary>
		/// <param name="data">The JSON string to deserialize.</param>
		/// <returns>The deserialized instance.</returns>
		/// <exception cref="JsonException">The JSON is invalid.
		/// -or-
		/// <see cref="System.Type"/> is not compatible with the JSON.
		/// -or-
		/// There is remaining data in the string beyond a single JSON value.</exception>
		public static External FromJson(string data)
		{
			var options = new JsonSerializerOptions();
			return JsonSerializer.Deserialize<External>(data, options);
		}
	}

}
