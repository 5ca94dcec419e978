using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Maintains the Employee's Opt Out functionality.
    /// </summary>
    public interface IOptOutService : IDomainService, IDisposable
    {
        /// <summary>
        /// Attempts to opt out the employee.
        /// </summary>
        /// <param name="employeeUid">The employee identifier.</param>
        /// <param name="pensionSchemeUid">The pension scheme identifier.</param>
        /// <param name="company">The company.</param>
        /// <param name="optOutNoticeReceived">The optout date.</param>
        /// <param name="jobHolderStatus">The job holder status.</param>
        /// <param name="aeStatus">The ae status.</param>
        /// <param name="extended">if set to <c>true</c> [extended].</param>
        /// <param name="refundContribution">if set to <c>true</c> [refund contribution].</param>
        /// <param name="employeeRefundAmount">Employee portion of refund</param>
        /// <param name="employerRefundAmount">Employer portion of refund</param>
        void OptOutEmployee(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionSchemeUid, Company company, DateTime optOutNoticeReceived, JobHolderStatus jobHolderStatus, AutoEnrolmentStatus aeStatus, bool extended, bool refundContribution,
            double? employeeRefundAmount, double? employerRefundAmount, bool refundPaidDirectlyByProvider);

        /// <summary>
        /// Perform the opt out option for a Hill Valley worker
        /// </summary>
        /// <param name="employeeUid">Employee Uid</param>
        /// <param name="pensionSchemeUid">Pension Scheme Uid</param>
        /// <param name="aeStatus">Ae status</param>
        /// <param name="optOutNoticeReceived">Opt Out Notice Received</param>
        /// <param name="company">Company</param>
        void OptOutHillValleyEmployee(EmployeeIdentifier employeeUid, PensionSchemeIdentifier pensionSchemeUid, AutoEnrolmentStatus aeStatus, DateTime optOutNoticeReceived, Company company);

    }
}
