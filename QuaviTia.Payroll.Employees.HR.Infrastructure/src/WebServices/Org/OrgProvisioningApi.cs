namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org
{
    using System = global::System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
#nullable enable




    /// <summary>Settings applying at the scope of an individual business</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Settings 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the key for the setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Key")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 1)]
        public string Key { get; set; } = default!;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Value")]
        [System.ComponentModel.DataAnnotations.StringLength(65535)]
        public string? Value { get; set; }

        /// <summary>
        /// Gets or sets the read behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ReadMode")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public SettingsReadMode ReadMode { get; set; }

        /// <summary>
        /// Gets or sets the write behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("WriteMode")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public SettingsWriteMode WriteMode { get; set; }

        /// <summary>
        /// Gets or sets the schema for this setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Schema")]
        [System.ComponentModel.DataAnnotations.StringLength(65535, MinimumLength = 1)]
        public string? Schema { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<Settings>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="Settings" /> instance.</returns>
        public static Settings FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Settings>(data, options)!;
        }
    }




    /// <summary>A feature allowance</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class FeatureAllowances 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the key identifying the feature allowance.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Key")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 1)]
        public string Key { get; set; } = default!;

        /// <summary>
        /// Gets or sets the count.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Count")]
        public long Count { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<FeatureAllowances>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="FeatureAllowances" /> instance.</returns>
        public static FeatureAllowances FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<FeatureAllowances>(data, options)!;
        }
    }




    /// <summary>Configuration for a single product</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProductSettings 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the key for the product.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Key")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 1)]
        public string Key { get; set; } = default!;

        /// <summary>
        /// Gets or sets the read behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ReadMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductSettingsReadMode ReadMode { get; set; }

        /// <summary>
        /// Gets or sets the write behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("WriteMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductSettingsWriteMode WriteMode { get; set; }

        /// <summary>
        /// Gets or sets the schema for this setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Schema")]
        [System.ComponentModel.DataAnnotations.StringLength(65535)]
        public string? Schema { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Value")]
        [System.ComponentModel.DataAnnotations.StringLength(65535)]
        public string? Value { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<ProductSettings>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="ProductSettings" /> instance.</returns>
        public static ProductSettings FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<ProductSettings>(data, options)!;
        }
    }




    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class User 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; } = default!;

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("FirstName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("LastName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? LastName { get; set; }

        /// <summary>
        /// Gets or sets the initials.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Initials")]
        [System.ComponentModel.DataAnnotations.StringLength(10)]
        public string? Initials { get; set; }

        /// <summary>
        /// Gets or sets the locale.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; } = default!;

        /// <summary>
        /// Gets or sets display email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DisplayEmail")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? DisplayEmail { get; set; }

        /// <summary>
        /// Gets or sets external id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalId { get; set; }

        /// <summary>
        /// Gets or sets external source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets platform.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Platform")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? Platform { get; set; }

        /// <summary>
        /// Gets or sets the user auths.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UserAuths")]
        public System.Collections.Generic.ICollection<UserAuths7>? UserAuths { get; set; }

        /// <summary>
        /// Gets or sets the user settings.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UserSettings")]
        public System.Collections.Generic.ICollection<UserSettings7>? UserSettings { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<User>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="User" /> instance.</returns>
        public static User FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<User>(data, options)!;
        }
    }




    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Account 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets external id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalId { get; set; }

        /// <summary>
        /// Gets or sets external source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets the account settings.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("AccountSettings")]
        public System.Collections.Generic.ICollection<AccountSettings6>? AccountSettings { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<Account>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="Account" /> instance.</returns>
        public static Account FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Account>(data, options)!;
        }
    }




    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProductSubscription 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the managing account id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ManagingAccountId")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? ManagingAccountId { get; set; }

        /// <summary>
        /// Gets or sets the subscription id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("SubscriptionId")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(100, MinimumLength = 1)]
        public string SubscriptionId { get; set; } = default!;

        /// <summary>
        /// Gets or sets the legacy subscription id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("LegacySubscriptionId")]
        [System.ComponentModel.DataAnnotations.StringLength(100, MinimumLength = 1)]
        public string? LegacySubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Origin")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(100, MinimumLength = 1)]
        public string Origin { get; set; } = default!;

        /// <summary>
        /// Gets or sets the back office id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeId")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string BackOfficeId { get; set; } = default!;

        /// <summary>
        /// Gets or sets the back office source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeSource")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string BackOfficeSource { get; set; } = default!;

        /// <summary>
        /// Gets or sets the back office sales partner.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BackOfficeSalesPartner")]
        [System.ComponentModel.DataAnnotations.StringLength(128)]
        public string? BackOfficeSalesPartner { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<ProductSubscription>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="ProductSubscription" /> instance.</returns>
        public static ProductSubscription FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<ProductSubscription>(data, options)!;
        }


        /// <summary>
        /// Gets or sets the product licenses.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ProductLicenses")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<ProductLicenses3> ProductLicenses { get; set; } = new System.Collections.ObjectModel.Collection<ProductLicenses3>();
    }




    /// <summary>Settings applying at the scope of an individual product in a given business</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class ProductSettings2 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the key for the setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Key")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(150, MinimumLength = 1)]
        public string Key { get; set; } = default!;

        /// <summary>
        /// Gets or sets the code for the product to be configured.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ProductCode")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string ProductCode { get; set; } = default!;

        /// <summary>
        /// Gets or sets the read behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ReadMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductSettings2ReadMode ReadMode { get; set; }

        /// <summary>
        /// Gets or sets the write behaviour for a setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("WriteMode")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public ProductSettings2WriteMode WriteMode { get; set; }

        /// <summary>
        /// Gets or sets the schema for this setting.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Schema")]
        [System.ComponentModel.DataAnnotations.StringLength(65535)]
        public string? Schema { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Value")]
        [System.ComponentModel.DataAnnotations.StringLength(65535)]
        public string? Value { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<ProductSettings2>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="ProductSettings2" /> instance.</returns>
        public static ProductSettings2 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<ProductSettings2>(data, options)!;
        }
    }




    /// <summary>A configuration for a business</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Business 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? Name { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DisplayName")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the registered country.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredCountry")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? RegisteredCountry { get; set; }

        /// <summary>
        /// Gets or sets the external id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the external source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets telephone.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Telephone")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? Telephone { get; set; }

        /// <summary>
        /// Gets or sets mobile.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Mobile")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? Mobile { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string? Email { get; set; }

        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Website")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? Website { get; set; }

        /// <summary>
        /// Gets or sets the registered location.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredLocation")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? RegisteredLocation { get; set; }

        /// <summary>
        /// Gets or sets the registration number.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? RegistrationNumber { get; set; }

        /// <summary>
        /// Gets or sets the tax number.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("TaxNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? TaxNumber { get; set; }

        /// <summary>
        /// Gets or sets the template id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("TemplateId")]
        public System.Guid? TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the business type code.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BusinessTypeCode")]
        public string? BusinessTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the country code. ISO 3166-1 alpha-2 country code.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string? CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the business settings.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BusinessSettings")]
        public System.Collections.Generic.ICollection<BusinessSettings8>? BusinessSettings { get; set; }

        /// <summary>
        /// Gets or sets the business addresses.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BusinessAddresses")]
        public System.Collections.Generic.ICollection<BusinessAddresses>? BusinessAddresses { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<Business>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="Business" /> instance.</returns>
        public static Business FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Business>(data, options)!;
        }
    }




    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AdditionalUsers 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string Email { get; set; } = default!;

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("FirstName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("LastName")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? LastName { get; set; }

        /// <summary>
        /// Gets or sets the initials.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Initials")]
        [System.ComponentModel.DataAnnotations.StringLength(10)]
        public string? Initials { get; set; }

        /// <summary>
        /// Gets or sets the locale.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Locale")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(5, MinimumLength = 1)]
        public string Locale { get; set; } = default!;

        /// <summary>
        /// Gets or sets display email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DisplayEmail")]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string? DisplayEmail { get; set; }

        /// <summary>
        /// Gets or sets external id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalId { get; set; }

        /// <summary>
        /// Gets or sets external source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets platform.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Platform")]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string? Platform { get; set; }

        /// <summary>
        /// Gets or sets the user auths.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UserAuths")]
        public System.Collections.Generic.ICollection<UserAuths8>? UserAuths { get; set; }

        /// <summary>
        /// Gets or sets the user settings.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UserSettings")]
        public System.Collections.Generic.ICollection<UserSettings8>? UserSettings { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<AdditionalUsers>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="AdditionalUsers" /> instance.</returns>
        public static AdditionalUsers FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<AdditionalUsers>(data, options)!;
        }

        /// <summary>
        /// Gets or sets the user's roles.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Roles")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<Roles14> Roles { get; set; } = new System.Collections.ObjectModel.Collection<Roles14>();
    }




    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Business2 
    {
        private System.Collections.Generic.IDictionary<string, object>? _additionalProperties;

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Name { get; set; } = default!;

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DisplayName")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the tax number.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("TaxNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? TaxNumber { get; set; }

        /// <summary>
        /// Gets or sets the registration number.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegistrationNumber")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? RegistrationNumber { get; set; }

        /// <summary>
        /// Gets or sets the registered location.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredLocation")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? RegisteredLocation { get; set; }

        /// <summary>
        /// Gets or sets the website.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Website")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string? Website { get; set; }

        /// <summary>
        /// Gets or sets mobile.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Mobile")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? Mobile { get; set; }

        /// <summary>
        /// Gets or sets telephone.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Telephone")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? Telephone { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Email")]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 5)]
        public string? Email { get; set; }

        /// <summary>
        /// Gets or sets the external source.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalSource")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalSource { get; set; }

        /// <summary>
        /// Gets or sets the external id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("ExternalId")]
        [System.ComponentModel.DataAnnotations.StringLength(40, MinimumLength = 1)]
        public string? ExternalId { get; set; }

        /// <summary>
        /// Gets or sets the account id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("AccountId")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid AccountId { get; set; } = default!;

        /// <summary>
        /// Gets or sets the registered country.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("RegisteredCountry")]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string? RegisteredCountry { get; set; }

        /// <summary>
        /// Gets or sets the country code. ISO 3166-1 alpha-2 country code.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CountryCode")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string CountryCode { get; set; } = default!;

        /// <summary>
        /// Gets or sets the template id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("TemplateId")]
        public System.Guid? TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the business type code.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("BusinessTypeCode")]
        public string? BusinessTypeCode { get; set; }

        [System.Text.Json.Serialization.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties 
        { 
            get => _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>());
            set => _additionalProperties = value;
        }

        /// <returns>The JSON representation of this instance.</returns>
        public string ToJson()
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Serialize<Business2>(this, options);
        }

        /// <param name="data">A well-formed JSON string.</param>
        /// <returns>A <see cref="Business2" /> instance.</returns>
        public static Business2 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Business2>(data, options)!;
        }
    }
}
