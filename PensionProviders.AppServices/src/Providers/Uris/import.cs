/*
 * Joins url, datasetId and "/$request/import" with no separator added, so url needs its own
 * trailing slash.
 */
using Common.Services.Uris;

namespace PensionProviders.AppServices.Providers.Uris
{
    public class import : BaseUri
    {
        public string url { get; set; }
        public string datasetId { get; set; }

        protected override string GenerateUri()
        {
            return string.Format("{0}{1}/$request/import", url, datasetId);
        }
    }
}
