/*
 * Builds a tax parameters lookup as a chain of immutable query objects. The public constructor
 * starts from the repository's full set, WithTaxYearEndDate returns a new instance with an added
 * filter, and Execute or ExecuteAsync runs the accumulated query. A base instance is left
 * unchanged by filtering, so it can be reused.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Legislation.Queries
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.EntityFrameworkCore;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class GetTaxParametersQuery : IBaseQuery
    {
        private readonly IQueryable<TaxParameters> _query;

        private readonly ITaxParametersRepository _repository;

        public GetTaxParametersQuery(ITaxParametersRepository repository)
        {
            _repository = repository;
            // With a null repository the query stays null, so Execute returns null instead of
            // throwing.
            _query = _repository?.GetAll();
        }

        private GetTaxParametersQuery(ITaxParametersRepository repository, IQueryable<TaxParameters> query)
        {
            _repository = repository;
            _query = query;
        }

        /// <summary>
        /// The match is exact equality, time of day included.
        /// </summary>
        public virtual GetTaxParametersQuery WithTaxYearEndDate(DateTime endOfTaxYear)
        {
            return new GetTaxParametersQuery(_repository,
                _query.Where(tp => tp.EndOfTaxYear == endOfTaxYear));
        }

        public virtual List<TaxParameters> Execute()
        {
            return _query?.ToList();
        }

        public virtual async Task<List<TaxParameters>> ExecuteAsync()
        {
            // ToListAsync is the Entity Framework Core extension, so the repository's query must
            // come from an EF Core provider for this to run.
            return await _query?.ToListAsync();
        }
    }
}
