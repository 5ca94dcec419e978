namespace SDK.DataProvision.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Starts with an empty row list and a default header object, so validators can loop over Rows
    /// without null checks.
    /// </summary>
    public class FileData<THeaderFooter, TRecordData> : IFileData<THeaderFooter, TRecordData> where THeaderFooter : new()
    {
        public FileData()
        {
            Rows = new List<TRecordData>();
            AdditionalData = new THeaderFooter();
        }

        // additional data required for export
        public THeaderFooter AdditionalData { get; set; }

        /// <summary>
        /// A collection of exportable pension data.
        /// </summary>
        public List<TRecordData> Rows { get; set; }
    }
}
