using System;
using System.Collections.Generic;
using System.ComponentModel;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices.Interfaces
{
    using AutoEnrolmentStatus = SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus;

    /// <summary>
    /// A subset of employee operations
    /// </summary>
    /// <remarks>
    /// Also see <see cref="IProfiling"/>, <see cref="IServiceEvents"/>, <see cref="IPessimisticLock"/>
    /// </remarks>
    /// <seealso cref="IAppService"/>
    [Description("Employee Operations")]
    public interface IEmployeeOperations
    {
        /// <summary>
        /// Get all the employees data for AA14
        /// </summary>
        /// <returns>Employees</returns>
        IResult<ICollection<EmployeeDTO>> GetAllEmployees();

        /// <summary>
        /// Get employee data for Hill Valley
        /// </summary>
        /// <returns>HillValleyEmployees</returns>
        IResult<ICollection<HillValleyEmployeeDTO>> GetAllHillValleyEmployees();

        /// <summary>
        /// Get active employee data for Hill Valley
        /// </summary>
        /// <returns>HillValleyEmployees</returns>
        IResult<ICollection<HillValleyEmployeeDTO>> GetAllActiveHillValleyEmployees();

        /// <summary>
        /// Get employees based on reference
        /// </summary>
        /// <param name="employeeReference">Employees roles UID</param>
        /// <returns>Employees</returns>
        IResult<ICollection<EmployeeDTO>> GetEmployees(params int[] employeeReference);

        /// <summary>
        /// Get employees that posses a payId
        /// </summary>
        /// <returns>Employees</returns>
        IResult<ICollection<EmployeeDTO>> GetEmployeesWithPayId(int maxLength = 35, params string[] payrollId);

        /// <summary>
        /// Gets the maximum refund amounts
        /// </summary>
        /// <returns>Opt out details with refund amounts</returns>
        IResult<PDXOptOutDTO> GetMaxRefundAmounts(PDXOptOutDTO pdxOptOutDto);

        /// <summary>
        /// Gets the employee
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <returns>Employee schema</returns>
        IResult<EmployeeDTO> GetEmployee(params int[] employeeReference);

        /// <summary>
        /// Sets employee(s) as opted in for pension schemes
        /// </summary>
        /// <param name="operation">The command operation represents the desired behaviour</param>
        /// <param name="employeeReference">Employee reference</param>
        /// <param name="schemeRef">The pension scheme reference</param>
        /// <returns>Result</returns>
        IResult MarkSchemeForOptIn(CommandOperation operation, int schemeRef, params int[] employeeReference);

        /// <summary>
        /// Sets employee(s) as enrolled/postponed/assessed
        /// </summary>
        /// <param name="operation">The command operation represents the desired behaviour</param>
        /// <param name="employeeReference">Employee reference</param>
        /// <param name="schemeRef">The pension scheme reference</param>
        /// <returns>Result</returns>
        /// <remarks>Also see <see cref="AutoEnrolmentStatus"/>.</remarks>
        IResult MarkSchemeForAutoEnrolment(CommandOperation operation, int schemeRef, params int[] employeeReference);

        /// <summary>
        /// Delete the auto enrolment enrolled details for an employee
        /// </summary>
        /// <param name="operation">The command operation represents the desired behaviour.</param>
        /// <param name="pensionScheme">Pension scheme reference</param>
        /// <param name="enrolmentType">Enrolment type.</param>
        /// <param name="forceDelete">If set to true force delete, and do not make any checks relating to whether it's an ANEW</param>
        /// <param name="employeReference">Employee reference</param>
        /// <returns><see cref="IResult">Result</see></returns>
        IResult DeleteAutoEnrolmentRecord(CommandOperation operation, int pensionScheme, int enrolmentType,bool forceDelete, params int[] employeReference);

        /// <summary>
        /// Gets the employee latest enrolment type.
        /// </summary>
        /// <param name="empRef">The emp reference.</param>
        /// <param name="pensionRef">The pension reference.</param>
        /// <returns></returns>

        IResult<int> GetEmployeeLatestEnrolmentType(int empRef, int pensionRef);

        /// <summary>
        /// Returns the active membership achieved date for the target employee with the relevant scheme
        /// </summary>
        /// <param name="employeeRef">employee</param>
        /// <param name="schemeRef">pension scheme</param>
        /// <returns></returns>
        IResult<DateTime?> GetActiveMembershipAchieved(int employeeRef, int schemeRef);

        /// <summary>
        /// Sets the active membership achieved date for the target employ with the relevant scheme
        /// </summary>
        /// <param name="operation"><see cref="CommandOperation"/></param>
        /// <param name="activeMembershipAchieved">the date to set</param>
        /// <param name="employeeRef">employee</param>
        /// <param name="schemeRef">pension scheme</param>
        /// <returns></returns>
        IResult SetActiveMembershipAchieved(CommandOperation operation, DateTime? activeMembershipAchieved, int employeeRef, int schemeRef);

        /// <summary>
        ///  Get employee non UK worker details.
        /// </summary>
        /// <returns></returns>

        IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false);

        /// <summary>
        ///  Get employee non UK worker details.
        /// </summary>
        /// <param name="includeHistoricLeavers"> bool to include historic leavers</param>
        /// <param name="employeeReferences"> Employee Reference</param>
        /// <returns></returns>

        IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false, params int[] employeeReferences);

        /// <summary>
        /// Update employee non-uk worker status .
        /// Employees can be specified by reference, id or legacy id.
        /// </summary>

        /// <returns>
        /// Result
        /// </returns>
        IResult UpdateNonUKWorkerStatus(CommandOperation operation, ICollection<EmployeeNonUKWorkerDTO> employees);

        /// <summary>
        /// Get the PRP end date for employee
        /// </summary>
        /// <param name="employeeReference">Employee reference</param>
        /// <param name="applicableDate">the date on which the data is based</param>
        /// <returns>PRP End date, null if employee is not postponed</returns>
        IResult<DateTime?> GetPRPEndDateForPostponedEmployee(int employeeReference, DateTime? applicableDate);

        /// <summary>
        /// Get the PRP end date for worker
        /// </summary>
        /// <param name="period">Employee's pay period</param>
        /// <param name="applicableDate">date the data is based on</param>
        /// <returns>The PRP end date, null if the employee is not postponed</returns>
        IResult<DateTime?> GetPRPEndDateForDate(EmployeePaymentPeriod period, DateTime? applicableDate);

        /// <summary>
        /// The Hill Valley detail for a specific employee
        /// </summary>
        /// <param name="operation">The command</param>
        /// <param name="employees">The employee re, reference etc</param>
        /// <returns>IResult</returns>
        IResult SetHillValleyEmployeesAEStatus(CommandOperation operation, ICollection<HillValleyEmployeeDTO> employees);

        /// <summary>
        /// Gets the prior and current pension schemes assigned to employees
        /// </summary>
        /// <param name="employeeReference">The employee reference.</param>
        /// <returns></returns>
        IResult<Dictionary<int, List<PensionSchemeDTO>>> GetCompanySchemesAssignedToEmployees(params int[] employeeReference);

        /// <summary>
        /// Returns the employees pension schemes
        /// </summary>
        /// <param name="employeeReference"></param>
        /// <returns></returns>
        IResult<List<EmployeePensionDTO>> GetEmployeePensionSchemes(int employeeReference);
    }
}
