/*
 * Progress record for one transfer: its name, percent complete, total and remaining time, state,
 * error code and description, byte counts held as decimal, and download rate, all readable and
 * writable.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public interface ISoftwareUpdateTransferDetails
	{
		# region Properties
		string FriendlyName 
		{ 
			get; 
			set; 
		}

		int PercentageComplete
		{ 
			get; 
			set; 
		}

		double TimeTotal
		{ 
			get; 
			set; 
		}

		double TimeRemaining
		{ 
			get; 
			set; 
		}

		SoftwareUpdateTransferState State
		{
			get;
			set;
		}

		uint ErrorCode
		{
			get;
			set;
		}

		string ErrorDescription
		{
			get;
			set;
		}

		decimal BytesTransferred
		{
			get;
			set;
		}

		decimal BytesRemaining
		{
			get;
			set;
		}

		decimal BytesTotal
		{
			get;
			set;
		}

		double DownloadRate
		{
            get;
            set;
        }
        # endregion

    }
}
