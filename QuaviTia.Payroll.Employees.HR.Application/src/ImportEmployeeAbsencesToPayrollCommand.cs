using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Represents a command that imports employee absence records into the payroll absence notification store.
    /// </summary>
    public class ImportEmployeeAbsencesToPayrollCommand : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;

        /// <summary>
        /// Initializes a new instance of the ImportEmployeeAbsencesToPayrollCommand class using the specified repository.
        /// </summary>
        /// <param name="repository">The repository used to access and persist employee absence notifications for payroll import operations.
        /// Cannot be null.</param>
        public ImportEmployeeAbsencesToPayrollCommand(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Asynchronously imports employee absences into the payroll system and returns a read-only collection of processed
        /// records.
        /// </summary>
        /// <param name="employeeAbsences">A list of employee absence records to be imported into the payroll system.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a read-only collection of
        /// employee absence records that were successfully imported. Returns an empty collection if <paramref
        /// name="employeeAbsences"/> is null or contains no entries.</returns>
        public virtual async Task<IReadOnlyCollection<PayrollEmployeeAbsence>> ExecuteAsync(IList<PayrollEmployeeAbsence> employeeAbsences)
        {
            // Null and empty input return a shared empty array without touching the repository, so
            // no add call is made for nothing.
            if (employeeAbsences == null || employeeAbsences.Count == 0)
            {
                return Array.Empty<PayrollEmployeeAbsence>();
            }

            // The returned collection is whatever the repository reports as added, which is passed
            // back to the caller as-is.
            var result = await _repository.AddRangeAsync(employeeAbsences);

            return result;
        }
    }
}
