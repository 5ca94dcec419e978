using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// P60s to create in one call; suppressemail stops the portal e-mailing the employees.
    /// </summary>
    [DataContract]
    public class CompanyIdP60sBody
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompanyIdP60sBody" /> class.
        /// </summary>
        public CompanyIdP60sBody(bool? suppressemail = default(bool?), List<CreateP60Request> p60s = default(List<CreateP60Request>))
        {
            this.SuppressEmail = suppressemail;
            this.P60s = p60s;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CompanyIdP60sBody()
        {
        }

        [DataMember(Name = "suppressemail", EmitDefaultValue = false)]
        public bool? SuppressEmail { get; set; }

        [DataMember(Name = "p60s", EmitDefaultValue = false)]
        public List<CreateP60Request> P60s { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
