/*
 * Declares the employee-level GARRADEX operations: reading normalised data, applying company
 * defaults, recalculating with field metadata, working out tiers, migrating old schemes and
 * adjusting contributions by hand.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRADEX.DomainServices
{
  public interface IEmployeeService : IDomainService
  {
    EmployeeGARRADEXData GetEmployeeGARRADEXData(Employee employee);

    void InitialiseCompanyData(EmployeeGARRADEXData employeeGARRADEXData, Legislation legislation);

    List<FieldMetadata> RecalculateGARRADEXData(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate);

    void CalculateTiers(Employee employee, EmployeeGARRADEXData employeeGARRADEXData, ICollection<PensionTier> activeTiers);

    /// <summary>
    /// Only the pensions named in employeePensionsToClose are closed; the other pensions in
    /// employeePensions are only removed as primary.
    /// </summary>
    ICollection<EmployeePensionMigrationData> MigrateOldPensionSchemes(List<int> employeeReferences, List<EmployeePensionIdentifier> employeePensionsToClose,
      ICollection<EmployeePension> employeePensions, ICollection<UpdateHistory> updateHistories, Company company, PensionScheme companyScheme);

    EmployeePension ManuallyAdjustTieredPensionContribution(Employee employee, double amount);
  }
}
