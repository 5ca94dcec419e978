using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A document whose upload the portal has taken.
    /// </summary>
    [DataContract]
    public class CompleteDocumentResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompleteDocumentResponse" /> class.
        /// </summary>
        public CompleteDocumentResponse(Guid? id = default(Guid?))
        {
            this.Id = id;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CompleteDocumentResponse()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
