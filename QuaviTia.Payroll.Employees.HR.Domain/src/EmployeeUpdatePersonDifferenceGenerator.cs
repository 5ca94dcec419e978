namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Payroll.Domain.Core.Model;

    /// <inheritdoc />
    public class EmployeeUpdatePersonDifferenceGenerator : IDifferenceGenerator<Person, PersonDifferences>
    {
        /// <summary>
        /// GetDifferences
        /// </summary>
        /// <param name="entityId">Person Id</param>
        /// <param name="oldEntity">oldPerson</param>
        /// <param name="newEntity">newPerson</param>
        /// <returns>The property changes of Person.</returns>
        public PersonDifferences GetDifferences(Guid entityId, Person oldEntity, Person newEntity)
        {
            var differences = new PersonDifferences(entityId);
            // When either person is null, no properties are compared and the result carries only
            // the id.
            if (oldEntity == null || newEntity == null)
            {
                return differences;
            }

            // The check runs only when both Ids are set, so an entity with an empty Id can be
            // compared with any other.
            if ((oldEntity.Id != Guid.Empty &&
                 newEntity.Id != Guid.Empty) &&
                oldEntity.Id != newEntity.Id)
            {
                throw new ArgumentException(
                    "Cannot compare Person entities with different Ids.");
            }

            
            // Calls the string overload, so a forename going from null to empty counts as
            // unchanged.
            differences.Forename = PropertyFactory.Create(oldEntity.Forename, newEntity.Forename);
            differences.Surname = PropertyFactory.Create(oldEntity.Surname, newEntity.Surname);
            // Uses the generic overload, so MaritalStatus follows its own type's null and equality
            // rules.
            differences.MaritalStatus = PropertyFactory.Create(oldEntity.MaritalStatus, newEntity.MaritalStatus);
            differences.AddressDifferences = GetAddressDifferences(oldEntity.Addresses, newEntity.Addresses);
            differences.EmailAddressDifferences =
                GetEmailAddressDifferences(oldEntity.EmailAddresses, newEntity.EmailAddresses);
            differences.BankAccountDifferences =
                GetBankAccountDifferences(oldEntity.BankAccounts, newEntity.BankAccounts);

            differences.PhoneNumberDifferences =
                GetPhoneNumberDifferences(oldEntity.TelephoneNumbers, newEntity.TelephoneNumbers);
            return differences;
        }

        /// <summary>
        /// Returns a BankAccountDifferences object that contains information about the individual
        /// bank account property differences as well as the overall change state.
        /// </summary>
        /// <param name="oldBankAccounts">The bank account from the snapshot</param>
        /// <param name="newBankAccounts">The bank account used to calculate the differences between file and the system</param>
        /// <returns>A <see cref="BankAccountDifferences"/></returns>
        private static BankAccountDifferences GetBankAccountDifferences(
            ICollection<BankAccount> oldBankAccounts,
            ICollection<BankAccount> newBankAccounts)
        {
            // Invalid objects do not have any changes.
            if ((oldBankAccounts != null && !oldBankAccounts.Any()) && (newBankAccounts != null && !newBankAccounts.Any()))
                return null;

            //If we do not have a earlier snapshot return as new bank account
            var isNew = (oldBankAccounts == null || !oldBankAccounts.Any()) && (newBankAccounts != null && newBankAccounts.Any());
            //If the new list is empty we have a deleted action
            var isDeleted = (oldBankAccounts != null && oldBankAccounts.Any()) && (newBankAccounts == null || !newBankAccounts.Any());
            //There can only be one bank account - no need to check more than the first.
            var oldBankAccount = oldBankAccounts?.FirstOrDefault() ?? new BankAccount();
            // Only the first account on each side is compared; any others are ignored.
            var newBankAccount = newBankAccounts?.FirstOrDefault() ?? new BankAccount();
            //Take the first valid Id, as new entities will have a different (new id)
            //whilst the ids between unchanged entities now match.
            var id = new[] { oldBankAccount.Id, newBankAccount.Id }.FirstOrDefault(id => id != Guid.Empty);

            //There is no old and new entity(both ids empty) so we have a pointless difference.
            if (id == Guid.Empty)
                return null;

            // The old Id is preferred when both are set, so an unchanged account keeps its stored
            // Id.
            var differences = new BankAccountDifferences(id)
            {
                AccountName = PropertyFactory.Create(oldBankAccount.Name, newBankAccount.Name),
                AccountNumber = PropertyFactory.Create(oldBankAccount.AccountNumber, newBankAccount.AccountNumber),
                SortCode = PropertyFactory.Create(oldBankAccount.SortCode, newBankAccount.SortCode)
            };

            // New and Deleted come before the per-field check, so an added account is New even if
            // its fields match the empty placeholder.
            if (isNew)
                differences.State = PropertyState.New;
            else if (isDeleted)
                differences.State = PropertyState.Deleted;
            else if (differences.HasChanges(true))
                differences.State = PropertyState.Modified;
            else
                differences.State = PropertyState.Unmodified;

            return differences;
        }

        /// <summary>
        /// Returns a EmailAddressDifferences object that contains information about the individual
        /// email address property differences as well as the overall change state.
        /// </summary>
        /// <param name="oldEmailAddresses">The affected email addresses from the system</param>
        /// <param name="newEmailAddresses">The desired state of the email address differences</param>
        /// <returns>A <see cref="EmailAddressDifferences"/></returns>
        private static EmailAddressDifferences GetEmailAddressDifferences(
            ICollection<EmailAddress> oldEmailAddresses,
            ICollection<EmailAddress> newEmailAddresses)
        {
            // Invalid objects do not have any changes.
            if (oldEmailAddresses == null || newEmailAddresses == null ||
                !oldEmailAddresses.Any() || !newEmailAddresses.Any())
            {
                // When either list is null or empty, there is no result at all, so adding a first
                // email or removing the last one is not reported here.
                return null;
            }

            // Entries are matched only by Name, and the first match wins.
            var oldOnlineEmailAddress = oldEmailAddresses.FirstOrDefault(e => e.Name == CommonNames.OnlineServiceEmail);
            var newOnlineEmailAddress = newEmailAddresses.FirstOrDefault(e => e.Name == CommonNames.OnlineServiceEmail);
            if (oldOnlineEmailAddress == null && newOnlineEmailAddress == null &&
                !oldEmailAddresses.Any(e => e.Name == CommonNames.PersonalEmail) &&
                !newEmailAddresses.Any(e => e.Name == CommonNames.PersonalEmail))
            {
                return null;
            }

            //Take the first valid Id, as new entities will have a different (new id)
            //whilst the ids between unchanged entities now match.
            var id = new[] { oldOnlineEmailAddress?.Id ?? Guid.Empty, newOnlineEmailAddress?.Id ?? Guid.Empty }.FirstOrDefault(id => id != Guid.Empty);
            
            // The id can still be Guid.Empty when neither matched entry has an Id.
            var differences = new EmailAddressDifferences(id)
            {
                OnlineServiceEmailAddress = PropertyFactory.Create(oldOnlineEmailAddress?.Value, newOnlineEmailAddress?.Value)
            };

            var oldPersonalEmailAddress = oldEmailAddresses.FirstOrDefault(e => e.Name == CommonNames.PersonalEmail);
            var newPersonalEmailAddress = newEmailAddresses.FirstOrDefault(e => e.Name == CommonNames.PersonalEmail);

            if (oldPersonalEmailAddress == null && newPersonalEmailAddress == null)
            {
                // PersonalEmailAddress is left at its default when neither side has a personal
                // email.
                return differences;
            }

            differences.PersonalEmailAddress = PropertyFactory.Create(oldPersonalEmailAddress?.Value, newPersonalEmailAddress?.Value);
            
            return differences;
        }

        /// <summary>
        /// Returns a PhoneNumberDifferences object that contains information about the individual
        /// phone number property differences as well as the overall change state.
        /// </summary>
        /// <param name="oldTelephoneNumbers">The affected phone number from the system</param>
        /// <param name="newTelephoneNumbers">The desired state of the phone number differences</param>
        /// <returns>A <see cref="PhoneNumberDifferences"/></returns>
        private static PhoneNumberDifferences GetPhoneNumberDifferences(
            ICollection<TelephoneNumber> oldTelephoneNumbers,
            ICollection<TelephoneNumber> newTelephoneNumbers)
        {
            oldTelephoneNumbers = oldTelephoneNumbers ?? new List<TelephoneNumber>();
            newTelephoneNumbers = newTelephoneNumbers ?? new List<TelephoneNumber>();

            // Invalid objects do not have any changes.
            if (!oldTelephoneNumbers.Any() && !newTelephoneNumbers.Any()) return null;

            // A fresh random id is made on every call, so this id does not link to any stored
            // number and differs between runs.
            var differences = new PhoneNumberDifferences(Guid.NewGuid());

            var oldMainPhoneNumber = oldTelephoneNumbers.FirstOrDefault(p => p.Name == CommonNames.PersonalTelephone);
            var newMainPhoneNumber = newTelephoneNumbers.FirstOrDefault(p => p.Name == CommonNames.PersonalTelephone);

            var oldMobilePhoneNumber = oldTelephoneNumbers.FirstOrDefault(p => p.Name == CommonNames.MobileTelephone);
            var newMobilePhoneNumber = newTelephoneNumbers.FirstOrDefault(p => p.Name == CommonNames.MobileTelephone);

            // A missing entry gives a null Value, so adding a number is New and removing one is
            // Deleted.
            differences.MainPhoneNumber = PropertyFactory.Create(oldMainPhoneNumber?.Value, newMainPhoneNumber?.Value);
            differences.MobilePhoneNumber = PropertyFactory.Create(oldMobilePhoneNumber?.Value, newMobilePhoneNumber?.Value);

            return differences;
        }

        /// <summary>
        /// Returns an AddressDifferences object that contains information about the individual
        /// Address property differences as well as the overall change state.
        /// </summary>
        /// <param name="oldAddresses">The Address from the system</param>
        /// <param name="newAddresses">he desired state of the Address differences</param>
        /// <returns>An <see cref="AddressDifferences"/></returns>
        private static AddressDifferences GetAddressDifferences(
            ICollection<Address> oldAddresses,
            ICollection<Address> newAddresses)
        {
            oldAddresses = oldAddresses ?? new List<Address>();
            newAddresses = newAddresses ?? new List<Address>();

            //If we do not have a earlier snapshot return as new addresses
            var isNew = !oldAddresses.Any() && newAddresses.Any();
            //If the new list is empty we have a deleted action
            var isDeleted = oldAddresses.Any() && !newAddresses.Any();

            //Because we do not have a Address in Hr we are only interested in the
            //first address found, should a person have more than one on the system.
            var oldAddress = oldAddresses.FirstOrDefault() ?? new Address();
            // Only the first address is compared. Unlike bank accounts, a result is returned even
            // when both Ids are empty, so the id may be Guid.Empty.
            var newAddress = newAddresses.FirstOrDefault() ?? new Address();

            //Take the first valid Id, as new entities will have a different (new id)
            //whilst the ids between unchanged entities now match.
            var id = new[] { oldAddress.Id, newAddress.Id }.FirstOrDefault(id => id != Guid.Empty);

            var differences = new AddressDifferences(id)
            {
                Line1 = PropertyFactory.Create(oldAddress.Line1, newAddress.Line1),
                Line2 = PropertyFactory.Create(oldAddress.Line2, newAddress.Line2),
                Line3 = PropertyFactory.Create(oldAddress.Line3, newAddress.Line3),
                Line4 = PropertyFactory.Create(oldAddress.Line4, newAddress.Line4),
                Postcode = PropertyFactory.Create(oldAddress.Postcode, newAddress.Postcode)
            };

            // The list-level New or Deleted state wins over the per-field result.
            if (isNew)
                differences.State = PropertyState.New;
            else if (isDeleted)
                differences.State = PropertyState.Deleted;
            else if (differences.HasChanges(true))
                differences.State = PropertyState.Modified;
            else
                differences.State = PropertyState.Unmodified;

            return differences;
        }
    }
}
