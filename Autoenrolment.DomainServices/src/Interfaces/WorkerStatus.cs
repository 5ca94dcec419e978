namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Worker job holder status values - Term and Condition V2102
    /// </summary>
    public enum WorkerStatus
    {
        /// <summary>
        /// The worker is a jobholder.
        /// </summary>
        Jobholder,

        /// <summary>
        /// The worker is an entitled worker.
        /// </summary>
        EntitledWorker,

        /// <summary>
        /// The worker is an other worker.
        /// </summary>
        Other
    }
}
