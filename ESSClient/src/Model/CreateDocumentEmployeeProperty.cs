using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The employee a document is for.
    /// </summary>
    [DataContract]
    public class CreateDocumentEmployeeProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDocumentEmployeeProperty" /> class.
        /// </summary>
        public CreateDocumentEmployeeProperty(LowerCaseString id = default(LowerCaseString), string name = default(string), string email = default(string))
        {
            this.Id = id;
            this.Name = name;
            this.Email = email;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreateDocumentEmployeeProperty()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString Id { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
