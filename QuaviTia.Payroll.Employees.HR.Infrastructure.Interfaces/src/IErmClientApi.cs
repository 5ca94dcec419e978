/*
 * Declares the calls to the ERM employee service. Each call takes an authorisation token and the
 * tenant's Guid, and reports success or failure through an IResult.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErmPerson = QuaviTia.Payroll.Employees.HR.Domain.PersonDifferences;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public interface IErmClientApi
    {
        Task<IResult<ErmEmployeeResultsDto>> InsertEmployeesAsync(IList<Person> employees, string authorisationToken, Guid tenantId);
        Task<IResult> InsertEmployeeAsync(Person employee, string authorisationToken, Guid tenantId);
        /// <summary>
        /// Page number and items per page are both optional and default to null.
        /// </summary>
        Task<IResult<GetEmployeeIdsResultsDto>> GetEmployeeIdsAsync(string authorisationToken, Guid tenantId, int? pageNumber = null, int? itemsPerPage = null);   
        Task<IResult> UpdateEmployeeAsync(ErmPerson personDifferences, string authorisationToken, Guid tenantId);
        Task<IResult<Person>> GetEmployeeByIdAsync(Guid employeeId, string authorisationToken, Guid tenantId);
        /// <summary>
        /// The since date may be null.
        /// </summary>
        Task<IResult<IEnumerable<Guid>>> GetChangedEmployeeIdsAsync(DateTime? since, string authorisationToken, Guid tenantId);
    }
}
