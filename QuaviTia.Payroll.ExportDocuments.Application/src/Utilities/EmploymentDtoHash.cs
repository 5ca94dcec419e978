/*
 * Produces an int fingerprint of an EmploymentDto by feeding its personal, job, address, bank and
 * date fields one by one into a running hash through HashGenerator.ObjectHash. Equal field values
 * give equal results.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Utilities
{
    public static class EmploymentDtoHash
    {
        /// <summary>
        /// Extension method; employmentDto must not be null because its members are read without a
        /// check. Adding or removing a field here can change every result, so values computed
        /// before may no longer match.
        /// </summary>
        public static int Hash(this EmploymentDto employmentDto)
        {
            // Starting seed, passed by ref so each ObjectHash call updates it in place.
            int hash = 37;

            HashGenerator.ObjectHash(ref hash, employmentDto.Forenames);
            HashGenerator.ObjectHash(ref hash, employmentDto.Surname);
            HashGenerator.ObjectHash(ref hash, employmentDto.RtiPayrollId);
            HashGenerator.ObjectHash(ref hash, employmentDto.EmployeeReference);
            HashGenerator.ObjectHash(ref hash, employmentDto.NiNumber);
            // Lower-cased with the invariant culture so emails differing only in letter case hash
            // alike. A null email passes through as null.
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

            // Dates count only when present, as unpadded year, month and day digits, so the time
            // of day is ignored. For example, 5 April 2021 becomes "202145".
            if(employmentDto.StartDate.HasValue)
            {
                // An exception here is swallowed, leaving hash as it was before this date.
                try
                {
                    HashGenerator.ObjectHash(ref hash, $"{employmentDto.StartDate.Value.Year}{employmentDto.StartDate.Value.Month}{employmentDto.StartDate.Value.Day}");
                }
                catch (Exception) { /*Swallow Exceptions*/ }
            }

            // End date follows the same scheme and is skipped when null.
            if(employmentDto.EndDate.HasValue)
            {
                try
                {
                    HashGenerator.ObjectHash(ref hash, $"{employmentDto.EndDate.Value.Year}{employmentDto.EndDate.Value.Month}{employmentDto.EndDate.Value.Day}");
                }
                catch (Exception) { /*Swallow Exceptions*/ }
            }

            // So does date of birth; a missing one adds nothing to the hash.
            if(employmentDto.DateOfBirth.HasValue)
            {
                try
                {
                    HashGenerator.ObjectHash(ref hash, $"{employmentDto.DateOfBirth.Value.Year}{employmentDto.DateOfBirth.Value.Month}{employmentDto.DateOfBirth.Value.Day}");
                }
                catch (Exception) { /*Swallow Exceptions*/ }
            }

            return hash;
        }
    }
}
