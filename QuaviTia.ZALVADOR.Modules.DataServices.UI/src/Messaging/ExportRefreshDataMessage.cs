using System.Collections.Generic;
using Common.UI.Messaging;
using PensionProviders.AppServices.Interfaces;

namespace DataServices.UI.Messaging
{
    /// <summary>
    /// Carries export statuses, grouped as the export status grid shows them. The four status lists
    /// start empty, so a receiver can enumerate them with no null check. AllExports, Connection,
    /// Provider and ExportType stay null or default until a sender assigns them.
    /// </summary>
    public class ExportRefreshDataMessage : BroadcastMessage
    {
        #region ctor

        public ExportRefreshDataMessage(RefreshDataMessageEnum messageId)
        {
            // MessageId can only be set here, so a receiver cannot change which refresh a message
            // stands for.
            MessageId = messageId;

            Unsent = new List<ExportStatusDTO>();
            Pending = new List<ExportStatusDTO>();
            Rejected = new List<ExportStatusDTO>();
            Completed = new List<ExportStatusDTO>();
            TotalCompletedExports = 0;
        }

        #endregion

        #region public

        public RefreshDataMessageEnum MessageId { get; private set; }

        public string Message { get; set; }

        /// <summary>
        /// All exports to display on the Export and Confirm statuses grid
        /// </summary>
        public ICollection<ExportStatusDTO> AllExports { get; set; }

        /// <summary>
        /// The collection of Unsent statuses to display on the export status grid
        /// </summary>
        public ICollection<ExportStatusDTO> Unsent { get; set; }

        /// <summary>
        /// The collection of Pending statuses to display on the export status grid
        /// </summary>
        public ICollection<ExportStatusDTO> Pending { get; set; }

        /// <summary>
        /// The collection of rejected exports to display on the export status grid
        /// </summary>
        public ICollection<ExportStatusDTO> Rejected { get; set; }

        /// <summary>
        /// The Completed statuses to confirm
        /// </summary>
        public ICollection<ExportStatusDTO> Completed { get; set; }

        /// <summary>
        /// The total records from the Export call - do not use to show on screen
        /// </summary>
        public int TotalCompletedExports { get; set; }

        /// <summary>
        /// The connection to the pension provider.
        /// </summary>
        public DriveInfoDTO Connection { get; set; }

        /// <summary>
        /// The provider that has been selected
        /// </summary>
        public string Provider { get; set; }

        public ImportExportRequestType ExportType { get; set; }

        /// <summary>
        /// Flags if the rejected export should be removed prior to sending
        /// </summary>
        public bool RemoveRejected { get; set; }

        #endregion
    }
}
