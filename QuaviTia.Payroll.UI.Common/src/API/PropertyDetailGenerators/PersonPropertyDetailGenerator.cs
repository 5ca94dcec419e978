/*
 * Assembles the employee details screen by running a fixed set of section generators over the same
 * database and cached person and joining their rows. Each generator is built with the same
 * comparison result and validation results, so all highlighting is judged against one shared set
 * of differences and errors. The order of the generator list is the order of the sections in the
 * result.
 */
#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Generates the employee details screen properties
    /// </summary>
    public class PersonPropertyDetailGenerator
    {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        /// <summary>
        /// Generator constructor
        /// </summary>
        /// <param name="differences">Database differences to be highlighted</param>
        /// <param name="validationResults">Validation errors to be highlighted</param>
        public PersonPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PersonDto payrollItem, PersonDto cacheItem)
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            // New generator instances are created on every call.
            var propertyGenerators = GetPropertyGenerators();
            foreach (var propertyGenerator in propertyGenerators)
            {
                // Every generator receives the whole persons, nulls included, and selects its own
                // part; the pension generator, for example, reads each person's Pensions list.
                var generatedProperties = propertyGenerator.GenerateFromPersonDto(payrollItem, cacheItem);
                properties.AddRange(generatedProperties);
            }

            return properties;
        }

        private List<IPropertyDetailGenerator> GetPropertyGenerators()
        {
            // Person fields come first and pensions last, and reordering this list reorders the
            // returned rows.
            return new List<IPropertyDetailGenerator>
            {
                new PersonPropertyGenerator(_differences, _validationResults),
                new VeteranPropertyDetailGenerator(_differences, _validationResults),
                new BankAccountListPropertyDetailGenerator(_differences, _validationResults),
                new EmploymentListPropertyDetailGenerator(_differences, _validationResults),
                new DisabilityPropertyDetailGenerator(_differences, _validationResults),
                new EmailAddressesPropertyDetailGenerator(_differences, _validationResults),
                new TelephoneNumbersPropertyDetailGenerator(_differences, _validationResults),
                new AddressPropertyDetailGenerator(_differences, _validationResults),
                new ApprenticeshipPropertyDetailGenerator(_differences, _validationResults),
                new StudentLoanPropertyDetailGenerator(_differences, _validationResults),
                new PostGraduateLoanPropertyDetailGenerator(_differences, _validationResults),
                new PensionListPropertyDetailGenerator (_differences, _validationResults)
            };
        }
    }
}
