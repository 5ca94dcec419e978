using ExportDocuments.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using SDK.DomainServices.Security;
using UserName = ExportDocuments.DomainServices.Projections.UserName;
using SDK.DomainServices.Projections;

namespace ExportDocuments.DomainServices.Interfaces.DataProxies
{
    /// <summary>
    /// Defines the data proxy for the payroll services.
    /// </summary>
    public interface IExportDocumentsServicesDataProxy : IDataProxy
    {

        /// <summary>
        /// Gets data returned from the GetSysSetupCompany query.
        /// </summary>
        /// <returns></returns>
        Company GetCompany();

        /// <summary>
        /// Get data from GetCostCentres query
        /// </summary>
        /// <returns></returns>
        ICollection<CostCentre> GetCostCentres();

        /// <summary>
        /// Get data from GetCostCentres query
        /// </summary>
        /// <param name="costCentreUids">Cost centre uids to filter the data on</param>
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
        /// Get current payslips
        /// </summary>
        /// <param name="employeeRefs"></param>
        /// <returns></returns>
        ICollection<ViewOnlinepayslipsProjection> GetCurrentPayslips(int[] employeeRefs);

        /// <summary>
        /// Get current payslip P60 data
        /// </summary>
        /// <param name="employeeRefs"></param>
        /// <returns></returns>
        ICollection<P60Data> GetCurrentP60s(int[] employeeRefs);

        /// <summary>
        /// Gets historical payslips
        /// </summary>
        /// <param name="employeeRefs"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        ICollection<ViewOnlinepayslipsHistoricalProjection> GetHistoricalPayslips(int[] employeeRefs, DateTime from, DateTime to);

        /// <summary>
        /// Gets historical pension data
        /// </summary>
        /// <param name="employeeRef"></param>
        /// <param name="from"></param>
        /// <param name="To"></param>
        /// <returns></returns>
        ICollection<ViewOnlinepayslipsHistoricalPensionDataProjection> GetHistoricalPensionThisPeriodFor(int employeeRef, DateTime from, DateTime To);

        /// <summary>
        /// Gets historical pension data
        /// </summary>
        /// <param name="empRefs"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        ICollection<ViewOnlinepayslipsHistoricalPensionDataProjection> GetHistoricalPensionThisPeriodFor(int[] empRefs, DateTime from, DateTime to);

        /// <summary>
        /// Get users
        /// </summary>
        /// <returns></returns>
        ICollection<UserName> GetUsers();

        /// <summary>
        /// Get users
        /// </summary>
        /// <param name="userIds"></param>
        /// <returns></returns>
        ICollection<UserName> GetUsers(int[] userIds);

        /// <summary>
        /// Get valid payroll users
        /// </summary>
        /// <param name="invalidUsers"></param>
        /// <returns></returns>
        ICollection<UserName> GetValidUsers(int[] invalidUsers);

        /// <summary>
        /// Get access rights for the given user id and right types
        /// </summary>
        /// <param name="userIds"></param>
        /// <param name="accessRightTypes"></param>
        /// <returns></returns>
        ICollection<AccessRight> GetAccessRights(int[] userIds, AccessRights[] accessRightTypes);

        /// <summary>
        /// Get pay by net details for current payslips
        /// </summary>
        /// <param name="employeeRefs"></param>
        /// <returns></returns>
        ICollection<EmployeePayByNet> GetCurrentPayByNetDetails(int[] employeeRefs);

        /// <summary>
        /// Get pay by net details for historical payslips
        /// </summary>
        /// <param name="employeeRefs"></param>
        /// <param name="earliestDate"></param>
        /// <param name="latestDate"></param>
        /// <returns></returns>
        ICollection<HistoricalPayByNet> GetHistoricalPayByNetDetails(int[] employeeRefs, DateTime earliestDate, DateTime latestDate);

        /// <summary>
        /// Get wsfs_users_only to map the username to the userid of the
        /// payslips user
        /// </summary>
        /// <returns></returns>
        ICollection<UserName> GetPayrollUsersOnly();

        /// <summary>
        /// Get the usernames of the payroll users
        /// </summary>
        /// <param name="invalidUsers"></param>
        /// <returns></returns>
        ICollection<UserName> GetValidPayrollUsers(int[] invalidUsers);

    }
}
