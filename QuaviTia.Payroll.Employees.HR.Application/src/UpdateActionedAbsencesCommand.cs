using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Represents a command that updates the actioned state of employee absences in the payroll system by using the specified repository.
    /// </summary>
    public class UpdateActionedAbsencesCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        /// <summary>
        /// Initializes a new instance of the UpdateActionedAbsencesCommand class using the specified repository.
        /// </summary>
        /// <param name="repository">The repository used to access and persist employee absence notifications for payroll processing. Cannot be null.</param>
        public UpdateActionedAbsencesCommand(IPayrollEmployeeAbsenceNotificationRepository repository) 
        {
            _repository = repository;
        }

        /// <summary>
        /// Asynchronously updates the actioned state of employee absences based on the provided absence actions.
        /// </summary>
        /// <param name="empActions">A list of absence actions that specify which employee absences to update and their new actioned state. Each item
        /// must identify an absence and the desired state to apply.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        public virtual async Task ExecuteAsync(List<AbsenceAction> empActions)
        {
            // Updates run one after another, each awaited before the next, so a failure part way
            // leaves earlier absences already updated. A null list throws here.
            foreach (var absence in empActions)
            {
                await _repository.UpdateActionedStateAsync(absence.AbsenceId, absence.IsActioned);
            }
        }
    }
}
