/*
 * Entity Framework repository for user-name rows and their access rights, keyed by the short
 * Reference. It adds two queries: the users who can be listed, and the chosen users' filtered
 * rights. Session settings supply the current user, who is excluded from the valid-user list.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class UserAccessRightsRepository : BaseRepository<UserAccessRights, short, SgtblUserNames>, IUserAccessRightsRepository
    {
        private readonly ISessionSettings _sessionSettings;

        public UserAccessRightsRepository( 
            IMapper mapper, 
            ModelContext dbContext, 
            ILogger logger,
            ISessionSettings sessionSettings) : base(mapper, dbContext, logger) 
        {
            _sessionSettings = sessionSettings;
        }
        /// <summary>
        /// Base repository queries load each user's access-right rows along with the user.
        /// </summary>
        public override IQueryable<SgtblUserNames> Include => _dbContext.SgtblUserNames.Include(x => x.SgtblAccessRights);

        public override DbSet<SgtblUserNames> PrimaryTable => _dbContext.SgtblUserNames;
        public override System.Linq.Expressions.Expression<System.Func<SgtblUserNames, bool>> EntitySearchPredicate(UserAccessRights details) => dbTable => dbTable.Reference == details.Id;
        public override System.Linq.Expressions.Expression<System.Func<SgtblUserNames, bool>> ParameterSearchPredicate(short keyValue) => dbTable => dbTable.Reference == keyValue;

        public ICollection<UserAccessRights> GetValidPayrollUsers()
        {
            // Reference 1 is always excluded from this list, together with the signed-in user.
            int managerReference = 1;
            // With no current user, reference 0 is excluded instead, so only reference 1 is
            // effectively removed if no user has reference 0.
            var currentUserReference = _sessionSettings.CurrentUser?.Reference ?? 0;
            // ProjectTo applies the AutoMapper configuration inside the query, so only the mapped
            // columns are read.
            return Include
                .Where(x => x.Reference != managerReference && x.Reference != currentUserReference )
                .ProjectTo<UserAccessRights>(_mapper.ConfigurationProvider).ToList();
        }

        public ICollection<UserAccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights)
        {
            // The enum values are cast to short so that the query can compare them with the stored
            // AccessRightReference.
            var accessRightsToShorts = accessRights.Select(x => (short)x).ToList();
            // Only the requested users are read, and each keeps just the access rights named in
            // accessRights. An empty userIds list yields no users.
            var results = _dbContext.SgtblUserNames
                .Where(x => userIds.Contains(x.Reference))
                .Select(x => new UserAccessRights
                {
                    Id = x.Reference,
                    UserName = x.UserName,
                    AccessRights = x.SgtblAccessRights
                        .Where(ar => accessRightsToShorts.Contains(ar.AccessRightReference))
                        .Select(ar => new AccessRights { AccessRightReference = ar.AccessRightReference }).ToList()
                }).AsNoTracking().ToList();

            // This filter runs in memory after the query. A requested user who holds none of the
            // listed rights is left out entirely. For example, asking for users 2 and 3 with one
            // right held only by user 2 returns just user 2.
            return results.Where(x => x.AccessRights.Count > 0).ToList();
        }

    }
}
