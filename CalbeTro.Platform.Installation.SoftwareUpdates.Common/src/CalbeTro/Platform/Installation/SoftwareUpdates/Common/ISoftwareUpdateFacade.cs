/*
 * Contract for the update engine. It holds settings, a ticket table keyed by Guid, and Guid lists
 * of updates to download and to install, with methods to check, transfer, validate, install and
 * clean up updates. TransferSoftwareUpdates and InstallSoftwareUpdates take a sender and
 * DoWorkEventArgs, matching the BackgroundWorker DoWork signature, so they can run as background
 * work. Download results and errors are reported through the two events. Further members handle
 * log text, cached feeds, and per-product version and ping bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;


namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public interface ISoftwareUpdateFacade
	{
		event SoftwareUpdateDownloadedHandler SoftwareUpdatesTransferred;
		event SoftwareUpdateTransferErrorHandler SoftwareUpdatesTransferError;

		ISoftwareUpdateServiceSettings Settings 
		{ 
			get;
			set;
		}

        Dictionary<System.Guid, ISoftwareUpdateTicket> SoftwareUpdateTickets
		{ 
			get; 
			set;
		}

		List<System.Guid> SoftwareUpdatesToDownload
		{
			get;
			set;
		}


		List<System.Guid> SoftwareUpdatesToInstall
		{
			get;
			set;

		}

		IWebProxy GetWebProxy();


        /// <summary>
        /// Callers that omit the type get CheckUpdates.
        /// </summary>
        List<ISoftwareUpdateTicket> CheckForSoftwareUpdates(bool bForegroundDownload, CheckForUpdatesType type = CheckForUpdatesType.CheckUpdates);

		bool CanTransferSoftwareUpdates();
		bool IsTransferingSoftwareUpdates();
		void StartTransferringSoftwareUpdates();

		List<ISoftwareUpdateTicket> TransferSoftwareUpdates(object sender, DoWorkEventArgs e);

        bool ReviewSoftwareUpdates();
        void CancelSoftwareUpdateTransers();

        bool CanValidateSoftwareUpdates();
        /// <summary>
        /// The boolean gives the overall result, and the out parameter names the ticket that
        /// failed.
        /// </summary>
        bool ValidateSoftwareUpdates(out ISoftwareUpdateTicket oFailedSoftwareUpdateTicket);
        bool ValidateSoftwareUpdate(ISoftwareUpdateTicket oSoftwareUpdateTicket);

        bool CanInstallSoftwareUpdates();
		int InstallSoftwareUpdates(object sender, DoWorkEventArgs e);
        ISoftwareUpdateTransferDetails GetSoftwareUpdateTransferDetails(Guid oTransferID);

		void CleanUpSoftwareUpdateTickets();

		bool RestartRequired
		{
			get;
			set;
		}

        string GetSDKLogMsg();
        void ClearSDKLogMsg();

        void CheckForFeeds(System.DateTime dtFrom);
        List<KeyValuePair<string, string>> GetCachedFeeds();

        string GetCurrentProductVersion(string strProductID);
        string GetReportedProductVersion(string strProductID);
        void SetReportedProductVersion(string strProductID);
        void SetUpdateFrequencyOverride(string strProductID);
        bool CanPingNow(string strProductID);
    }
}
