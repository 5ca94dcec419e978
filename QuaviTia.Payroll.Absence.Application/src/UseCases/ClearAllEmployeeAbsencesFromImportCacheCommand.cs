/*
 * Command that asks the cache repository to remove every cached absence; the import cache handler
 * runs it before adding new ones.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class ClearAllEmployeeAbsencesFromImportCacheCommand : IBaseCommand
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public ClearAllEmployeeAbsencesFromImportCacheCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task ExecuteAsync()
        {
            // Repository exceptions reach the caller, where the handler turns them into a failed
            // response.
            await _repository.ClearAllEmployeeAbsencesAsync();
        }
    }
}
