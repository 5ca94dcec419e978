#region

using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Generates the leaver screen properties
    /// </summary>
    public class LeaverPropertyDetailGenerator
    {
        /// <summary>
        /// Differences and validation messages are passed unchanged to every child generator.
        /// </summary>
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        /// <summary>
        /// Generator constructor
        /// </summary>
        /// <param name="differences">Database differences to be highlighted</param>
        /// <param name="validationResults">Validation errors to be highlighted</param>
        public LeaverPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Leaver screen<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(PersonDto payrollItem, PersonDto cacheItem)
        {
            // Rows are concatenated in generator order, which sets the order on screen.
            var properties = new List<EmployeeDetailPropertyViewModel>();

            var propertyGenerators = GetPropertyGenerators();
            foreach (var propertyGenerator in propertyGenerators)
            {
                var generatedProperties = propertyGenerator.GenerateFromPersonDto(payrollItem, cacheItem);
                properties.AddRange(generatedProperties);
            }

            return properties;
        }

        /// <summary>
        /// Only the leaver generator is used. Adding one here appends its rows after the leaver
        /// fields.
        /// </summary>
        private List<IPropertyDetailGenerator> GetPropertyGenerators()
        {
            return new List<IPropertyDetailGenerator>
            {
                new LeaverPropertyGenerator(_differences, _validationResults)
            };
        }
    }
}
