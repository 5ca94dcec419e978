/*
 * Turns a payroll address and a cached address into one display row per address field so the two
 * can be shown side by side. Person addresses go through GenerateDisplayProperties, which compares
 * only the first address in each list. Bank addresses go straight to GetAddressPropertiesViewModel
 * with a zone supplied by the caller. Both paths return an empty list when the cache side is null,
 * so the cached value decides whether anything is shown.
 */
using KellermanSoftware.CompareNetObjects;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class AddressPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public AddressPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Addresses, cachePerson?.Addresses);
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromBankDto(BankDto payrollDto, BankDto cacheDto, string zone)
        {
            return GetAddressPropertiesViewModel(payrollDto?.Address, cacheDto?.Address, $"{zone}.Address");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(
                                                                    ICollection<AddressDto> payrollAddresses,
                                                                    ICollection<AddressDto> cacheAddresses)
        {
            if (cacheAddresses == null)
                return new List<EmployeeDetailPropertyViewModel>();

            var employeeDetailProperties = new List<EmployeeDetailPropertyViewModel>();
            // A missing payroll list is treated as empty so FirstOrDefault below does not throw,
            // and every field then compares against a blank address.
            payrollAddresses = payrollAddresses ?? new List<AddressDto>();
            var index = 0;

            const string zoneFormat = "Addresses";

            // Only the first address on each side is compared. A missing one is replaced by an
            // empty AddressDto, so all eight fields are still emitted.
            var payrollAddress = payrollAddresses.FirstOrDefault() ?? new AddressDto();
            var cacheAddress = cacheAddresses.FirstOrDefault() ?? new AddressDto();

            // The post-increment yields index 0, so the zone is "Addresses[0]" and the paths
            // become, for example, "Addresses[0].Line1".
            var addressProperties = GetAddressPropertiesViewModel(payrollAddress, cacheAddress, zone: $"{zoneFormat}[{index++}]");
            employeeDetailProperties.AddRange(addressProperties);

            return employeeDetailProperties;
        }

        private List<EmployeeDetailPropertyViewModel> GetAddressPropertiesViewModel(AddressDto dto1, AddressDto dto2, string zone)
        {
            if (dto2 == null)
                return new List<EmployeeDetailPropertyViewModel>();

            // Eight rows in a fixed order, each path built as the zone plus the field name. A bank
            // zone of "BankAccounts[0].Bank.Address" gives
            // "BankAccounts[0].Bank.Address.Postcode".
            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(dto1, dto1?.Line1, dto2, dto2?.Line1, zone + ".Line1", zone),
                GetViewModel(dto1, dto1?.Line2, dto2, dto2?.Line2, zone + ".Line2", zone),
                GetViewModel(dto1, dto1?.Line3, dto2, dto2?.Line3, zone + ".Line3", zone),
                GetViewModel(dto1, dto1?.Line4, dto2, dto2?.Line4, zone + ".Line4", zone),
                GetViewModel(dto1, dto1?.Line5, dto2, dto2?.Line5, zone + ".Line5", zone),
                GetViewModel(dto1, dto1?.Postcode, dto2, dto2?.Postcode, zone + ".Postcode", zone),
                GetViewModel(dto1, dto1?.Country, dto2, dto2?.Country, zone + ".Country", zone),
                GetViewModel(dto1, dto1?.CountryCode, dto2, dto2?.CountryCode, zone + ".CountryCode", zone)
            };
        }
    }
}
