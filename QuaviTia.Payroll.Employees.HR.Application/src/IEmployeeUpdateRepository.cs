using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain = QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Repository for the cache of employee updates, keyed by Guid. It adds bulk add and remove
    /// operations and a filter by update type.
    /// </summary>
    public interface IEmployeeUpdateRepository
        : IRepository<Domain.EmployeeUpdate>
        , IRepository<Domain.EmployeeUpdate, System.Guid>
        , IReadRepository<Domain.EmployeeUpdate, System.Guid>
    {
        /// <summary>
        /// Allows for bulk adding of cache updates
        /// </summary>
        /// <param name="entities">A list of <see cref="Domain.EmployeeUpdate"/> for the current company</param>
        void Add(IList<Domain.EmployeeUpdate> entities);
        /// <summary>
        /// Allows for bulk adding of cache updates
        /// </summary>
        /// <param name="entities">A list of <see cref="Domain.EmployeeUpdate"/> for the current company</param>
        Task AddAsync(IList<Domain.EmployeeUpdate> entities);
        /// <summary>
        /// Removes a <see cref="Domain.EmployeeUpdate"/> matching on its <see cref="Domain.EmployeeUpdate.PayrollId"/>
        /// </summary>
        /// <param name="employeeId">The <see cref="Domain.EmployeeUpdate.PayrollId"/></param>
        Task RemoveAsync(System.Guid employeeId);
        /// <summary>
        /// Bulk Removes a queue of <see cref="Domain.EmployeeUpdate"/>
        /// </summary>
        /// <param name="entities">A list of <see cref="Domain.EmployeeUpdate"/></param>
        Task RemoveAsync(IList<Domain.EmployeeUpdate> entities);
        /// <summary>
        /// Bulk Removes a queue of <see cref="Domain.EmployeeUpdate"/>
        /// </summary>
        /// <param name="employeeIds">A list of <see cref="Domain.EmployeeUpdate.PayrollId"/></param>
        Task RemoveAsync(IList<System.Guid> employeeIds);
        /// <summary>
        /// Checks whether an employee update is held in the cache
        /// </summary>
        /// <returns>Returns <see langword="true"/> if the employee update is in the cache</returns>
        bool Exists(Guid employeeId);
        /// <summary>
        /// Allows the filtering of data contained in the cache based on <see cref="Domain.EmployeeUpdateType"/>. This allows for clients to select a subset of data from 
        /// the cache, rather than get the entire set.
        /// </summary>
        /// <param name="employeeUpdateType"></param>
        /// <param name="lastUpdated"></param>
        /// <returns></returns>
        IQueryable<Domain.EmployeeUpdate> GetByUpdateType(Domain.EmployeeUpdateType employeeUpdateType, DateTime? lastUpdated = null);
    }
}
