using System;
using System.Collections.Generic;
using System.Net;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.Transfer
{
    public delegate void TransferCompletedHandler(object oSender, TransferCompletedEventArgs oArgs);
    public delegate void TransferErrorHandler(object oSender, TransferErrorEventArgs oArgs);
    public delegate void TransferProgressHandler(object oSender, TransferProgressEventArgs oArgs);

    /// <summary>
    /// States of a transfer, one for each state of the job behind it.
    /// </summary>
    public enum TransferState
    {
        Queued,
        Connecting,
        Transferring,
        Suspended,
        Errors,
        TransientError,
        Transferred,
        Acknowledged,
        Cancelled
    }

    /// <summary>
    /// Downloads update files in the background: one transfer per ticket, identified by the Guid
    /// CreateTransfer returns, downloaded into TransferRepository and moved to CompletedRepository
    /// when completed.
    /// </summary>
    public interface ITransferController
    {
        event TransferCompletedHandler TransferCompleted;
        event TransferErrorHandler TransferError;
        event TransferProgressHandler TransferProgress;

        string TransferRepository { get; set; }
        string CompletedRepository { get; set; }
        List<Guid> Transfers { get; }
        IWebProxy WebProxy { get; set; }

        void SuspendAll();
        void ResumeAll();
        void CancelAll();
        void CompleteAll();

        bool HasResumedTransfer(Guid oTransferID);
        bool CanResumeTransfer(Guid oTransferID);
        bool CanSuspendTransfer(Guid oTransferID);
        bool CanCompleteTransfer(Guid oTransferID);
        bool CanCancelTransfer(Guid oTransferID);
        bool CanDeleteTransfer(Guid oTransferID);

        Guid CreateTransfer(ISoftwareUpdateTicket oSoftwareUpdateTicket);
        void SuspendTransfer(Guid oTransferID);
        void ResumeTransfer(Guid oTransferID);
        void CancelTransfer(Guid oTransferID);
        void CompleteTransfer(Guid oTransferID);

        List<ITransferStatistics> GetAllTransferStatistics();
        ITransferStatistics GetTransferStatistics(Guid oTransferID);
    }

    /// <summary>
    /// A point-in-time snapshot of one transfer. Times are in seconds, sizes in bytes and rates in
    /// bytes per second.
    /// </summary>
    public interface ITransferStatistics
    {
        Guid TransferID { get; set; }
        string FriendlyName { get; set; }
        string Description { get; set; }
        TransferState TransferState { get; set; }
        DateTime StartTime { get; set; }
        DateTime Now { get; set; }
        double TimeElapsed { get; set; }
        double TimeRemaining { get; set; }
        double TimeTotal { get; set; }
        decimal BytesTransferred { get; set; }
        decimal BytesTotal { get; set; }
        decimal BytesRemaining { get; set; }
        double DownloadRate { get; set; }
        uint ErrorCode { get; set; }
        string ErrorDescription { get; set; }
    }
}
