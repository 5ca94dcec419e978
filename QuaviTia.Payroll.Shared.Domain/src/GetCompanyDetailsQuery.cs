/*
 * Fetches the first CompanyDetails row, which PayrollDatesProvider uses as the source of the
 * process date. The query is captured at construction and run on each Execute.
 */
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class GetCompanyDetailsQuery : IBaseQuery
    {
        private readonly IQueryable<CompanyDetails> _query;

        public GetCompanyDetailsQuery(ICompanyDetailsRepository repository)
        {
            // With a null repository the query stays null, and Execute then yields null.
            _query = repository?.GetAll();
        }

        /// <summary>
        /// Execute the query
        /// </summary>
        public virtual CompanyDetails Execute()
        {
            // Returns null when the query holds no rows.
            return _query?.FirstOrDefault();
        }
    }
}
