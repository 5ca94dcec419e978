using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A loan repayment taken on a payslip.
    /// </summary>
    [DataContract]
    public class Loan
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Loan" /> class.
        /// </summary>
        public Loan(string description = default(string), decimal? total = default(decimal?))
        {
            this.Description = description;
            this.Total = total;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Loan()
        {
        }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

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
