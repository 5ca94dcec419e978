/*
 * Holds one timesheet as a data object that Newtonsoft.Json reads and writes by its DataContract
 * attributes: a header of id, employment id, date, status and note, plus a list of TimesheetRecord
 * entries. Every member is marked EmitDefaultValue = false, so ToJson leaves out any property that
 * is null.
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
    /// A timesheet an employee entered on the portal.
    /// </summary>
    [DataContract]
    public class Timesheet
    {
        /// <summary>
        /// The converter on the enum type makes each value travel as its EnumMember text wherever
        /// it is serialized; for example, Status = APPROVED is written as "APPROVED" rather than 3.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            [EnumMember(Value = "DRAFT")]
            DRAFT = 1,

            [EnumMember(Value = "SUBMITTED")]
            SUBMITTED = 2,

            [EnumMember(Value = "APPROVED")]
            APPROVED = 3,

            [EnumMember(Value = "REJECTED")]
            REJECTED = 4
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Timesheet" /> class.
        /// </summary>
        public Timesheet(string id = default(string), LowerCaseString employmentId = default(LowerCaseString), DateTime? timesheetDate = default(DateTime?), StatusEnum? status = default(StatusEnum?), string note = default(string), List<TimesheetRecord> records = default(List<TimesheetRecord>))
        {
            this.Id = id;
            this.EmploymentId = employmentId;
            this.TimesheetDate = timesheetDate;
            this.Status = status;
            this.Note = note;
            this.Records = records;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Timesheet()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// The property-level converter takes over both reading and writing of this value, so its
        /// JSON form is whatever LowerCaseStringJsonConverter produces, not the default object
        /// layout.
        /// </summary>
        [DataMember(Name = "employmentId", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString EmploymentId { get; set; }

        [DataMember(Name = "timesheetDate", EmitDefaultValue = false)]
        public DateTime? TimesheetDate { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        [DataMember(Name = "note", EmitDefaultValue = false)]
        public string Note { get; set; }

        /// <summary>
        /// A null list is omitted, while an empty one is written as [].
        /// </summary>
        [DataMember(Name = "records", EmitDefaultValue = false)]
        public List<TimesheetRecord> Records { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
