using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>Manages the worker postponement functionality.</summary>
    public interface IPostponementService : IDomainService, IDisposable
    {
        /// <summary>Update the worker postponement.</summary>
        /// <param name="company">The company.</param>
        /// <param name="stagingDateAfterPostponement">The employer staging date.</param>
        /// <param name="alignToPrp">true to align to PRP</param>
        /// <param name="fromHillValley"></param>
        void UpdateForWorkerPostponementDate(Company company, DateTime stagingDateAfterPostponement, bool alignToPrp = false, bool fromHillValley = false);

        /// <summary>Gets the pay period dates for each employee.</summary>
        /// <param name="company">The company.</param>
        /// <returns>A list of employees.</returns>
        Dictionary<EmployeePaymentPeriod, QualifyingEarningsPeriod> GetEmployeePayPeriods(Company company);

        /// <summary>Finds the relative postponement date.</summary>
        /// <param name="postponeDate">The postpone date.</param>
        /// <param name="qualEarningsPeriod">The qual earnings period.</param>
        void FindRelativePostponementDate(ref DateTime? postponeDate, QualifyingEarningsPeriod qualEarningsPeriod);

        /// <summary>
        /// Finds the relative postponement date.
        /// </summary>
        /// <param name="postponeDate">The postpone date.</param>
        /// <param name="qualEarningsPeriod">The qual earnings period.</param>
        /// <param name="tprStagingDate"></param>
        /// <param name="useRelativePostponementDate"></param>
        void FindRelativePostponementDate(ref DateTime? postponeDate, QualifyingEarningsPeriod qualEarningsPeriod, DateTime? tprStagingDate, bool useRelativePostponementDate);
    }
}
