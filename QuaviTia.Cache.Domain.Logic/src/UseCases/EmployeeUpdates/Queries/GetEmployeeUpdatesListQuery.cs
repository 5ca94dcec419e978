/*
 * Builds a filter over cached employee updates step by step and then runs it. The public
 * constructor starts from the repository's full set. Each With method returns a new query object
 * that wraps the previous IQueryable plus one more condition, so calls chain and an earlier object
 * keeps its own filter. Nothing is read until Execute, ExecuteAsync, Count or CountEmployees
 * enumerates the query.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Queries
{
    public class GetEmployeeUpdatesListQuery : IBaseQuery
    {
        private readonly ICacheEmployeeUpdateRepository _repository;
        private readonly IQueryable<EmployeeUpdate> _query;

        [ExcludeFromCodeCoverage]
        public GetEmployeeUpdatesListQuery(ICacheEmployeeUpdateRepository repository)
        {
            _repository = repository;
            // With a null repository the query stays null, and Execute then returns null rather
            // than a list.
            _query = _repository?.GetAll();
        }

        private GetEmployeeUpdatesListQuery(ICacheEmployeeUpdateRepository repository, IQueryable<EmployeeUpdate> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetEmployeeUpdatesListQuery WithEmploymentId(Guid employmentId)
        {
            return new GetEmployeeUpdatesListQuery(_repository, _query.Where(e => e.EmploymentId == employmentId));
        }

        public virtual GetEmployeeUpdatesListQuery WithEmploymentIds(IList<Guid> employmentIds)
        {
            // Records with an empty employment id are excluded even when the list contains
            // Guid.Empty.
            return new GetEmployeeUpdatesListQuery(_repository, _query.Where(e => e.EmploymentId != Guid.Empty && employmentIds.Contains(e.EmploymentId)));
        }

        /// <summary>
        /// Any filter or count chained after this runs in memory over the grouped records, not in
        /// the data source.
        /// </summary>
        public virtual GetEmployeeUpdatesListQuery WithLatestUpdate()
        {
            // Keeps one record per employment id, the one with the greatest Updated value; ties
            // are resolved by whichever record the source yields first. The database cannot pick
            // the latest of each group, so the records read so far are grouped in memory.
            return new GetEmployeeUpdatesListQuery(_repository, _query.AsEnumerable().GroupBy(x => x.EmploymentId, (key, g) => g.OrderByDescending(e => e.Updated).First()).AsQueryable());
        }

        public virtual GetEmployeeUpdatesListQuery WithLastUpdatedSince(DateTime lastUpdate)
        {
            // Records with no Updated value are dropped. The bound is inclusive, so a record
            // updated exactly at lastUpdate is kept.
            return new GetEmployeeUpdatesListQuery(_repository, _query.Where(e => e.Updated != null && e.Updated >= lastUpdate));
        }

        public virtual IList<EmployeeUpdate> Execute()
        {
            return _query?.ToList();
        }

        public virtual async Task<IList<EmployeeUpdate>> ExecuteAsync()
        {
            // The query is enumerated on a thread-pool thread, which the caller awaits.
            return await Task.Run(() => _query?.ToList());
        }

        public virtual int Count()
        {
            return _query.Count();
        }

        public virtual int CountEmployees()
        {
            // Counts distinct employment ids: records for A, A and B give 2, where Count gives 3.
            return _query.Select(e => e.EmploymentId).Distinct().Count();
        }
    }
}
