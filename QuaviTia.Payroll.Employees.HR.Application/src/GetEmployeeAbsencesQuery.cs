using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using Microsoft.EntityFrameworkCore;

namespace QuaviTia.Payroll.Employees.HR.Application
{  
    /// <summary>
    /// Provides functionality to query employee absences from the cache.
    /// </summary>
    public class GetEmployeeAbsencesQuery : IBaseQuery
    {
        // The LINQ query used to retrieve employee absences from the associated repository.
        private readonly IQueryable<CacheEmployeeAbsence> _query;

        /// <summary>
        /// Initializes a new instance of the GetEmployeeAbsencesQuery class using the specified cache employee absence repository.
        /// </summary>
        /// <param name="repository">The repository used to access cache employee absence data.</param>
        public GetEmployeeAbsencesQuery(ICacheEmployeeAbsenceRepository repository)
        {
            // A null repository leaves the query null rather than throwing, so a failure is
            // deferred to the first execution.
            _query = repository?.GetAll();
        }

        /// <summary>
        /// Asynchronously executes the database query and returns the resulting employee absence records as a list.
        /// </summary>
        /// <returns>A task that represents the asynchronous operation. The task result contains a list of                <see cref="CacheEmployeeAbsence"/> objects matching the query criteria. The list is empty if no records are found.</returns>
        public virtual async Task<IList<CacheEmployeeAbsence>> ExecuteAsync()
        {
            // With a null query the null-conditional yields a null task, and awaiting it throws
            // rather than returning an empty list.
            return await _query?.ToListAsync();        
        }

        /// <summary>
        /// Counts distinct absence ids, so rows repeated under the same id are counted once; runs
        /// synchronously against the query source.
        /// </summary>
        public virtual int CountAbsences()
        {
            return _query.Select(e => e.Id).Distinct().Count();
        }
    }
}
