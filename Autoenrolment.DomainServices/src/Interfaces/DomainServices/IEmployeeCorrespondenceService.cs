using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using System;
using System.Collections.Generic;

namespace Autoenrolment.DomainServices.Interfaces.DomainServices
{
    /// <summary>
    /// This service provides employer property operations on employee correspondence data
    /// </summary>
    interface IEmployeeCorrespondenceService
    {
        /// <summary>
        /// Get a collection of all employees.
        /// Includes some subsidiary information
        /// </summary>
        /// <returns>A collection of active employees or null if not found</returns>
        ICollection<EmployeeCorrespondence> GetAllCorrespondenceEmployeeInformation();

        /// <summary>
        /// True when an opt-out notice from this employee that was treated as invalid reached the
        /// employer.
        /// </summary>
        bool InvalidOptOutNoticeGivenToEmployer(EmployeeIdentifier employeeUid);

        /// <summary>
        /// Each of these returns the date the letter or notice was given, or null when the employee
        /// has no record of receiving it.
        /// </summary>
        DateTime? AutomaticEnrolmentJobHolderLetterGiven(EmployeeIdentifier employeeUid);

        DateTime? AutomaticEnrolmentGeneralNoticeGiven(EmployeeIdentifier employeeUid);

        DateTime? AutomaticEnrolmentEligiblePostponementLetterGiven(EmployeeIdentifier employeeUid);

        DateTime? AutomaticEnrolmentCompanyPostponementLetterGiven(EmployeeIdentifier employeeUid);
    }
}
