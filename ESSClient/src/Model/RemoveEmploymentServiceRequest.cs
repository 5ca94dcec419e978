using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A portal service to take from an employee.
    /// </summary>
    [DataContract]
    public class RemoveEmploymentServiceRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ServiceEnum
        {
            [EnumMember(Value = "CONTRACTOR")]
            CONTRACTOR = 1,

            [EnumMember(Value = "CONTRACTOR_UMBRELLA")]
            CONTRACTOR_UMBRELLA = 2,

            [EnumMember(Value = "INCOME")]
            INCOME = 3,

            [EnumMember(Value = "P60")]
            P60 = 4,

            [EnumMember(Value = "UTILITY")]
            UTILITY = 5
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveEmploymentServiceRequest" /> class.
        /// </summary>
        public RemoveEmploymentServiceRequest(ServiceEnum? service = default(ServiceEnum?))
        {
            this.Service = service;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public RemoveEmploymentServiceRequest()
        {
        }

        [DataMember(Name = "service", EmitDefaultValue = false)]
        public ServiceEnum? Service { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
