namespace Common.Services.Uris
{
    /// <summary>
    /// A folder of a dataset on the drive.
    /// </summary>
    public class folder : BaseUri
    {
        public string url { get; set; }
        public string datasetId { get; set; }
        public string folderName { get; set; }

        /// <summary>
        /// url must end with a separator, since datasetId is appended directly.
        /// </summary>
        protected override string GenerateUri()
        {
            return string.Format("{0}{1}/$drive/{2}", url, datasetId, folderName);
        }
    }
}
