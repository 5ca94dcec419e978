using System;
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Assessment Service interface
    /// </summary>
    public interface IAssessmentService : IDomainService, IDisposable
    {
        /// <summary>
        /// Determines whether employee is disabled.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="company">The company.</param>
        /// <returns>True if disabled</returns>
        bool IsEmployeeDisabled(IEmployee employee, Company company);

        /// <summary>
        /// Executes ae calculation for an employee.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="summary">The pay summary.</param>
        /// <param name="company">The company.</param>
        /// <param name="aeStatus">The ae status.</param>
        /// <param name="jhStatus">The jb status.</param>
        /// <param name="startOfPayRefPeriod">The payref start date.</param>
        /// <param name="endOfPayRefPeriod">The payref end date.</param>
        /// <param name="bModified">flag to return boolean value</param>
        void UpdateAlreadyAssessedEmployee(IEmployee employee, EmployeeAEPay summary, Company company, AutoEnrolmentStatus aeStatus, JobHolderStatus jhStatus, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, ref bool bModified);

        /// <summary>
        /// Gets the AE status.
        /// </summary>
        /// <param name="aeStatus">The ae status.</param>
        /// <param name="employee">The employee.</param>
        /// <param name="employeeAssessment">The projection containing required employee assessment fields.</param>
        /// <param name="summary">The employee pay summary.</param>
        /// <param name="company">projection containing required company fields for the order of process.</param>
        /// <param name="endOfPayRefPeriod">The end of pay ref period.</param>
        /// <param name="newlyEnrolled">Out flag for whether the employee is newly enrolled.</param>
        /// <param name="enrolledScheme">The identifier for the scheme the employee is enrolled with.</param>
        /// <returns>True if the status has been changed.</returns>
        bool GetAutoEnrolmentStatus(ref AutoEnrolmentStatus aeStatus, IEmployee employee, EmployeeAssessment employeeAssessment, EmployeeAEPay summary, Company company, DateTime endOfPayRefPeriod, ref bool newlyEnrolled, ref PensionSchemeIdentifier enrolledScheme);

        /// <summary>
        /// Postpones the employee for x days.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="settings">The auto enrolment settings.</param>
        /// <param name="company">projection containing required company fields for the order of process.</param>
        /// <param name="startOfPayRefPeriod">The start of pay ref period.</param>
        /// <param name="endOfPayRefPeriod">The end of pay ref period.</param>
        /// <param name="aeStatus">The ae status.</param>
        void PostponeEmployee(IEmployee employee, IAutoEnrolmentSettings settings, Company company, DateTime startOfPayRefPeriod, DateTime endOfPayRefPeriod, ref AutoEnrolmentStatus aeStatus);

        /// <summary>
        /// Determine whether to create new correspondence
        /// </summary>
        /// <param name="employee">Employee</param>
        /// <param name="company">Company</param>
        /// <param name="aeStatus">Autoenrolment Status</param>
        /// <param name="jhStatus">Jobholder Status</param>
        /// <param name="startDateOfPayPeriod">Start Date of Pay Period</param>
        /// <param name="endDateOfPayPeriod">End Date of Pay Period</param>
        /// <param name="newlyEnrolled">Is this a new enrolment?</param>
        /// <param name="enrolledScheme">The scheme the employee is joined to (if any)</param>
        void DetermineIfRequiresCorrespondenceOnAssess(IEmployee employee, Company company, AutoEnrolmentStatus aeStatus, JobHolderStatus jhStatus, DateTime startDateOfPayPeriod, DateTime endDateOfPayPeriod, bool newlyEnrolled, PensionSchemeIdentifier enrolledScheme);

        /// <summary>
        /// Gets the legislation for the employee.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="calcBand">The calc band.</param>
        /// <returns>The legislation for the employee</returns>
        EmployeeLegislation GetEmployeeLegislationDetails(IEmployee employee, AutoEnrolmentBand calcBand);

        /// <summary>
        /// Gets the employee status text.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="company">projection containing required company fields for the order of process.</param>
        /// <param name="jbStatus">Jobholder Status</param>
        /// <param name="aeStatus">Autoenrolment Status</param>
        /// <returns></returns>
        EmployeeStatusText GetEmployeeStatusText(IEmployee employee, Company company, JobHolderStatus? jbStatus, AutoEnrolmentStatus? aeStatus);

        /// <summary>
        /// Determines if employee has previously opted in.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="jhStatus">The jb status.</param>
        /// <param name="startOfCurrentPayReferencePeriod">The start of  pay ref period.</param>
        /// <param name="startOfNextPayPeriod">The start of next pay period.</param>
        /// <param name="startOfNextNextPayPeriod">The start of next next pay period.</param>
        void DetermineIfEmployeeHasPreviouslyOptedIn(IEmployee employee, JobHolderStatus jhStatus, DateTime startOfCurrentPayReferencePeriod, DateTime startOfNextPayPeriod, DateTime startOfNextNextPayPeriod);

        /// <summary>
        /// Checks if the employee requires an assessment.
        /// </summary>
        /// <param name="employee"></param>
        /// <param name="company"></param>
        /// <returns>True if employee requires assessment</returns>
        bool CheckIfEmployeeNeedsAssessment(IEmployee employee, Company company);

        /// <summary>
        /// Shows if user can assess.
        /// </summary>
        /// <param name="company">The company.</param>
        /// <returns>True if can assess</returns>
        bool CanAssess(Company company);

        /// <summary>
        /// Gets the employee's assessment history.
        /// </summary>
        /// <param name="company"></param>
        /// <param name="start">The staring date.</param>
        /// <param name="end">The end date.</param>
        /// <returns>Collection of assessment rows.</returns>
        ICollection<AssessmentHistory> GetAssessmentHistory(Company company, DateTime start, DateTime end);

        /// <summary>
        /// Marks the scheme for opt in.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employees">The employees.</param>
        /// <returns>True if scheme marked</returns>
        bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, ICollection<IEmployee> employees = null);

        /// <summary>
        /// Marks the scheme for opt in.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employee">The employee.</param>
        /// <returns>True if employee can be deleted without confirmation</returns>
        bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, IEmployee employee);

        /// <summary>
        /// Marks the scheme for opt in.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employee">The employee.</param>
        /// <param name="optInDate">Optin date</param>
        /// <returns>True if employee can be deleted without confirmation</returns>
        bool MarkSchemeForOptIn(PensionSchemeIdentifier pensionUid, IEmployee employee, DateTime? optInDate);


        /// <summary>
        /// Marks the scheme for Auto Enrolment.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employees">The employees.</param>
        /// <returns>True if scheme marked</returns>
        bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, ICollection<IEmployee> employees = null);

        /// <summary>
        /// Marks the scheme for Auto Enrolment.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employee">The employee.</param>
        /// <param name="enrolmentDate">Enrolment date</param>
        /// <returns>True if employee can be deleted without confirmation</returns>
        bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, IEmployee employee, DateTime? enrolmentDate);

        /// <summary>
        /// Marks the scheme for Auto Enrolment.
        /// </summary>
        /// <param name="pensionUid">The pension UID.</param>
        /// <param name="employee">The employee.</param>
        /// <returns>True if employee can be deleted without confirmation</returns>
        bool MarkSchemeForAutoEnrolment(PensionSchemeIdentifier pensionUid, IEmployee employee);

        /// <summary>
        /// Deletes the auto enrolment record.
        /// </summary>
        /// <param name="pensionUid">The pension scheme UID.</param>
        /// <param name="enrolmentType">Type of the enrolment.</param>
        /// <param name="forceDelete">if set to <c>true</c> [force delete].</param>
        /// <param name="employees"></param>
        /// <returns>
        /// True if the record is removed
        /// </returns>
        bool DeleteAutoEnrolmentRecord(PensionSchemeIdentifier pensionUid, EmployeeAutoEnrolmentType enrolmentType, bool forceDelete, ICollection<IEmployee> employees);

        /// <summary>
        /// Gets the type of the last enrolment
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="pensionUid"></param>
        /// <returns></returns>
        int EmployeesLatestEnrolmentType(IEmployee employee, PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// Sets the employee's active membership achieved.
        /// </summary>
        /// <param name="activeMembershipDate">The active membership date.</param>
        /// <param name="employee">The employee.</param>
        /// <param name="pensionUid"></param>
        void SetEmployeeActiveMembershipAchieved(DateTime? activeMembershipDate, IEmployee employee, SDK.DomainServices.PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// Read counterpart of SetEmployeeActiveMembershipAchieved for the same employee and scheme
        /// pair. The result is nullable, so callers must handle the case where no active membership
        /// date is returned for that scheme.
        /// </summary>
        DateTime? GetEmployeeActiveMembershipAchieved(IEmployee employee, PensionSchemeIdentifier pensionUid);

        /// <summary>
        /// Create Auto-Enrolment Letter as employee has just achieved Active Membership.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="company">projection containing required company fields for the order of process.</param>
        /// <param name="enrolledScheme">Scheme to be enrolled in</param>
        /// <param name="aeStatus">The ae status.</param>
        void AddAutoEnrolmentLetterForHillValleyEmployee(IEmployee employee, Company company, PensionSchemeIdentifier enrolledScheme,
            AutoEnrolmentStatus aeStatus);

    }
}
