/*
 * Deletes absence notifications one id at a time and reports the total number of rows the
 * repository says it removed.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteNotificationAbsencesCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        public DeleteNotificationAbsencesCommand(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Each RemoveByIdAsync call is awaited before the next one starts, and the counts are
        /// summed: ids returning 1, 0 and 1 give 2. An empty list gives 0, and a null list throws
        /// as soon as the foreach starts.
        /// </summary>
        public virtual async Task<int> ExecuteAsync(IList<Guid> absenceIds)
        {
            int rowsDeleted = 0;

            foreach (Guid absenceId in absenceIds)
            {
                rowsDeleted += await _repository.RemoveByIdAsync(absenceId);
            }

            return rowsDeleted;
        }
    }
}
