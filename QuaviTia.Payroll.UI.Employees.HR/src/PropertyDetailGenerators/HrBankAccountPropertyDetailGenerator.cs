/*
 * Builds the display rows for one bank account: five account fields followed by the rows of its
 * bank, each keyed by a path under the zone it is given.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrBankAccountPropertyDetailGenerator : PropertyDetailGeneratorHelper
    {
        public HrBankAccountPropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults) : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromBankAccountDto(BankAccountDto payrollItem,
            BankAccountDto cacheItem, string zone)
        {
            // No cached account means no rows, which is how an unused second slot in the list
            // generator ends up empty.
            if (cacheItem == null) return new List<EmployeeDetailPropertyViewModel>();

            // Keys are the zone plus the field name, so zone BankAccounts[0] yields
            // BankAccounts[0].AccountType and so on. The payroll side uses ?. because the payroll
            // account may be absent.
            var viewModels = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.AccountType, cacheItem, cacheItem.AccountType,
                    zone + ".AccountType", zone),
                GetViewModel(payrollItem, payrollItem?.RollNumber, cacheItem, cacheItem.RollNumber,
                    zone + ".RollNumber", zone),
                GetViewModel(payrollItem, payrollItem?.Name, cacheItem, cacheItem.Name, zone + ".Name", zone),
                GetViewModel(payrollItem, payrollItem?.SortCode, cacheItem, cacheItem.SortCode, zone + ".SortCode",
                    zone),
                GetViewModel(payrollItem, payrollItem?.AccountNumber, cacheItem, cacheItem.AccountNumber,
                    zone + ".AccountNumber", zone)
            };

            // The bank generator reuses the same comparison and validation data and takes this
            // breadcrumb, so bank rows sit under the same Primary or Secondary label.
            var generator = new BankPropertyDetailGenerator(comparisonResult, validationResults)
            {
                Breadcrumb = Breadcrumb
            };
            // Null entries are dropped before the bank rows are appended, so this cleanup covers
            // only the five account fields.
            viewModels.RemoveAll(p => p == null);

            var bankZone = zone + ".Bank";
            viewModels.AddRange(
                generator.GenerateFromBankDto(payrollItem?.Bank, cacheItem.Bank, bankZone));

            return viewModels;
        }
    }
}
