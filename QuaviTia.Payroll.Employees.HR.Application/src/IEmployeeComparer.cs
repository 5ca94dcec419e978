/*
 * Contract for comparing a payroll-side Person with a cached Person one field group at a time,
 * each method returning the differences it finds as CompareNetObjects Difference entries.
 * ParameterMap offers the same comparisons as delegates keyed by string, so a caller can run a
 * chosen subset without calling each method.
 */
using KellermanSoftware.CompareNetObjects;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Every method takes the same pair of arguments, payroll person first and cached person
    /// second, and returns a list instead of a boolean so that each differing member can be
    /// reported on its own.
    /// </summary>
    public interface IEmployeeComparer
    {
        /// <summary>
        /// Collection-valued parts of a person, such as addresses, telephone numbers, employments,
        /// bank accounts, email addresses and pensions, each have their own comparison, so a change
        /// in one group can be found without comparing the whole person.
        /// </summary>
        List<Difference> CompareAddresses(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareTelephoneNumbers(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareEmployments(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareBankAccounts(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareEmailAddresses(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> ComparePensions(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        /// <summary>
        /// Loan, apprenticeship, veteran and disability details each have a method here that is
        /// separate from the matching Has flag method further down, so a caller can compare a flag
        /// and its details independently of each other.
        /// </summary>
        List<Difference> ComparePostGraduateLoan(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareStudentLoan(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareApprenticeship(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareVeteran(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareDisability(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        /// <summary>
        /// The methods from here to CompareTitle each cover one personal attribute of the Person,
        /// which keeps every reported difference tied to a single field.
        /// </summary>
        List<Difference> CompareGender(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareMaritalStatus(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareEthnicOrigin(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareDateOfBirth(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        /// <summary>
        /// Last-updated values are compared like any other field and come back as differences in
        /// the same form.
        /// </summary>
        List<Difference> CompareLastUpdated(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareForename(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareInitials(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareNationality(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareNiCategory(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareNiNumber(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> ComparePreviousSurname(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareSurname(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareTitle(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareHasDisability(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareHasApprenticeship(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareHasVeteran(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareHasStudentLoan(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        List<Difference> CompareHasPostgraduateLoan(Payroll.Domain.Core.Model.Person payrollPerson, Payroll.Domain.Core.Model.Person cachePerson);
        /// <summary>
        /// Each entry pairs a string key with a delegate that takes the payroll person and then the
        /// cached person, in the same order as the methods above. It returns an IEnumerable rather
        /// than a List, so a caller looking comparisons up by key gets the same kind of results
        /// without naming each method.
        /// </summary>
        Dictionary<string, System.Func<Payroll.Domain.Core.Model.Person, Payroll.Domain.Core.Model.Person, IEnumerable<Difference>>> ParameterMap();
    }
}
