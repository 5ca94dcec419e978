/*
 * Command that deletes notification absences by id, with one repository call per id, and adds up
 * the removed counts the repository reports.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class DeleteNotificationAbsencesCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        public DeleteNotificationAbsencesCommand(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task<int> ExecuteAsync(IList<Guid> absenceIds)
        {
            var absencesRemoved = 0;

            // An empty list returns 0 and a null list throws. A duplicate id is sent twice; for
            // example, ids X, X and Y make three calls.
            foreach (Guid id in absenceIds)
            {
                var removed = await _repository.RemoveByIdAsync(id);
                absencesRemoved += removed;
            }

            return absencesRemoved;
        }
    }
}
