/*
 * Turns a comparison result and validation messages into leaver view models. Each generator from
 * GetPropertyGenerators runs against the payroll and cache persons, and their rows are joined in
 * list order.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrLeaverPropertyDetailGenerator
    {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        public HrLeaverPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PersonDto payrollItem, PersonDto cacheItem)
        {
            var viewModels = new List<EmployeeDetailPropertyViewModel>();

            var generators = GetPropertyGenerators();

            foreach (var generator in generators)
            {
                var properties = generator.GenerateFromPersonDto(payrollItem, cacheItem);
                viewModels.AddRange(properties);
            }

            return viewModels;
        }

        /// <summary>
        /// A new list is built per call, holding a single leaver generator that supplies both the
        /// name rows and the employment rows.
        /// </summary>
        private List<IPropertyDetailGenerator> GetPropertyGenerators()
        {
            return new List<IPropertyDetailGenerator>
            {
                new HrLeaverPropertyGenerator(_differences, _validationResults),
            };
        }
    }
}
