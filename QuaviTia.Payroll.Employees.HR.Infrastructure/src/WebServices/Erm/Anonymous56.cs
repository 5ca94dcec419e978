namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm {
    using System = global::System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous56 
    {
        private IDictionary<string, object> _additionalProperties;
        [JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }
        [JsonPropertyName("EntityType")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(10, MinimumLength = 2)]
        public string EntityType { get; set; }
        [JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string Name { get; set; }
        [JsonPropertyName("PropertySchema")]
        [System.ComponentModel.DataAnnotations.Required]
        public string PropertySchema { get; set; }
        [JsonPropertyName("Grouping")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength = 1)]
        public string Grouping { get; set; }
        [JsonPropertyName("DisplayOrder")]
        public int DisplayOrder { get; set; }
        [JsonPropertyName("IsRegistered")]
        public bool IsRegistered { get; set; }
        [JsonPropertyName("IsDefault")]
        public bool IsDefault { get; set; }
        [JsonPropertyName("IsUnclassified")]
        public bool IsUnclassified { get; set; }
        [JsonPropertyName("UiHints")]
        [System.ComponentModel.DataAnnotations.Required]
        public string UiHints { get; set; }
        [JsonPropertyName("Legislation")]
        public Legislation Legislation { get; set; }
        [JsonPropertyName("BusinessTemplate")]
        public BusinessTemplate BusinessTemplate { get; set; }
        [JsonPropertyName("CompanyTypes")]
        public System.Collections.Generic.ICollection<CompanyTypes> CompanyTypes { get; set; }
        [JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }
        [JsonPropertyName("UpdatedAt")]
        public long? UpdatedAt { get; set; }
        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties
        {
            get { return _additionalProperties ?? (_additionalProperties = new Dictionary<string, object>()); }
            set { _additionalProperties = value; }
        }

        /// <returns>A System.String containing the JSON representation of this <see cref="Anonymous56"/>.</returns>
        public string ToJson() {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Serialize(this, options);
        }
    
    
    
        /// <summary>Creates a new <see cref="Anonymous56" /> from a JSON string.</summary>
        /// <param name="data">The JSON data.</param>
        /// <exception cref="System.Text.Json.JsonException">The JSON data was invalid.</exception>
        /// <returns>A new <see cref="Anonymous56" />.</returns>
        public static Anonymous56 FromJson(string data) {
            var options = new JsonSerializerOptions();
            return JsonSerializer.Deserialize<Anonymous56>(data, options);
        }
    }
    }
