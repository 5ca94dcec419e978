using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// One page of a company's starter forms: NextToken asks for the page after it, PreviousToken for the one
    /// before; both are null at the ends.
    /// </summary>
    [DataContract]
    public class StartersResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StartersResponse" /> class.
        /// </summary>
        public StartersResponse(List<Starter> items = default(List<Starter>), string nextToken = default(string), string previousToken = default(string))
        {
            this.Items = items;
            this.NextToken = nextToken;
            this.PreviousToken = previousToken;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public StartersResponse()
        {
        }

        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Starter> Items { get; set; }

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
