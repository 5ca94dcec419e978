namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

#if ALL_GENERATED_MODELS
    /// <summary>Success</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous93 
    {
    
        [System.Text.Json.Serialization.JsonPropertyName("Context")]
        [System.ComponentModel.DataAnnotations.Required]
        public Context Context { get; set; } = new Context();
    
        [System.Text.Json.Serialization.JsonPropertyName("Host")]
        [System.ComponentModel.DataAnnotations.Required]
        public Host Host { get; set; } = new Host();
    
        [System.Text.Json.Serialization.JsonPropertyName("Message")]
        [System.ComponentModel.DataAnnotations.Required]
        public Message Message { get; set; } = new Message();
    
        [System.Text.Json.Serialization.JsonPropertyName("User")]
        public User User { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("AdditionalInformation")]
        public System.Collections.Generic.ICollection<AdditionalInformation> AdditionalInformation { get; set; }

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
        
        public static Anonymous93 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous93>(data, options);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetEmailByIdResponseModel 
    {
    
        /// <summary>The ID of the Email queue entry</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("EmailPart")]
        [System.ComponentModel.DataAnnotations.Required]
        public EmailPart EmailPart { get; set; } = new EmailPart();
    
        [System.Text.Json.Serialization.JsonPropertyName("EmailAttributes")]
        [System.ComponentModel.DataAnnotations.Required]
        public EmailAttributes EmailAttributes { get; set; } = new EmailAttributes();

    
        [System.Text.Json.Serialization.JsonPropertyName("EmailRecipientStatuses")]
        public System.Collections.Generic.ICollection<EmailRecipientStatuses> EmailRecipientStatuses { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("Attachments")]
        public System.Collections.Generic.ICollection<Attachments> Attachments { get; set; }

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
        
        public static V1GetEmailByIdResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<V1GetEmailByIdResponseModel>(data, options);
        }
    }
#endif

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1GetClientAddressResponseModel 
    {
    
        /// <summary>The ID of the address.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

    
        /// <summary>The name of the address.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string Name { get; set; }

    
        /// <summary>Door number / Building name / Street name.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine1 { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string AddressLine2 { get; set; }

    
        /// <summary>The Province.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Province")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Province { get; set; }

    
        /// <summary>The City.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("City")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; }

    
        /// <summary>The Suburb.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Suburb")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Suburb { get; set; }

    
        /// <summary>The Post code.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("PostCode")]
        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string PostCode { get; set; }

    
        /// <summary>Value that follows ISO 3166-1 alpha-2 country codes. Examples: &apos;UK&apos;, &apos;IT&apos;, &apos;IE&apos;, &apos;ES&apos;&lt;br&gt;For more info please visit https://www.iso.org/obp/ui/#search </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; }

    
        /// <summary>The time the resource was created in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }

    
        /// <summary>The user that created the resource. Only available for admin users.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

    
        /// <summary>The time the resource was last updated in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; }

    
        /// <summary>The user that last updated the address. Only available for admin users</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string UpdatedBy { get; set; }

    
        /// <summary>The time the resource was deleted in UNIX milliseconds timestamp format.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public long? DeletedAt { get; set; }

    
        /// <summary>The user that deleted the address. Only available for admin users</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string DeletedBy { get; set; }

    
        [System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes11> AddressTypes { get; set; } = new System.Collections.ObjectModel.Collection<AddressTypes11> ();

    
        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        public Locale11 Locale { get; set; } = new Locale11();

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
        
        public static V1GetClientAddressResponseModel FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<V1GetClientAddressResponseModel>(data, options);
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
}
