using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using SDK.CrossCutting;
using ExportDocuments.DomainServices.Projections;

namespace ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation
{
    /// <summary>
    /// Defines the data proxy interface for company level navigations
    /// </summary>
    public interface ICompanyNavigationDataProxy : INavigationDataProxy
    {
        /// <summary>
        /// Gets employees using the specified projection
        /// </summary>
        ICollection<HistoricalEmployee> GetEmployees(int[] employeeReferences);


        /// <summary>
        /// Gets employees using the specified projection
        /// </summary>
        /// <returns></returns>
        ICollection<HistoricalEmployee> GetEmployees(bool includeLeavers);

        /// <summary>
        /// Gets historical summary employee updates
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        ICollection<HistoricalSummaryEmployeeUpdate> GetSummaryEmployeeUpdates(int[] employeeReferences, DateTime start, DateTime? end);

        /// <summary>
        /// Gets employee online reports settings in a list for current and historical
        /// payslips and P60.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeOnlineReportsSettings> GetEmployeeOnlineReportsSettings(int[] employeeReferences);

        /// <summary>
        /// Gets employee bank details for employees.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EssEmployeeBankDetails> GetEssEmployeeBankDetails(int[] employeeReferences);

        /// <summary>
        /// Gets Cost Centres
        /// </summary>
        /// <returns></returns>
        ICollection<CostCentre> GetCostCentres();

        /// <summary>
        /// Gets Cost Centres
        /// </summary>
        /// <returns></returns>
        ICollection<CostCentre> GetCostCentres(List<IIdentifier> costCentreUids);

        /// <summary>
        /// GetDepartments
        /// </summary>
        /// <returns></returns>
        ICollection<Department> GetDepartments();

        /// <summary>
        /// GetDepartments
        /// </summary>
        /// <param name="departmentUids"></param>
        /// <returns></returns>
        ICollection<Department> GetDepartments(List<IIdentifier> departmentUids);

        /// <summary>
        /// Gets employees for the payslips setup process
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeSetup> GetPayslipsSetupEmployees(int[] employeeReferences);

        /// <summary>
        /// get employee email format details
        /// </summary>
        /// <returns></returns>
        ICollection<EmployeeEmailFormatDetails> GetEmployeeEmailFormatDetails(int[] employeeReferences);

        /// <summary>
        /// Get summary figures for employees for current payslips
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<CurrentPayslipSummaryFigures> GetCurrentPayslipFigures(int[] employeeReferences);

        /// <summary>
        /// Gets the P60 data for employees
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<P60Data> GetP60Information(int[] employeeReferences);

        /// <summary>
        /// Get information about employee name.
        /// </summary>
        /// <param name="employeeReference"></param>
        /// <returns></returns>
        ICollection<EmployeeName> GetEmployeeName(int employeeReference);

        /// <summary>
        /// Gets employee name information.
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EmployeeName> GetEmployeeName(int[] employeeReferences);

        /// <summary>
        /// get ESS employees
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        ICollection<EssEmployee> GetEssEmployees(int[] employeeReferences);
    }
}
