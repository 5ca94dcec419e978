/*
 * Command that removes one cache absence through the cache repository and lets repository
 * exceptions reach the caller.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class DeleteEmployeeAbsenceCommand : IBaseQuery
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public DeleteEmployeeAbsenceCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task ExecuteAsync(CacheEmployeeAbsence employeeAbsence)
        {
            // Passes the entity as given; matching it to a stored row is left to the repository.
            await _repository.RemoveAsync(employeeAbsence);
        }
    }
}
