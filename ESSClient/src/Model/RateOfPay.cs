using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The rate a starter is paid at.
    /// </summary>
    [DataContract]
    public class RateOfPay
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RateOfPay" /> class.
        /// </summary>
        public RateOfPay(string ratePeriod = default(string), decimal? rate = default(decimal?))
        {
            this.RatePeriod = ratePeriod;
            this.Rate = rate;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public RateOfPay()
        {
        }

        [DataMember(Name = "ratePeriod", EmitDefaultValue = false)]
        public string RatePeriod { get; set; }

        [DataMember(Name = "rate", EmitDefaultValue = false)]
        public decimal? Rate { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
