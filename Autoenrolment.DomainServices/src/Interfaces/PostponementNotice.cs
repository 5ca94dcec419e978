namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Type of postponment notice given to the job holder.
    /// </summary>
    public enum PostponementNotice
    {
        /// <summary>
        /// The worker postponement period general notice a given [V2063].
        /// </summary>
        GeneralNoticeA,

        /// <summary>
        /// The tailored worker postponement period general notice b given [V2063].
        /// </summary>
        GeneralNoticeB,

        /// <summary>
        /// The postponement period tailored notice given [V2100].
        /// </summary>
        TailoredNotice,

        /// <summary>
        /// The postponement period tailored notice for entitled workers given [V2101].
        /// </summary>
        TailoredNoticeForEntitledWorkers
    }
}
