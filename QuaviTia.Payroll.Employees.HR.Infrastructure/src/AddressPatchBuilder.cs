/*
 * Turns the address part of a person's differences into one of three outcomes for the employee
 * service. A new address gets a create body, a removed address gets no body, and a modified
 * address gets a partial update body. Anything without changes returns IsUnchanged with both
 * bodies null. Build chooses the case from AddressDifferences.State and passes the work to
 * BuildNewAddressBody or BuildPatchAddressBody. The update path maps each field through
 * GetAddressValue, and country text is converted to an ISOCountryCodes member name.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;
using Property = QuaviTia.Payroll.Employees.HR.Domain.Property<string>;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class AddressPatchBuilder
    {
        /// <summary>
        /// Callers read the tuple by State: HasBeenAdded fills only ServiceAddress, HasBeenModified
        /// fills only AddressBody, and HasBeenRemoved and IsUnchanged leave both null. A null
        /// PersonDifferences or AddressDifferences passes through the null-conditional chain and
        /// returns IsUnchanged.
        /// </summary>
        public static (PropertyState State, V1UpdateAddressForClientRequestModel AddressBody, V1CreateAddressForClientRequestModel ServiceAddress) Build(PersonDifferences personDifferences)
        {
            if (personDifferences?.AddressDifferences?.HasChanges() == true)
            {
                if (personDifferences.AddressDifferences.State == PropertyState.HasBeenAdded) 
                {
                    var newAddressBody = BuildNewAddressBody(personDifferences);
                    return (PropertyState.HasBeenAdded, null, newAddressBody);
                }
                else if (personDifferences.AddressDifferences.State == PropertyState.HasBeenRemoved)
                {
                    return (PropertyState.HasBeenRemoved, null, null);
                }
                else
                {
                    // Any changed state other than added or removed lands here and is reported as
                    // HasBeenModified.
                    var addressBody = BuildPatchAddressBody(personDifferences);
                    return (PropertyState.HasBeenModified, addressBody, null);
                }
                
            }

            return (PropertyState.IsUnchanged, null, null);
        }

        private static V1UpdateAddressForClientRequestModel BuildPatchAddressBody(PersonDifferences personDifferences)
        {
            var addressBody = new V1UpdateAddressForClientRequestModel();
            var address = personDifferences.AddressDifferences;

            addressBody.AddressLine1 = GetAddressValue(address.Line1);
            addressBody.AddressLine2 = GetAddressValue(address.Line2);
            // Lines are mapped by position: Line3 becomes City, Line4 becomes Province and Line5
            // becomes Suburb.
            addressBody.City = GetAddressValue(address.Line3);
            addressBody.Province = GetAddressValue(address.Line4);
            addressBody.Suburb = GetAddressValue(address.Line5);
            addressBody.PostCode = GetAddressValue(address.Postcode);
            addressBody.CountryCode = GetCountryCode(address);

            return addressBody;
        }

        /// <summary>
        /// Each field state maps to one of three values. Removed gives an empty string, added or
        /// modified gives NewValue, and any other state, such as IsUnchanged, gives null. This
        /// keeps an untouched field distinct from a cleared one in the update body.
        /// </summary>
        private static string GetAddressValue(Property property)
        {
            if (property.State == PropertyState.HasBeenRemoved)
            {
                return string.Empty;
            }
            else if(property.State == PropertyState.HasBeenModified || property.State == PropertyState.HasBeenAdded)
            {
                return property.NewValue;
            }

            return null;
        }

        /// <summary>
        /// An unchanged country code returns null, so it stays out of the update. Otherwise the
        /// value is resolved through ISOCountryCodes. A removed code (empty string), a blank value,
        /// or a lookup result of None all return an empty string.
        /// </summary>
        private static string GetCountryCode(AddressDifferences addressDifferences)
        {
            if (addressDifferences.CountryCode.State == PropertyState.IsUnchanged)
            {
                return null;
            }

            var value = GetAddressValue(addressDifferences.CountryCode);
            if (!string.IsNullOrWhiteSpace(value))
            {
                var isoCountryCode = value.GetValueFromDescription<ISOCountryCodes>();
                // A lookup that yields None is not sent as a code and falls through to the empty
                // string below.
                if (isoCountryCode != ISOCountryCodes.None)
                {
                    return isoCountryCode.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the create body for a newly added address. Every field takes NewValue directly,
        /// whatever the state of each line. Name is fixed as "Main Address". Locale and the single
        /// address type use the Value of their SxpServiceIdentifiers entries, looked up by SxpTypes
        /// key.
        /// </summary>
        private static V1CreateAddressForClientRequestModel BuildNewAddressBody(PersonDifferences personDifferences)
        {
            var entryForLocale = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Locale];  // Identifies the Locale without a uri
            var response = new V1CreateAddressForClientRequestModel();

            response.AddressLine1 = personDifferences.AddressDifferences.Line1.NewValue;
            response.AddressLine2 = personDifferences.AddressDifferences.Line2.NewValue;
            response.City = personDifferences.AddressDifferences.Line3.NewValue;
            response.Province = personDifferences.AddressDifferences.Line4.NewValue;
            response.Suburb = personDifferences.AddressDifferences.Line5.NewValue;
            response.PostCode = personDifferences.AddressDifferences.Postcode.NewValue;
            // Unlike GetCountryCode, this path has no None check, so the lookup result's name is
            // used as it is.
            response.CountryCode = personDifferences.AddressDifferences.CountryCode.NewValue.GetValueFromDescription<ISOCountryCodes>().ToString(); ;
            response.Locale = new Locale() { Id = entryForLocale.Value.ToString() };
            response.Name = "Main Address";
            response.AddressTypes = new AddressTypes[]
            {
                new AddressTypes()
                {
                    Id = SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MainAddressType].Value.ToString()
                }
            };

            return response;
        }

    }
}
