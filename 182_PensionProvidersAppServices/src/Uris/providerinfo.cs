namespace PensionProviders.AppServices.Uris
{
    public class providerinfo : Common.Services.Uris.BaseUri
    {
        public string url { get; set; }

        protected override string GenerateUri()
        {
            return url + "providerinfo";
        }

        public providerinfo Provider(string provider)
        {
            // Builder-style: appends the provider query argument to url and returns this instance
            // so further calls can chain.
            url = AddQueryFormatter(url);
            url = string.Format("{0}provider={1}", url, provider);
            return this;
        }

        public providerinfo Page(int page, int pageSize)
        {
            // Appends the page wanted and its size, chained like Provider.
            url = AddQueryFormatter(url);
            url = string.Format("{0}page={1}&pageSize={2}", url, page, pageSize);
            return this;
        }
    }
}
