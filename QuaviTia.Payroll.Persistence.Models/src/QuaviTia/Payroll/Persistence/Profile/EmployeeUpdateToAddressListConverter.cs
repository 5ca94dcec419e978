/*
 * Builds the address collection for an employee update as an AutoMapper value converter, copying
 * the four address lines and the postcode from the flat update into one Address.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeUpdateToAddressListConverter : IValueConverter<EmployeeUpdate, ICollection<Address>>
    {
        public ICollection<Address> Convert(EmployeeUpdate source, ResolutionContext context)
        {
            // The list always holds exactly one Address, even when every source field is null or
            // empty.
            return new List<Address>
            {
                new Address
                {
                    Line1 = source.AddressLine1,
                    Line2 = source.AddressLine2,
                    Line3 = source.AddressLine3,
                    Line4 = source.AddressLine4,
                    Postcode = source.Postcode
                }
            };
        }
    }
}
