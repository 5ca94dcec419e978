/*
 * Compares the apprenticeship of a payroll person with that of the cached person and returns a
 * start-date row and an end-date row. It returns nothing when the cached person has no
 * apprenticeship.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class ApprenticeshipPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public ApprenticeshipPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Apprenticeship, cachePerson?.Apprenticeship);
        }


        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ApprenticeshipDto payrollItem, ApprenticeshipDto cacheItem)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // cacheItem is non-null at this point and is read directly, while the payroll side may
            // be null. Property names carry no prefix and the zone is empty, unlike the address
            // and bank generators, which build dotted paths.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.StartDate, cacheItem, cacheItem.StartDate, "StartDate", string.Empty),
                GetViewModel(payrollItem, payrollItem?.EndDate, cacheItem, cacheItem.EndDate, "EndDate", string.Empty)
            };
        }
        
    }
}
