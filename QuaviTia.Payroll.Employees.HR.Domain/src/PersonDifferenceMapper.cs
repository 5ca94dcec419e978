/*
 * Writes the new side of a PersonDifferences onto a Person in place. Map always overwrites the
 * name, date of birth, marital status, gender and first employment dates, even where nothing
 * changed. The NI number, email, address, bank account and telephone sections are written only
 * when that section is present and reports changes, each by its own helper. Within a changed
 * section every field is copied and missing entries are mostly created; nothing is ever removed.
 */
using QuaviTia.Payroll.Common;
using System.Collections.Generic;
using System;
using System.Linq;
using QuaviTia.Payroll.Domain.Core.Model;
namespace QuaviTia.Payroll.Employees.HR.Domain
{

    public static class PersonDifferenceMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for a null target or differences. The scalar differences,
        /// Title through WorkEndDate, are read without null checks, so PersonDifferences must
        /// supply them, while the five section properties may be null.
        /// </summary>
        public static void Map(Person target, PersonDifferences differences)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            if (differences == null)
            {
                throw new ArgumentNullException(nameof(differences));
            }

            // These six fields take NewValue unconditionally, so whatever it holds replaces the
            // current value, null included where the property type allows it.
            target.Title = differences.Title.NewValue;
            target.Forename = differences.Forename.NewValue;
            target.Surname = differences.Surname.NewValue;
            target.DateOfBirth = differences.DateOfBirth.NewValue;
            target.MaritalStatus = differences.MaritalStatus.NewValue;
            target.Gender = differences.Gender.NewValue;

            // Only the first employment receives the dates; with null or empty Employments the
            // work dates are dropped rather than an employment being created.
            if (target.Employments != null && target.Employments.Any())
            {
                target.Employments.First().StartDate = differences.WorkStartDate.NewValue;
                target.Employments.First().EndDate = differences.WorkEndDate.NewValue;
            }

            // Each helper touches a separate part of the person, so the order of these calls does
            // not change the result.
            MapNiNumberDifferences(differences, target);

            MapEmailAddressDifferences(differences, target);

            MapAddressDifferences(differences, target);

            MapBankAccountDifferences(differences, target);

            MapTelephoneDifferences(differences, target);
        }
        /// <summary>
        /// When the bank section changed, creates the list if null, then either adds one account
        /// built from the new name, number and sort code or overwrites those three fields on the
        /// first account; later accounts are untouched.
        /// </summary>
        private static void MapBankAccountDifferences(PersonDifferences differences, Person mapped)
        {
            if (differences.BankAccountDifferences != null && differences.BankAccountDifferences.HasChanges(true))
            {
                var bankAccountDifferences = differences.BankAccountDifferences;
                mapped.BankAccounts = mapped.BankAccounts ?? new List<BankAccount>();
                if (!mapped.BankAccounts.Any())
                {
                    mapped.BankAccounts.Add(new BankAccount
                    {
                        AccountNumber = bankAccountDifferences.AccountNumber.NewValue,
                        SortCode = bankAccountDifferences.SortCode.NewValue,
                        Name = bankAccountDifferences.AccountName.NewValue
                    });
                    return;
                }

                mapped.BankAccounts.First().Name = bankAccountDifferences.AccountName.NewValue;
                mapped.BankAccounts.First().AccountNumber = bankAccountDifferences.AccountNumber.NewValue;
                mapped.BankAccounts.First().SortCode = bankAccountDifferences.SortCode.NewValue;
            }
        }

        /// <summary>
        /// Same shape as the bank helper: ensures the list exists, adds a blank Address when it is
        /// empty, then overwrites the first address's five lines and postcode; later addresses are
        /// left alone.
        /// </summary>
        private static void MapAddressDifferences(PersonDifferences differences, Person mapped)
        {
            if (differences.AddressDifferences != null && differences.AddressDifferences.HasChanges(true))
            {
                mapped.Addresses = mapped.Addresses ?? new List<Address>();
                if (!mapped.Addresses.Any())
                {
                    mapped.Addresses.Add(new Address());
                }
                mapped.Addresses.First().Line1 = differences.AddressDifferences.Line1.NewValue;
                mapped.Addresses.First().Line2 = differences.AddressDifferences.Line2.NewValue;
                mapped.Addresses.First().Line3 = differences.AddressDifferences.Line3.NewValue;
                mapped.Addresses.First().Line4 = differences.AddressDifferences.Line4.NewValue;
                mapped.Addresses.First().Line5 = differences.AddressDifferences.Line5.NewValue;
                mapped.Addresses.First().Postcode = differences.AddressDifferences.Postcode.NewValue;
            }
        }

        /// <summary>
        /// Entries are found by Name, not position. EmailAddresses must be non-null when this
        /// section has changes, since it is searched and added to without a null check, unlike the
        /// other lists.
        /// </summary>
        private static void MapEmailAddressDifferences(PersonDifferences differences, Person mapped)
        {
            if (differences.EmailAddressDifferences != null && differences.EmailAddressDifferences.HasChanges(true))
            {
                var personalEmailAddressBaseEntity = mapped.EmailAddresses.FirstOrDefault(e => e.Name == CommonNames.PersonalEmail);
                var onlineServiceEmailAddressBaseEntity = mapped.EmailAddresses.FirstOrDefault(e => e.Name == CommonNames.OnlineServiceEmail);
                // Both the personal and online-service emails are written whenever the email
                // section changed, so one of them may be written with an unchanged value. One with
                // no new value (absent on both sides, or removed) is left as it is.
                var newPersonalEmailAddress = differences.EmailAddressDifferences.PersonalEmailAddress.NewValue;
                var newOnlineServiceEmailAddress = differences.EmailAddressDifferences.OnlineServiceEmailAddress.NewValue;
                // A missing entry is created with the matching CommonNames name, so the lookups
                // above find it on the next call; the online-service branch below follows the same
                // rule.
                if (personalEmailAddressBaseEntity == null && newPersonalEmailAddress != null)
                {
                    personalEmailAddressBaseEntity = new EmailAddress()
                    {
                        Name = CommonNames.PersonalEmail,
                        Value = newPersonalEmailAddress
                    };
                    mapped.EmailAddresses.Add(personalEmailAddressBaseEntity);
                }
                else if (newPersonalEmailAddress != null)
                {
                    personalEmailAddressBaseEntity.Value = newPersonalEmailAddress;
                }
                
                if (onlineServiceEmailAddressBaseEntity == null && newOnlineServiceEmailAddress != null)
                {
                    onlineServiceEmailAddressBaseEntity = new EmailAddress()
                    {
                        Name = CommonNames.OnlineServiceEmail,
                        Value = newOnlineServiceEmailAddress
                    };
                    mapped.EmailAddresses.Add(onlineServiceEmailAddressBaseEntity);
                }
                else if (newOnlineServiceEmailAddress != null)
                {
                    onlineServiceEmailAddressBaseEntity.Value = newOnlineServiceEmailAddress;
                }
            }
        }

        /// <summary>
        /// Copies the new NI number only when that section reports changes; a null new value is
        /// copied as null.
        /// </summary>
        private static void MapNiNumberDifferences(PersonDifferences differences, Person mapped)
        {
            if (differences.NiNumberDifference != null && differences.NiNumberDifference.HasChanges(true))
            {
                mapped.NiNumber = differences.NiNumberDifference.NiNumber.NewValue;
            }
        }

        /// <summary>
        /// Ensures the telephone list exists, then updates or adds the entries named
        /// PersonalTelephone and MobileTelephone from MainPhoneNumber and MobilePhoneNumber. Unlike
        /// email, both are written even when the new value is null, so a changed section with no
        /// mobile number adds or sets a mobile entry whose Value is null.
        /// </summary>
        private static void MapTelephoneDifferences(PersonDifferences differences, Person mapped)
        {
            if (differences.PhoneNumberDifferences != null && differences.PhoneNumberDifferences.HasChanges(true))
            {
                mapped.TelephoneNumbers = mapped.TelephoneNumbers ?? new List<TelephoneNumber>();
                var mainTelephone = mapped.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.PersonalTelephone);
                if (mainTelephone == null)
                {
                    // New phone entries get a fresh Guid Id here, while new email, address and
                    // bank entries are created without one.
                    mapped.TelephoneNumbers.Add(new TelephoneNumber { Id = Guid.NewGuid(), Name = CommonNames.PersonalTelephone, Value = differences.PhoneNumberDifferences.MainPhoneNumber.NewValue });
                }
                else
                {
                    mainTelephone.Value = differences.PhoneNumberDifferences.MainPhoneNumber.NewValue;
                }

                var mobileTelephone = mapped.TelephoneNumbers.FirstOrDefault(t => t.Name == CommonNames.MobileTelephone);
                if (mobileTelephone == null)
                {
                    mapped.TelephoneNumbers.Add(new TelephoneNumber { Id = Guid.NewGuid(), Name = CommonNames.MobileTelephone, Value = differences.PhoneNumberDifferences.MobilePhoneNumber.NewValue });
                }
                else
                {
                    mobileTelephone.Value = differences.PhoneNumberDifferences.MobilePhoneNumber.NewValue;
                }
                
            }
            
        }
    }
}
