/*
 * Maps the BITS wrapper's job state onto the same-named TransferState value used in statistics.
 * Queued, and any value not listed, falls back to Queued, so an unexpected state shows as waiting
 * instead of throwing. Because the method is static, callers need no instance.
 */
using System;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class JobStateAdapter
	{
		public static TransferState Convert(BITS.JobState eJobState)
		{
			TransferState eTransferState;

			switch (eJobState)
			{
				case BITS.JobState.Acknowledged:
					eTransferState = TransferState.Acknowledged;
					break;
				case BITS.JobState.Cancelled:
					eTransferState = TransferState.Cancelled;
					break;
				case BITS.JobState.Connecting:
					eTransferState = TransferState.Connecting;
					break;
				case BITS.JobState.Errors:
					eTransferState = TransferState.Errors;
					break;
				case BITS.JobState.Suspended:
					eTransferState = TransferState.Suspended;
					break;
				case BITS.JobState.Transferred:
					eTransferState = TransferState.Transferred;
					break;
				case BITS.JobState.Transferring:
					eTransferState = TransferState.Transferring;
					break;
				case BITS.JobState.TransientError:
					eTransferState = TransferState.TransientError;
					break;
				case BITS.JobState.Queued:
				default:
					eTransferState = TransferState.Queued;
					break;
			}

			return eTransferState;
		}
	}
}
