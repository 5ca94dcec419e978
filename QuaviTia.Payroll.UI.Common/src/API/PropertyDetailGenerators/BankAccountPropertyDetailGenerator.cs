/*
 * Builds the display rows for one pair of bank accounts. The seven account fields come first,
 * followed by the rows for the account's bank, which a BankPropertyDetailGenerator produces under
 * the zone suffix ".Bank". A null cached account gives an empty list, while the payroll account
 * may be null.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;
using KellermanSoftware.CompareNetObjects;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class BankAccountPropertyDetailGenerator : PropertyDetailGeneratorHelper
    {
        public BankAccountPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }
        
        public List<EmployeeDetailPropertyViewModel> GenerateFromBankAccountDto(BankAccountDto payrollItem, BankAccountDto cacheItem, string zone)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();
            
            // Each path is the zone plus the field name, for example "BankAccounts[0].SortCode".
            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.AccountType, cacheItem, cacheItem.AccountType, zone + ".AccountType", zone),
                GetViewModel(payrollItem, payrollItem?.RollNumber, cacheItem, cacheItem.RollNumber, zone + ".RollNumber", zone),
                GetViewModel(payrollItem, payrollItem?.Name, cacheItem, cacheItem.Name, zone + ".Name", zone),
                GetViewModel(payrollItem, payrollItem?.InternationalBankAccountNumber, cacheItem, cacheItem.InternationalBankAccountNumber, zone + ".InternationalBankAccountNumber", zone),
                GetViewModel(payrollItem, payrollItem?.SortCode, cacheItem, cacheItem.SortCode, zone + ".SortCode", zone),
                GetViewModel(payrollItem, payrollItem?.AccountNumber, cacheItem, cacheItem.AccountNumber, zone + ".AccountNumber", zone),
                GetViewModel(payrollItem, payrollItem?.BacsReference, cacheItem, cacheItem.BacsReference, zone + ".BacsReference", zone)
            };

            // The child shares this generator's comparison result, validation messages and
            // breadcrumb, so the bank rows are labelled under the same account.
            var bankPropertyGenerator = new BankPropertyDetailGenerator(comparisonResult, validationResults) { Breadcrumb = this.Breadcrumb};

            // Null entries are dropped here, before the bank rows are appended, so only the seven
            // account rows are filtered.
            employeeDetailProperties.RemoveAll(p => p == null);

            // For example, "BankAccounts[0]" becomes "BankAccounts[0].Bank", and the bank
            // generator extends it further for the address and telephones.
            var bankZone = zone + ".Bank";
            employeeDetailProperties.AddRange(bankPropertyGenerator.GenerateFromBankDto(payrollItem?.Bank, cacheItem.Bank, bankZone));

            return employeeDetailProperties;
        }
    }
}
