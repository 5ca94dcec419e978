/*
 * Storage contract for payroll employee absence notifications: querying by a predicate expression,
 * setting an absence's actioned flag by its string id, removing one by Guid id, and adding many
 * while returning a read-only collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IPayrollEmployeeAbsenceNotificationRepository : IRepository<PayrollEmployeeAbsence>
    {
        IQueryable<PayrollEmployeeAbsence> GetAll(Expression<Func<PayrollEmployeeAbsence, bool>> exp);

        Task<int> UpdateActionedStateAsync(string absenceId, bool actionedState);

        Task<int> RemoveByIdAsync(Guid absenceId);

        Task<IReadOnlyCollection<PayrollEmployeeAbsence>> AddRangeAsync(IEnumerable<PayrollEmployeeAbsence> absences);
    }
}
