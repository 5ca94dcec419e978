/*
 * Produces the rows for a payroll bank and a cached bank: its name and identifier code first, then
 * the rows that the address and telephone generators produce for the same bank pair. Nothing is
 * produced when the cached bank is null.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class BankPropertyDetailGenerator: PropertyDetailGeneratorHelper
    {
        public BankPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults) 
            : base(differences, validationResults)
        {

        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromBankDto(BankDto payrollDto, BankDto cacheDto, string zone)
        {
            return GenerateDisplayProperties(payrollDto, cacheDto, zone);
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(BankDto payrollItem, BankDto cacheItem, string zone)
        {
            if (cacheItem == null)
                return new List<EmployeeDetailPropertyViewModel>();
            
            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(payrollItem, payrollItem?.Name, cacheItem, cacheItem.Name, zone + ".Name", zone),
                GetViewModel(payrollItem, payrollItem?.BankIdentifierCode, cacheItem, cacheItem.BankIdentifierCode, zone + ".BankIdentifierCode", zone)
            };

            // Children get the breadcrumb with " Bank:" appended, so "Primary" becomes "Primary
            // Bank:", and a null breadcrumb stays null. The address generator adds ".Address" to
            // the zone itself.
            var addressPropertyGenerator = new AddressPropertyDetailGenerator(comparisonResult, validationResults) { Breadcrumb = this.Breadcrumb == null ? null : this.Breadcrumb + " Bank:" };
            employeeDetailProperties.AddRange(addressPropertyGenerator.GenerateFromBankDto(payrollItem, cacheItem, zone));

            var telephonePropertyGenerator = new TelephoneNumbersPropertyDetailGenerator(comparisonResult, validationResults) { Breadcrumb = this.Breadcrumb == null ? null : this.Breadcrumb + " Bank:"  };

            // Telephone rows follow the address rows, so the output order is bank fields, then
            // address, then telephones.
            employeeDetailProperties.AddRange(telephonePropertyGenerator.GenerateFromBankDto(payrollItem, cacheItem, zone));

            return employeeDetailProperties;
        }
        
    }
}
