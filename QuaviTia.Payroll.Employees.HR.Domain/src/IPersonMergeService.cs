/*
 * Combines two records of the same person into one, both for Person and for EmployeeUpdate.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using QuaviTia.Payroll.Domain.Core.Model;

    public interface IPersonMergeService
    {
        Person Merge(Person ermPerson, Person pdsPerson);

        EmployeeUpdate Merge(EmployeeUpdate incomingPerson, EmployeeUpdate cachePerson);
    }
}
