/*
 * Empties the import cache of employee absences in a single repository call.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class ClearAllEmployeeAbsencesFromImportCacheCommand : IBaseCommand
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public ClearAllEmployeeAbsencesFromImportCacheCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Awaits the repository's clear operation; nothing here catches exceptions, so any failure
        /// reaches the caller.
        /// </summary>
        public virtual async Task ExecuteAsync()
        {
            await _repository.ClearAllEmployeeAbsencesAsync();
        }
    }
}
