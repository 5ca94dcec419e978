/*
 * Builds the address for one request within a dataset, adding folderPath as a second query
 * parameter only when it is non-empty. Values are inserted unescaped.
 */
using Common.Services.Uris;

namespace PensionProviders.AppServices.Providers.Uris
{
    public class delete : BaseUri
    {
        public string url { get; set; }
        public string datasetId { get; set; }
        public string requestId { get; set; }
        public string provider { get; set; }
        public string folderPath { get; set; }

        protected override string GenerateUri()
        {
            // For url "u/", datasetId "d", requestId "r" and provider "p", this gives
            // "u/d/$request/r?provider=p"; a non-empty folderPath adds "&folderPath=" and its
            // value.
            if (string.IsNullOrEmpty(folderPath))
            {
                return string.Format("{0}{1}/$request/{2}?provider={3}", url, datasetId, requestId, provider);
            }
            return string.Format("{0}{1}/$request/{2}?provider={3}&folderPath={4}", url, datasetId, requestId, provider, folderPath);
        }
    }
}
