/*
 * Organisation model with its id, company id list, CRM id, admin email, country, language and
 * name. The token property maps to the JSON name primarySigningKey.
 */
using Newtonsoft.Json;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class Organisation : IModel
    {
        public string organisationId { get; set; }
        public string[] companies { get; set; }
        [JsonProperty(PropertyName = "primarySigningKey")]
        public string token { get; set; }

        public string sageCRMId { get; set; }
        public string adminEmail { get; set; }
        public string primaryCountry { get; set; }
        public string defaultLanguage { get; set; }
        public string name { get; set; }
    }
}
