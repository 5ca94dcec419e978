/*
 * Enumerations for the install checkpoint, the stages of a transfer, a ticket and an installation,
 * and the kind of update check; several are serializable and some pin explicit integer values.
 */
using System;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	[System.Serializable]
	public enum ApplicationCheckpoint : int
	{
		Startup = 0,
		Shutdown = 1,
		WhenAvailable = 2
	}

	[System.Serializable]
	public enum SoftwareUpdateTransferState : int
	{
		Waiting,
		Downloading,
		Downloaded,
		Failed
	}

	public enum SoftwareUpdateTicketState : int
	{
		AwaitingDownload,
		Downloading,
		Downloaded,
		Validating,
		Validated,
		Invalid,
		Installing,
		Installed,
		Failed
	}

	[System.Serializable]
	public enum SoftwareUpdateInstallationState : int
	{
		/// <summary>
		/// The explicit zero fixes the numbering, so the members that follow are 1, 2 and 3.
		/// </summary>
		Downloaded = 0,
		Installing,
		Installed,
		Failed
	}

    public enum CheckForUpdatesType : int
    {
        CheckUpdates = 0,
        PingVersion,
        PingInfo
    }
}
