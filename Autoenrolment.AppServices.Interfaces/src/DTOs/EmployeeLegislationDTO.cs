using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// The pay thresholds and age limits used to assess one employee, along with that employee's
    /// non-UK worker status.
    /// </summary>
    public class EmployeeLegislationDTO : IDTO
    {
        /// <summary>
        /// The Earning's Trigger amount.
        /// </summary>
        public double EarningsTrigger { get; set; }

        /// <summary>
        /// The Upper Threshold Salary amount.
        /// </summary>
        public double UpperThreshold { get; set; }

        /// <summary>
        /// The Lower Threshold Salary amount.
        /// </summary>
        public double LowerThreshold { get; set; }

        /// <summary>
        /// The Lower Age limit for Auto-Enrolment.
        /// </summary>
        public int LowerAge { get; set; }

        /// <summary>
        /// The Upper Age limit for Auto-Enrolment.
        /// </summary>
        public int UpperAge { get; set; }

        /// <summary>
        /// Whether the Worker is Non-UK or not.
        /// </summary>
        public bool NonUKWorkerStatus { get; set; }

        #region IDTO Implementation
        /// <summary>
        /// Client identifier.
        /// </summary>
        public IClientIdentifier UID { get; set; }

        /// <summary>
        /// Client identifier for the parent DTO (null if the DTO does not have a parent).
        /// </summary>
        public IClientIdentifier Parent { get; set; }

        /// <summary>
        /// Validates the DTO.
        /// </summary>
        public System.Collections.Generic.ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
    }
}
