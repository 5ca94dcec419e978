namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// About rate card state in the service
    /// </summary>
    public interface IRateCardState
    {
        /// <summary>
        /// are the services available, or if downtime defined?
        /// </summary>
        bool IsAvailable { get; set; }

        /// <summary>
        /// when does availability end
        /// </summary>
        TimeSpan DownTimeEnd { get; set; }
    }
}
