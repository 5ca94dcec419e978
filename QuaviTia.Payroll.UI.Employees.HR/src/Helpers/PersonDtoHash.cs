/*
 * Folds a PersonDto into one int by passing values one at a time to HashGenerator.ObjectHash,
 * starting from a seed of 37. Scalar fields go first, then each address, telephone number, email,
 * bank account, employment and pension entry, then five detail objects. The result depends on the
 * order of these calls and on the order of entries in each list. The public Hash delegate starts
 * as DefaultHash and can be replaced.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Helpers
{
	public static class PersonDtoHash
	{
		private static int DefaultHash(PersonDto person)
		{
			// Each ObjectHash call updates hash in place, so swapping any two calls changes the
			// result.
			var hash = 37;
			HashGenerator.ObjectHash(ref hash, person.Reference);
			HashGenerator.ObjectHash(ref hash, person.Id);
			HashGenerator.ObjectHash(ref hash, person.Title);
			HashGenerator.ObjectHash(ref hash, person.Forename);
			HashGenerator.ObjectHash(ref hash, person.Initials);
			HashGenerator.ObjectHash(ref hash, person.Surname);
			HashGenerator.ObjectHash(ref hash, person.PreviousSurname);
			HashGenerator.ObjectHash(ref hash, person.Gender);
			HashGenerator.ObjectHash(ref hash, person.MaritalStatus);
			HashGenerator.ObjectHash(ref hash, person.DateOfBirth);
			HashGenerator.ObjectHash(ref hash, person.Nationality);
			HashGenerator.ObjectHash(ref hash, person.EthnicOrigin);
			HashGenerator.ObjectHash(ref hash, person.NiNumber);
			HashGenerator.ObjectHash(ref hash, person.NiCategory);
			HashGenerator.ObjectHash(ref hash, person.HasDisability);
			HashGenerator.ObjectHash(ref hash, person.HasApprenticeship);
			HashGenerator.ObjectHash(ref hash, person.HasStudentLoan);
			HashGenerator.ObjectHash(ref hash, person.HasPostgraduateLoan);
			HashGenerator.ObjectHash(ref hash, person.LastUpdated);
			HashGenerator.ObjectHash(ref hash, person.StarterId);
			HashGenerator.ObjectHash(ref hash, person.EmployeeUpdateId);
			HashGenerator.ObjectHash(ref hash, person.LeaverId);
			HashGenerator.ObjectHash(ref hash, person.Deceased);
			HashGenerator.ObjectHash(ref hash, person.NonUKWorker);
			HashGenerator.ObjectHash(ref hash, person.WageVerificationStatus);
			HashGenerator.ObjectHash(ref hash, person.HasVeteran);


			// Null collections are skipped, and empty ones add nothing, so a null list and an
			// empty list hash alike.
			if (person.Addresses != null)
				foreach (var address in person.Addresses)
				{
					// Only these eight members of each address are mixed in.
					HashGenerator.ObjectHash(ref hash, address.Line1);
					HashGenerator.ObjectHash(ref hash, address.Line2);
					HashGenerator.ObjectHash(ref hash, address.Line3);
					HashGenerator.ObjectHash(ref hash, address.Line4);
					HashGenerator.ObjectHash(ref hash, address.Line5);
					HashGenerator.ObjectHash(ref hash, address.Postcode);
					HashGenerator.ObjectHash(ref hash, address.Country);
					HashGenerator.ObjectHash(ref hash, address.CountryCode);
				}

			if (person.TelephoneNumbers != null)
				foreach (var number in person.TelephoneNumbers)
				{
					// Telephone numbers, bank accounts, employments and pensions are passed as
					// whole objects, so what they contribute rests on how ObjectHash treats them.
					HashGenerator.ObjectHash(ref hash, number);
				}

			if (person.EmailAddresses != null)
				foreach (var email in person.EmailAddresses)
				{
					// Each email contributes its id, name and value, in that order.
					HashGenerator.ObjectHash(ref hash, email.Id);
					HashGenerator.ObjectHash(ref hash, email.Name);
					HashGenerator.ObjectHash(ref hash, email.Value);
				}

			if (person.BankAccounts != null)
				foreach (var bank in person.BankAccounts)
				{
					HashGenerator.ObjectHash(ref hash, bank);
				}

			if (person.Employments != null)
				foreach (var employment in person.Employments)
				{
					HashGenerator.ObjectHash(ref hash, employment);
				}

			if (person.Pensions != null)
				foreach (var pension in person.Pensions)
				{
					HashGenerator.ObjectHash(ref hash, pension);
				}

			// These detail objects are folded in after all the lists, each as a whole object.
			HashGenerator.ObjectHash(ref hash, person.Veteran);
			HashGenerator.ObjectHash(ref hash, person.Disability);
			HashGenerator.ObjectHash(ref hash, person.Apprenticeship);
			HashGenerator.ObjectHash(ref hash, person.StudentLoan);
			HashGenerator.ObjectHash(ref hash, person.PostGraduateLoan);

			return hash;
		}

		/// <summary>
		/// A public static field that any code can reassign, which changes hashing for every
		/// caller; it starts as DefaultHash.
		/// </summary>
		public static Func<PersonDto, int> Hash = DefaultHash;

	}
}
