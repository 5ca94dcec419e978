/*
 * Access-token model whose token property maps to the JSON name jwt.
 */
using Newtonsoft.Json;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class AccessToken : IModel
    {
        [JsonProperty(PropertyName = "jwt")]
        public string token { get; set; }       
    }
}
