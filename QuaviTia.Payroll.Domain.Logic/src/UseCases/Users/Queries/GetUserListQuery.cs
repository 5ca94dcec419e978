/*
 * Looks up users through chained exact-match filters on uuid, name and password. Each filter
 * returns a new instance that adds a Where to the current query, and Execute runs the result.
 * Filters combine with AND, so WithUsername then WithPassword returns only users matching both.
 * With no filters, every user is returned.
 */
using System.Collections.Generic;
using System.Linq;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Logic.UseCases.Users.Queries
{
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

    public class GetUserListQuery : IBaseQuery
    {
        private readonly IQueryable<User> _query;
        private readonly IUserRepository _repository;

        public GetUserListQuery(IUserRepository repository)
        {
            _repository = repository;
            // A null repository leaves the query null. Execute then returns null, but the With
            // methods throw.
            _query = _repository?.GetAll();
        }

        private GetUserListQuery(IUserRepository repository, IQueryable<User> query)
        {
            _repository = repository;
            _query = query;
        }

        public virtual GetUserListQuery WithUuid(string uuid)
        {
            return new GetUserListQuery(_repository, _query.Where(x => x.Uuid == uuid));
        }

        public virtual GetUserListQuery WithUsername(string username)
        {
            return new GetUserListQuery(_repository, _query.Where(x => x.Name == username));
        }

        public virtual GetUserListQuery WithPassword(string password)
        {
            // This matches the stored Password field by plain equality, so the argument must be in
            // the same form as the stored value.
            return new GetUserListQuery(_repository, _query.Where(x => x.Password == password));
        }

        public virtual IList<User> Execute()
        {
            return _query?.ToList();
        }
    }
}
