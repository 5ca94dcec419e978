/*
 * Compares two versions of a person and builds a PersonDifferences tree. Scalar fields are paired
 * through PropertyFactory.Create, and each related collection is cut down to one record per side
 * and compared in its own helper. Only the first employment, address and bank account are
 * compared, while emails and telephones are chosen by CommonNames. Address and bank sections get a
 * State based on whether the record appeared, vanished or changed, and that State is computed
 * after the section's properties are filled because it calls HasChanges. The NI, email, bank and
 * phone helpers leave or return null when there is nothing to compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
	public class PersonDifferenceGenerator : IDifferenceGenerator<Payroll.Domain.Core.Model.Person, PersonDifferences>
	{
		/// <summary>
		/// entityId becomes the result's EntityId; the entities' own Ids are used only by the
		/// consistency check below.
		/// </summary>
		public PersonDifferences GetDifferences(Guid entityId, Payroll.Domain.Core.Model.Person oldEntity, Payroll.Domain.Core.Model.Person newEntity)
		{
			var personDifferences = new PersonDifferences(entityId);

			// With either side missing, the result has no properties set, so HasChanges on it
			// returns false.
			if (oldEntity == null || newEntity == null)
			{
				return personDifferences;
			}
			
			// An empty Id on either side skips the check, so only two non-empty, different Ids
			// throw.
			if (oldEntity.Id != Guid.Empty && newEntity.Id != Guid.Empty && oldEntity.Id != newEntity.Id)
			{
				throw new ArgumentException("Cannot compare Person entities with different Ids.");
			}

			personDifferences.Forename = PropertyFactory.Create(oldEntity.Forename, newEntity.Forename);
			personDifferences.Surname = PropertyFactory.Create(oldEntity.Surname, newEntity.Surname);
			personDifferences.DateOfBirth = PropertyFactory.Create(oldEntity.DateOfBirth, newEntity.DateOfBirth);
			personDifferences.MaritalStatus = PropertyFactory.Create(oldEntity.MaritalStatus, newEntity.MaritalStatus);
			personDifferences.Gender = PropertyFactory.Create(oldEntity.Gender, newEntity.Gender);
			personDifferences.Title = PropertyFactory.Create(oldEntity.Title, newEntity.Title);

			// Sets NiNumberDifference only when at least one side has a non-temporary NI number.
			GetNINODifference(oldEntity, newEntity, personDifferences);
			
			// Work dates are compared only when both sides have employments, and only for the
			// first employment on each side; otherwise WorkStartDate and WorkEndDate stay null and
			// add no changes.
			if (oldEntity.Employments?.Any() == true && newEntity.Employments?.Any() == true)
			{
				personDifferences.WorkStartDate = PropertyFactory.Create(
					oldEntity.Employments.FirstOrDefault()?.StartDate, newEntity.Employments.FirstOrDefault()?.StartDate);
				personDifferences.WorkEndDate = PropertyFactory.Create(
					oldEntity.Employments.FirstOrDefault()?.EndDate, newEntity.Employments.FirstOrDefault()?.EndDate);
			}

			personDifferences.AddressDifferences =
				GetAddressDifferences(oldEntity.Addresses, newEntity.Addresses);

			personDifferences.EmailAddressDifferences =
				GetEmailAddressDifferences(oldEntity.EmailAddresses, newEntity.EmailAddresses);

			personDifferences.BankAccountDifferences =
				GetBankAccountDifferences(oldEntity.BankAccounts, newEntity.BankAccounts);
			
			personDifferences.PhoneNumberDifferences =
				GetPhoneNumberDifferences(oldEntity.TelephoneNumbers, newEntity.TelephoneNumbers);
			
			
			return personDifferences;
		}

		private static void GetNINODifference(Payroll.Domain.Core.Model.Person oldEntity,
			Payroll.Domain.Core.Model.Person newEntity, PersonDifferences differences)
		{
			// A temporary NI number is treated as absent. Replacing a temporary number with a
			// permanent one therefore shows as null to the new value, and two temporary numbers
			// produce no section at all.
			string IgnoreTempNinos(Payroll.Domain.Core.Model.Person person)
			{
				if (person.NiNumberStatus != Payroll.Domain.Core.Model.NiNumberStatus.Temporary)
				{
					return person.NiNumber;
				}

				return null;
			}
			
			var oldNiNumber = IgnoreTempNinos(oldEntity);

			var newNiNumber = IgnoreTempNinos(newEntity);

			if (oldNiNumber == null && newNiNumber == null)
			{
				return;
			}
			
			differences.NiNumberDifference = new NiNumberDifference(differences.EntityId)
			{
				NiNumber = PropertyFactory.Create(oldNiNumber, newNiNumber)
			};
		}

		private static BankAccountDifferences GetBankAccountDifferences(
			ICollection<Payroll.Domain.Core.Model.BankAccount> oldBankAccounts,
			ICollection<Payroll.Domain.Core.Model.BankAccount> newBankAccounts)
		{
			// Only two present, empty lists return here. A null list paired with an empty one
			// falls through to the Id check below.
			if (oldBankAccounts != null && !oldBankAccounts.Any() &&
			    newBankAccounts != null && !newBankAccounts.Any())
			{
				return null;
			}

			// New means the old side has no account and the new side has one, and Deleted is the
			// reverse. Both are false when both sides have accounts.
			var isNewAccount = (oldBankAccounts == null || !oldBankAccounts.Any()) &&
			                   newBankAccounts != null && newBankAccounts.Any();

			var isDeletedAccount = oldBankAccounts != null && oldBankAccounts.Any() &&
			                       (newBankAccounts == null || !newBankAccounts.Any());

			// A missing side is replaced by a blank BankAccount so the comparisons below can read
			// its fields; for a new account, every old value comes from this blank.
			var oldBankAccount = oldBankAccounts?.FirstOrDefault() ?? new Payroll.Domain.Core.Model.BankAccount();
			var newBankAccount = newBankAccounts?.FirstOrDefault() ?? new Payroll.Domain.Core.Model.BankAccount();

			// The old Id is preferred, then the new one: old Empty and new G gives G, and old A
			// with new B gives A.
			var id = new[] { oldBankAccount.Id, newBankAccount.Id }.FirstOrDefault(candidate => candidate != Guid.Empty);
			
			// With no usable Id on either side there is nothing to key the section by, so no
			// section is returned.
			if (id == Guid.Empty)
			{
				return null;
			}
			
			var bankAccountDifferences = new BankAccountDifferences(id)
			{
				AccountName = PropertyFactory.Create(oldBankAccount?.Name, newBankAccount?.Name),
				AccountNumber = PropertyFactory.Create(oldBankAccount?.AccountNumber, newBankAccount?.AccountNumber),
				SortCode = PropertyFactory.Create(oldBankAccount?.SortCode, newBankAccount?.SortCode),
			};
			
			// Must run after the properties are assigned, because the Modified case calls
			// HasChanges on them.
			SetBankAccountState(isNewAccount, isDeletedAccount, bankAccountDifferences);

			return bankAccountDifferences;
		}

		private static void SetBankAccountState(bool isNewAccount, bool isDeletedAccount, BankAccountDifferences differences)
		{
			// New and Deleted take precedence over field changes. Only when both sides had an
			// account does HasChanges choose between Modified and Unmodified.
			if (isNewAccount)
			{
				differences.State = PropertyState.New;
			}
			else if (isDeletedAccount)
			{
				differences.State = PropertyState.Deleted;
			}
			else if (differences.HasChanges(true))
			{
				differences.State = PropertyState.Modified;
			}
			else
			{
				differences.State = PropertyState.Unmodified;
			}
		}
		
		
		private static EmailAddressDifferences GetEmailAddressDifferences(
			ICollection<Payroll.Domain.Core.Model.EmailAddress> oldEmailAddresses,
			ICollection<Payroll.Domain.Core.Model.EmailAddress> newEmailAddresses)
		{
			// Unlike the bank and address helpers, a null or empty list on either side returns
			// null, so emails added or removed as a whole list are not reported.
			if (oldEmailAddresses == null || newEmailAddresses == null ||
			    !oldEmailAddresses.Any() || !newEmailAddresses.Any())
			{
				return null;
			}

			// Only the first email with each CommonNames name is compared, and other names are
			// ignored.
			var oldOnlineServiceEmail =
				oldEmailAddresses.FirstOrDefault(e => e.Name == Common.CommonNames.OnlineServiceEmail);
			
			var newOnlineServiceEmail =
				newEmailAddresses.FirstOrDefault(e => e.Name == Common.CommonNames.OnlineServiceEmail);

			// With no online service email and no personal email on either side, there is nothing
			// to compare.
			if (oldOnlineServiceEmail == null && newOnlineServiceEmail == null &&
			    !oldEmailAddresses.Any(e => e.Name == Common.CommonNames.PersonalEmail) &&
			    !newEmailAddresses.Any(e => e.Name == Common.CommonNames.PersonalEmail))
			{
				return null;
			}
			
			// The section is keyed by the online service email's Id, old before new, and gets
			// Guid.Empty when neither side has one. OnlineServiceEmailAddress is created even when
			// both of its values are null.
			var emailAddressDifferences =
				new EmailAddressDifferences(new[] { oldOnlineServiceEmail?.Id ?? Guid.Empty, newOnlineServiceEmail?.Id ?? Guid.Empty }.
					FirstOrDefault(id => id != Guid.Empty))
				{
					OnlineServiceEmailAddress =
						PropertyFactory.Create(oldOnlineServiceEmail?.Value, newOnlineServiceEmail?.Value)
				};

			var oldPersonalEmail = 
				oldEmailAddresses.FirstOrDefault(e => e.Name == Common.CommonNames.PersonalEmail);
			
			var newPersonalEmail =
				newEmailAddresses.FirstOrDefault(e => e.Name == Common.CommonNames.PersonalEmail);

			// Leaving PersonalEmailAddress null means it adds nothing to HasChanges.
			if (oldPersonalEmail == null && newPersonalEmail == null)
			{
				return emailAddressDifferences;
			}
			
			emailAddressDifferences.PersonalEmailAddress = PropertyFactory.Create(
				oldPersonalEmail?.Value, newPersonalEmail?.Value);

			return emailAddressDifferences;
		}

		private static PhoneNumberDifferences GetPhoneNumberDifferences(ICollection<Payroll.Domain.Core.Model.TelephoneNumber> oldTelephoneNumbers, 
			ICollection<Payroll.Domain.Core.Model.TelephoneNumber> newTelephoneNumbers)
		{
			// Null lists become empty so the emptiness test and lookups below need no null checks.
			oldTelephoneNumbers = oldTelephoneNumbers ?? new List<Payroll.Domain.Core.Model.TelephoneNumber>();
			newTelephoneNumbers = newTelephoneNumbers ?? new List<Payroll.Domain.Core.Model.TelephoneNumber>();
			
			// No section is returned when neither side has any telephone numbers.
			if (!oldTelephoneNumbers.Any() && !newTelephoneNumbers.Any())
			{
				return null;
			}
			
			// A new Guid is made on each call, so this section's EntityId does not match any
			// stored telephone record.
			var phoneDifferences = new PhoneNumberDifferences(Guid.NewGuid());

			// PersonalTelephone maps to MainPhoneNumber and MobileTelephone to MobilePhoneNumber.
			// The first match of each name is used, and both properties are created even from two
			// null values.
			var oldPersonalTelephone =
				oldTelephoneNumbers?.FirstOrDefault(p => p.Name == Common.CommonNames.PersonalTelephone);
			
			var newPersonalTelephone =
				newTelephoneNumbers?.FirstOrDefault(p => p.Name == Common.CommonNames.PersonalTelephone);
			
			var oldMobileTelephone =
				oldTelephoneNumbers?.FirstOrDefault(p => p.Name == Common.CommonNames.MobileTelephone);
			
			var newMobileTelephone =
				newTelephoneNumbers?.FirstOrDefault(p => p.Name == Common.CommonNames.MobileTelephone);

			phoneDifferences.MainPhoneNumber =
				PropertyFactory.Create(oldPersonalTelephone?.Value, newPersonalTelephone?.Value);

			phoneDifferences.MobilePhoneNumber =
				PropertyFactory.Create(oldMobileTelephone?.Value, newMobileTelephone?.Value);
			
			return phoneDifferences;
		}

		private static AddressDifferences GetAddressDifferences(ICollection<Payroll.Domain.Core.Model.Address> oldAddresses,
			ICollection<Payroll.Domain.Core.Model.Address> newAddresses)
		{
			// Null lists become empty. Unlike the other helpers, this one never returns null: with
			// both lists empty it still compares two blank addresses.
			oldAddresses = oldAddresses ?? new List<Payroll.Domain.Core.Model.Address>();
			newAddresses = newAddresses ?? new List<Payroll.Domain.Core.Model.Address>();
			
			// Same rule as for bank accounts: New when addresses appear where there were none,
			// Deleted when all of them vanish.
			var isNewAddress = !oldAddresses.Any() && newAddresses.Any();

			var isAddressDeleted = oldAddresses.Any() && !newAddresses.Any();

			var oldAddress = oldAddresses?.FirstOrDefault() ?? new Payroll.Domain.Core.Model.Address();
			var newAddress = newAddresses?.FirstOrDefault() ?? new Payroll.Domain.Core.Model.Address();

			// The old address Id is preferred, then the new one; if both are Guid.Empty, the
			// section's EntityId is Guid.Empty.
			var id = new[] { oldAddress.Id, newAddress.Id }.FirstOrDefault(candidate => candidate != Guid.Empty);
			
			var addressDifferences = new AddressDifferences(id)
			{
				Line1 = PropertyFactory.Create(oldAddress.Line1, newAddress.Line1),
				Line2 = PropertyFactory.Create(oldAddress.Line2, newAddress.Line2),
				Line3 = PropertyFactory.Create(oldAddress.Line3, newAddress.Line3),
				Line4 = PropertyFactory.Create(oldAddress.Line4, newAddress.Line4),
				Line5 = PropertyFactory.Create(oldAddress.Line5, newAddress.Line5),
				CountryCode = PropertyFactory.Create(oldAddress.CountryCode, newAddress.CountryCode),
				Postcode = PropertyFactory.Create(oldAddress.Postcode, newAddress.Postcode)
			};

			// Same precedence as SetBankAccountState, applied after the line properties are filled
			// because HasChanges reads them.
			if (isNewAddress)
			{
				addressDifferences.State = PropertyState.New;
			}
			else if (isAddressDeleted)
			{
				addressDifferences.State = PropertyState.Deleted;
			}
			else if (addressDifferences.HasChanges(true))
			{
				addressDifferences.State = PropertyState.Modified;
			}
			else
			{
				addressDifferences.State = PropertyState.Unmodified;
			}
			
			return addressDifferences;
		}
	}
}
