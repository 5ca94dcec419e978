/*
 * Produces the single end date row for an employment on the leaver screen by comparing the
 * database copy with the cached copy. With no cached employment it returns an empty list.
 */
#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class LeaverEmploymentPropertyDetailGenerator : PropertyDetailGeneratorHelper, IEmploymentDtoDetailGenerator
    {
        public LeaverEmploymentPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollDto, EmploymentDto cacheDto, string zone)
        {
            return GenerateDisplayProperties(payrollDto, cacheDto, zone);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            if (cacheItem == null)
            {
                return properties;
            }

            // Only EndDate is compared here. With zone "Employments[0]" the row's path is
            // "Employments[0].EndDate", and a null payrollItem gives a null database value through
            // ?.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, $"{zone}.EndDate", zone)
            };
        }
    }
}
