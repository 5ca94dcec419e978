/*
 * Builds the display rows for a leaver by comparing the payroll employee with a mapped copy of the
 * cache employee and validating that copy with the leaver validator. The comparison and the
 * per-field validation messages are computed lazily on the first GetProperties call, reused
 * afterwards, and handed to the leaver detail generator. Messages for the same member are joined
 * with line breaks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Presentation;
using AutoMapper;
using QuaviTia.Payroll.Validation;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrLeaverPropertiesGenerator : IEmployeePropertiesGenerator
    {
        private readonly PersonDto _payrollEmployee;
        private readonly IMapper _mapper;
        /// <summary>
        /// Null until ValidateFields runs; an empty dictionary still counts as done.
        /// </summary>
        private Dictionary<string, string> _validationResults;

        /// <summary>
        /// Internal, so only code in this assembly can construct the generator.
        /// </summary>
        internal HrLeaverPropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee, IMapper mapper)
        {
            _payrollEmployee = payrollEmployee;
            _mapper = mapper;
            // Comparison and validation read this mapped copy, not the argument itself.
            ClonedCacheEmployee = CloneCacheEmployee(cacheEmployee);
        }

        /// <summary>
        /// Settable so a caller can provide a comparison ahead of time; GetProperties then skips
        /// GenerateDifferences.
        /// </summary>
        public ComparisonResult Differences { get; set; }

        public PersonDto ClonedCacheEmployee { get; }

        public List<EmployeeDetailPropertyViewModel> GetProperties()
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            if (Differences == null)
            {
                GenerateDifferences();
            }

            if (_validationResults == null)
            {
                ValidateFields();
            }

            // Built after both lazy steps, so it captures the finished comparison and messages.
            var generator = new HrLeaverPropertyDetailGenerator(Differences, _validationResults);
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
                CustomComparers = new List<BaseTypeComparer>()
                    {
                        new EmployeeComparerWrapper()
                    }
            };

            var comparer = new CompareLogic(comparisonConfig);
            // Guid members are ignored, so differing identifiers alone register no difference.
            comparer.Config.ClassTypesToIgnore.Add(typeof(Guid));

            Differences = comparer.Compare(_payrollEmployee, ClonedCacheEmployee);
        }

        private void ValidateFields()
        {
            _validationResults = new Dictionary<string, string>();

            // The leaver validator takes the domain Person, so the DTO is mapped first; a null
            // result leaves the dictionary empty.
            var cacheEmployee = _mapper.Map<PersonDto, Person>(ClonedCacheEmployee);
            if (cacheEmployee != null)
            {
                var validationResult = LeaverEntityValidator.Validate(cacheEmployee);
                if (validationResult != null && validationResult.Any())
                {
                    foreach (var validationResultHolder in validationResult)
                    {
                        foreach (var memberName in validationResultHolder.MemberNames)
                        {
                            try
                            {
                                // Worked example: errors "X" then "Y" on one member make the
                                // second Add throw ArgumentException, and the member ends up
                                // mapped to "X", a newline, then "Y".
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
