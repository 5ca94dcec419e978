
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Anonymous193 
    {
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties;


        /// <summary>
        /// ID of the relationship type.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Id")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Name of the relationship type.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Name")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(50, MinimumLength = 1)]
        public string Name { get; set; }

        /// <summary>
        /// Direction of the relationship. i.e. [child] is manager of [parent]
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("Direction")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public Direction6 Direction { get; set; }

        /// <summary>
        /// Used for custom implementation clients (e.g. frontend applications) to determine which contact relation types to display to the connected API user.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UiHints")]
        [System.ComponentModel.DataAnnotations.Required()]
        public string UiHints { get; set; }

        /// <summary>
        /// Specific order the object should be shown in respect to other these objects.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("DisplayOrder")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Unix timestamp that indicates when the record was created.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("CreatedAt")]
        public long CreatedAt { get; set; }

        /// <summary>
        /// Unix timestamp that can indicate when the record was updated. Null if never updated.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("UpdatedAt")]
        public System.Nullable<long> UpdatedAt { get; set; }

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

        public static Anonymous193 FromJson(string data)
        {
            var options = new System.Text.Json.JsonSerializerOptions();
            return System.Text.Json.JsonSerializer.Deserialize<Anonymous193>(data, options);
        }
    }
}
