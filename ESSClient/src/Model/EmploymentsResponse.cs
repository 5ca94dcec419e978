using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// One page of a company's employments: NextToken asks for the page after it, PrevToken for the one
    /// before; both are null at the ends.
    /// </summary>
    [DataContract]
    public class EmploymentsResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmploymentsResponse" /> class.
        /// </summary>
        public EmploymentsResponse(List<Employment> items = default(List<Employment>), string nextToken = default(string), string prevToken = default(string))
        {
            this.Items = items;
            this.NextToken = nextToken;
            this.PrevToken = prevToken;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public EmploymentsResponse()
        {
        }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Employment> Items { get; set; }

        [DataMember(Name = "nextToken", EmitDefaultValue = false)]
        public string NextToken { get; set; }

        [DataMember(Name = "prevToken", EmitDefaultValue = false)]
        public string PrevToken { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
