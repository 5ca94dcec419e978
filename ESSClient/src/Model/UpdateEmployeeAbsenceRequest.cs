using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The payroll's answer to an absence request.
    /// </summary>
    [DataContract]
    public class UpdateEmployeeAbsenceRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "PENDING")]
            Pending = 1,

            [EnumMember(Value = "APPROVED")]
            Approved = 2,

            [EnumMember(Value = "REJECTED")]
            Rejected = 3,

            [EnumMember(Value = "CANCELLED")]
            Cancelled = 4
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateEmployeeAbsenceRequest" /> class.
        /// </summary>
        public UpdateEmployeeAbsenceRequest(StatusEnum? status = default(StatusEnum?))
        {
            this.Status = status;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public UpdateEmployeeAbsenceRequest()
        {
        }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
