/*
 * Produces display rows for addresses, either from a person's address list or from a bank's
 * address. Both routes end in GetAddressPropertiesViewModel, which emits up to five rows (four
 * lines and the postcode) keyed under the zone. The person route looks only at the first address
 * in each list.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.API.PropertyDetailGenerators;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.UI.Employees.HR.PropertyDetailGenerators
{
    public class HrEmployeeUpdateAddressPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public HrEmployeeUpdateAddressPropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults) : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson,
            PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Addresses, cachePerson?.Addresses);
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromBankDto(BankDto payrollDto, BankDto cacheDto,
            string zone)
        {
            // The bank route nests under the caller's zone, so zone BankAccounts[0].Bank gives
            // keys such as BankAccounts[0].Bank.Address.Postcode.
            return GetAddressPropertiesViewModel(payrollDto?.Address, cacheDto?.Address, zone + ".Address");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(
            ICollection<AddressDto> payrollAddresses, ICollection<AddressDto> cacheAddresses)
        {
            // A null cached list yields nothing. An empty cached list still yields rows, because
            // the blank AddressDto below stands in for the missing first address.
            if (cacheAddresses == null) return new List<EmployeeDetailPropertyViewModel>();

            var viewModels = new List<EmployeeDetailPropertyViewModel>();

            payrollAddresses = payrollAddresses ?? new List<AddressDto>();

            var index = 0;
            const string zone = "Addresses";
            // Only the first address is compared; index++ evaluates to 0 here, giving the zone
            // Addresses[0].
            var payrollItem = payrollAddresses.FirstOrDefault() ?? new AddressDto();
            var cacheItem = cacheAddresses.FirstOrDefault() ?? new AddressDto();

            var generatedProperties =
                GetAddressPropertiesViewModel(payrollItem, cacheItem, $"{zone}[{index++}]");

            viewModels.AddRange(generatedProperties);

            return viewModels;
        }

        private List<EmployeeDetailPropertyViewModel> GetAddressPropertiesViewModel(AddressDto dto1, AddressDto dto2,
            string zone)
        {
            // Rows require the second (cached) address; a null first address is passed through to
            // GetViewModel as is.
            if (dto2 == null) return new List<EmployeeDetailPropertyViewModel>();

            var viewModels = new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(dto1, dto1?.Line1, dto2, dto2?.Line1, zone + ".Line1", zone),
                GetViewModel(dto1, dto1?.Line2, dto2, dto2?.Line2, zone + ".Line2", zone),
                GetViewModel(dto1, dto1?.Line3, dto2, dto2?.Line3, zone + ".Line3", zone),
                GetViewModel(dto1, dto1?.Line4, dto2, dto2?.Line4, zone + ".Line4", zone),
                GetViewModel(dto1, dto1?.Postcode, dto2, dto2?.Postcode, zone + ".Postcode", zone)
            };

            // Null entries are filtered out so callers get only the rows that were produced.
            return viewModels.Where(x => x != null).ToList();
        }
    }
}
