/*
 * Defines one comparison for each aspect of an employee record, each taking a payroll-side Person
 * and a cache-side Person and returning the differences found as CompareNetObjects Difference
 * entries. Callers can run single checks directly or use ParameterMap to get comparisons by string
 * key. Keeping each aspect separate lets a caller check only the parts it needs instead of diffing
 * the whole Person graph at once.
 */
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace QuaviTia.Payroll.Employees.Application
{
    public interface IEmployeeComparer
    {
        /// <summary>
        /// Every member takes the payroll Person first and the cache Person second, so
        /// implementations and callers must keep that order for results to read the same way across
        /// all comparisons.
        /// </summary>
        List<Difference> CompareAddresses(Person payrollPerson, Person cachePerson);
        List<Difference> CompareTelephoneNumbers(Person payrollPerson, Person cachePerson);
        List<Difference> CompareEmployments(Person payrollPerson, Person cachePerson);
        List<Difference> CompareBankAccounts(Person payrollPerson, Person cachePerson);
        List<Difference> CompareEmailAddresses(Person payrollPerson, Person cachePerson);
        List<Difference> ComparePensions(Person payrollPerson, Person cachePerson);
        List<Difference> ComparePostGraduateLoan(Person payrollPerson, Person cachePerson);
        List<Difference> CompareStudentLoan(Person payrollPerson, Person cachePerson);
        List<Difference> CompareApprenticeship(Person payrollPerson, Person cachePerson);
        List<Difference> CompareVeteran(Person payrollPerson, Person cachePerson);
        List<Difference> CompareDisability(Person payrollPerson, Person cachePerson);
        List<Difference> CompareGender(Person payrollPerson, Person cachePerson);
        List<Difference> CompareMaritalStatus(Person payrollPerson, Person cachePerson);
        List<Difference> CompareEthnicOrigin(Person payrollPerson, Person cachePerson);
        List<Difference> CompareDateOfBirth(Person payrollPerson, Person cachePerson);
        List<Difference> CompareLastUpdated(Person payrollPerson, Person cachePerson);
        List<Difference> CompareForename(Person payrollPerson, Person cachePerson);
        List<Difference> CompareInitials(Person payrollPerson, Person cachePerson);
        List<Difference> CompareNationality(Person payrollPerson, Person cachePerson);
        List<Difference> CompareNiCategory(Person payrollPerson, Person cachePerson);
        List<Difference> CompareNiNumber(Person payrollPerson, Person cachePerson);
        List<Difference> ComparePreviousSurname(Person payrollPerson, Person cachePerson);
        List<Difference> CompareSurname(Person payrollPerson, Person cachePerson);
        List<Difference> CompareTitle(Person payrollPerson, Person cachePerson);
        /// <summary>
        /// These Has* members sit beside the matching detail comparisons, for example
        /// CompareHasDisability beside CompareDisability, so a yes/no flag can be checked
        /// separately from its detail data.
        /// </summary>
        List<Difference> CompareHasDisability(Person payrollPerson, Person cachePerson);
        List<Difference> CompareHasApprenticeship(Person payrollPerson, Person cachePerson);
        List<Difference> CompareHasVeteran(Person payrollPerson, Person cachePerson);
        List<Difference> CompareHasStudentLoan(Person payrollPerson, Person cachePerson);
        List<Difference> CompareHasPostgraduateLoan(Person payrollPerson, Person cachePerson);
        /// <summary>
        /// The comparison methods return List&lt;Difference&gt;, yet they can still be stored as
        /// Func&lt;Person, Person, IEnumerable&lt;Difference&gt;&gt;. C# allows a reference-type
        /// return value to be covariant when a method group is converted to a delegate.
        /// </summary>
        Dictionary<string, Func<Person, Person, IEnumerable<Difference>>> ParameterMap();
    }
}
