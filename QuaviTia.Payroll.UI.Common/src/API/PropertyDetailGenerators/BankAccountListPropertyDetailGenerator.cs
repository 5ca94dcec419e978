/*
 * Splits the bank-account lists of a payroll person and a cached person into a primary and a
 * secondary account. Each pair is handed to its own BankAccountPropertyDetailGenerator, and the
 * primary rows are placed before the secondary rows. The comparison result and validation messages
 * given to the constructor are passed unchanged to both child generators. A null cache list yields
 * an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Shared.Presentation;
using KellermanSoftware.CompareNetObjects;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class BankAccountListPropertyDetailGenerator : IPropertyDetailGenerator
    {
        /// <summary>
        /// Held only so it can be passed to the child generators; this class does no comparing
        /// itself.
        /// </summary>
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;
        
        public BankAccountListPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.BankAccounts, cachePerson?.BankAccounts);
        }


        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<BankAccountDto> payrollItem, ICollection<BankAccountDto> cacheItem)
        {
            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>();
            if (cacheItem == null)
                return employeeDetailProperties;

            // Use Index because Primary & Secondary accounts are not linked and there's no identifier
            var cachePrimaryAccount = cacheItem.ElementAtOrDefault(0);
            // ElementAtOrDefault gives null for a missing position, and the child generator
            // returns nothing when its cached account is null. Accounts beyond the second are
            // never shown.
            var payrollPrimaryAccount = payrollItem?.ElementAtOrDefault(0);
            var cacheSecondaryAccount = cacheItem.ElementAtOrDefault(1);
            var payrollSecondaryAccount = payrollItem?.ElementAtOrDefault(1);

            // The breadcrumb labels tell the two accounts apart in display names, and they are
            // carried down to the bank and to its address and telephones.
            var primaryBankAccountPropertyGenerator = new BankAccountPropertyDetailGenerator(_differences, _validationResults) { Breadcrumb = "Primary" };
            var secondaryBankAccountPropertyGenerator = new BankAccountPropertyDetailGenerator(_differences, _validationResults) { Breadcrumb = "Secondary" };

            const string zonePlaceHolder = "BankAccounts";

            // Zones are fixed to positions 0 and 1, for example "BankAccounts[1]" for the
            // secondary account, matching the list indexes used above.
            var primaryAccountProperties = primaryBankAccountPropertyGenerator.GenerateFromBankAccountDto(payrollPrimaryAccount, cachePrimaryAccount, zone: $"{zonePlaceHolder}[0]");
            var secondaryAccountProperties = secondaryBankAccountPropertyGenerator.GenerateFromBankAccountDto(payrollSecondaryAccount, cacheSecondaryAccount, zone: $"{zonePlaceHolder}[1]");

            employeeDetailProperties.AddRange(primaryAccountProperties);
            employeeDetailProperties.AddRange(secondaryAccountProperties);

            return employeeDetailProperties;
        }
    }
}
