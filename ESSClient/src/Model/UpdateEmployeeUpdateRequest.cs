using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The payroll's answer to an employee update.
    /// </summary>
    [DataContract]
    public class UpdateEmployeeUpdateRequest
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "NEW")]
            New = 1,

            [EnumMember(Value = "EXPORTED")]
            Exported = 2,

            [EnumMember(Value = "ACCEPTED")]
            Accepted = 3,

            [EnumMember(Value = "REJECTED")]
            Rejected = 4,

            [EnumMember(Value = "CANCELLED")]
            Cancelled = 5,

            [EnumMember(Value = "COMPLETE")]
            Complete = 6,

            [EnumMember(Value = "INPROGRESS")]
            InProgress = 7,

            [EnumMember(Value = "AWAITINGAPPROVAL")]
            AwaitingApproval = 8
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateEmployeeUpdateRequest" /> class.
        /// </summary>
        public UpdateEmployeeUpdateRequest(StatusEnum? status = default(StatusEnum?))
        {
            this.Status = status;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public UpdateEmployeeUpdateRequest()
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
