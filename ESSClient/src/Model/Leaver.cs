/*
 * Holds one leaver form as a data object whose properties map onto the JSON field names given in
 * the DataMember attributes, with a nested enum for the form's status. The full constructor copies
 * each optional argument into its property, the empty one serves a serialiser, and ToJson writes
 * the object back out. Every property is nullable, so absent fields stay null and are left out
 * again on output.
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
    /// A leaver form on the portal.
    /// </summary>
    [DataContract]
    public class Leaver
    {
        /// <summary>
        /// StringEnumConverter with these EnumMember values makes statuses travel as upper-case
        /// text like "AWAITINGAPPROVAL", while C# code uses the PascalCase names; renaming a member
        /// leaves the JSON unchanged, but changing its EnumMember value does not.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum LeaverStatusEnum
        {
            /// <summary>
            /// Numbering starts at 1, so no member has the value 0 that default(LeaverStatusEnum)
            /// would give; the LeaverStatus property is nullable instead.
            /// </summary>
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

            /// <summary>
            /// The wire text has no separator: InProgress travels as "INPROGRESS".
            /// </summary>
            [EnumMember(Value = "INPROGRESS")]
            InProgress = 7,

            [EnumMember(Value = "AWAITINGAPPROVAL")]
            AwaitingApproval = 8
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Leaver" /> class.
        /// </summary>
        public Leaver(Guid? id = default(Guid?), Guid? companyId = default(Guid?), Guid? employmentId = default(Guid?), string firstname = default(string), string surname = default(string), string niNumber = default(string), DateTime? dateOfBirth = default(DateTime?), DateTime? employmentEndDate = default(DateTime?), bool? deceased = default(bool?), LeaverStatusEnum? leaverStatus = default(LeaverStatusEnum?), string rejectReason = default(string), DateTime? created = default(DateTime?), DateTime? updated = default(DateTime?))
        {
            this.Id = id;
            this.CompanyId = companyId;
            this.EmploymentId = employmentId;
            this.Firstname = firstname;
            this.Surname = surname;
            this.NiNumber = niNumber;
            this.DateOfBirth = dateOfBirth;
            this.EmploymentEndDate = employmentEndDate;
            this.Deceased = deceased;
            this.LeaverStatus = leaverStatus;
            this.RejectReason = rejectReason;
            this.Created = created;
            this.Updated = updated;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Leaver()
        {
        }

        /// <summary>
        /// Unlike Employment, whose Id is a string, the identifiers here are Guid?, so the JSON
        /// value must be GUID text to be read into them.
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        public Guid? CompanyId { get; set; }

        [DataMember(Name = "employmentId", EmitDefaultValue = false)]
        public Guid? EmploymentId { get; set; }

        [DataMember(Name = "firstname", EmitDefaultValue = false)]
        public string Firstname { get; set; }

        [DataMember(Name = "surname", EmitDefaultValue = false)]
        public string Surname { get; set; }

        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        [DataMember(Name = "dateOfBirth", EmitDefaultValue = false)]
        public DateTime? DateOfBirth { get; set; }

        [DataMember(Name = "employmentEndDate", EmitDefaultValue = false)]
        public DateTime? EmploymentEndDate { get; set; }

        /// <summary>
        /// bool? keeps false apart from unknown: Deceased = false is written, and only null is
        /// dropped because of EmitDefaultValue = false.
        /// </summary>
        [DataMember(Name = "deceased", EmitDefaultValue = false)]
        public bool? Deceased { get; set; }

        [DataMember(Name = "leaverStatus", EmitDefaultValue = false)]
        public LeaverStatusEnum? LeaverStatus { get; set; }

        [DataMember(Name = "rejectReason", EmitDefaultValue = false)]
        public string RejectReason { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // As in Employment.ToJson, the attributes decide the field names and the omission of
            // nulls, and LeaverStatus is written as its EnumMember text.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
