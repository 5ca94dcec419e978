/*
 * Turns the BITS service's calls on IBackgroundCopyCallback into .NET events. AddJob registers
 * this object as a job's callback. When the service later calls one of the explicit interface
 * methods, that method wraps the native job in a new Job, and any error in a BITSError, then
 * raises the matching event. Each callback creates a fresh Job instance, and nothing happens when
 * no handler is subscribed.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.BITS
{
    public class JobEventArgs : EventArgs
    {
        public JobEventArgs(Job oJob)
        {
            Job = oJob;
        }

        public Job Job { get; private set; }
    }

    public class JobErrorEventArgs : JobEventArgs
    {
        public JobErrorEventArgs(Job oJob, BITSError oError) : base(oJob)
        {
            Error = oError;
        }

        public BITSError Error { get; private set; }
    }

    public delegate void JobEventHandler(object sender, JobEventArgs e);
    public delegate void JobErrorEventHandler(object sender, JobErrorEventArgs e);

    /// <summary>
    /// The callback sink that the service calls for the jobs added to it, raised again as .NET
    /// events.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class JobEvents : IBackgroundCopyCallback
    {
        public event JobEventHandler JobTransferred;
        public event JobErrorEventHandler JobError;
        public event JobEventHandler JobModification;

        /// <summary>
        /// Makes this sink the job's callback for the given notifications.
        /// </summary>
        public void AddJob(Job oJob, NotificationTypes eTypes)
        {
            oJob.SetNotify(this, eTypes);
        }

        void IBackgroundCopyCallback.JobTransferred(IBackgroundCopyJob pJob)
        {
            // Copying the delegate first means a handler removed on another thread between the
            // check and the call cannot cause a NullReferenceException. Handlers run on whatever
            // thread COM delivers the callback on.
            JobEventHandler oHandler = JobTransferred;
            if (oHandler != null)
            {
                oHandler(this, new JobEventArgs(new Job(pJob)));
            }
        }

        void IBackgroundCopyCallback.JobError(IBackgroundCopyJob pJob, IBackgroundCopyError pError)
        {
            JobErrorEventHandler oHandler = JobError;
            if (oHandler != null)
            {
                // A null native error gives a null Error, so handlers must check for it.
                oHandler(this, new JobErrorEventArgs(new Job(pJob), pError == null ? null : new BITSError(pError)));
            }
        }

        void IBackgroundCopyCallback.JobModification(IBackgroundCopyJob pJob, uint dwReserved)
        {
            JobEventHandler oHandler = JobModification;
            if (oHandler != null)
            {
                oHandler(this, new JobEventArgs(new Job(pJob)));
            }
        }
    }
}
