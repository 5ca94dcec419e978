/*
 * Builds one comparison row per cached telephone number, for the person's numbers or a bank's, and
 * pairs each with the payroll number of the same Name. Both entry points feed
 * GenerateDisplayProperties and differ only in the zone prefix. Rows follow the order of the
 * cached collection.
 */
using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// Compares telephone numbers, matching payroll entries to cached ones by Name.
    /// </summary>
    public class TelephoneNumbersPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public TelephoneNumbersPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.TelephoneNumbers, cachePerson?.TelephoneNumbers, "TelephoneNumbers");
        }

        /// <summary>
        /// The telephone numbers of a bank, under the bank's zone plus ".TelephoneNumbers".
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateFromBankDto(BankDto payrollDto, BankDto cacheDto, string zone)
        {
            return GenerateDisplayProperties(payrollDto?.TelephoneNumbers, cacheDto?.TelephoneNumbers, $"{zone}.TelephoneNumbers");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<TelephoneNumberDto> payrollNumbers,
                                                                    ICollection<TelephoneNumberDto> cacheNumbers,
                                                                    string zoneFormat)
        {
            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>();

            if (cacheNumbers == null)
                return employeeDetailProperties;

            // A null payroll collection becomes an empty list, so every cached number still gets a
            // row, with a null payroll side.
            var payrollList = (payrollNumbers ?? new List<TelephoneNumberDto>()).ToList();
            var index = 0;

            foreach (var cacheNumber in cacheNumbers)
            {
                // Find returns the first match, so when payroll numbers share a Name only the
                // first is paired. With no match, the payroll side is null.
                var payrollNumber = payrollList.Find(x => x.Name == cacheNumber.Name);
                // The index counts cached entries, so the third cached number gets zone
                // "TelephoneNumbers[2]" and path "TelephoneNumbers[2].Value". GetViewModel looks
                // up the last part, "Value", on the number's type.
                employeeDetailProperties.Add(GetViewModel(payrollNumber, payrollNumber?.Value, cacheNumber, cacheNumber?.Value, $"{zoneFormat}[{index}].Value", $"{zoneFormat}[{index}]"));
                index++;
            }

            return employeeDetailProperties;
        }
    }
}
