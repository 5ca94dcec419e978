using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A deduction line of a payslip.
    /// </summary>
    [DataContract]
    public class Deduction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Deduction" /> class.
        /// </summary>
        public Deduction(string description = default(string), decimal? hours = default(decimal?), decimal? rate = default(decimal?), decimal? total = default(decimal?))
        {
            this.Description = description;
            this.Hours = hours;
            this.Rate = rate;
            this.Total = total;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Deduction()
        {
        }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "hours", EmitDefaultValue = false)]
        public decimal? Hours { get; set; }

        [DataMember(Name = "rate", EmitDefaultValue = false)]
        public decimal? Rate { get; set; }

        [DataMember(Name = "total", EmitDefaultValue = false)]
        public decimal? Total { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
