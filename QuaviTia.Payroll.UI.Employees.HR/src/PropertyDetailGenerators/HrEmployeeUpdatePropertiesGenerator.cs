/*
 * Builds the display rows for an HR employee update by comparing the payroll employee with a
 * mapped copy of the cache employee and validating that copy. The comparison result and the
 * per-field validation messages are computed lazily on the first GetProperties call and reused on
 * later calls. Both are then handed to the update detail generator, which turns them into view
 * models. Validation messages are keyed by member name, and several messages for one member are
 * joined by line breaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Presentation;
using AutoMapper;
using QuaviTia.Payroll.Validation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrEmployeeUpdatePropertiesGenerator : IEmployeePropertiesGenerator
    {
        private readonly PersonDto _payrollEmployee;
        private readonly IMapper _mapper;
        /// <summary>
        /// Null until ValidateFields runs; once it is set, even to an empty dictionary, validation
        /// is not repeated.
        /// </summary>
        private Dictionary<string, string> _validationResults;

        public HrEmployeeUpdatePropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee, IMapper mapper)
        {
            _payrollEmployee = payrollEmployee;
            _mapper = mapper;
            // The comparison and validation below both read this mapped copy, not the instance
            // passed in.
            ClonedCacheEmployee = CloneCacheEmployee(cacheEmployee);
        }

        /// <summary>
        /// The public setter lets a caller supply a comparison in advance, in which case
        /// GetProperties skips its own.
        /// </summary>
        public ComparisonResult Differences { get; set; }

        public PersonDto ClonedCacheEmployee { get; }

        public List<EmployeeDetailPropertyViewModel> GetProperties()
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            // Both lazy steps must finish before the detail generator is built, because it
            // captures their results.
            if (Differences == null)
            {
                GenerateDifferences();
            }

            if (_validationResults == null)
            {
                ValidateFields();
            }

            var generator = new HrEmployeeUpdatePropertyDetailGenerator(Differences, _validationResults);
            var generatorProperties = generator.GenerateDisplayProperties(_payrollEmployee, ClonedCacheEmployee);
            properties.AddRange(generatorProperties);

            return properties;
        }

        private PersonDto CloneCacheEmployee(PersonDto cacheEmployee)
        {
            return _mapper.Map<PersonDto, PersonDto>(cacheEmployee);
        }

        private void GenerateDifferences()
        {
            var comparisonConfig = new ComparisonConfig
            {
                CustomComparers = new List<KellermanSoftware.CompareNetObjects.TypeComparers.BaseTypeComparer>()
                {
                    new EmployeeComparerWrapper()
                }
            };

            var comparer = new CompareLogic(comparisonConfig);
            // Guid values are left out of the comparison, so differing identifiers alone produce
            // no difference.
            comparer.Config.ClassTypesToIgnore.Add(typeof(Guid));

            Differences = comparer.Compare(_payrollEmployee, ClonedCacheEmployee);
        }

        private void ValidateFields()
        {
            _validationResults = new Dictionary<string, string>();

            // The validator works on the domain Person, so the DTO is mapped first; if that yields
            // null, the dictionary stays empty.
            var cacheEmployee = _mapper.Map<PersonDto, Person>(ClonedCacheEmployee);
            if (cacheEmployee != null)
            {
                var validationResult = EmployeeUpdateEntityValidator.Validate(cacheEmployee);
                if (validationResult != null && validationResult.Any())
                {
                    foreach (var validationResultHolder in validationResult)
                    {
                        foreach (var memberName in validationResultHolder.MemberNames)
                        {
                            try
                            {
                                // Worked example: errors "A" and then "B" on Surname make the
                                // second Add throw ArgumentException, leaving Surname mapped to
                                // "A", a newline, then "B".
                                _validationResults.Add(memberName, validationResultHolder.ErrorMessage);
                            }
                            catch (ArgumentException)
                            {
                                // There are multiple instances where the same key exists in the dictionary
                                // In this instance we update the value the key references with a new value, detailing both instances of validation errors
                                var validationError = String.Concat(_validationResults[memberName], Environment.NewLine, validationResultHolder.ErrorMessage);
                                _validationResults[memberName] = validationError;
                            }
                        }
                    }
                }
            }
        }
    }
}
