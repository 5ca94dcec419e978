/*
 * Declares comparisons between two PersonDto objects, a payroll person and a cache person. Every
 * method takes them in that order and returns a list of CompareNetObjects Difference entries.
 * ParameterMap returns string-keyed delegates with that same two-person signature, so a caller can
 * pick a comparison by key instead of calling a named method.
 */
using System;
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// When implemented, classes can be used to generate property labels for Import employee from payroll grid,
    /// i.e. to generate the list of changes made to the person in payroll.
    /// </summary>
    public interface IEmployeeComparer
    {
        /// <summary>
        /// Every comparison shares this signature. The argument order is part of the contract: the
        /// payroll person comes first and the cache person second.
        /// </summary>
        List<Difference> CompareAddresses(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareTelephoneNumbers(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareEmployments(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareBankAccounts(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareEmailAddresses(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> ComparePensions(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> ComparePostGraduateLoan(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareStudentLoan(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareApprenticeship(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareVeteran(PersonDto payrollPerson, PersonDto cachePerson);

        /// <summary>
        /// CompareDisability, CompareApprenticeship, CompareVeteran, CompareStudentLoan and
        /// ComparePostGraduateLoan each have a separate Has* counterpart further down, so an
        /// implementation must supply both members of each pair.
        /// </summary>
        List<Difference> CompareDisability(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareGender(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareMaritalStatus(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareEthnicOrigin(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareDateOfBirth(PersonDto payrollPerson, PersonDto cachePerson);

        /// <summary>
        /// CompareLastUpdated has the same signature as the field comparisons, so it fits into
        /// ParameterMap alongside them.
        /// </summary>
        List<Difference> CompareLastUpdated(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareForename(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareInitials(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareNationality(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareNiCategory(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareNiNumber(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> ComparePreviousSurname(PersonDto payrollPerson, PersonDto cachePerson);
        
        List<Difference> CompareSurname(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareTitle(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareHasDisability(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareHasApprenticeship(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareHasVeteran(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareHasStudentLoan(PersonDto payrollPerson, PersonDto cachePerson);

        List<Difference> CompareHasPostgraduateLoan(PersonDto payrollPerson, PersonDto cachePerson);


        /// <summary>
        /// List&lt;Difference&gt; converts to IEnumerable&lt;Difference&gt;, so any Compare method
        /// above can be stored as a value in this map. Reading the returned Dictionary's indexer
        /// with an absent key throws KeyNotFoundException, whereas TryGetValue returns false.
        /// </summary>
        Dictionary<string, Func<PersonDto, PersonDto, IEnumerable<Difference>>> ParameterMap();
    }
}
