/*
 * Turns a BITS job into an ITransferStatistics snapshot. GetTransferStatistics reads the job's
 * identity, state, creation time and byte progress. It derives elapsed time, average rate and time
 * estimates through the small Calculate helpers, then adds the job's error details from
 * GetErrorInformation. The class keeps no state, so one instance can be shared by every caller.
 */
using CalbeTro.Platform.BITS;
using CalbeTro.Platform.DotNet;
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class TransferStatisticsCalculator
	{
		public TransferStatisticsCalculator()
		{

		}

		private double CalculateTimeElapsed(DateTime dtNow, DateTime dtStart)
		{
			return (dtNow - dtStart).TotalSeconds;
		}
		/// <summary>
		/// Double division never throws. With zero elapsed seconds the rate is NaN for zero bytes
		/// and infinity otherwise, and a zero rate makes the total and remaining times infinity or
		/// NaN in the same way.
		/// </summary>
		private double CalculateDownloadRate(decimal dBytesTransferred, double dfTimeElapsed)
		{
			return Convert.ToDouble(dBytesTransferred) / dfTimeElapsed;
		}
		private double CalculateTotalTime(decimal dBytesTotal, double dfDownloadRate)
		{
			return Convert.ToDouble(dBytesTotal) / dfDownloadRate;
		}
		private decimal CalculateBytesRemaining(decimal dBytesTotal, decimal dBytesTransferred)
		{
			return dBytesTotal - dBytesTransferred;
		}
		private double CalculateTimeRemaining(decimal dBytesRemaining, double dfDownloadRate)
		{
			return Convert.ToDouble(dBytesRemaining) / dfDownloadRate;
		}

		/// <summary>
		/// The rate is the average since creation, not the current speed. A job created 10 s ago
		/// with 5,000 of 20,000 bytes gives 500 B/s, a 40 s total, 15,000 bytes remaining and 30 s
		/// remaining.
		/// </summary>
		public ITransferStatistics GetTransferStatistics(Job oJob)
		{
			TransferStatistics oTransferStatistics = new TransferStatistics();

			Guid oTransferID = oJob.ID;
			string strFriendlyName = oJob.DisplayName;
			string strDescription = oJob.Description;
			JobState eJobState = oJob.State;
			DateTime dtStartTime = oJob.CreationTime();
			DateTime dtNow = DateTime.Now;
			double dfTimeElapsed = CalculateTimeElapsed(dtNow, dtStartTime);
			decimal dBytesTransferred = oJob.Progress.BytesTransferred;
			double dfDownloadRate = CalculateDownloadRate(dBytesTransferred, dfTimeElapsed);
			decimal dBytesTotal = oJob.Progress.BytesTotal;
			double dfTimeTotal = CalculateTotalTime(dBytesTotal, dfDownloadRate);
			decimal dBytesRemaining = CalculateBytesRemaining(dBytesTotal, dBytesTransferred);
			double dfTimeRemaining = CalculateTimeRemaining(dBytesRemaining, dfDownloadRate);
			GetErrorInformation(oJob, out uint uiErrorCode, out string strErrorDescription);

			((ITransferStatistics)oTransferStatistics).TransferID = oTransferID;
			((ITransferStatistics)oTransferStatistics).FriendlyName = strFriendlyName;
			((ITransferStatistics)oTransferStatistics).Description = oJob.Description;
			((ITransferStatistics)oTransferStatistics).ErrorCode = uiErrorCode;
			((ITransferStatistics)oTransferStatistics).ErrorDescription = strErrorDescription;
			((ITransferStatistics)oTransferStatistics).TransferState = JobStateAdapter.Convert(eJobState);
			((ITransferStatistics)oTransferStatistics).StartTime = dtStartTime;
			((ITransferStatistics)oTransferStatistics).Now = dtNow;
			((ITransferStatistics)oTransferStatistics).TimeElapsed = dfTimeElapsed;
			((ITransferStatistics)oTransferStatistics).TimeRemaining = dfTimeRemaining;
			((ITransferStatistics)oTransferStatistics).TimeTotal = dfTimeTotal;
			((ITransferStatistics)oTransferStatistics).BytesTransferred = dBytesTransferred;
			((ITransferStatistics)oTransferStatistics).BytesTotal = dBytesTotal;
			((ITransferStatistics)oTransferStatistics).BytesRemaining = dBytesRemaining;
			((ITransferStatistics)oTransferStatistics).DownloadRate = dfDownloadRate;
			
			return oTransferStatistics;
		}
		/// <summary>
		/// Only TransientError and Errors jobs are queried; any other state leaves 0 and an empty
		/// description. The code and the description come from two separate reads, the raw
		/// IBackgroundCopyError and the wrapper's GetError, so either can be present without the
		/// other.
		/// </summary>
		public void GetErrorInformation(Job oJob, out uint uiErrorCode, out string strErrorDescription)
		{
			uiErrorCode = 0;
			strErrorDescription = string.Empty;

			if (oJob.State == JobState.TransientError ||
				oJob.State == JobState.Errors)
			{
				IBackgroundCopyJob oBackgroundJob = oJob.GetBackgroundCopyJob();
				if (oBackgroundJob != null)
				{

					IBackgroundCopyError oBackgroundError = null;
					oBackgroundJob.GetError(ref oBackgroundError);

					if (oBackgroundError != null)
					{
						BG_ERROR_CONTEXT oErrorContext = default(BG_ERROR_CONTEXT);
						int iErrorCode = 0;

						oBackgroundError.GetError(ref oErrorContext, ref iErrorCode);
						// The HRESULT is reinterpreted as uint, so failure codes with the high bit
						// set stay comparable with uint constants.
						uiErrorCode = (uint)iErrorCode;
					}

					BITSError oBITSError = oJob.GetError();
					if (oBITSError != null)
					{
						strErrorDescription = oBITSError.Description;
					}
				}
			}
		}
	}
}
