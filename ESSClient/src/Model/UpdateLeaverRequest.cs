/*
 * Carries the payroll's answer to a leaver form: a status and, optionally, why it was rejected.
 * ToJson writes only the two [DataMember] properties, and either one is left out of the JSON while
 * it is null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The payroll's answer to a leaver form.
    /// </summary>
    [DataContract]
    public class UpdateLeaverRequest
    {
        /// <summary>
        /// Each status goes out as its EnumMember string, so Rejected is written as "REJECTED".
        /// Numbers start at 1, so 0 names no member.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum LeaverStatusEnum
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
        /// Initializes a new instance of the <see cref="UpdateLeaverRequest" /> class.
        /// </summary>
        public UpdateLeaverRequest(LeaverStatusEnum? leaverStatus = default(LeaverStatusEnum?), string rejectReason = default(string))
        {
            // Nothing ties RejectReason to a Rejected status; both values are stored exactly as
            // given.
            this.LeaverStatus = leaverStatus;
            this.RejectReason = rejectReason;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public UpdateLeaverRequest()
        {
        }

        [DataMember(Name = "leaverStatus", EmitDefaultValue = false)]
        public LeaverStatusEnum? LeaverStatus { get; set; }

        [DataMember(Name = "rejectReason", EmitDefaultValue = false)]
        public string RejectReason { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // The output holds only the non-null members, e.g. just "leaverStatus" when no reason
            // is set.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
