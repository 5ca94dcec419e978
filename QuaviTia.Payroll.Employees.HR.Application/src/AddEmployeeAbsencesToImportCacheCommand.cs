/*
 * Stores a batch of absences in the import cache through the cache repository, and treats a null
 * or empty batch as a success with nothing to do.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class AddEmployeeAbsencesToImportCacheCommand : IBaseCommand
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public AddEmployeeAbsencesToImportCacheCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns true when there is nothing to add or the batch was passed to AddRangeAsync, and
        /// false only when a non-empty batch meets a null repository. The empty check comes first,
        /// so an empty batch succeeds even with no repository; repository exceptions reach the
        /// caller.
        /// </summary>
        public virtual async Task<bool> ExecuteAsync(IList<CacheEmployeeAbsence> employeeAbsences)
        {
            if (employeeAbsences == null || !employeeAbsences.Any())
            {
                return true;
            }

            if (_repository == null)
            {
                return false;
            }

            await _repository.AddRangeAsync(employeeAbsences);
            return true;
        }
    }
}
