/*
 * Builds the leaver screen rows for one person: surname, forename and deceased flag are compared
 * between the database and cached copies, followed by the end date of the first employment only.
 */
#region

using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Generates the <see cref="EmployeeDetailPropertyViewModel" /> objects for the leaver screen
    /// </summary>
    public class LeaverPropertyGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public LeaverPropertyGenerator(ComparisonResult comparisonResult, Dictionary<string, string> validationResults)
            : base(comparisonResult, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // Person-level rows pass the bare property name as their path and this value as their
            // zone.
            var propertyPath = string.Empty;
            var mainProperties = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollPerson, payrollPerson?.Surname, cachePerson, cachePerson?.Surname, nameof(PersonDto.Surname), propertyPath),
                GetViewModel(payrollPerson, payrollPerson?.Forename, cachePerson, cachePerson?.Forename, nameof(PersonDto.Forename), propertyPath),
                GetViewModel(payrollPerson, payrollPerson?.Deceased, cachePerson, cachePerson?.Deceased, nameof(PersonDto.Deceased), propertyPath),
            };

            var employmentGenerator = new LeaverEmploymentPropertyDetailGenerator(comparisonResult, validationResults);

            // Because of FirstOrDefault, only the first employment is shown. If either person, or
            // its Employments, is null or empty, that argument is null, and a null cached
            // employment adds no row. The zone "Employments[0]" matches this choice of the first
            // element.
            mainProperties.AddRange(employmentGenerator.GenerateFromEmploymentDto(payrollPerson?.Employments?.FirstOrDefault(), cachePerson?.Employments?.FirstOrDefault(), $"{nameof(PersonDto.Employments)}[0]"));

            return mainProperties;
        }
    }
}
