/*
 * Holds the single token id string returned for a registration.
 */
namespace PensionProviders.AppServices.Providers
{
    public class RegistrationResponse
    {
        public string tokenId { get; set; }
    }
}
