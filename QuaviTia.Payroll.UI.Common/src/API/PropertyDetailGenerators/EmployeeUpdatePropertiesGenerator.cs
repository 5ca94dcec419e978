/*
 * Builds detail rows for an employee update, comparing a payroll employee with a mapper clone of
 * the cached employee taken in the constructor. GetProperties fills Differences with a
 * CompareNetObjects run and the per-member messages with EmployeeUpdateEntityValidator, each only
 * while it is still null. It then hands both, with the two employees, to
 * EmployeeUpdatePropertyDetailGenerator for the rows.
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
    public class EmployeeUpdatePropertiesGenerator : IEmployeePropertiesGenerator
    {
        private readonly PersonDto _payrollEmployee;
        private readonly IMapper _mapper;
        /// <summary>
        /// Null until ValidateFields runs; afterwards every GetProperties call reuses it.
        /// </summary>
        private Dictionary<string, string> _validationResults;

        public EmployeeUpdatePropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee, IMapper mapper)
        {
            _payrollEmployee = payrollEmployee;
            _mapper = mapper;
            ClonedCacheEmployee = CloneCacheEmployee(cacheEmployee);
        }

        /// <summary>
        /// A result assigned from outside before GetProperties is used in place of running the
        /// comparison.
        /// </summary>
        public ComparisonResult Differences { get; set; }

        /// <summary>
        /// The clone, not the passed-in cache object, is what the comparison, validation and rows
        /// use.
        /// </summary>
        public PersonDto ClonedCacheEmployee { get; }

        public List<EmployeeDetailPropertyViewModel> GetProperties()
        {
            var allProperties = new List<EmployeeDetailPropertyViewModel>();

            if (Differences == null)
                GenerateDifferences();

            if (_validationResults == null)
                ValidateFields();
		     
            var generator = new EmployeeUpdatePropertyDetailGenerator(Differences, _validationResults);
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
            // Equal-type pairs go to EmployeeComparerWrapper, and Guid values are excluded from
            // the comparison.
            var config = new ComparisonConfig { CustomComparers = { new EmployeeComparerWrapper() as BaseTypeComparer } };
            var logic = new CompareLogic(config);
            logic.Config.ClassTypesToIgnore.Add(typeof(Guid));
            Differences = logic.Compare(_payrollEmployee, ClonedCacheEmployee);
        }

        private void ValidateFields()
        {
            _validationResults = new Dictionary<string, string>();

            // Validation runs on the Person domain entity mapped from the clone. A null mapping
            // leaves the dictionary empty yet non-null, so it is not retried.
            var personEntityCache = _mapper.Map<PersonDto, Person>(ClonedCacheEmployee);

            if(personEntityCache != null)
            {
                var results = EmployeeUpdateEntityValidator.Validate(personEntityCache);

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
                                // A repeated member name makes Dictionary.Add throw
                                // ArgumentException, and the new message is joined to the earlier
                                // one with a line break, so "A" then "B" become "A" + NewLine +
                                // "B".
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
