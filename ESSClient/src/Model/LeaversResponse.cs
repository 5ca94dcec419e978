using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// One page of a company's leaver forms: NextToken asks for the page after it, PreviousToken for the one
    /// before; both are null at the ends.
    /// </summary>
    [DataContract]
    public class LeaversResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LeaversResponse" /> class.
        /// </summary>
        public LeaversResponse(List<Leaver> items = default(List<Leaver>), string nextToken = default(string), string previousToken = default(string))
        {
            this.Items = items;
            this.NextToken = nextToken;
            this.PreviousToken = previousToken;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public LeaversResponse()
        {
        }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Leaver> Items { get; set; }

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
