using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A tax year the portal knows, named like "2023/2024".
    /// </summary>
    [DataContract]
    public class TaxYear
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaxYear" /> class.
        /// </summary>
        public TaxYear(string id = default(string), string taxYear = default(string))
        {
            this.Id = id;
            this._TaxYear = taxYear;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public TaxYear()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "taxYear", EmitDefaultValue = false)]
        public string _TaxYear { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
