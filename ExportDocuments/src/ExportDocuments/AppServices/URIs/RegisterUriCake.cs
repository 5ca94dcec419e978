/*
 * Builds a registration address on the cakehr path. With a token it gives
 * base/api/1.0/cakehr/register/{token} followed by any additional parameters verbatim; without a
 * token it gives the base url.
 */
using Common.Services.Uris;

namespace ExportDocuments.AppServices.URIs
{
    public class RegisterUriCake : BaseUri
    {
        private string base_url;
        public string url
        {
            get
            {
                return base_url;
            }
            set
            {
                base_url = value;
                // ensure that base_url always ends in '/'
                if (base_url != null && base_url.Length > 0 && base_url.LastIndexOf('/') != base_url.Length-1)
                    base_url = base_url + '/';
            }
        }

        public string tokenId { get; set; }

        public string additionalParameters { get; set; }

        protected override string GenerateUri()
        {
            if (!string.IsNullOrEmpty(tokenId))
                return $"{base_url}api/1.0/cakehr/register/{tokenId}{(!string.IsNullOrEmpty(additionalParameters) ? additionalParameters : string.Empty)}";
                
            return url;
        }
    }
}
