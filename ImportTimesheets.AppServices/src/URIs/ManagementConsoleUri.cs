using Common.Services.Uris;

namespace ImportTimesheets.AppServices.URIs
{
    /// <summary>
    /// Sets the url needed for the management console
    /// </summary>
    public class ManagementConsoleUri : BaseUri
    {
        /// <summary>
        /// Sets the base url for management console requests
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Generates the url used
        /// </summary>
        /// <returns></returns>
        protected override string GenerateUri()
        {
            // Returned as is with no trailing slash handling, unlike RegisterUri.
            return url;
        }
    }
}
