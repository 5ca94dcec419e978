/*
 * Produces address rows for an employee or a bank. For an employee, only the first address on each
 * side is compared, under the zone Addresses[0]. For a bank, the single address is compared under
 * the caller's zone with .Address appended. Either way one row is built per address field, seven
 * in all, through GetViewModel from PropertyDetailGeneratorHelper.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public class EmployeeUpdateAddressPropertyDetailGenerator : PropertyDetailGeneratorHelper, IPropertyDetailGenerator
    {
        public EmployeeUpdateAddressPropertyDetailGenerator(ComparisonResult differences,
            Dictionary<string, string> validationResults) : base(differences, validationResults)
        {
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson)
        {
            return GenerateDisplayProperties(payrollPerson?.Addresses, cachePerson?.Addresses);
        }

        public List<EmployeeDetailPropertyViewModel> GenerateFromBankDto(BankDto payrollDto, BankDto cacheDto, string zone)
        {
            // For zone "Bank" the rows are named "Bank.Address.Line1" and so on; the payroll
            // address may be null here, which the null-conditional reads allow.
            return GetAddressPropertiesViewModel(payrollDto?.Address, cacheDto?.Address, $"{zone}.Address");
        }

        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(
            ICollection<AddressDto> payrollAddresses, ICollection<AddressDto> cacheAddresses)
        {
            // No cached addresses means no rows, even when payroll has some.
            if (cacheAddresses == null)
            {
                return new List<EmployeeDetailPropertyViewModel>();
            }

            var addresses = new List<EmployeeDetailPropertyViewModel>();
            payrollAddresses = payrollAddresses ?? new List<AddressDto>();

            var index = 0;
            var zone = "Addresses";

            // Only the first address is used; a missing side becomes an empty AddressDto so every
            // field still produces a row.
            var cacheAddress = cacheAddresses.FirstOrDefault() ?? new AddressDto();
            var payrollAddress = payrollAddresses.FirstOrDefault() ?? new AddressDto();
                
            // index++ passes 0 before incrementing, giving zone "Addresses[0]" and property names
            // such as "Addresses[0].Line1".
            var addressViewModels = GetAddressPropertiesViewModel(payrollAddress, cacheAddress, $"{zone}[{index++}]");
            addresses.AddRange(addressViewModels);

            return addresses;
        }

        private List<EmployeeDetailPropertyViewModel> GetAddressPropertiesViewModel(
            AddressDto dto1, AddressDto dto2, string zone)
        {
            // dto2 is the cached side; without it no rows are returned.
            if (dto2 == null)
            {
                return new List<EmployeeDetailPropertyViewModel>();
            }

            return new List<EmployeeDetailPropertyViewModel>
            {
                GetViewModel(dto1, dto1?.Line1, dto2, dto2?.Line1, $"{zone}.Line1", zone),
                GetViewModel(dto1, dto1?.Line2, dto2, dto2?.Line2, $"{zone}.Line2", zone),
                GetViewModel(dto1, dto1?.Line3, dto2, dto2?.Line3, $"{zone}.Line3", zone),
                GetViewModel(dto1, dto1?.Line4, dto2, dto2?.Line4, $"{zone}.Line4", zone),
                GetViewModel(dto1, dto1?.Line5, dto2, dto2?.Line5, $"{zone}.Line5", zone),
                GetViewModel(dto1, dto1?.Postcode, dto2, dto2?.Postcode, $"{zone}.Postcode", zone),
                GetViewModel(dto1, dto1?.Country, dto2, dto2?.Country, $"{zone}.Country", zone),
            };
        }
    }
}
