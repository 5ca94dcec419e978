using System;
using System.Collections.Generic;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// One update found by a check: what it is, where it comes from, how to verify it and how far
    /// it has got. Tickets are kept in the repository between runs.
    /// </summary>
    [Serializable]
    public class SoftwareUpdateTicket : ISoftwareUpdateTicket
    {
        private Guid _oID = Guid.NewGuid();
        private List<CalbeTro.Platform.Common.Attribute> _oAttributes = new List<CalbeTro.Platform.Common.Attribute>();

        public Guid ID
        {
            get { return _oID; }
            set { _oID = value; }
        }

        public Guid TransferID { get; set; }
        public string UpdateID { get; set; }
        public string FriendlyName { get; set; }
        public string Description { get; set; }
        public string ProductID { get; set; }
        public string VersionNumber { get; set; }
        public string URI { get; set; }
        public string Filename { get; set; }
        public long Filesize { get; set; }
        public string SoftwareUpdateSignature { get; set; }
        public string SoftwareUpdateSignatureType { get; set; }

        public List<CalbeTro.Platform.Common.Attribute> Attributes
        {
            get { return _oAttributes; }
            set { _oAttributes = value ?? new List<CalbeTro.Platform.Common.Attribute>(); }
        }

        public bool ForegroundDownload { get; set; }
        public SoftwareUpdateTicketState State { get; set; }

        public override string ToString()
        {
            return string.Format("{0} {1} ({2})", FriendlyName, VersionNumber, State);
        }
    }
}
