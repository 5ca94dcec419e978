namespace Common.Services.Uris
{
    /// <summary>
    /// Whether a file on the drive is ready: the service answers OK when it is and Accepted while
    /// it is still being prepared.
    /// </summary>
    public class filestatus : BaseUri
    {
        public string url { get; set; }
        public string datasetId { get; set; }
        public string folder { get; set; }
        public string filename { get; set; }

        protected override string GenerateUri()
        {
            return string.Format("{0}{1}/$drive/{2}/{3}/$status", url, datasetId, folder, filename);
        }
    }
}
