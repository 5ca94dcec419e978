/*
 * Extension helpers for the export services: an AddRange that tolerates a null source for any
 * ICollection, and a hash over an Employment record. The hash folds the record's name, identifier,
 * contact, department, address, bank and status fields into one int through Entity.Hash, then adds
 * start, end and birth dates as compact year-month-day strings. Fields go in a fixed order from a
 * fixed seed.
 */
using ESSClient.Model;
using SDK.DomainServices;

namespace ExportDocuments.AppServices
{
    using System;
    using System.Collections.Generic;

    internal static class Extensions
    {
        /// <summary>
        /// A null items sequence is a no-op and leaves the collection unchanged; otherwise each
        /// item goes through the collection's own Add, so a set-backed collection drops duplicates
        /// as it normally would.
        /// </summary>
        internal static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items != null) foreach (var item in items) collection.Add(item);
        }

        internal static int Hash(this Employment employment)
        {
            // Seed 37; each Entity.Hash call receives the running value by reference, so fields
            // are folded in exactly the order listed below.
            var hash = 37;
            Entity.Hash(ref hash, employment.Firstname);
            Entity.Hash(ref hash, employment.Surname);
            Entity.Hash(ref hash, employment.RtiPayrollId);
            Entity.Hash(ref hash, employment.Reference);
            Entity.Hash(ref hash, employment.NiNumber);
            // Lower-cased with the invariant culture so that emails differing only in case give
            // the same input; a null email stays null through the ?. operator.
            Entity.Hash(ref hash, employment.Email?.ToLowerInvariant());
            Entity.Hash(ref hash, employment.PayFrequency);
            Entity.Hash(ref hash, employment.Director);
            Entity.Hash(ref hash, employment.DeptRef);
            Entity.Hash(ref hash, employment.DeptName);
            Entity.Hash(ref hash, employment.CostCentreRef);
            Entity.Hash(ref hash, employment.CostCentreName);
            Entity.Hash(ref hash, employment.WorksNumber);
            Entity.Hash(ref hash, employment.Telephone);
            Entity.Hash(ref hash, employment.Country);
            Entity.Hash(ref hash, employment.WvOptOut);
            Entity.Hash(ref hash, employment.Postcode);
            Entity.Hash(ref hash, employment.AddressLine1);
            Entity.Hash(ref hash, employment.AddressLine2);
            Entity.Hash(ref hash, employment.AddressLine3);
            Entity.Hash(ref hash, employment.AddressLine4);
            Entity.Hash(ref hash, employment.AddressLine5);
            Entity.Hash(ref hash, employment.BankName);
            Entity.Hash(ref hash, employment.BankAccName);
            Entity.Hash(ref hash, employment.BankAccNumber);
            Entity.Hash(ref hash, employment.BankSortCode);
            Entity.Hash(ref hash, employment.MobilePhone);
            Entity.Hash(ref hash, employment.MaritalStatus);

            // A null date is skipped entirely. Otherwise it is reduced to year, month and day
            // joined without padding or separators; for example 15 January 2021 becomes "2021115",
            // and the time of day is left out.
            if (employment.EmploymentStartDate != null)
            {
                // Any exception here is swallowed, so this date adds nothing and hashing carries
                // on with the value built so far.
                try
                {
                    Entity.Hash
                    (
                        ref hash,
                        string.Format
                        (
                            "{0}{1}{2}",
                            employment.EmploymentStartDate.Value.Year,
                            employment.EmploymentStartDate.Value.Month,
                            employment.EmploymentStartDate.Value.Day
                        )
                    );
                }
                catch (Exception)
                { }
            }
            // End date follows the same null check, unpadded year-month-day format and swallowed
            // exception as the start date.
            if (employment.EmploymentEndDate != null)
            {
                try
                {
                    Entity.Hash
                    (
                        ref hash,
                        string.Format
                        (
                            "{0}{1}{2}",
                            employment.EmploymentEndDate.Value.Year,
                            employment.EmploymentEndDate.Value.Month,
                            employment.EmploymentEndDate.Value.Day
                        )
                    );
                }
                catch (Exception)
                { }
            }
            // Date of birth is handled the same way as the two employment dates.
            if (employment.DateOfBirth != null)
            {
                try
                {
                    Entity.Hash
                    (
                        ref hash,
                        string.Format
                        (
                            "{0}{1}{2}",
                            employment.DateOfBirth.Value.Year,
                            employment.DateOfBirth.Value.Month,
                            employment.DateOfBirth.Value.Day
                        )
                    );
                }
                catch (Exception)
                { }
            }

            // The result is whatever value the chain of Entity.Hash calls left in hash.
            return hash;
        }
    }
}
