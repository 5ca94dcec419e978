/*
 * Wraps the update's email in a one-item EmailAddress collection, labelled with the CommonNames
 * personal-email name, for use as an AutoMapper value converter.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeUpdateToEmailAddressesConverter : IValueConverter<EmployeeUpdate, ICollection<EmailAddress>>
    {
        public ICollection<EmailAddress> Convert(EmployeeUpdate source, ResolutionContext context)
        {
            // No emptiness check is made, so a null Email still yields one entry.
            return new List<EmailAddress>
            {
                new EmailAddress
                {
                    Name = CommonNames.PersonalEmail,
                    Value = source.Email
                }
            };
        }
    }
}
