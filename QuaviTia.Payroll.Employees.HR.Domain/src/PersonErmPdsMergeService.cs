/*
 * Combines two copies of one employee: the ERM record supplies most fields and the PDS record
 * overrides the starter-restricted ones. The Person overload clones the ERM person and has
 * ApplyStarterRestrictedFields write NI, veteran, loan, last-updated, bank-name and employment
 * details onto that clone; the EmployeeUpdate overload runs the same merge, then keeps a cached
 * Starter type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// A Person Merge service which takes the Pay Starter-specific restricted fields
    /// from the PDS cache, and applies over the latest copy of all other fields pulled
    /// from ERM.
    /// </summary>
    public class PersonErmPdsMergeService : IPersonMergeService
    {
        public Person Merge(Person ermPerson, Person pdsPerson)
        {
            // With either side missing there is nothing to overlay: the result is a clone of
            // whichever exists, or null, and StarterId is not set.
            if (ermPerson is null && pdsPerson is null)
                return null;
            if (ermPerson is null)
                return pdsPerson?.Clone();
            if (pdsPerson is null)
                return ermPerson.Clone();

            // The PDS values are written onto the ERM clone, so PDS wins for every field the
            // helper touches.
            var merged = ermPerson.Clone();
            ApplyStarterRestrictedFields(merged, pdsPerson);

            // Person.Id becomes the Starter (in the PDS).
            merged.StarterId = merged.Id;
            return merged;
        }

        private static void ApplyStarterRestrictedFields(Person dest, Person starter)
        {
            // NI fields are never pulled from ERM
            dest.NiCategory = starter.NiCategory;
            dest.NiNumber = starter.NiNumber;

            // Veteran (only if the starter has Veteran data)
            if (starter.HasVeteran && starter.Veteran?.FirstDayOfCivilianEmployment != null &&
                starter.Veteran.FirstDayOfCivilianEmployment != default(DateTime))
            {
                // Reached only when the starter's veteran flag is set and its first civilian day
                // is non-default; otherwise ERM's veteran data stays. A missing destination
                // Veteran is created.
                if (dest.Veteran is null)
                {
                    dest.Veteran = new Veteran
                    {
                        FirstDayOfCivilianEmployment = starter.Veteran.FirstDayOfCivilianEmployment
                    };
                }
                else
                {
                    dest.Veteran.FirstDayOfCivilianEmployment = starter.Veteran.FirstDayOfCivilianEmployment;
                }

                if (!dest.HasVeteran)
                {
                    dest.HasVeteran = true;
                }
            }

            // Student + Postgraduate loans
            dest.HasStudentLoan = starter.HasStudentLoan;
            // Loans are always overwritten: a starter without a loan clears ERM's flag and sets
            // the detail to null.
            dest.StudentLoan = starter.HasStudentLoan ? starter.StudentLoan : null;

            dest.HasPostgraduateLoan = starter.HasPostgraduateLoan;
            dest.PostGraduateLoan = starter.HasPostgraduateLoan ? starter.PostGraduateLoan : null;

            // Keep the fresher of: ERM's LastUpdated, or
            // the Pay Starter's LastUpdated
            if (dest.LastUpdated is null || (starter.LastUpdated.HasValue && dest.LastUpdated < starter.LastUpdated))
                dest.LastUpdated = starter.LastUpdated;

            // Only the first account's bank name is copied, and only if the destination already
            // has an account and the new name is not blank.
            var bank = dest.BankAccounts?.FirstOrDefault();
            var newBankName = starter.BankAccounts?.FirstOrDefault()?.Bank?.Name;

            if (bank is not null && !string.IsNullOrWhiteSpace(newBankName))
            {
                if (bank.Bank is null)
                    bank.Bank = new Bank { Name = newBankName };
                else
                    bank.Bank.Name = newBankName;
            }

            var emp = dest.Employments?.FirstOrDefault();
            var starterEmp = starter.Employments?.FirstOrDefault();

            // Everything above still applies when the starter has no employment.
            if (starterEmp is null)
                return;

            // An empty employment is added when ERM has none; only the first employment on each
            // side is used.
            if (emp is null)
            {
                dest.Employments ??= new List<Employment>();
                emp = new Employment();
                dest.Employments.Add(emp);
            }

            // Tax code history is copied rather than shared
            emp.PaymentMethod = starterEmp.PaymentMethod;
            emp.PaymentFrequency = starterEmp.PaymentFrequency;
            emp.P45 = starterEmp.P45;
            emp.StarterChecklist = starterEmp.StarterChecklist;
            emp.TaxCodeHistory = starterEmp.TaxCodeHistory?.ToList();
            emp.Week1Basis = starterEmp.Week1Basis;
            emp.DirectorStatus = starterEmp.DirectorStatus;
            emp.DirectorshipStartDate = starterEmp.DirectorshipStartDate;
            emp.StartingWorkForm = starterEmp.StartingWorkForm;
            emp.Salary = starterEmp.Salary;
        }


        /// <summary>
        /// The as Person cast picks the Person overload instead of this one; a cached Starter type
        /// then overrides the incoming record's type.
        /// </summary>
        public EmployeeUpdate Merge(EmployeeUpdate incomingPerson, EmployeeUpdate cachePerson)
        {
            var merged = Merge(incomingPerson, cachePerson as Person) as EmployeeUpdate;

            // don't lose the type!
            if (cachePerson?.EmployeeUpdateType == EmployeeUpdateType.Starter)
                merged!.EmployeeUpdateType = EmployeeUpdateType.Starter;

            return merged!;
        }

    }
}
