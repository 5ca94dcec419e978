/*
 * Builds the comparison rows for an employment's salary: four rows, made by the base class's
 * GetViewModel with the two salary objects as parents. The caller passes the employment's zone,
 * and the salary's fields sit under that zone plus ".Salary".
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares the salary of an employment: rate of pay, its frequency and the contracted hours.
    /// </summary>
    public class SalaryPropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        public SalaryPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            // For a zone of "Employments[0]", the rows get zone "Employments[0].Salary" and paths
            // such as "Employments[0].Salary.Basic", which also key the validation messages.
            return GenerateDisplayProperties(payrollItem?.Salary, cacheItem?.Salary, $"{zone}.Salary");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(SalaryDto payrollItem, SalaryDto cacheItem, string zone)
        {
            // There are no rows when the cached employment or its salary is null, and the plain
            // cacheItem reads below rely on this.
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.Basic, cacheItem, cacheItem.Basic, $"{zone}.Basic", zone),
                GetViewModel(payrollItem, payrollItem?.Frequency, cacheItem, cacheItem.Frequency, $"{zone}.Frequency", zone),
                GetViewModel(payrollItem, payrollItem?.ContractedHours, cacheItem, cacheItem.ContractedHours, $"{zone}.ContractedHours", zone),
                GetViewModel(payrollItem, payrollItem?.ContractedHoursFrequency, cacheItem, cacheItem.ContractedHoursFrequency, $"{zone}.ContractedHoursFrequency", zone)
            };
        }
    }
}
