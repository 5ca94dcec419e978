/*
 * Fetches the first Company from the repository's GetAll queryable. The query is captured once at
 * construction and evaluated on every Execute call.
 */
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class GetCompanyAddressQuery : IBaseQuery
    {
        private readonly IQueryable<Company> _query;

        public GetCompanyAddressQuery(ICompanyAddressRepository repository)
        {
            // A null repository leaves the query null, so Execute returns null instead of
            // throwing.
            _query = repository?.GetAll();
        }

        /// <summary>
        /// Execute the query
        /// </summary>
        public virtual Company Execute()
        {
            return _query?.FirstOrDefault();
        }
    }
}
