using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Represents a query for retrieving employee absence records from the employee notification repository.
    /// </summary>
    /// <remarks>Use this class to execute queries for employee absences, optionally filtering by employee
    /// reference. Filter methods return a new instance and leave the current one unchanged.</remarks>
    public class GetEmployeeNotificationAbsencesQuery : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;
    
        // The LINQ query used to retrieve employee absences from the associated repository.
        private readonly IQueryable<PayrollEmployeeAbsence> _query;

        /// <summary>
        /// Initializes a new instance of the GetEmployeeNotificationAbsencesQuery class using the specified repository.
        /// </summary>
        /// <param name="repository">The repository used to access employee absence notification data.</param>
        public GetEmployeeNotificationAbsencesQuery(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
            // A null repository is tolerated here and only fails later when the query runs.
            _query = _repository?.GetAll(); 
        }

        // Private constructor for applying a filter, returning a new query instance for immutability
        private GetEmployeeNotificationAbsencesQuery(
            IPayrollEmployeeAbsenceNotificationRepository repository,
            Expression<Func<PayrollEmployeeAbsence, bool>> exp)
        {
            _repository = repository;
            // Unlike the public constructor, this dereferences the repository directly, so it
            // relies on the instance having been built with a non-null one.
            _query = _repository.GetAll(exp);
        }

        /// <summary>
        /// Returns a new query that filters results to include only records with the specified employee reference.
        /// </summary>
        /// <remarks>This method does not modify the current query; it returns a new instance with the
        /// filter applied.</remarks>
        /// <param name="empRef">The employee reference number to filter by. Only records associated with this employee reference will be
        /// included in the query results.</param>
        /// <returns>A new GetEmployeeNotificationAbsencesQuery instance that applies the specified employee reference filter.</returns>
        public virtual GetEmployeeNotificationAbsencesQuery WithEmpRef(int empRef)
        {
            // Each call starts again from the repository with only this filter, so chained
            // WithEmpRef calls do not combine; the last reference wins.
            return new GetEmployeeNotificationAbsencesQuery(_repository, x => x.Reference == empRef);
        }

        /// <summary>
        /// Asynchronously executes the query and returns the resulting employee notification absences.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation. The task result contains a list of <see
        /// cref="PayrollEmployeeAbsence"/> objects matching the query criteria. The list is empty if no absences are
        /// found.</returns>
        public virtual async Task<IList<PayrollEmployeeAbsence>> ExecuteAsync()
        {
            // Awaiting a null query throws instead of yielding an empty list, so a missing
            // repository surfaces here.
            return await _query?.ToListAsync();      
        }
    }
}
