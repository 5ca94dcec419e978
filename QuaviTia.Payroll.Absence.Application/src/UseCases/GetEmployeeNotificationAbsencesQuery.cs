/*
 * Query over payroll notification absences. The public constructor covers all of them, and
 * WithEmpRef returns a new query filtered to one reference, leaving the original untouched. Each
 * instance fixes its query at construction, and the Execute methods list that query synchronously
 * or asynchronously.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class GetEmployeeNotificationAbsencesQuery : IBaseQuery
    {
        private readonly IPayrollEmployeeAbsenceNotificationRepository _repository;
        private readonly IQueryable<PayrollEmployeeAbsence> _query;

        public GetEmployeeNotificationAbsencesQuery(IPayrollEmployeeAbsenceNotificationRepository repository)
        {
            _repository = repository;
            _query = _repository?.GetAll();
        }

        /// <summary>
        /// Private, so a filtered query can only be built through WithEmpRef, which supplies the
        /// predicate.
        /// </summary>
        private GetEmployeeNotificationAbsencesQuery(IPayrollEmployeeAbsenceNotificationRepository repository, Expression<Func<PayrollEmployeeAbsence, bool>> exp)
        {
            _repository = repository;
            _query = _repository.GetAll(exp);
        }

        public virtual GetEmployeeNotificationAbsencesQuery WithEmpRef(int empRef)
        {
            // Filters on Reference equal to empRef; for example, WithEmpRef(42) lists only rows
            // whose Reference is 42.
            return new GetEmployeeNotificationAbsencesQuery(_repository,x => x.Reference == empRef);
        }

        public virtual IList<PayrollEmployeeAbsence> Execute()
        {
            // Returns null when the repository was null at construction.
            return _query?.ToList();
        }

        public virtual async Task<IList<PayrollEmployeeAbsence>> ExecuteAsync()
        {
            return await _query?.ToListAsync();
        }
    }
}
