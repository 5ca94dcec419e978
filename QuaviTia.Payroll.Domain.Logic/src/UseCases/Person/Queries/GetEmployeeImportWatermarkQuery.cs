/*
 * Builds a query over employee watermarks as a chain of immutable objects. The constructor starts
 * from all rows, WithPerson narrows them to one employee with the newest first, and Execute runs
 * the query. Without WithPerson, Execute returns every watermark in the repository's order.
 */
namespace QuaviTia.Payroll.Domain.Logic.UseCases.Person.Queries
{
    using System.Collections.Generic;
    using System.Linq;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Domain.Core.Model;
    using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

    public class GetEmployeeImportWatermarkQuery : IBaseQuery
    {
        private readonly IQueryable<EmployeeWatermark> _query;
        private readonly IEmployeeWatermarkRepository _repository;

        public GetEmployeeImportWatermarkQuery(IEmployeeWatermarkRepository repository)
        {
            _repository = repository;
            _query = _repository?.GetAll();
        }

        private GetEmployeeImportWatermarkQuery(IEmployeeWatermarkRepository repository, IQueryable<EmployeeWatermark> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetEmployeeImportWatermarkQuery WithPerson(Core.Model.Person person)
        {
            return new GetEmployeeImportWatermarkQuery(_repository,
                _query.Where(e => e.EmployeeId == person.Id).OrderByDescending(e => e.ActionDate));
        }

        public virtual IList<EmployeeWatermark> Execute()
        {
            // There is no null check on the query, so a null repository makes this throw.
            return _query.ToList();
        }
    }
}
