/*
 * Converts the update's landline and mobile fields into a TelephoneNumber collection for
 * AutoMapper, labelling each number with its CommonNames name.
 */
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class EmployeeUpdateToTelephoneListConverter : IValueConverter<EmployeeUpdate, ICollection<TelephoneNumber>>
    {
        public ICollection<TelephoneNumber> Convert(EmployeeUpdate source, ResolutionContext context)
        {
            // When neither number is present, the result is null rather than an empty list.
            if (string.IsNullOrEmpty(source.Telephone) && string.IsNullOrEmpty(source.MobilePhone))
            {
                return null;
            }

            // Each number is added only when it is non-empty, landline first, so the list holds
            // one or two entries; with only a mobile set, it holds a single MobileTelephone item.
            var list = new List<TelephoneNumber>();
            if (!string.IsNullOrEmpty(source.Telephone))
            {
                list.Add(new TelephoneNumber { Name = CommonNames.PersonalTelephone, Value = source.Telephone });
            }

            if (!string.IsNullOrEmpty(source.MobilePhone))
            {
                list.Add(new TelephoneNumber { Name = CommonNames.MobileTelephone, Value = source.MobilePhone });
            }
            return list;
        }

    }
}
