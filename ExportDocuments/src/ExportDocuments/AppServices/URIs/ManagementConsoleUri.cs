/*
 * A BaseUri whose generated address is exactly its url property.
 */
using Common.Services.Uris;

namespace ExportDocuments.AppServices.URIs
{
    public class ManagementConsoleUri : BaseUri
    {
        public string url { get; set; }

        protected override string GenerateUri()
        {
            return url;
        }
    }
}
