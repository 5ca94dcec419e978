/*
 * Extends Organisation with a signingKey, mapped from primarySigningKey, and a t2 value.
 */
using Newtonsoft.Json;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class PendingOrganisation : Organisation
    {
        [JsonProperty(PropertyName = "primarySigningKey")]
        public string signingKey { get; set; }
        public string t2 { get; set; }
    }
}
