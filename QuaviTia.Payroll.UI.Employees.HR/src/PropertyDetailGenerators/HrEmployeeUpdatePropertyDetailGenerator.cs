/*
 * Turns a comparison result and per-field validation messages into employee update view models.
 * Each generator from GetPropertyGenerators runs against the payroll and cache persons, and their
 * rows are concatenated in list order.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrEmployeeUpdatePropertyDetailGenerator
    {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        public HrEmployeeUpdatePropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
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
        /// A fresh list is built on each call; it holds one generator, which itself runs the nested
        /// email, address, telephone and bank account generators.
        /// </summary>
        private List<IPropertyDetailGenerator> GetPropertyGenerators()
        {
            return new List<IPropertyDetailGenerator>
            {
                new HrEmployeeUpdatePropertyGenerator(_differences, _validationResults),
            };
        }
    }
}
