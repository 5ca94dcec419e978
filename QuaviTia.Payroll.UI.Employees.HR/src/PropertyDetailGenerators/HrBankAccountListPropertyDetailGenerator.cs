/*
 * Turns the bank-account lists of a payroll person and a cached person into display rows, using at
 * most the first two accounts. Each slot gets its own bank-account generator labelled Primary or
 * Secondary. Both generators share the comparison result and validation messages given to the
 * constructor. Rows for the first slot come before rows for the second.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrBankAccountListPropertyDetailGenerator : IPropertyDetailGenerator
    {
        private readonly ComparisonResult _differences;
        private readonly Dictionary<string, string> _validationResults;

        public HrBankAccountListPropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults)
        {
            _differences = differences;
            _validationResults = validationResults;
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson,
            PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.BankAccounts, cachePerson?.BankAccounts);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<BankAccountDto> payrollItem,
            ICollection<BankAccountDto> cacheItem)
        {
            var viewModels = new List<EmployeeDetailPropertyViewModel>();

            // The cached list drives the output: without it nothing is shown. A null payroll list
            // is allowed and simply passes null accounts to the generators.
            if (cacheItem == null) return viewModels;

            // ElementAtOrDefault yields null for a missing position, so a cached list with one
            // account gives a null second slot, which the per-account generator turns into no
            // rows.
            var cacheBankAccountDto1 = cacheItem.ElementAtOrDefault(0);
            var payrollBankAccountDto1 = payrollItem?.ElementAtOrDefault(0);
            var cacheBankAccountDto2 = cacheItem.ElementAtOrDefault(1);
            var payrollBankAccountDto2 = payrollItem?.ElementAtOrDefault(1);

            var generator1 = new HrBankAccountPropertyDetailGenerator(_differences, _validationResults)
            {
                Breadcrumb = "Primary"
            };
            var generator2 = new HrBankAccountPropertyDetailGenerator(_differences, _validationResults)
            {
                Breadcrumb = "Secondary"
            };

            // Zones are indexed by slot, giving keys such as BankAccounts[1].SortCode for the
            // second account.
            const string zone = "BankAccounts";
            var generatedProperties1 =
                generator1.GenerateFromBankAccountDto(payrollBankAccountDto1, cacheBankAccountDto1, $"{zone}[0]");
            var generatedProperties2 =
                generator2.GenerateFromBankAccountDto(payrollBankAccountDto2, cacheBankAccountDto2, $"{zone}[1]");

            viewModels.AddRange(generatedProperties1);
            viewModels.AddRange(generatedProperties2);

            return viewModels;
        }
    }
}
