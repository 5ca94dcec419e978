using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.AppServices.Interfaces.DTOs.Notifications;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using PensionContributionType = SDK.API.Interfaces.Enumerations.PensionContributionType;


namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// A subset of Autoenrollment operations
    /// </summary>
    /// <remarks>
    /// Also see <see cref="SDK.API.Interfaces.IProfiling"/>, <see cref="SDK.API.Interfaces.IServiceEvents"/>, <see cref="SDK.API.Interfaces.IPessimisticLock"/>
    /// </remarks>
    /// <seealso cref="IAppService"/>
    [Description("Assessment Operations")]
    public interface IAssessmentOperations
    {
        /// <summary>
        /// Get a history of assessments for each employee
        /// </summary>
        /// <param name="start">Start date</param>
        /// <param name="end">End date</param>
        /// <returns>History of assessments</returns>
        IResult<ICollection<AssessmentHistoryDTO>> GetAssessmentHistory(DateTime start, DateTime end);

        /// <summary>
        /// Assess employee(s) against current eligibility rules
        /// </summary>
        /// <param name="operation">The command operation represents the desired behaviour.</param>
        /// <param name="employeeReference">Employee reference</param>
        /// <returns><see cref="IResult">Result</see></returns>
        IResult<AssessmentDTO> AssessEmployee(CommandOperation operation, params int[] employeeReference);

        /// <summary>
        /// Assess all employee(s) against current eligibility rules
        /// </summary>
        /// <param name="operation">The command operation represents the desired behaviour.</param>
        /// <returns><see cref="IResult">Result</see></returns>
        IResult<AssessmentDTO> AssessEmployees(CommandOperation operation);

        /// <summary>
        /// Check if the employee needs to be assessed
        /// </summary>
        /// <param name="employeeReference">One employee's reference</param>
        /// <returns>Boolean</returns>
        IResult<bool> CheckIfEmployeeNeedsAssessment(int employeeReference);

        /// <summary>
        /// Get a count of currently active employees
        /// </summary>
        /// <param name="employeeReference">Zero or more employee references</param>
        /// <returns>Count of employees</returns>
        IResult<int> GetActiveEmployeeCount(params int[] employeeReference);

        /// <summary>
        /// Get current system alerts and reminders
        /// </summary>
        /// <returns>Alerts and Reminders collection</returns>
        IResult<ICollection<NotificationDTO>> GetSystemAlertsAndReminders();

        /// <summary>
        /// Gets the employee alerts and reminders.
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <returns>Alerts and reminders collection</returns>
        IResult<ICollection<NotificationDTO>> GetEmployeeAlertsAndReminders(params int[] employeeReference);

        /// <summary>
        /// Get information relating to an employee's auto-enrolment legislation.
        /// </summary>
        /// <param name="employeeReference">Employee reference</param>
        /// <returns>Employee's auto-enrolment legislation information</returns>
        IResult<EmployeeLegislationDTO> GetEmployeeLegislationDetails(int employeeReference);

        /// <summary>
        /// Loads employees status text from state and configs
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <param name="pendingJobHolderStatus"></param>
        /// <param name="pendingAutoEnrolmentStatus"></param>
        /// <returns></returns>
        IResult<EmployeeStatusTextDTO> GetEmployeeStatus(int employeeReference, JobHolderStatus? pendingJobHolderStatus = null, AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null);

        /// <summary>
        /// Loads employees status text from state and configs
        /// </summary>
        /// <param name="employee">The employee</param>
        /// <param name="pendingJobHolderStatus"></param>
        /// <param name="pendingAutoEnrolmentStatus"></param>
        /// <returns></returns>
        IResult<EmployeeStatusTextDTO> GetEmployeeStatus(IClientIdentifier employee, JobHolderStatus? pendingJobHolderStatus = null, AutoEnrolmentStatus? pendingAutoEnrolmentStatus = null);

        /// <summary>
        /// Gets the expiry of the employee's postponement.
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <returns>The expiry</returns>
        IResult<DateTime?> GetPostponementExpiry(int employeeReference);
    }
}
