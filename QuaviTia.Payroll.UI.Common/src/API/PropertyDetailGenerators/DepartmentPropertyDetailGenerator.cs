/*
 * Compares the department of a payroll employment record with that of the cached record. It
 * returns rows for the reference, the department reference and the department name, or no rows
 * when the cached department is absent. Unlike the person-level generators, it takes its zone from
 * the caller.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class DepartmentPropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        public DepartmentPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollDto, EmploymentDto cacheDto, string zone)
        {
            return GenerateDisplayProperties(payrollDto?.Department, cacheDto?.Department, zone);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(DepartmentDto payrollItem, DepartmentDto cacheItem, string zone)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // Property names are bare field names, and the caller's zone is passed separately
            // rather than prefixed onto them.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.Reference, cacheItem, cacheItem.Reference, "Reference", zone),
                GetViewModel(payrollItem, payrollItem?.DepartmentReference, cacheItem, cacheItem.DepartmentReference, "DepartmentReference", zone),
                GetViewModel(payrollItem, payrollItem?.DepartmentName, cacheItem, cacheItem.DepartmentName, "DepartmentName", zone)
            };
        }
    }
}
