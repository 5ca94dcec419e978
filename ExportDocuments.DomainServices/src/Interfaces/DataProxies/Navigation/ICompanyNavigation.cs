using ExportDocuments.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// Defines the interface for the company level navigation class
    /// </summary>
    public interface ICompanyNavigation : INavigation
    {
        /// <summary>
        /// Gets employees with selected EmployeeReferences.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<HistoricalEmployee> Employees(int[] employeeReferences);

        /// <summary>
        /// Gets all employees in the company, either current only or current and former.
        /// </summary>
        /// <returns></returns>
        ICollection<HistoricalEmployee> HistoricalEmployees(bool includeLeavers);

        /// <summary>
        /// Gets summary employee update data for the prescribed employees and date period.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        ICollection<HistoricalSummaryEmployeeUpdate> SummaryEmployeeUpdates(int[] employeeReferences, DateTime start, DateTime? end);


        /// <summary>
        /// Gets an employee online reports settings data projection using the specified employee reference.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeOnlineReportsSettings> EmployeeOnlineReportsSettings(int[] employeeReferences);

        /// <summary>
        /// Gets all employee online reports settings data projection
        /// </summary>
        /// <returns></returns>
        ICollection<EmployeeOnlineReportsSettings> EmployeeOnlineReportsSettings();

        /// <summary>
        /// Gets ess employee bank details for the specified employees.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EssEmployeeBankDetails> EssEmployeeBankDetails(int[] employeeReferences);

        /// <summary>
        /// Gets Cost Centres
        /// </summary>
        /// <returns></returns>
        ICollection<CostCentre> CostCentres();

        /// <summary>
        /// Gets Cost Centres
        /// </summary>
        /// <returns></returns>
        ICollection<CostCentre> CostCentres(List<IIdentifier> costCentreUids);

        /// <summary>
        /// GetDepartments
        /// </summary>
        /// <returns></returns>
        ICollection<Department> Departments();

        /// <summary>
        /// GetDepartments
        /// </summary>
        /// <param name="departmentUids"></param>
        /// <returns></returns>
        ICollection<Department> Departments(List<IIdentifier> departmentUids);

        /// <summary>
        /// Gets data about employees for ESS payslip setup.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeSetup> PayslipsSetupEmployees(int[] employeeReferences);

        /// <summary>
        /// Gets the email format details for employees.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeEmailFormatDetails> EmployeeEmailFormatDetails(int[] employeeReferences);

        /// <summary>
        /// Gets summary payslip figures for current payslips.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<CurrentPayslipSummaryFigures> GetCurrentPayslipFigures(int[] employeeReferences);

        /// <summary>
        /// Gets P60 data for employees.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<P60Data> GetP60Information(int[] employeeReferences);

        /// <summary>
        /// Gets employee names for the selected employee
        /// </summary>
        /// <param name="employeeReference"></param>
        /// <returns></returns>
        ICollection<EmployeeName> GetEmployeeName(int employeeReference);

        /// <summary>
        /// Gets employee names for the selected employees
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeName> GetEmployeeName(int[] employeeReferences);

        /// <summary>
        /// Gets ESS employees with selected EmployeeReferences.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EssEmployee> EssEmployees(int[] employeeReferences);
    }
}
