/*
 * Declares the pension calculations: recalculating GARRADEX data, annualising payroll salary,
 * choosing a tier for a salary, building field metadata and converting a period amount to weekly.
 */
using System.Collections.Generic;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace GARRADEX.DomainServices
{
  public interface INHSPensionCalculator
  {
    void Recalculate(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate);

    /// <summary>
    /// Once the new contribution structure applies, EmployeeService passes contracted hours here
    /// rather than WTEHours.
    /// </summary>
    double CalculatePayrollAnnualisedSalary(Employee employee, double payFactor, double wteHours);

    int CalculateTier(double annualisedSalary, ICollection<PensionTier> activeTiers);

    List<FieldMetadata> GetDynamicFieldParameters(EmployeeGARRADEXData employeeGARRADEXData, DateTime processDate);

    double ConvertToWeekly(double value, EmployeePaymentPeriod period, double payFactor);
  }
}
