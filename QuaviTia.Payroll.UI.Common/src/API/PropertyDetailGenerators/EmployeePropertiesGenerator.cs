/*
 * Builds the detail rows for a payroll employee against a cached employee. The constructor stores
 * a mapper clone of the cached record, and the clone is what gets compared, validated and
 * displayed. GetProperties fills Differences with a CompareNetObjects run and the validation
 * messages with PersonEntityValidator, each only while it is still null. It then passes both to
 * PersonPropertyDetailGenerator to produce the rows.
 */
using AutoMapper;
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmployeePropertiesGenerator : IEmployeePropertiesGenerator
    {
        private readonly PersonDto _payrollEmployee;
        private readonly IMapper _mapper;
        /// <summary>
        /// Messages keyed by member name; null until ValidateFields runs, which is how
        /// GetProperties knows to run it.
        /// </summary>
        private Dictionary<string, string> _validationResults;

        public EmployeePropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee, IMapper mapper)
        {
            _payrollEmployee = payrollEmployee;
            _mapper = mapper;
            ClonedCacheEmployee = CloneCacheEmployee(cacheEmployee);
        }

        /// <summary>
        /// Public setter: a result assigned before GetProperties is used as is, and no comparison
        /// runs.
        /// </summary>
        public ComparisonResult Differences { get; set; }

        public PersonDto ClonedCacheEmployee { get; }

        public List<EmployeeDetailPropertyViewModel> GetProperties()
        {
            var allProperties = new List<EmployeeDetailPropertyViewModel>();

            if (Differences == null)
                GenerateDifferences();

            if (_validationResults == null)
                ValidateFields();

            var generator = new PersonPropertyDetailGenerator(Differences, _validationResults);
            var personProperties = generator.GenerateDisplayProperties(_payrollEmployee, ClonedCacheEmployee);
            allProperties.AddRange(personProperties);

            return allProperties;
        }

        private PersonDto CloneCacheEmployee(PersonDto cacheEmployee)
        {
            return _mapper.Map<PersonDto, PersonDto>(cacheEmployee);
        }

        private void GenerateDifferences()
        {
            // The custom comparer takes over any pair of equal types, and classes of type Guid are
            // left out of the comparison.
            var config = new ComparisonConfig { CustomComparers = { new EmployeeComparerWrapper() as BaseTypeComparer } };
            var logic = new CompareLogic(config);
            logic.Config.ClassTypesToIgnore.Add(typeof(Guid));
            Differences = logic.Compare(_payrollEmployee, ClonedCacheEmployee);
        }

        private void ValidateFields()
        {
            _validationResults = new Dictionary<string, string>();

            var personEntityCache = _mapper.Map<PersonDto, Person>(ClonedCacheEmployee);

            // If the mapper returns null the dictionary stays empty but non-null, so validation is
            // not retried on later calls.
            if(personEntityCache != null)
            {
                var results = PersonEntityValidator.Validate(personEntityCache);

                if (results != null && results.Any())
                {
                    foreach (var validationHolder in results)
                    {
                        foreach (var memberName in validationHolder.MemberNames)
                        {
                            try
                            {
                                _validationResults.Add(memberName, validationHolder.ErrorMessage);
                            }
                            catch (ArgumentException)
                            {
                                // Dictionary.Add throws ArgumentException on a repeated key, so a
                                // second message for the same member is appended on a new line;
                                // two Surname errors give "first" + NewLine + "second".
                                var validationResult = _validationResults[memberName] + Environment.NewLine +
                                                       validationHolder.ErrorMessage;
                                _validationResults[memberName] = validationResult;
                            }
                        }
                    }
                }
            }
        }
    }
}
