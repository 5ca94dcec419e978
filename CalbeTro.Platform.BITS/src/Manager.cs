using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.BITS
{
    /// <summary>
    /// Job states, in the order of the service's BG_JOB_STATE values.
    /// </summary>
    public enum JobState
    {
        Queued = 0,
        Connecting,
        Transferring,
        Suspended,
        Errors,
        TransientError,
        Transferred,
        Acknowledged,
        Cancelled
    }

    public enum JobPriority
    {
        Foreground = 0,
        High,
        Normal,
        Low
    }

    /// <summary>
    /// Which callbacks a job raises; the values are the service's BG_NOTIFY flags.
    /// </summary>
    [Flags]
    public enum NotificationTypes : uint
    {
        JobTransferred = 0x0001,
        JobError = 0x0002,
        Disable = 0x0004,
        JobModification = 0x0008
    }

    /// <summary>
    /// The BITS job manager of the current user: creates, finds and lists download jobs.
    /// </summary>
    public class Manager
    {
        private const uint BG_JOB_ENUM_CURRENT_USER = 0;

        private readonly IBackgroundCopyManager _oManager;

        public Manager()
        {
            _oManager = (IBackgroundCopyManager)new BackgroundCopyManagerClass();
        }

        /// <summary>
        /// Creates a download job with the given display name; the job starts suspended.
        /// </summary>
        public Job CreateJob(string strDisplayName)
        {
            Guid oJobID;
            IBackgroundCopyJob oJob;
            _oManager.CreateJob(strDisplayName, BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out oJobID, out oJob);
            return new Job(oJob);
        }

        /// <summary>
        /// The job with the ID; the service throws for an unknown ID.
        /// </summary>
        public Job GetJob(Guid oJobID)
        {
            IBackgroundCopyJob oJob;
            _oManager.GetJob(ref oJobID, out oJob);
            return new Job(oJob);
        }

        /// <summary>
        /// Every job of the current user, whoever created it.
        /// </summary>
        public List<Job> GetListofJobs()
        {
            List<Job> oJobs = new List<Job>();
            IEnumBackgroundCopyJobs oEnum;
            _oManager.EnumJobs(BG_JOB_ENUM_CURRENT_USER, out oEnum);

            uint uiFetched;
            IBackgroundCopyJob oJob;
            oEnum.Next(1, out oJob, out uiFetched);
            while (uiFetched == 1)
            {
                oJobs.Add(new Job(oJob));
                oEnum.Next(1, out oJob, out uiFetched);
            }
            return oJobs;
        }

        /// <summary>
        /// The service's text for an error code, in the user's language.
        /// </summary>
        public string GetErrorDescription(int iErrorCode)
        {
            string strDescription;
            _oManager.GetErrorDescription(iErrorCode, (uint)System.Globalization.CultureInfo.CurrentUICulture.LCID, out strDescription);
            return strDescription;
        }
    }
}
