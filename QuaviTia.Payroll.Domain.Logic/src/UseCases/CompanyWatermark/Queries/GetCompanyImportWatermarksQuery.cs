/*
 * Loads every company watermark the repository's GetAll returns and copies them into a new list in
 * a single call. There is no filter or ordering step, so the whole set is read into memory at
 * once.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.CompanyWatermark.Queries
{
    using System.Collections.Generic;
    using System.Linq;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class GetCompanyImportWatermarksQuery : IBaseQuery
    {
        private readonly ICompanyWatermarkRepository _repository;

        public GetCompanyImportWatermarksQuery(ICompanyWatermarkRepository repository)
        {
            _repository = repository;
        }
        
        public virtual IList<CompanyWatermark> Execute()
        {
            return _repository.GetAll().ToList();
        }
    }
}
