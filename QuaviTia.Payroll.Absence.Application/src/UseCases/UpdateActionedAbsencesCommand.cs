/*
 * Command that sets the actioned flag on notification absences, making one repository update per
 * action in list order.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class UpdateActionedAbsencesCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        public UpdateActionedAbsencesCommand(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task ExecuteAsync(List<AbsenceAction> empActions)
        {
            // Updates are awaited one after another; if one throws, later actions are skipped
            // while earlier calls have already been made.
            foreach (var empAction in empActions)
            {
                await _repository.UpdateActionedStateAsync(empAction.AbsenceId, empAction.IsActioned);
            }
        }
    }
}
