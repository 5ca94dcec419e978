namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm {
    using System = global::System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous55 
    {
        private IDictionary<string, object> _additionalProperties;
        [JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
        [JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; }
        [JsonPropertyName("Folder")]
        public Folder4 Folder { get; set; }
        [JsonPropertyName("ClientCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string ClientCode { get; set; }
        [JsonPropertyName("EngagementLetterIssued")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? EngagementLetterIssued { get; set; }
        [JsonPropertyName("EngagementLetterSigned")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? EngagementLetterSigned { get; set; }
        [JsonPropertyName("Website")]
        [System.ComponentModel.DataAnnotations.StringLength(256)]
        public string Website { get; set; }
        [JsonPropertyName("InactiveDate")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? InactiveDate { get; set; }
        [JsonPropertyName("IsActive")]
        public bool IsActive { get; set; } = true;
        [JsonPropertyName("Type")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Type { get; set; }
        [JsonPropertyName("IsProspect")]
        public bool IsProspect { get; set; }
        [JsonPropertyName("ContractRenewal")]
        public System.DateTimeOffset? ContractRenewal { get; set; }
        [JsonPropertyName("OrgServiceBusinessId")]
        public System.Guid? OrgServiceBusinessId { get; set; }
        [JsonPropertyName("RegistrationNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string RegistrationNumber { get; set; }
        [JsonPropertyName("PrimaryEmailAddress")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string PrimaryEmailAddress { get; set; }
        [JsonPropertyName("PrimaryPhoneNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string PrimaryPhoneNumber { get; set; }
        [JsonPropertyName("IsTaxRegistered")]
        public bool IsTaxRegistered { get; set; }
        [JsonPropertyName("DateOfTaxRegistration")]
        [JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? DateOfTaxRegistration { get; set; }
        [JsonPropertyName("CountryOfRegistration")]
        [System.ComponentModel.DataAnnotations.StringLength(60)]
        public string CountryOfRegistration { get; set; }
        [JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3, MinimumLength = 3)]
        public string CountryCode { get; set; }
        [JsonPropertyName("TaxScheme")]
        public TaxScheme3 TaxScheme { get; set; }
        [JsonPropertyName("TaxNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string TaxNumber { get; set; }
        [JsonPropertyName("AuthorityDelegated")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(JsonStringEnumConverter))]
        public AuthorityDelegated AuthorityDelegated { get; set; }
        [JsonPropertyName("SubType")]
        [System.ComponentModel.DataAnnotations.Required]
        public SubType8 SubType { get; set; } = new SubType8();
        [JsonPropertyName("SubTypeProperties")]
        public string SubTypeProperties { get; set; }
        [JsonPropertyName("LastImported")]
        public System.DateTimeOffset? LastImported { get; set; }
        [JsonPropertyName("LastImportedChanges")]
        public string LastImportedChanges { get; set; }
        [JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5)]
        public string LocaleCode { get; set; }
        [JsonPropertyName("SubLegislation")]
        public SubLegislation5 SubLegislation { get; set; }
        [JsonPropertyName("Person")]
        public Person Person { get; set; }
        [JsonPropertyName("Business")]
        public Business11 Business { get; set; }
        [JsonPropertyName("Addresses")]
        public System.Collections.Generic.ICollection<Addresses10> Addresses { get; set; }
        [JsonPropertyName("EmailAddresses")]
        public System.Collections.Generic.ICollection<EmailAddresses10> EmailAddresses { get; set; }
        [JsonPropertyName("PhoneNumbers")]
        public System.Collections.Generic.ICollection<PhoneNumbers10> PhoneNumbers { get; set; }
        [JsonPropertyName("AdditionalRegistrationNumbers")]
        public System.Collections.Generic.ICollection<AdditionalRegistrationNumbers6> AdditionalRegistrationNumbers { get; set; }
        [JsonPropertyName("Relationships")]
        public System.Collections.Generic.ICollection<Relationships2> Relationships { get; set; }
        [JsonPropertyName("Dimensions")]
        public System.Collections.Generic.ICollection<Dimensions4> Dimensions { get; set; }
        [JsonPropertyName("IndustryCodes")]
        public System.Collections.Generic.ICollection<IndustryCodes2> IndustryCodes { get; set; }
        [JsonPropertyName("KeyDates")]
        public System.Collections.Generic.ICollection<KeyDates3> KeyDates { get; set; }
        [JsonPropertyName("ComplianceInformation")]
        public ComplianceInformation2 ComplianceInformation { get; set; }
        [JsonPropertyName("External")]
        public External External { get; set; }
        [JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }
        [JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }
        [JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; }
        [JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string UpdatedBy { get; set; }
        [JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; }
        [JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string DeletedBy { get; set; }
        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        /// <returns>A System.String containing the JSON representation of this <see cref="Anonymous55"/>.</returns>
        public string ToJson() {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Serialize(this, options);
        }
    
    
    
        /// <summary>Creates a new <see cref="Anonymous55" /> from a JSON string.</summary>
        /// <param name="data">The JSON data.</param>
        /// <exception cref="System.Text.Json.JsonException">The JSON data was invalid.</exception>
        /// <returns>A new <see cref="Anonymous55" />.</returns>
        public static Anonymous55 FromJson(string data) {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<Anonymous55>(data, options);
        }
    }
    }
