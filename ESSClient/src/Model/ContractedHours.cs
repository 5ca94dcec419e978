using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The hours a starter is contracted for.
    /// </summary>
    [DataContract]
    public class ContractedHours
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContractedHours" /> class.
        /// </summary>
        public ContractedHours(string hoursPeriod = default(string), decimal? hours = default(decimal?))
        {
            this.HoursPeriod = hoursPeriod;
            this.Hours = hours;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public ContractedHours()
        {
        }

        [DataMember(Name = "hoursPeriod", EmitDefaultValue = false)]
        public string HoursPeriod { get; set; }

        [DataMember(Name = "hours", EmitDefaultValue = false)]
        public decimal? Hours { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
