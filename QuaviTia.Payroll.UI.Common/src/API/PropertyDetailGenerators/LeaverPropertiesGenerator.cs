#region

using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using KellermanSoftware.CompareNetObjects;
using KellermanSoftware.CompareNetObjects.TypeComparers;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Payroll.Validation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// A generator for leaver properties to display on the Leaver Detail screen
    /// </summary>
    public class LeaverPropertiesGenerator : IEmployeePropertiesGenerator
    {
        /// <summary>
        /// The stored record stays as given. Only the edited copy is cloned, because only it is
        /// changed.
        /// </summary>
        private readonly PersonDto _payrollEmployee;
        private readonly IMapper _mapper;
        private Dictionary<string, string> _validationResults;

        internal LeaverPropertiesGenerator(PersonDto payrollEmployee, PersonDto cacheEmployee, IMapper mapper)
        {
            _payrollEmployee = payrollEmployee;
            _mapper = mapper;
            // Cloning happens in the constructor, so differences and validation both work on a
            // snapshot. Later edits to the caller's object do not reach them.
            ClonedCacheEmployee = CloneCacheEmployee(cacheEmployee);
        }

        public ComparisonResult Differences { get; set; }
        public PersonDto ClonedCacheEmployee { get; }

        /// <summary>
        /// Generate a list of properties to display on the leaver screen
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GetProperties()
        {
            var properties = new List<EmployeeDetailPropertyViewModel>();

            // Differences and validation are computed once, on first use, and then reused. A
            // caller may set Differences beforehand to supply its own comparison.
            if (Differences == null)
            {
                GenerateDifferences();
            }

            if (_validationResults == null)
            {
                ValidateFields();
            }

            var propertiesGenerator = new LeaverPropertyDetailGenerator(Differences, _validationResults);
            var generatedProperties = propertiesGenerator.GenerateDisplayProperties(_payrollEmployee, ClonedCacheEmployee);
            properties.AddRange(generatedProperties);

            return properties;
        }

        /// <summary>
        /// The cache person contains the changes we have made. This person item will be used to display our changes.
        /// We clone the object as there is code that can change it.
        /// </summary>
        private PersonDto CloneCacheEmployee(PersonDto cacheEmployee)
        {
            // AutoMapper maps the type onto itself, which needs a PersonDto to PersonDto map in
            // the configuration.
            return _mapper.Map<PersonDto, PersonDto>(cacheEmployee);
        }

        /// <summary>
        /// Get the differences between the initial employee in the database, and the employee in the cache. These differences will be highlighted on the UI.
        /// </summary>
        private void GenerateDifferences()
        {
            // The employee comparer wrapper is registered as a custom comparer, so employee
            // objects are compared its way instead of by the default comparer.
            var comparerConfig = new ComparisonConfig
            {
                CustomComparers = new List<BaseTypeComparer> { new EmployeeComparerWrapper() }
            };

            var compareLogic = new CompareLogic(comparerConfig);

            // Guid members are skipped, so generated identifiers that differ between the stored
            // and edited copies are not highlighted.
            compareLogic.Config.ClassTypesToIgnore.Add(typeof(Guid));

            // The stored record comes first and the edited copy second. This sets which side is
            // treated as "expected" in each difference.
            Differences = compareLogic.Compare(_payrollEmployee, ClonedCacheEmployee);
        }

        /// <summary>
        /// Get validation errors for each property on the employee
        /// </summary>
        private void ValidateFields()
        {
            _validationResults = new Dictionary<string, string>();

            // The leaver validator works on the domain model, so the edited copy is mapped to it
            // first. If the mapping yields null, no messages are recorded.
            var person = _mapper.Map<PersonDto, Domain.Core.Model.Person>(ClonedCacheEmployee);

            if (person != null)
            {
                var validationResults = LeaverEntityValidator.Validate(person);

                if (validationResults != null && validationResults.Any())
                {
                    foreach (var validationResultHolder in validationResults)
                    {
                        // One validation result can name several fields, and each field gets the
                        // message.
                        foreach (var fieldName in validationResultHolder.MemberNames)
                        {
                            try
                            {
                                _validationResults.Add(fieldName, validationResultHolder.ErrorMessage);
                            }
                            catch (ArgumentException)
                            {
                                // A field that already has a message gets the new message appended
                                // on a new line, so several rules failing on one field all show,
                                // e.g. "A" then "B" becomes "A\nB".
                                var concatenatedMessages = _validationResults[fieldName] + Environment.NewLine + validationResultHolder.ErrorMessage;
                                _validationResults[fieldName] = concatenatedMessages;
                            }
                        }
                    }
                }
            }
        }
    }
}
