/*
 * Builds a filtered list of access rights in a fluent style. The public constructor starts from
 * every record the repository returns. Each With method adds one Where filter and returns a new
 * query object, so the original stays unchanged and filters can be chained in any order. Execute
 * runs the combined query and returns the matching records as a list.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Domain.Logic.UseCases.AccessRights.Queries
{
    public class GetAccessRightsQuery : IBaseQuery
    {
        private readonly IAccessRightRepository _repository;
        private readonly IQueryable<AccessRight> _query;

        public GetAccessRightsQuery(IAccessRightRepository repository)
        {
            _repository = repository;
            // A null repository leaves the query null, and Execute then returns null instead of an
            // empty list.
            _query = _repository?.GetAll();
        }

        private GetAccessRightsQuery(IAccessRightRepository repository, IQueryable<AccessRight> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetAccessRightsQuery WithUserReference(short userReference)
        {
            var query = _query.Where(x => x.UserReference == userReference);
            return new GetAccessRightsQuery(_repository, query);
        }

        public virtual GetAccessRightsQuery WithAccessRight(AccessRightType accessRightType)
        {
            // The enum is cast to short because the stored AccessRightType is compared as a short
            // value.
            var query = _query.Where(x => x.AccessRightType == (short)accessRightType);
            return new GetAccessRightsQuery(_repository, query);
        }

        public virtual IList<AccessRight> Execute()
        {
            var query = _query;
            return query?.ToList();
        }


    }
}
