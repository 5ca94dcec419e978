namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class V2GetClientKeyDate 
    {
    
        /// <summary>The record id.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

    
        /// <summary>The client key date name.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^[A-Za-z0-9._-]{1,50}$")]
        public string Name { get; set; } 

    
        /// <summary>The date on which the change occurred.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("KeyDate")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset KeyDate { get; set; }

    
        /// <summary>The State of the ClientKeyDate record.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("State")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public V2GetClientKeyDateState State { get; set; }

    
        /// <summary> The time the resource was created.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }

    
        /// <summary>The user that created the resource. ONLY AVAILABLE FOR ADMIN USERS.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedBy")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string CreatedBy { get; set; }

    
        /// <summary>The time the resource was last updated.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

    
        /// <summary>The user that last updated the resource. ONLY AVAILABLE FOR ADMIN USERS.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string UpdatedBy { get; set; }

    
        /// <summary>The time the resource was deleted.</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedAt")]
        public System.DateTimeOffset? DeletedAt { get; set; }

    
        /// <summary>the user that deleted the resource. ONLY AVAILABLE FOR ADMIN USERS</summary>
        [System.Text.Json.Serialization.JsonPropertyName("DeletedBy")]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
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
        
        public static V2GetClientKeyDate FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions{ }; 
            return System.Text.Json.JsonSerializer.Deserialize<V2GetClientKeyDate>(data, options);
        }
    }
}
