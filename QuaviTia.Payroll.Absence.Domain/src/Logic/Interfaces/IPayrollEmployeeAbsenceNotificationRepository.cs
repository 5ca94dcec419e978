/*
 * Declares storage for payroll absence notifications keyed by Guid, adding a filtered query, a
 * change of the actioned flag and removal by id, each change returning an int.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.Domain.Logic.Interfaces {
    public interface IPayrollEmployeeAbsenceNotificationRepository : IRepository<PayrollEmployeeAbsence, Guid> {

        /// <summary>
        /// The IQueryable result lets callers compose further query steps onto the filter.
        /// </summary>
        IQueryable<PayrollEmployeeAbsence> GetAll(Expression<Func<PayrollEmployeeAbsence, bool>> exp);

        /// <summary>
        /// The absence id is taken as a string here, unlike the Guid in RemoveByIdAsync.
        /// </summary>
        Task<int> UpdateActionedStateAsync(string absenceId, bool actionedState);

        Task<int> RemoveByIdAsync(Guid absenceId);
    }
}
