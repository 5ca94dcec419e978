/*
 * Wraps the COM interfaces of the Background Intelligent Transfer Service so callers work with
 * .NET types. Job holds one IBackgroundCopyJob and forwards every property and method to it,
 * reading values afresh on each access rather than caching them. Its Progress, Files and GetError
 * build JobProgress, BITSFile and BITSError snapshots, each of which copies the service's values
 * once in its constructor and keeps them behind private setters. State and Priority are cast
 * straight between the service's enums and JobState and JobPriority, so their numeric order has to
 * match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.BITS
{
    /// <summary>
    /// Bytes of a job, as decimals.
    /// </summary>
    public class JobProgress
    {
        /// <summary>
        /// Byte counts become decimal, which holds every 64-bit unsigned value exactly, including
        /// the unknown-size marker.
        /// </summary>
        public JobProgress(BG_JOB_PROGRESS oProgress)
        {
            BytesTotal = oProgress.BytesTotal;
            BytesTransferred = oProgress.BytesTransferred;
            FilesTotal = oProgress.FilesTotal;
            FilesTransferred = oProgress.FilesTransferred;
        }

        /// <summary>
        /// Unknown (ulong.MaxValue in the service) until the server reported the size.
        /// </summary>
        public decimal BytesTotal { get; private set; }
        public decimal BytesTransferred { get; private set; }
        public uint FilesTotal { get; private set; }
        public uint FilesTransferred { get; private set; }
    }

    /// <summary>
    /// One file of a job: where it comes from and where it goes.
    /// </summary>
    public class BITSFile
    {
        internal BITSFile(IBackgroundCopyFile oFile)
        {
            // One local serves both out parameters; each value is copied to its property before
            // the next call overwrites it.
            string strValue;
            oFile.GetLocalName(out strValue);
            LocalName = strValue;
            oFile.GetRemoteName(out strValue);
            RemoteName = strValue;
        }

        public string LocalName { get; private set; }
        public string RemoteName { get; private set; }
    }

    /// <summary>
    /// The error a job stopped on, with the service's texts.
    /// </summary>
    public class BITSError
    {
        internal BITSError(IBackgroundCopyError oError)
        {
            // Both values are initialised because the service fills them through ref parameters.
            BG_ERROR_CONTEXT eContext = BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_NONE;
            int iCode = 0;
            oError.GetError(ref eContext, ref iCode);
            Context = eContext;
            ErrorCode = iCode;

            // The descriptions are requested in the language of the current UI culture, passed as
            // its numeric locale ID.
            uint uiLanguage = (uint)CultureInfo.CurrentUICulture.LCID;
            string strValue;
            oError.GetErrorDescription(uiLanguage, out strValue);
            Description = strValue;
            oError.GetErrorContextDescription(uiLanguage, out strValue);
            ContextDescription = strValue;
        }

        public BG_ERROR_CONTEXT Context { get; private set; }
        public int ErrorCode { get; private set; }
        public string Description { get; private set; }
        public string ContextDescription { get; private set; }
    }

    /// <summary>
    /// A BITS download job.
    /// </summary>
    public class Job
    {
        /// <summary>
        /// The one COM job behind this wrapper; GetBackgroundCopyJob hands out the same object, so
        /// changes made through it show here too.
        /// </summary>
        private readonly IBackgroundCopyJob _oJob;

        internal Job(IBackgroundCopyJob oJob)
        {
            _oJob = oJob;
        }

        public IBackgroundCopyJob GetBackgroundCopyJob()
        {
            return _oJob;
        }

        public Guid ID
        {
            get
            {
                Guid oID;
                _oJob.GetId(out oID);
                return oID;
            }
        }

        public string DisplayName
        {
            get
            {
                string strValue;
                _oJob.GetDisplayName(out strValue);
                return strValue;
            }
            set { _oJob.SetDisplayName(value); }
        }

        public string Description
        {
            get
            {
                string strValue;
                _oJob.GetDescription(out strValue);
                return strValue;
            }
            set { _oJob.SetDescription(value); }
        }

        public JobState State
        {
            get
            {
                BG_JOB_STATE eState;
                _oJob.GetState(out eState);
                // A direct cast: the service's state value maps to the JobState member at the same
                // position.
                return (JobState)eState;
            }
        }

        public JobPriority Priority
        {
            get
            {
                BG_JOB_PRIORITY ePriority;
                _oJob.GetPriority(out ePriority);
                return (JobPriority)ePriority;
            }
            set { _oJob.SetPriority((BG_JOB_PRIORITY)value); }
        }

        public JobProgress Progress
        {
            get
            {
                BG_JOB_PROGRESS oProgress;
                _oJob.GetProgress(out oProgress);
                return new JobProgress(oProgress);
            }
        }

        /// <summary>
        /// When the job was created, in local time.
        /// </summary>
        public DateTime CreationTime()
        {
            BG_JOB_TIMES oTimes;
            _oJob.GetTimes(out oTimes);
            // The FILETIME halves are joined into one 64-bit count; the low half goes through uint
            // so a value with its top bit set, such as -1, becomes 0xFFFFFFFF instead of
            // sign-extending over the high half.
            long lFileTime = ((long)oTimes.CreationTime.dwHighDateTime << 32) | (uint)oTimes.CreationTime.dwLowDateTime;
            return DateTime.FromFileTime(lFileTime);
        }

        /// <summary>
        /// Adds a file to download from the URL to the local path.
        /// </summary>
        public void AddFile(string strLocalName, string strRemoteUrl)
        {
            // The service takes the remote URL first, so the arguments are passed in the reverse
            // of this method's order.
            _oJob.AddFile(strRemoteUrl, strLocalName);
        }

        public List<BITSFile> Files()
        {
            List<BITSFile> oFiles = new List<BITSFile>();
            IEnumBackgroundCopyFiles oEnum;
            _oJob.EnumFiles(out oEnum);

            uint uiFetched;
            IBackgroundCopyFile oFile;
            // Files are fetched one at a time, and the loop stops on the first call that fetches
            // none, so a job without files gives an empty list.
            oEnum.Next(1, out oFile, out uiFetched);
            while (uiFetched == 1)
            {
                oFiles.Add(new BITSFile(oFile));
                oEnum.Next(1, out oFile, out uiFetched);
            }
            return oFiles;
        }

        /// <summary>
        /// The error the job is in, or null when it has none.
        /// </summary>
        public BITSError GetError()
        {
            IBackgroundCopyError oError = null;
            try
            {
                _oJob.GetError(ref oError);
            }
            catch (COMException)
            {
                // BG_E_ERROR_INFORMATION_UNAVAILABLE: the job is not in an error state
                return null;
            }
            // A successful call that still yields no error object also gives null.
            return oError == null ? null : new BITSError(oError);
        }

        public void Suspend()
        {
            _oJob.Suspend();
        }

        public void ResumeJob()
        {
            _oJob.Resume();
        }

        public void Cancel()
        {
            _oJob.Cancel();
        }

        /// <summary>
        /// Ends a transferred job; only then are its files renamed to their local names.
        /// </summary>
        public void Complete()
        {
            _oJob.Complete();
        }

        internal void SetNotify(IBackgroundCopyCallback oCallback, NotificationTypes eTypes)
        {
            // The flags go to the service as the raw BG_NOTIFY bit mask; for example,
            // JobTransferred | JobError gives 0x0003.
            _oJob.SetNotifyInterface(oCallback);
            _oJob.SetNotifyFlags((uint)eTypes);
        }
    }
}
