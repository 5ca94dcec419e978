namespace PensionProviders.AppServices.Uris
{
    public class providerinfo : Common.Services.Uris.BaseUri
    {
        public string url { get; set; }
        private string query;

        protected override string GenerateUri()
        {
            return url + "providerinfo" + query;
        }

        public providerinfo Provider(string provider)
        {
            // Builder-style: appends the provider query argument after the path and returns this
            // instance so further calls can chain.
            query = AddQueryFormatter(query);
            query = string.Format("{0}provider={1}", query, provider);
            return this;
        }

        public providerinfo Page(int page, int pageSize)
        {
            // Appends the page wanted and its size, chained like Provider.
            query = AddQueryFormatter(query);
            query = string.Format("{0}page={1}&pageSize={2}", query, page, pageSize);
            return this;
        }
    }
}
