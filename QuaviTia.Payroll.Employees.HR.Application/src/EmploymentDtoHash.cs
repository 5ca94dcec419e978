/*
 * Computes an int fingerprint of an employment record by starting from a fixed seed and folding
 * fields into a running value, one after another, through HashGenerator.ObjectHash. Name,
 * identity, pay, department, contact, address and bank fields go in first, in a fixed order. The
 * start, end and birth dates follow, and each is added only when it is set. Fields not passed here
 * never affect the result.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Common;
	using Infrastructure.Interfaces;
	using System;

	public static class EmploymentDtoHash
	{
		/// <summary>
		/// This is an extension method, so calling it on a null record throws
		/// NullReferenceException at the first property read.
		/// </summary>
		public static int Hash(this EmploymentDto employmentDto)
		{
			int hash = 37;

			HashGenerator.ObjectHash(ref hash, employmentDto.Forenames);
			HashGenerator.ObjectHash(ref hash, employmentDto.Surname);
			HashGenerator.ObjectHash(ref hash, employmentDto.RtiPayrollId);
			HashGenerator.ObjectHash(ref hash, employmentDto.EmployeeReference);
			HashGenerator.ObjectHash(ref hash, employmentDto.NiNumber);
			// Email is lowercased with the invariant culture, so addresses that differ only in
			// letter case hash alike; a null email stays null through the ?. operator.
			HashGenerator.ObjectHash(ref hash, employmentDto.Email?.ToLowerInvariant());
			HashGenerator.ObjectHash(ref hash, employmentDto.PayFrequency);
			HashGenerator.ObjectHash(ref hash, employmentDto.Director);
			HashGenerator.ObjectHash(ref hash, employmentDto.DepartmentReference);
			HashGenerator.ObjectHash(ref hash, employmentDto.DepartmentName);
			HashGenerator.ObjectHash(ref hash, employmentDto.CostCentreReference);
			HashGenerator.ObjectHash(ref hash, employmentDto.CostCentreName);
			HashGenerator.ObjectHash(ref hash, employmentDto.WorksNumber);
			HashGenerator.ObjectHash(ref hash, employmentDto.TelephoneNumber);
			HashGenerator.ObjectHash(ref hash, employmentDto.Country);
			HashGenerator.ObjectHash(ref hash, employmentDto.WageVerificationOptOut);
			HashGenerator.ObjectHash(ref hash, employmentDto.Postcode);
			HashGenerator.ObjectHash(ref hash, employmentDto.AddressLine1);
			HashGenerator.ObjectHash(ref hash, employmentDto.AddressLine2);
			HashGenerator.ObjectHash(ref hash, employmentDto.AddressLine3);
			HashGenerator.ObjectHash(ref hash, employmentDto.AddressLine4);
			HashGenerator.ObjectHash(ref hash, employmentDto.AddressLine5);
			HashGenerator.ObjectHash(ref hash, employmentDto.BankName);
			HashGenerator.ObjectHash(ref hash, employmentDto.BankAccountName);
			HashGenerator.ObjectHash(ref hash, employmentDto.BankAccountNumber);
			HashGenerator.ObjectHash(ref hash, employmentDto.BankSortCode);
			HashGenerator.ObjectHash(ref hash, employmentDto.MobilePhoneNumber);
			HashGenerator.ObjectHash(ref hash, employmentDto.MaritalStatus);


			// A date adds only its year, month and day, joined as one unpadded string, so 5 March
			// 2020 becomes "202035" and the time of day is ignored; a null date adds nothing.
			if (employmentDto.StartDate != null)
			{
				// Any exception while a date is hashed is swallowed, and the hash stays as it was
				// before that date.
				try
				{
					HashGenerator.ObjectHash(ref hash, $"{employmentDto.StartDate.Value.Year}{employmentDto.StartDate.Value.Month}{employmentDto.StartDate.Value.Day}");
				}
				catch (Exception)
				{

				}
			}

			if (employmentDto.EndDate != null)
			{
				try
				{
					HashGenerator.ObjectHash(ref hash, $"{employmentDto.EndDate.Value.Year}{employmentDto.EndDate.Value.Month}{employmentDto.EndDate.Value.Day}");
				}
				catch (Exception)
				{

				}
			}


			if (employmentDto.DateOfBirth != null)
			{
				try
				{
					HashGenerator.ObjectHash(ref hash, $"{employmentDto.DateOfBirth.Value.Year}{employmentDto.DateOfBirth.Value.Month}{employmentDto.DateOfBirth.Value.Day}");
				}
				catch (Exception)
				{

				}
			}

			return hash;
		}
	}
}
