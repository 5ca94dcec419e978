/*
 * Postal address model whose JSON names differ from its property names: addressLine3 fills city,
 * addressLine4 fills state and postalCode fills postCode, while country keeps its own name.
 */
using Newtonsoft.Json;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class Address : IModel
    {
        [JsonProperty(PropertyName = "addressLine1")]
        public string address1 { get; set; }

        [JsonProperty(PropertyName = "addressLine2")]
        public string address2 { get; set; }

        [JsonProperty(PropertyName = "addressLine3")]
        public string city { get; set; }

        [JsonProperty(PropertyName = "addressLine4")]
        public string state { get; set; }

        [JsonProperty(PropertyName = "postalCode")]
        public string postCode { get; set; }

        public string country { get; set; }
    }
}
