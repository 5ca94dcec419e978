using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Opt-out details as reported by the provider. The refund amounts are upper limits, not the
    /// sums actually paid.
    /// </summary>
    public class PDXOptOutDTO : IDTO
    {
        /// <summary>
        /// Gets or sets the Employee's Payroll Reference, matches the Employee in our System.
        /// </summary>
        public string PayrollId { get; set; }

        /// <summary>
        /// Gets or sets the Pension Provider's (Users) unique reference.
        /// </summary>
        public string ProviderReference { get; set; }

        /// <summary>
        /// Defines the maximum Employee Refund amount to the Employee from the Pension Provider.
        /// </summary>
        public double MaxEmployeeRefund { get; set; }

        /// <summary>
        /// Defines the maximum Employer Refund amount to the Employer from the Pension Provider.
        /// </summary>
        public double MaxEmployerRefund { get; set; }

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
        public ICollection<IPropertyValidator> Validators { get; set; }
    }
}
