/*
 * Produces the leaver view models for one person: surname and forename rows first, then employment
 * rows. The employment rows compare the first employment on each side, using the comparison and
 * validation data available through the base class.
 */
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrLeaverPropertyGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public HrLeaverPropertyGenerator(ComparisonResult comparisonResult, Dictionary<string, string> validationResults) : base(comparisonResult, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // Passed unchanged as the last argument of both name rows.
            string property = string.Empty;

            var viewModels = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollPerson, payrollPerson?.Surname, cachePerson, cachePerson?.Surname, nameof(PersonDto.Surname), property),
                GetViewModel(payrollPerson, payrollPerson?.Forename, cachePerson, cachePerson?.Forename, nameof(PersonDto.Forename), property),
            };

            var leaverPropertyGenerator = new LeaverEmploymentPropertyDetailGenerator(comparisonResult, validationResults);
            // Only the first employment of each person is compared; a null person, a null list or
            // an empty list gives null for that side. The "Employments[0]" path is passed to the
            // employment generator along with the two employments.
            viewModels.AddRange(leaverPropertyGenerator.GenerateFromEmploymentDto(
                payrollPerson?.Employments?.FirstOrDefault(),
                cachePerson?.Employments?.FirstOrDefault(),
                "Employments[0]"));

            return viewModels;
        }
    }
}
