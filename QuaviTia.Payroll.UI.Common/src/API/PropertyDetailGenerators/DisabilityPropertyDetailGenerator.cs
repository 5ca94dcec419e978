/*
 * Returns a single row comparing the disability registration number of a payroll person with that
 * of the cached person. It returns no rows when the cached person has no disability record. The
 * property name is unprefixed and the zone is empty.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class DisabilityPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public DisabilityPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Disability, cachePerson?.Disability);
        }


        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(DisabilityDto payrollItem, DisabilityDto cacheItem)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // cacheItem is non-null here, so only the payroll side needs null-conditional access.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.DisabilityRegistrationNumber, cacheItem, cacheItem.DisabilityRegistrationNumber, "DisabilityRegistrationNumber", string.Empty),
            };
        }
    }
}
