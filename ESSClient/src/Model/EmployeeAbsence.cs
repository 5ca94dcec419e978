/*
 * Holds one absence record in the shape of the portal's JSON. All fourteen members are nullable,
 * set either by the constructor, which copies each argument across, or by Json.NET through the
 * parameterless constructor and the setters. The nested StatusEnum maps the upper-case status text
 * to Pascal-case C# names.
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
    /// An absence an employee asked for on the portal.
    /// </summary>
    [DataContract]
    public class EmployeeAbsence
    {
        /// <summary>
        /// Unlike DocumentTrackingResponse.StatusEnum, whose names match their text, these C# names
        /// are Pascal case while the wire text stays upper case, e.g. Approved is written as
        /// APPROVED; values start at 1, so 0 is no status.
        /// </summary>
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
        /// Initializes a new instance of the <see cref="EmployeeAbsence" /> class.
        /// </summary>
        public EmployeeAbsence(Guid? id = default(Guid?), Guid? companyId = default(Guid?), Guid? employmentId = default(Guid?), int? externalHrAbsenceId = default(int?), string absenceType = default(string), bool? paid = default(bool?), string requestType = default(string), string units = default(string), float? requestedAmount = default(float?), DateTime? startDate = default(DateTime?), DateTime? endDate = default(DateTime?), DateTime? updated = default(DateTime?), DateTime? created = default(DateTime?), StatusEnum? status = default(StatusEnum?))
        {
            this.Id = id;
            this.CompanyId = companyId;
            this.EmploymentId = employmentId;
            this.ExternalHrAbsenceId = externalHrAbsenceId;
            this.AbsenceType = absenceType;
            this.Paid = paid;
            this.RequestType = requestType;
            this.Units = units;
            this.RequestedAmount = requestedAmount;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.Updated = updated;
            this.Created = created;
            this.Status = status;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public EmployeeAbsence()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        public Guid? CompanyId { get; set; }

        [DataMember(Name = "employmentId", EmitDefaultValue = false)]
        public Guid? EmploymentId { get; set; }

        /// <summary>
        /// An int?, unlike the Guid? ids above; null leaves the key out.
        /// </summary>
        [DataMember(Name = "externalHrAbsenceId", EmitDefaultValue = false)]
        public int? ExternalHrAbsenceId { get; set; }

        [DataMember(Name = "absenceType", EmitDefaultValue = false)]
        public string AbsenceType { get; set; }

        [DataMember(Name = "paid", EmitDefaultValue = false)]
        public bool? Paid { get; set; }

        /// <summary>
        /// AbsenceType, RequestType and Units are plain strings, not enums, so any text the portal
        /// sends is accepted without a parse error.
        /// </summary>
        [DataMember(Name = "requestType", EmitDefaultValue = false)]
        public string RequestType { get; set; }

        [DataMember(Name = "units", EmitDefaultValue = false)]
        public string Units { get; set; }

        /// <summary>
        /// A float?, not decimal as in Deduction, so a fractional amount such as 0.1 is held only
        /// approximately.
        /// </summary>
        [DataMember(Name = "requestedAmount", EmitDefaultValue = false)]
        public float? RequestedAmount { get; set; }

        /// <summary>
        /// StartDate and EndDate are DateTime? with no converter, so ToJson writes them in ISO 8601
        /// form and keeps any time of day as well as the date.
        /// </summary>
        [DataMember(Name = "startDate", EmitDefaultValue = false)]
        public DateTime? StartDate { get; set; }

        [DataMember(Name = "endDate", EmitDefaultValue = false)]
        public DateTime? EndDate { get; set; }

        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Nullable, so a record with no status holds null here, not Pending.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            // Writes only [DataMember] members, leaving out null ones, as indented JSON.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
