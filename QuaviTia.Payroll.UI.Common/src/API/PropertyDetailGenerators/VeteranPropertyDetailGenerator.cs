/*
 * Builds the single comparison row for a veteran's first day of civilian employment, made by the
 * base class's GetViewModel with the two veteran objects as parents. There is no row when the
 * cached person or its veteran is null.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares the first day of civilian employment of a veteran.
    /// </summary>
    public class VeteranPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public VeteranPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Veteran, cachePerson?.Veteran);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(VeteranDto payrollItem, VeteranDto cacheItem)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // The path here is the bare field name and the zone is empty, so the validation
            // message is looked up under "FirstDayOfCivilianEmployment" alone.
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.FirstDayOfCivilianEmployment, cacheItem, cacheItem.FirstDayOfCivilianEmployment, "FirstDayOfCivilianEmployment", string.Empty)
            };
        }
    }
}
