using System;

namespace Autoenrolment.DomainServices
{
    /// <summary>
    /// Company-level dates used by the auto-enrolment rules.
    /// </summary>
    public interface IAECompany
    {
        #region Workday

        bool DBHybridTransitionalPeriodAppliesToWorker();

        /// <summary>
        /// Retrieves date that DB Hybrid transitional period is set to end for company
        /// </summary>
        /// <returns></returns>
        DateTime? EndOfDbHybridTransitionalPeriod();

        /// <summary>
        /// Null when the company has no process date set.
        /// </summary>
        DateTime? CurrentProcessDate { get; }

        /// <summary>
        /// Retrieve the start date for the current tax year
        /// </summary>
        /// <returns></returns>
        DateTime StartOfCurrentTaxYear();

        /// <summary>
        /// if the company has a duties start date then gets that otherwise gets the earliest staging date available to the company
        /// </summary>
        DateTime EmployersDutyStartDate();
        #endregion
    }
}
