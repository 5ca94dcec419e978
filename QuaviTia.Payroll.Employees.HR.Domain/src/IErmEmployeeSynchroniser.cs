using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Handles saving updated data to ERM when they differ from payroll data.
    /// </summary>
    public interface IErmEmployeeSynchroniser
    {
        /// <summary>
        /// The single-person overload compares payroll data with ERM and pushes the differences.
        /// </summary>
        Task<IResult> CompareAndPushToErmAsync(Person payrollPerson, string authorisationToken);

        /// <summary>
        /// This overload compares two given snapshots instead of fetching the current ERM state.
        /// </summary>
        Task<IResult> CompareAndPushToErmAsync(Person oldEmployee, Person newEmployee, string authorisationToken);

        Task<IResult> CompareAndPushToErmAsync(IList<Person> payrollPersons, string authorisationToken);
    }
}
