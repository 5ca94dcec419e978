/*
 * Turns an employee update into display rows by running each generator from GetPropertyGenerators
 * over the payroll and cached PersonDto and concatenating their rows in list order. Only
 * EmployeeUpdatePropertyGenerator is listed, and it receives the shared comparison result and
 * validation messages.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators {
    public class EmployeeUpdatePropertyDetailGenerator {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        public EmployeeUpdatePropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults) {
            _differences = differences;
            _validationResults = validationResults;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PersonDto payrollItem,
            PersonDto cacheItem) {
            var employeeProperties = new List<EmployeeDetailPropertyViewModel>();

            foreach (var generator in GetPropertyGenerators()) {
                var properties = generator.GenerateFromPersonDto(payrollItem, cacheItem);
                employeeProperties.AddRange(properties);
            }

            return employeeProperties;
        }

        /// <summary>
        /// A new list is built per call; adding a generator here adds its rows after the existing
        /// ones.
        /// </summary>
        private List<IPropertyDetailGenerator> GetPropertyGenerators() {
            return new List<IPropertyDetailGenerator> {
                new EmployeeUpdatePropertyGenerator(_differences, _validationResults)
            };
        }
    }
}
