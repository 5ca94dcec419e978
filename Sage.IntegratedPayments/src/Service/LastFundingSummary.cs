namespace Sage.IntegratedPayments.Service
{
    using System;

    /// <summary>
    /// Contains details about the most recent funding
    /// </summary>
    public class LastFundingSummary
    {
        /// <summary>
        /// Gets or sets the last funding date, if any funding has occurred
        /// If there is no funding the value is null
        /// </summary>
        public DateTime? LastFunding { get; set; }

        /// <summary>
        /// Gets the is valid flag indicating if the last funding value falls within the last 4 hours
        /// </summary>
        public bool IsValid
        {
            get
            {
                // With no funding date the summary is never valid.
                if(this.LastFunding.HasValue)
                {
                    // Compares against UTC now, so LastFunding must hold a UTC time or the
                    // four-hour window shifts.
                    DateTime fourHoursAgo = DateTime.UtcNow.AddHours(-4.0);
                    return this.LastFunding > fourHoursAgo;
                }

                return false;
            }
        }
    }
}
