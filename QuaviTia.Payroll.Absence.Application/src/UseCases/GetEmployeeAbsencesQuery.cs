/*
 * Query over every cached absence. It is built once in the constructor from the repository, then
 * listed or counted by the methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class GetEmployeeAbsencesQuery : IBaseQuery
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;
        private readonly IQueryable<CacheEmployeeAbsence> _query;

        public GetEmployeeAbsencesQuery(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
            // With a null repository the query stays null, so Execute returns null rather than a
            // list.
            _query = _repository?.GetAll();
        }

        public virtual IList<CacheEmployeeAbsence> Execute()
        {
            return _query?.ToList();
        }

        public virtual async Task<IList<CacheEmployeeAbsence>> ExecuteAsync()
        {
            return await _query?.ToListAsync();
        }

        public virtual int CountAbsences()
        {
            // Counts distinct ids, so ids A, A and B give 2.
            return _query.Select(e => e.Id).Distinct().Count();
        }
    }
}
