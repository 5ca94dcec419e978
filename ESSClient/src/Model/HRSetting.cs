using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// HR settings of a company: the sub-domain its HR site is reached at.
    /// </summary>
    [DataContract]
    public class HRSetting
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HRSetting" /> class.
        /// </summary>
        public HRSetting(string subDomain = default(string))
        {
            this.SubDomain = subDomain;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public HRSetting()
        {
        }

        [DataMember(Name = "subDomain", EmitDefaultValue = false)]
        public string SubDomain { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
