/*
 * Builds filtered views of employee payloads. Each filter method asks the repository for a
 * narrowed repository and wraps it in a new query, leaving the current instance untouched. Filters
 * can therefore be chained, and Execute turns whatever the final repository's GetAll yields into a
 * list.
 */
using System; 
using QuaviTia.Payroll.WageVerification.Domain;
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;

namespace QuaviTia.Payroll.WageVerification.Application
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class EmployeePayloadQuery : IBaseQuery
    {
        private readonly IWageVerificationPayloadRepository _repository;
        public EmployeePayloadQuery(IWageVerificationPayloadRepository repository)
        {
            _repository = repository;
        }

        public virtual EmployeePayloadQuery WithinPayRange(DateTime start, DateTime end)
        {
            return new EmployeePayloadQuery(_repository.WithinPayRange(start, end));
        }

        public virtual EmployeePayloadQuery WithEmployeeReferences(IList<int> references)
        {
            return new EmployeePayloadQuery(_repository.WithEmployeeReferences(references));
        }

        /// <summary>
        /// Applies the reference filter first, then the pay-range filter on that narrowed
        /// repository, and reads the payloads only at the end of the chain.
        /// </summary>
        public virtual IList<EmployeePayload> WithEmployeeReferencesAndPayRange(IList<int> references, DateTime start, DateTime end)
        {
            return WithEmployeeReferences(references).WithinPayRange(start, end).Execute();
        }

        public virtual IList<EmployeePayload> Execute()
        {
            return _repository.GetAll().ToList();
        }

    }
}
