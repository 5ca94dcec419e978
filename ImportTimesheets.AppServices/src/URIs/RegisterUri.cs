/*
 * Builds the admin registration URL. With no token id, the base URL is returned as set; otherwise
 * the register path and the token id are appended to it.
 */
using Common.Services.Uris;

namespace ImportTimesheets.AppServices.URIs
{
    /// <summary>
    /// Url for register admin
    /// </summary>
    public class RegisterUri : BaseUri 
    {
        private string base_url;
        /// <summary>
        /// Sets the base url for management console requests
        /// </summary>
        public string url
        {
            get
            {
                return base_url;
            }
            set
            {
                base_url = value;
                if (base_url != null && base_url.Length > 0)
                {
                    if (base_url.LastIndexOf('/') != base_url.Length - 1)
                    {
                        base_url += "/";
                    }
                }
            }
        }

        public string tokenId { get; set; }
        
        protected override string GenerateUri()
        {
            if (string.IsNullOrEmpty(tokenId))
            {
                return url;
            }
            return base_url + "api/1.0/timesheets/register/" + tokenId;
        }
    }
}
