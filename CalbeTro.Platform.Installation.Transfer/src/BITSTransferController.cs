/*
 * Drives downloads through Windows BITS for update tickets. CreateTransfer turns a ticket into a
 * foreground job that saves into TransferRepository, and CompleteTransfer and CompleteAll finalise
 * Transferred jobs and move their files into CompletedRepository. Suspend, resume, cancel and
 * complete operations look jobs up through the shared Manager, and a private Can* state predicate
 * must allow the action before BITS is called. Job notifications arrive through the shared
 * JobEvents object, the shared calculator turns them into statistics, and they are re-raised as
 * TransferProgress, TransferCompleted or TransferError. Failures are written to both loggers
 * through the _strMessage buffer; some methods swallow them and others rethrow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using CalbeTro.Platform.BITS;
using CalbeTro.Platform.DotNet;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.Transfer
{
    public class BITSTransferController : ITransferController
	{
		/// <summary>
		/// Creating the controller builds the manager and attaches the notification handlers at
		/// once, so jobs registered later by CreateTransfer report to this instance.
		/// </summary>
		public BITSTransferController()
		{
			Initialise();
		}


		#region Events
		/// <summary>
		/// Raised only from the JobEvents handlers at the end of the class, each with statistics
		/// computed at the moment of the notification.
		/// </summary>
		public event TransferCompletedHandler TransferCompleted;
		public event TransferErrorHandler TransferError;
		public event TransferProgressHandler TransferProgress;
		#endregion

		private string _strTransferRepository = string.Empty;
		/// <summary>
		/// Falls back lazily to the application's startup folder: an empty value is replaced by
		/// StartupPath on first read and stored, so assigning string.Empty restores the default.
		/// </summary>
		public string TransferRepository { get => _strTransferRepository == string.Empty ? _strTransferRepository = System.Windows.Forms.Application.StartupPath : _strTransferRepository; set => _strTransferRepository = value; }
		private string _strCompletedRepository = string.Empty;
		/// <summary>
		/// Uses the same lazy default as TransferRepository; finished files are moved here under
		/// their file name only, without their source folder.
		/// </summary>
		public string CompletedRepository { get => _strCompletedRepository == string.Empty ? _strCompletedRepository = System.Windows.Forms.Application.StartupPath : _strCompletedRepository; set => _strCompletedRepository = value; }

		/// <summary>
		/// Builds a new list on every read by asking the manager for all jobs, so each read queries
		/// BITS again and returns a snapshot.
		/// </summary>
		public List<Guid> Transfers
		{
			get
			{
				List<Guid> oTransfers = new List<Guid>();

				foreach (Job oJob in _oManager.GetListofJobs())
				{
					oTransfers.Add(oJob.ID);
				}

				return oTransfers;
			}
		}
		/// <summary>
		/// Read only by CreateTransfer while it sets up a job, so changing it later does not touch
		/// jobs that already exist.
		/// </summary>
		public IWebProxy WebProxy { get => _oWebProxy; set => _oWebProxy = value; }

		/// <summary>
		/// Scratch text for log messages, overwritten by each failing method; it carries nothing
		/// from one call to the next.
		/// </summary>
		private string _strMessage;
		/// <summary>
		/// Compared with ITransferStatistics.ErrorCode in the error handler, which holds the BITS
		/// HRESULT as uint, so the two compare directly.
		/// </summary>
		private const uint BG_E_INSUFFICIENT_RANGE_SUPPORT = 0x80200013;

		private Manager _oManager;
		private TransferStatisticsCalculator _oCalculator;
		private JobEvents _oJobEvents;
		private IWebProxy _oWebProxy;

		/// <summary>
		/// Called once from the constructor; the handlers are attached before any job is registered
		/// with JobEvents, so no job added by CreateTransfer can notify before a handler exists.
		/// </summary>
		private void Initialise()
		{
			_oManager = new Manager();
			_oCalculator = new TransferStatisticsCalculator();
			_oJobEvents = new JobEvents();

			_oJobEvents.JobError += _oJobEvents_JobError;
			_oJobEvents.JobTransferred += _oJobEvents_JobTransferred;
			_oJobEvents.JobModification += _oJobEvents_JobModification;
		}


		/// <summary>
		/// Used by the query methods and by SuspendTransfer: any exception from the manager is
		/// logged and turned into null, so callers treat an ID that failed to load the same as a
		/// missing job.
		/// </summary>
		private Job GetJob(Guid oTransferID)
		{
			Job oJob = null;

			try
			{
				oJob = _oManager.GetJob(oTransferID);
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.GetJob: Exception:" + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);

				oJob = null;
			}

			return oJob;
		}
		
		/// <summary>
		/// The Can* predicates below are the state rules checked before each call into BITS;
		/// suspending is allowed only while a job is Connecting or Transferring.
		/// </summary>
		private bool CanSuspend(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Connecting:
				case JobState.Transferring:
					bResult = true;
					break;
			}

			return bResult;
		}

		/// <summary>
		/// Unlike CanResume, this reports whether the job is already Transferring; a job that is
		/// still Connecting counts as not resumed.
		/// </summary>
		private bool HasResumed(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Transferring:
					bResult = true;
					break;
				default:
					break;
			}

			return bResult;
		}
		/// <summary>
		/// Queued, Suspended and TransientError jobs can be resumed; a job in Errors is not resumed
		/// by these methods.
		/// </summary>
		private bool CanResume(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Queued:
				case JobState.Suspended:
				case JobState.TransientError:
					bResult = true;
					break;
			}

			return bResult;
		}
		/// <summary>
		/// Only a job in the Errors state counts as deletable.
		/// </summary>
		private bool CanDelete(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Errors:
					bResult = true;
					break;
			}

			return bResult;
		}
		/// <summary>
		/// True for every listed state from Queued to TransientError; states not listed, such as
		/// Acknowledged and Cancelled, give false.
		/// </summary>
		private bool CanCancel(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Queued:
				case JobState.Connecting:
				case JobState.Transferring:
				case JobState.Transferred:
				case JobState.Suspended:
				case JobState.Errors:
				case JobState.TransientError:
					bResult = true;
					break;
			}

			return bResult;
		}
		/// <summary>
		/// Only a Transferred job can be completed and have its files moved.
		/// </summary>
		private bool CanComplete(Job oJob)
		{
			bool bResult = false;

			switch (oJob.State)
			{
				case JobState.Transferred:
					bResult = true;
					break;
			}

			return bResult;
		}

		/// <summary>
		/// Suspends each job that allows it. The first exception ends the loop and is logged
		/// without being rethrown, so the jobs after it keep their state.
		/// </summary>
		public void SuspendAll()
		{
			try
			{
				foreach (Job oJob in _oManager.GetListofJobs())
				{
					if (CanSuspend(oJob) == true)
					{
						oJob.Suspend();
					}
				}
			}
			catch (COMException oCOMException)
			{
				int iErrorCode = oCOMException.ErrorCode;

				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.SuspendAll: Exception: " + oCOMException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.SuspendAll: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}
		}
		/// <summary>
		/// Follows the SuspendAll pattern: the first exception stops the loop, is logged and is
		/// swallowed.
		/// </summary>
		public void ResumeAll()
		{
			try
			{
				foreach (Job oJob in _oManager.GetListofJobs())
				{
					if (CanResume(oJob) == true)
					{
						oJob.ResumeJob();
					}
				}
			}
			catch (COMException oCOMException)
			{
				int iErrorCode = oCOMException.ErrorCode;

				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.ResumeAll: Exception: " + oCOMException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.ResumeAll: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}
		}

		/// <summary>
		/// Unlike SuspendAll and ResumeAll, a failure is logged and then rethrown, after the jobs
		/// before it have already been cancelled.
		/// </summary>
		public void CancelAll()
		{
			try
			{
				foreach (Job oJob in _oManager.GetListofJobs())
				{
					if (CanCancel(oJob) == true)
					{
						oJob.Cancel();
					}
				}
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.CancelAll: Exception:" + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);

				throw oException;
			}
		}

		/// <summary>
		/// Completes each Transferred job and then moves its files into CompletedRepository; any
		/// failure is logged and rethrown, and the jobs after it are left unprocessed.
		/// </summary>
		public void CompleteAll()
		{
			try
			{
				foreach (Job oJob in _oManager.GetListofJobs())
				{
					if (CanComplete(oJob) == true)
					{
						oJob.Complete();

						// The move follows Complete because BITS makes the local files available
						// only once the job is completed. File.Move throws when the target name
						// already exists, which ends the loop; CompleteTransfer skips such files
						// instead.
						foreach (BITSFile oFile in oJob.Files())
						{
							string strCompletedFile = Path.Combine(CompletedRepository, Path.GetFileName(oFile.LocalName));
							File.Move(oFile.LocalName, strCompletedFile);

						}
					}
				}
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.CompleteAll: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);

				throw oException;
			}
		}

		/// <summary>
		/// These per-ID queries return false whenever GetJob yields null, including lookups that
		/// threw.
		/// </summary>
		public bool HasResumedTransfer(Guid oTransferID)
		{
			bool bResult = false;

			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				bResult = HasResumed(oJob);
			}

			return bResult;
		}

		public bool CanResumeTransfer(Guid oTransferID)
		{
			bool bResult = false;

			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				bResult = CanResume(oJob);
			}

			return bResult;
		}

		public bool CanSuspendTransfer(Guid oTransferID)
		{
			bool bResult = false;

			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				bResult = CanSuspend(oJob);
			}

			return bResult;
		}
		/// <summary>
		/// Also guards the state read itself, so any failure yields false instead of reaching the
		/// caller.
		/// </summary>
		public bool CanCompleteTransfer(Guid oTransferID)
		{
			bool bResult = false;

			try
			{
				Job oJob = GetJob(oTransferID);

				if (oJob != null)
				{
					bResult = CanComplete(oJob);
				}
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.CanCompleteTransfer: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}

			return bResult;
		}
		public bool CanCancelTransfer(Guid oTransferID)
		{
			bool bResult = false;

			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				bResult = CanCancel(oJob);
			}

			return bResult;
		}
		public bool CanDeleteTransfer(Guid oTransferID)
		{
			bool bResult = false;

			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				bResult = CanDelete(oJob);
			}

			return bResult;
		}


		/// <summary>
		/// Creates a job named by the ticket ID that downloads the ticket URI to TransferRepository
		/// plus the ticket Filename at foreground priority, and returns the job ID. Failures are
		/// logged and rethrown, so a returned ID always belongs to a job that has been resumed.
		/// </summary>
		public Guid CreateTransfer(ISoftwareUpdateTicket oSoftwareUpdateTicket)
		{
			string strLocalFile = string.Empty;
			Guid oResult = Guid.Empty;;

			try
			{
				strLocalFile = Path.Combine(TransferRepository, oSoftwareUpdateTicket.Filename);

				Job oJob = _oManager.CreateJob(oSoftwareUpdateTicket.ID.ToString());
				oJob.Priority = JobPriority.Foreground;
				oJob.DisplayName = oSoftwareUpdateTicket.FriendlyName;
				oJob.AddFile(strLocalFile, oSoftwareUpdateTicket.URI);

				// Registered before the job is resumed, so modification, error and transferred
				// notifications from the job's first moments reach the handlers.
				_oJobEvents.AddJob(oJob, NotificationTypes.JobModification | NotificationTypes.JobError | NotificationTypes.JobTransferred);

				// Proxy credentials are set only when Credentials is a NetworkCredential object
				// other than CredentialCache.DefaultNetworkCredentials, a reference comparison;
				// otherwise no credentials are set and the plain resume below runs.
				if (WebProxy != null)
				{
					NetworkCredential oCredentials = WebProxy.Credentials as NetworkCredential;
					if (oCredentials != null)
					{
						if (oCredentials != CredentialCache.DefaultNetworkCredentials)
						{
							BG_AUTH_CREDENTIALS oAuthCredentials = new BG_AUTH_CREDENTIALS();
							oAuthCredentials.Scheme = BG_AUTH_SCHEME.BG_AUTH_SCHEME_NEGOTIATE;
							oAuthCredentials.Target = BG_AUTH_TARGET.BG_AUTH_TARGET_PROXY;

							if (oCredentials.Domain != string.Empty)
							{
								oAuthCredentials.Credentials.Basic.UserName = oCredentials.Domain + "\\" + oCredentials.UserName;
							}
							else
							{
								oAuthCredentials.Credentials.Basic.UserName = oCredentials.UserName;
							}

							oAuthCredentials.Credentials.Basic.Password = oCredentials.Password;

							// Setting credentials needs the IBackgroundCopyJob2 interface. This
							// path also resumes through that interface and returns early, skipping
							// the ResumeJob call below.
							IBackgroundCopyJob2 oBackgroundJob2 = (IBackgroundCopyJob2)oJob.GetBackgroundCopyJob();
							oBackgroundJob2.SetCredentials(ref oAuthCredentials);
							oBackgroundJob2.Resume();
							oResult = oJob.ID;

							return oResult;
						}
					}
				}

				// BITS creates jobs suspended, so nothing downloads until this resume.
				oJob.ResumeJob();
				oResult = oJob.ID;
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.CreateTransfer: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);

				throw oException;
			}

			return oResult;
		}

		/// <summary>
		/// Each per-ID action does nothing when the job's state does not allow it; this one looks
		/// the job up through GetJob, so an unknown ID is silently ignored.
		/// </summary>
		public void SuspendTransfer(Guid oTransferID)
		{
			Job oJob = GetJob(oTransferID);

			if (oJob != null)
			{
				if (CanSuspend(oJob) == true)
				{
					oJob.Suspend();
				}
			}
		}
		/// <summary>
		/// Resume, cancel and complete call the manager directly, so a lookup exception reaches the
		/// caller instead of being logged.
		/// </summary>
		public void ResumeTransfer(Guid oTransferID)
		{
			Job oJob = _oManager.GetJob(oTransferID);

			if (oJob != null)
			{
				if (CanResume(oJob) == true)
				{
					oJob.ResumeJob();

				}
			}
		}
		public void CancelTransfer(Guid oTransferID)
		{
			Job oJob = _oManager.GetJob(oTransferID);

			if (oJob != null)
			{
				if (CanCancel(oJob) == true)
				{
					oJob.Cancel();
				}
			}
		}
		public void CompleteTransfer(Guid oTransferID)
		{
			Job oJob = _oManager.GetJob(oTransferID);

			if (oJob != null)
			{
				if (CanComplete(oJob) == true)
				{
					oJob.Complete();

					foreach (BITSFile oFile in oJob.Files())
					{
						string strCompletedFile = Path.Combine(CompletedRepository, Path.GetFileName(oFile.LocalName));
						// If a file with the same name is already in CompletedRepository, it is
						// left in place and the downloaded copy stays at its transfer location.
						if (!File.Exists(strCompletedFile))
							File.Move(oFile.LocalName, strCompletedFile);
					}
				}
			}
		}
		
		/// <summary>
		/// Has no exception handling: a failure on any job aborts the whole call.
		/// </summary>
		public List<ITransferStatistics> GetAllTransferStatistics()
		{
			List<ITransferStatistics> oResult = new List<ITransferStatistics>();

			foreach (Job oJob in _oManager.GetListofJobs())
			{
				ITransferStatistics oTransferStatistics;
				oTransferStatistics = _oCalculator.GetTransferStatistics(oJob);
				oResult.Add(oTransferStatistics);
			}

			return oResult;
		}
		/// <summary>
		/// Returns null when the lookup or the calculation fails; if the manager returns a null
		/// job, the calculator fails on it and this also ends in null.
		/// </summary>
		public ITransferStatistics GetTransferStatistics(Guid oTransferID)
		{
			ITransferStatistics oResult = null;

			try
			{
				Job oJob = _oManager.GetJob(oTransferID);
				oResult = _oCalculator.GetTransferStatistics(oJob);
			}
			catch (Exception oException)
			{
				_strMessage = "CalbeTro.Platform.Installation.Transfer.BITSTransferController.GetTransferStatistics: Exception: " + oException.Message;

				ExceptionLogger.LogError(_strMessage);
				DALRONOLogger.Log(CalbeTroCommon.LogLevel.Error, _strMessage);
			}

			return oResult;
		}


		/// <summary>
		/// Statistics are computed only when the event has a subscriber.
		/// </summary>
		private void _oJobEvents_JobModification(object sender, JobEventArgs e)
		{
			if (TransferProgress != null)
			{
				TransferProgressEventArgs eEventArgs = new TransferProgressEventArgs(_oCalculator.GetTransferStatistics(e.Job));
				this.TransferProgress(this, eEventArgs);
			}
		}

		private void _oJobEvents_JobTransferred(object sender, JobEventArgs e)
		{
			if (TransferCompleted != null)
			{
				TransferCompletedEventArgs eEventArgs = new TransferCompletedEventArgs(_oCalculator.GetTransferStatistics(e.Job));
				this.TransferCompleted(this, eEventArgs);
			}
		}

		/// <summary>
		/// Statistics are computed before the subscriber check because their error code decides
		/// whether the error is raised at all.
		/// </summary>
		private void _oJobEvents_JobError(object sender, JobErrorEventArgs e)
		{
			ITransferStatistics oTransferStatistics = _oCalculator.GetTransferStatistics(e.Job);

			// handle the speciffic error where the server doesn't support ranged requests after a NTLM network change
			if  (oTransferStatistics.ErrorCode == BG_E_INSUFFICIENT_RANGE_SUPPORT && e.Job.Priority != JobPriority.Foreground)
			{
				// update the job priority and make it as the fastest job so it won't resume its job from a ranged position
				e.Job.Priority = JobPriority.Foreground;

				// resume the job
				e.Job.ResumeJob();
				
				// don't emit the error event
				return;
			}


			// A job already at Foreground priority that hits the range error falls through to
			// here, so the retry above does not repeat for the same job; jobs made by
			// CreateTransfer start at Foreground and always report it.
			if (TransferError != null)
			{
				this.TransferError(this, new TransferErrorEventArgs(oTransferStatistics));
			}
		}
	}
}
