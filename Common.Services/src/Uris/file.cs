namespace Common.Services.Uris
{
    /// <summary>
    /// A file in a folder of a dataset on the drive.
    /// </summary>
    public class @file : BaseUri
    {
        public string url { get; set; }
        public string datasetId { get; set; }
        public string folder { get; set; }
        public string filename { get; set; }

        /// <summary>
        /// url must end with a separator, since datasetId is appended directly.
        /// </summary>
        protected override string GenerateUri()
        {
            return string.Format("{0}{1}/$drive/{2}/{3}", url, datasetId, folder, filename);
        }
    }
}
