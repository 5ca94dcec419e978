/*
 * Command that adds one payroll absence through the notification repository; exceptions from the
 * add reach the caller.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class ImportEmployeeAbsencesToPayrollCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        public ImportEmployeeAbsencesToPayrollCommand(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task ExecuteAsync(PayrollEmployeeAbsence employeeAbsence)
        {
            // Handles a single absence per call, so importing several means one call per item.
            await _repository.AddAsync(employeeAbsence);
        }
    }
}
