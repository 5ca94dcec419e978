using System;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// Object containing the current Phasing Phase Information.
    /// </summary>
    public class PhasingState
    {
        /// <summary>
        /// Describes where phasing currently stands for the tax year ending on this date.
        /// </summary>
        public DateTime TaxYearEnd { get; set; }

        public bool PrePhase { get; set; }

        public bool AnyNonCompliantPensions { get; set; }

        /// <summary>
        /// Records whether the user has confirmed the phasing step.
        /// </summary>
        public bool UserConfirmed { get; set; }
    }
}
