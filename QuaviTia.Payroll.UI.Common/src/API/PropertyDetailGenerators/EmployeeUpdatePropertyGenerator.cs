/*
 * Builds the update rows for one employee: surname, forename and marital status at the top level
 * with an empty zone, then rows from the email, address, telephone and bank account generators, in
 * that order. Afterwards any row whose display name contains "Personal Email Address" is
 * relabelled.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators {
    public class EmployeeUpdatePropertyGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator {
        /// <summary>
        /// Passed on unchanged, with the validation messages, to each child generator built in
        /// GetPropertyGenerators.
        /// </summary>
        private readonly ComparisonResult _comparisonResult;
        private readonly Dictionary<string, string> _validationResults;

        public EmployeeUpdatePropertyGenerator(ComparisonResult comparisonResult,
            Dictionary<string, string> validationResults) : base(comparisonResult, validationResults) {
            _validationResults = validationResults;
            _comparisonResult = comparisonResult;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson,
            PersonDto cachePerson) {
            // An empty zone marks these as top-level person fields; nameof yields plain names such
            // as "Surname" even when payrollPerson is null.
            var zone = string.Empty;

            var employeeProperties = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollPerson, payrollPerson?.Surname, cachePerson, cachePerson?.Surname,
                    nameof(payrollPerson.Surname), zone),
                GetViewModel(payrollPerson, payrollPerson?.Forename, cachePerson, cachePerson?.Forename,
                    nameof(payrollPerson.Forename), zone),
                GetViewModel(payrollPerson, payrollPerson?.MaritalStatus, cachePerson, cachePerson?.MaritalStatus,
                    nameof(payrollPerson.MaritalStatus), zone)
                        };

            // Child rows are appended after the three top-level rows, keeping the generators' list
            // order.
            foreach (var generator in GetPropertyGenerators()) {
                var properties = generator.GenerateFromPersonDto(payrollPerson, cachePerson);
                employeeProperties.AddRange(properties);
            }

            // Update displayed description based on what has been updated in the app
            foreach (var pDetails in employeeProperties) {
                // Contains matches a substring, so a display name with other text around "Personal
                // Email Address" is replaced wholesale.
                if (pDetails != null && pDetails.DisplayName.Contains("Personal Email Address"))
                    pDetails.DisplayName = "Online Service Email Address";
            }
            
            return employeeProperties;
        }

        private List<IPropertyDetailGenerator> GetPropertyGenerators() {
            return new List<IPropertyDetailGenerator> {
                new EmailAddressesPropertyDetailGenerator(_comparisonResult, _validationResults),
                new EmployeeUpdateAddressPropertyDetailGenerator(_comparisonResult, _validationResults),
                new TelephoneNumbersPropertyDetailGenerator(_comparisonResult, _validationResults),
                new BankAccountListPropertyDetailGenerator(_comparisonResult, _validationResults)
            };
        }
    }
}
