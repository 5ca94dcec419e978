using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The time a timesheet records against one pay type.
    /// </summary>
    [DataContract]
    public class TimesheetRecord
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TimesheetRecord" /> class.
        /// </summary>
        public TimesheetRecord(string payTypeId = default(string), string payTypeName = default(string), decimal? hours = default(decimal?), decimal? mins = default(decimal?))
        {
            this.PayTypeId = payTypeId;
            this.PayTypeName = payTypeName;
            this.Hours = hours;
            this.Mins = mins;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public TimesheetRecord()
        {
        }

        [DataMember(Name = "payTypeId", EmitDefaultValue = false)]
        public string PayTypeId { get; set; }

        [DataMember(Name = "payTypeName", EmitDefaultValue = false)]
        public string PayTypeName { get; set; }

        [DataMember(Name = "hours", EmitDefaultValue = false)]
        public decimal? Hours { get; set; }

        [DataMember(Name = "mins", EmitDefaultValue = false)]
        public decimal? Mins { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
