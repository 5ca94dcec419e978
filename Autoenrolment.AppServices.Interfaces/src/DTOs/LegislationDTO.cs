using System;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Minimum contribution rates set by legislation for the tax year ending on EndOfTaxYear. The
    /// total is stored as its own value, not added up here.
    /// </summary>
    public class LegislationDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// End of the Tax Year.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }

        /// <summary>
        /// Minimum Employer Contribution amount.
        /// </summary>
        public double AeMinimumErContribution { get; set; }

        /// <summary>
        /// Minimum Employeee Contribution amount.
        /// </summary>
        public double AeMinimumEeContribution { get; set; }

        /// <summary>
        /// The Combination of Employer and Employee Contribution amount.
        /// </summary>
        public double AeMinimumTotalContribution { get; set; }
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
        #endregion
    }
}
