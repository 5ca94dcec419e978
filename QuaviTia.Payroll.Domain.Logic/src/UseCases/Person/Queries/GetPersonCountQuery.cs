/*
 * Counts people: either all of them, or, after WithActiveEmployment, those the repository's
 * active-employment query returns. The filter replaces the current query instead of adding to it.
 * Unlike the other query builders here, the constructor is public and takes an optional starting
 * query.
 */
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries
{
    using System;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class GetPersonCountQuery : IBaseQuery
    {
        private readonly IQueryable<Core.Model.Person> _query;

        private readonly IPersonRepository _repository;

        public GetPersonCountQuery(IPersonRepository repository, IQueryable<Core.Model.Person> query = null)
        {
            _repository = repository;
            // A null query falls back to all people, which requires a non-null repository.
            _query = query ?? _repository.GetAll();
        }

        public GetPersonCountQuery WithActiveEmployment(DateTime? startTaxYear)
        {
            return new GetPersonCountQuery(_repository, _repository.GetWithActiveEmployment(startTaxYear));
        }

        public int? Execute()
        {
            return _query?.Count();
        }

        public async Task<int?> ExecuteAsync()
        {
            // The count runs synchronously on a thread pool thread through Task.Run, not through
            // an async query provider.
            return await Task.Run(() => _query?.Count());
        }
    }
}
