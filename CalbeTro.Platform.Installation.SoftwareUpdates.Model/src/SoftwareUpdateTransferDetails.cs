using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Progress of one update's download, as the pages show it.
    /// </summary>
    public class SoftwareUpdateTransferDetails : ISoftwareUpdateTransferDetails
    {
        public string FriendlyName { get; set; }
        public int PercentageComplete { get; set; }
        public double TimeTotal { get; set; }
        public double TimeRemaining { get; set; }
        public SoftwareUpdateTransferState State { get; set; }
        public uint ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public decimal BytesTransferred { get; set; }
        public decimal BytesRemaining { get; set; }
        public decimal BytesTotal { get; set; }
        public double DownloadRate { get; set; }
    }
}
