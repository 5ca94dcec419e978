/*
 * Produces the update view models for one person: fixed rows for surname, forename and marital
 * status, then the rows of four nested generators for email addresses, addresses, telephone
 * numbers and bank accounts. All of them share the same comparison result and validation messages.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrEmployeeUpdatePropertyGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        private readonly ComparisonResult _comparisonResult;
        private readonly Dictionary<string, string> _validationResults;

        public HrEmployeeUpdatePropertyGenerator(ComparisonResult comparisonResult, Dictionary<string, string> validationResults) : base(comparisonResult, validationResults)
        {
            // Kept here as well as in the base class so the nested generators are given the same
            // instances.
            _validationResults = validationResults;
            _comparisonResult = comparisonResult;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            // Passed unchanged as the last argument to every row built below.
            string property = string.Empty;

            // Null-conditional access lets either person be null, in which case that side's value
            // is null. Rows appear in this order: surname, forename, marital status, then the
            // nested generators' rows.
            var viewModels = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollPerson, payrollPerson?.Surname, cachePerson, cachePerson?.Surname, nameof(PersonDto.Surname), property),
                GetViewModel(payrollPerson, payrollPerson?.Forename, cachePerson, cachePerson?.Forename, nameof(PersonDto.Forename), property),
                GetViewModel(payrollPerson, payrollPerson?.MaritalStatus, cachePerson, cachePerson?.MaritalStatus, nameof(PersonDto.MaritalStatus), property),
            };

            var generators = GetPropertyGenerators();

            foreach (var generator in generators)
            {
                var properties = generator.GenerateFromPersonDto(payrollPerson, cachePerson);
                viewModels.AddRange(properties);
            }

            return viewModels;
        }

        private List<IPropertyDetailGenerator> GetPropertyGenerators()
        {
            // New generators are created on each call, and their order fixes the order of the
            // extra rows.
            return new List<IPropertyDetailGenerator>
            {
                new EmailAddressesPropertyDetailGenerator(_comparisonResult, _validationResults),
                new HrEmployeeUpdateAddressPropertyDetailGenerator(_comparisonResult, _validationResults),
                new TelephoneNumbersPropertyDetailGenerator(_comparisonResult, _validationResults),
                new HrBankAccountListPropertyDetailGenerator(_comparisonResult, _validationResults),
            };
        }
    }
}
