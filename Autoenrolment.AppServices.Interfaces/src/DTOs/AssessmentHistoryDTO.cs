using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces.DTOs
{
    /// <summary>
    /// Totals for one assessment period and one pay frequency. Transitional rules are left out of
    /// both contribution totals.
    /// </summary>
    public class AssessmentHistoryDTO : IDTO
    {
        #region IDTO Implementation
        /// <summary>
        /// When the assessment contribution period started
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// End date of the assessment contribution period.
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// Which pay frequency this assessment relates to.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// The total amount of money the employee needs to pay for this assessment, excluding Transitional Rules.
        /// </summary>
        public double TotalEmployeeContribution { get; set; }

        /// <summary>
        /// The total amount of money the employer needs to pay for this assessment, excluding Transitional Rules.
        /// </summary>
        public double TotalEmployerContribution { get; set; }

        /// <summary>
        /// The number of Employees who were Auto-Enrolled into a Pension Scheme during this Assessment Period.
        /// </summary>
        public int EmployeeCount { get; set; }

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
        public ICollection<IPropertyValidator> Validators { get; set; }
        #endregion
        #endregion
    }
}
