#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended." when an object is inherited

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous3 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TaxYear")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
        public string TaxYear { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TaxDocumentType")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
        public string TaxDocumentType { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Period")]
        [System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
        public string Period { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status3 Status { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("FirstNames")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string FirstNames { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("LastNames")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string LastNames { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("RndNetPay")]
        public double RndNetPay { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("PublishedDate")]
        public System.DateTimeOffset PublishedDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("SuppressNotifications")]
        public bool SuppressNotifications { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Anonymous3 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous3>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous4 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("EmployeeId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid EmployeeId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("ExternalHrAbsenceId")]
        public int ExternalHrAbsenceId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AbsenceType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string AbsenceType { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Paid")]
        public bool Paid { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("RequestType")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string RequestType { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Units")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Units { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("RequestedAmount")]
        public double RequestedAmount { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("StartDate")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset StartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("EndDate")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset EndDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status4 Status { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Anonymous4 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous4>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Anonymous5 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TenantId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid TenantId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("ErmId")]
        public System.Guid? ErmId { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Title")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Title Title { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("FirstNames")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string FirstNames { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("LastNames")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string LastNames { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("FullName")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string FullName { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AddressLine1")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string AddressLine1 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AddressLine2")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string AddressLine2 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AddressLine3")]
        public string AddressLine3 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AddressLine4")]
        public string AddressLine4 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AddressLine5")]
        public string AddressLine5 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Postcode")]
        public string Postcode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TelephoneNumber")]
        public string TelephoneNumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("DateOfBirth")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset DateOfBirth { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("EmploymentStartDate")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset EmploymentStartDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("DateLeftPrevEmployment")]
        public System.DateTimeOffset? DateLeftPrevEmployment { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Email")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Email { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("PaymentMethod")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public PaymentMethod2 PaymentMethod { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("PayFrequency")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public PayFrequency PayFrequency { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("AwaitingServices")]
        public System.Collections.Generic.ICollection<AwaitingServices> AwaitingServices { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Status")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Status5 Status { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("RejectReason")]
        public string RejectReason { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("FormProvided")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public FormProvided FormProvided { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("StartingDeclaration")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public StartingDeclaration StartingDeclaration { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("PreviousTaxDistrictReference")]
        public string PreviousTaxDistrictReference { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TotalPayTD")]
        public double? TotalPayTD { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TotalTaxTD")]
        public double? TotalTaxTD { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("TaxCode")]
        public string TaxCode { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("W1M1")]
        public bool? W1M1 { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("ContSlDed")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ContSlDed ContSlDed { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("ContPglDed")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ContPglDed ContPglDed { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("NINumber")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string NINumber { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("NICategory")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public NICategory NICategory { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("CatVDate")]
        public System.DateTimeOffset? CatVDate { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("MaritalStatus")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public MaritalStatus MaritalStatus { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Gender")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Gender Gender { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("RateOfPay")]
        public RateOfPay RateOfPay { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("ContractedHours")]
        public ContractedHours ContractedHours { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Director")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Director Director { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("DateDirectorshipBegan")]
        public System.DateTimeOffset? DateDirectorshipBegan { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Bank")]
        public System.Collections.Generic.ICollection<Bank> Bank { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("CreatedAt")]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Anonymous5 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous5>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response2 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UploadUrl")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UploadUrl { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response2 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response2>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response3 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UploadUrl")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UploadUrl { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response3 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response3>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response4 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response4 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response4>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response5 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UploadUrl")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UploadUrl { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response5 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response5>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response6 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("UploadUrl")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UploadUrl { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response6 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response6>(data, options_);
        }
    
    }

#if ALL_GENERATED_MODELS
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response7 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Code")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Code { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Details")]
        public System.Collections.Generic.ICollection<Details> Details { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response7 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response7>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response8 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Code")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Code { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Details")]
        public System.Collections.Generic.ICollection<Details2> Details { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response8 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response8>(data, options_);
        }
    
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Response9 
    {

        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Code")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Code { get; set; }
    
        [System.Text.Json.Serialization.JsonPropertyNameAttribute("Details")]
        public System.Collections.Generic.ICollection<Details3> Details { get; set; }
    
        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }
    
        public string ToJson() 
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize(this, options_);
        }
    
        public static Response9 FromJson(string data)
        {
            var options_ = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Response9>(data, options_);
        }
    
    }
#endif

}

#pragma warning restore  108
