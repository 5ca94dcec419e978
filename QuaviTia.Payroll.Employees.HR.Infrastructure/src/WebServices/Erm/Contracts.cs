namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V2CreateEmployeeRequestModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
    
        [System.Text.Json.Serialization.JsonPropertyName("Person")]
        [System.ComponentModel.DataAnnotations.Required]
        public Person3 Person { get; set; } = new Person3();
    
        [System.Text.Json.Serialization.JsonPropertyName("SubType")]
        [System.ComponentModel.DataAnnotations.Required]
        public SubType SubType { get; set; } = new SubType();
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmployeeCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string EmployeeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkStartDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkEndDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationReason")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TerminationReason { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string TerminationCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Position")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Position { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LastPayRun")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? LastPayRun { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 5)]
        public string LocaleCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Settings")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.Collections.Generic.ICollection<Settings> Settings { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Addresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Addresses> Addresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PhoneNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<PhoneNumbers> PhoneNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmailAddresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<EmailAddresses> EmailAddresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AdditionalRegistrationNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<AdditionalRegistrationNumbers2> AdditionalRegistrationNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BankAccounts")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<BankAccounts> BankAccounts { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Dimensions")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Dimensions> Dimensions { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LedgerAccount")]
        public LedgerAccount LedgerAccount { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("External")]
        public External External { get; set; }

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
        
        public static V2CreateEmployeeRequestModel FromJson(string data) 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V2CreateEmployeeRequestModel>(data, options);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V1UpdateEmployeeRequestModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmployeeCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string EmployeeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkStartDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkEndDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationReason")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TerminationReason { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string TerminationCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Position")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Position { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LastPayRun")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? LastPayRun { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("InactiveDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? InactiveDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 5)]
        public string LocaleCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Person")]
        public Person3 Person { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LedgerAccount")]
        public LedgerAccount LedgerAccount { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("External")]
        public External External { get; set; }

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
        
        public static V1UpdateEmployeeRequestModel FromJson(string data) 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V1UpdateEmployeeRequestModel>(data, options);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V2PutEmployeeRequestModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
    
        [System.Text.Json.Serialization.JsonPropertyName("Person")]
        [System.ComponentModel.DataAnnotations.Required]
        public Person5 Person { get; set; } = new Person5();
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmployeeCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string EmployeeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkStartDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkEndDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationReason")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TerminationReason { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string TerminationCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Position")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Position { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LastPayRun")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? LastPayRun { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("InactiveDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? InactiveDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 5)]
        public string LocaleCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Settings")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.Collections.Generic.ICollection<Settings> Settings { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Addresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Addresses3> Addresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PhoneNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<PhoneNumbers3> PhoneNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmailAddresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<EmailAddresses3> EmailAddresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AdditionalRegistrationNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<AdditionalRegistrationNumbers3> AdditionalRegistrationNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BankAccounts")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<BankAccounts2> BankAccounts { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Dimensions")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Dimensions> Dimensions { get; set; }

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
        
        public static V2PutEmployeeRequestModel FromJson(string data) 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V2PutEmployeeRequestModel>(data, options);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V3PutEmployeeRequestModel 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
    
        [System.Text.Json.Serialization.JsonPropertyName("Person")]
        [System.ComponentModel.DataAnnotations.Required]
        public Person3 Person { get; set; } = new Person3();
    
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmployeeCode")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string EmployeeCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkStartDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkStartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("WorkEndDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? WorkEndDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationReason")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TerminationReason { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("TerminationCode")]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        public string TerminationCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Position")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string Position { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PayrollRecordComplete")]
        public bool PayrollRecordComplete { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LastPayRun")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? LastPayRun { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("InactiveDate")]
        [System.Text.Json.Serialization.JsonConverter(typeof(DateFormatConverter))]
        public System.DateTimeOffset? InactiveDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LocaleCode")]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 5)]
        public string LocaleCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Settings")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.Collections.Generic.ICollection<Settings> Settings { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Addresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Addresses3> Addresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("PhoneNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<PhoneNumbers3> PhoneNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("EmailAddresses")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<EmailAddresses3> EmailAddresses { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("AdditionalRegistrationNumbers")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<AdditionalRegistrationNumbers4> AdditionalRegistrationNumbers { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("BankAccounts")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<BankAccounts2> BankAccounts { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Dimensions")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<Dimensions> Dimensions { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("LedgerAccount")]
        public LedgerAccount LedgerAccount { get; set; }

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
        
        public static V3PutEmployeeRequestModel FromJson(string data) 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<V3PutEmployeeRequestModel>(data, options);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous19 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;
    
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
    
        [System.Text.Json.Serialization.JsonPropertyName("AddressTypes")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AddressTypes> AddressTypes { get; set; } = new System.Collections.ObjectModel.Collection<AddressTypes>();
    
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        public Locale Locale { get; set; } = new Locale();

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
        
        public static Anonymous19 FromJson(string data) 
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous19>(data, options);
        }
    }
    
}
