/*
 * Appends storedata directly to url, so url must end with its separator; "base/" gives
 * "base/storedata".
 */
using Common.Services.Uris;

namespace PensionProviders.AppServices.Providers.Uris
{
    public class RegistrationRequestUri : BaseUri
    {
        public string url { get; set; }

        protected override string GenerateUri()
        {
            return string.Format("{0}storedata", url);
        }
    }
}
