/*
 * Carries the payroll's answer to a starter form: a status and an optional reject reason. ToJson
 * writes them as JSON and leaves out any member that is null. It has the same shape as the leaver
 * answer, with three more statuses.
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
    /// The payroll's answer to a starter form.
    /// </summary>
    [DataContract]
    public class UpdateStarterRequest
    {
        /// <summary>
        /// Shares names and numbers 1 to 8 with LeaverStatusEnum but is a separate type; an
        /// explicit cast between the two keeps the number, so Rejected stays 4.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StarterStatusEnum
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
            AwaitingApproval = 8,

            /// <summary>
            /// Submitted, Checked and Uploaded (9 to 11) exist only in this enum, so casting them
            /// to LeaverStatusEnum gives values that enum does not name.
            /// </summary>
            [EnumMember(Value = "SUBMITTED")]
            Submitted = 9,

            [EnumMember(Value = "CHECKED")]
            Checked = 10,

            [EnumMember(Value = "UPLOADED")]
            Uploaded = 11
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateStarterRequest" /> class.
        /// </summary>
        public UpdateStarterRequest(StarterStatusEnum? starterStatus = default(StarterStatusEnum?), string rejectReason = default(string))
        {
            // Both values are stored as given, with no check that a reason comes only with
            // Rejected.
            this.StarterStatus = starterStatus;
            this.RejectReason = rejectReason;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public UpdateStarterRequest()
        {
        }

        [DataMember(Name = "starterStatus", EmitDefaultValue = false)]
        public StarterStatusEnum? StarterStatus { get; set; }

        [DataMember(Name = "rejectReason", EmitDefaultValue = false)]
        public string RejectReason { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Only non-null members appear in the indented output, each under its DataMember name.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
