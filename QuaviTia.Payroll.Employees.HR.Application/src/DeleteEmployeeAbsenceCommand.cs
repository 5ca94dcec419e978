/*
 * Removes one absence from the import cache by handing the whole entity to the cache repository.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteEmployeeAbsenceCommand : IBaseQuery
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public DeleteEmployeeAbsenceCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// The entity is passed on as given with no null check, and repository errors reach the
        /// caller.
        /// </summary>
        public virtual async Task ExecuteAsync(CacheEmployeeAbsence employeeAbsence)
        {
            await _repository.RemoveAsync(employeeAbsence);
        }
    }
}
