using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// One page of a company's employee updates: NextToken asks for the page after it, PreviousToken for the one
    /// before; both are null at the ends.
    /// </summary>
    [DataContract]
    public class EmployeeUpdatesResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeeUpdatesResponse" /> class.
        /// </summary>
        public EmployeeUpdatesResponse(List<EmployeeUpdate> items = default(List<EmployeeUpdate>), string nextToken = default(string), string previousToken = default(string))
        {
            this.Items = items;
            this.NextToken = nextToken;
            this.PreviousToken = previousToken;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public EmployeeUpdatesResponse()
        {
        }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<EmployeeUpdate> Items { get; set; }

        [DataMember(Name = "nextToken", EmitDefaultValue = false)]
        public string NextToken { get; set; }

        [DataMember(Name = "previousToken", EmitDefaultValue = false)]
        public string PreviousToken { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
