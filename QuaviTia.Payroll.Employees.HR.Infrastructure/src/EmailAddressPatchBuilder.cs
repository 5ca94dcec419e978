/*
 * Turns the email part of a person's differences into up to two request bodies, one for the
 * online-service address and one for the personal address. Build first checks that any email
 * change exists, then calls CreateEmailAddressBody once per type, passing a common name that
 * GetEmailTypeId turns into the service's type id.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    public static class EmailAddressPatchBuilder
    {
        /// <summary>
        /// CreateNew is true whenever any email changed. A body is null for a type whose address is
        /// unchanged or removed.
        /// </summary>
        public static (bool HasChanges, Anonymous8 OnlineServiceEmail, Anonymous8 PersonalEmail) Build(PersonDifferences personDifferences)
        {
            // A null person or null email differences skips both bodies and ends in the (false,
            // null, null) result.
            if (personDifferences?.EmailAddressDifferences != null && personDifferences?.EmailAddressDifferences?.HasChanges() == true)
            {
                var onlineServiceEmail = personDifferences.EmailAddressDifferences.OnlineServiceEmailAddress;
                var personalEmail = personDifferences.EmailAddressDifferences.PersonalEmailAddress;

                var onlineEmailAddressBody = CreateEmailAddressBody(onlineServiceEmail, CommonNames.OnlineServiceEmail);
                var personalEmailAddressBody = CreateEmailAddressBody(personalEmail, CommonNames.PersonalEmail);

                // If the only changes are removals, the flag is still true while both bodies are
                // null, so callers must check each body before sending.
                return (true, onlineEmailAddressBody, personalEmailAddressBody);
            }

            return (false, null, null);
        }

        private static WebServices.Erm.Anonymous8 CreateEmailAddressBody(Property<string> emailAddress, string emailTypeId)
        {
            // A removed address yields no body, just like an unchanged one.
            if (emailAddress.State == PropertyState.HasBeenModified || emailAddress.State == PropertyState.HasBeenAdded)
            {
                // The body carries only the new address and its type id, so the matching address
                // already held by the service is never read here.
                return new WebServices.Erm.Anonymous8
                {
                    EmailAddress = emailAddress.NewValue,
                    EmailType = new WebServices.Erm.EmailType
                    {
                        Id = CommonIdentifierHelpers.GetEmailTypeId(emailTypeId),
                    }
                };
            }

            return null;
        }
    }
}
