using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// What a document is about.
    /// </summary>
    [DataContract]
    public class CreateDocumentRequestProperties
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDocumentRequestProperties" /> class.
        /// </summary>
        public CreateDocumentRequestProperties(CreateDocumentEmployeeProperty employee = default(CreateDocumentEmployeeProperty))
        {
            this.Employee = employee;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreateDocumentRequestProperties()
        {
        }

        [DataMember(Name = "employee", EmitDefaultValue = false)]
        public CreateDocumentEmployeeProperty Employee { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
