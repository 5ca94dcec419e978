using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A portal user to add to a company.
    /// </summary>
    [DataContract]
    public class CreatePersonRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePersonRequest" /> class.
        /// </summary>
        public CreatePersonRequest(string email = default(string))
        {
            this.Email = email;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreatePersonRequest()
        {
        }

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
