/*
 * Holds the scope, user, audience and client identifiers handed to the cloud ID token service,
 * with public setters for each.
 */
namespace Common.Services.Interfaces.CloudId
{
    public class CloudIdContext : ICloudIdContext
    {
        public string Scope { get; set; }
        public string UserId { get; set; }
        public string Audience { get; set; }
        public string ClientId { get; set; }

        /// <summary>
        /// Starts every identifier as an empty string, so a new context never returns null.
        /// </summary>
        public CloudIdContext()
        {
            Scope = string.Empty;
            UserId = string.Empty;
            Audience = string.Empty;
            ClientId = string.Empty;
        }
    }
}
