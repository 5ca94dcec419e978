/*
 * Reads user records and their access rights through Entity Framework and maps them to
 * UserAccessRights domain objects. The base repository is given the query with access rights
 * included, the user table, and two predicates that both match users on Reference.
 * GetValidPayrollUsers leaves out a fixed reference and the session's current user. GetSelection
 * loads only the requested users and rights, then drops users left with no matching rights.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Repositories;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class UserAccessRightsRepository : BaseRepository<UserAccessRights, short, SgtblUserNames>, IUserAccessRightsRepository
    {
        private readonly ISessionSettings _sessionSettings;

        public UserAccessRightsRepository(IMapper mapper, ModelContext dbContext, ILogger logger
            , ISessionSettings sessionSettings)
            : base(mapper, dbContext, logger) => _sessionSettings = sessionSettings;
        
        public override IQueryable<SgtblUserNames> Include 
            => _dbContext.SgtblUserNames.Include(x => x.SgtblAccessRights);        
        public override DbSet<SgtblUserNames> PrimaryTable => _dbContext.SgtblUserNames;
        /// <summary>
        /// An entity's Id is compared with Reference, the same key that ParameterSearchPredicate
        /// matches against a raw short.
        /// </summary>
        public override System.Linq.Expressions.Expression<Func<SgtblUserNames, bool>> EntitySearchPredicate(
            UserAccessRights details) => dbTable => dbTable.Reference == details.Id;
        public override System.Linq.Expressions.Expression<Func<SgtblUserNames, bool>> ParameterSearchPredicate(
            short keyValue) => dbTable => dbTable.Reference == keyValue;
        public ICollection<UserAccessRights> GetValidPayrollUsers()
        {
            const int managerReference = 1;
            // With no current user this falls back to 0, so only reference 1 is excluded unless a
            // user has reference 0.
            var currentUserReference = _sessionSettings.CurrentUser?.Reference ?? 0; //if payroll manager not logged UserName will be empty so don't want to exclude these users
            return Include
                .Where(x => x.Reference != managerReference && x.Reference != currentUserReference)
                .ProjectTo<UserAccessRights>(_mapper.ConfigurationProvider).ToList();
        }

        public ICollection<UserAccessRights> GetSelection(IList<short> userIds
            , IList<AccessRightsType> accessRights)
        {
            // The enum values are cast to short so they can be compared with AccessRightReference
            // inside the database query.
            var accessRightsToShorts = accessRights.Select(x => (short)x).ToList();
            return _dbContext.SgtblUserNames
                .Where(x => userIds.Contains(x.Reference))
                .Select(x => new UserAccessRights
                {
                    Id = x.Reference,
                    UserName = x.UserName,
                    AccessRights = x.SgtblAccessRights
                            .Where(ar => accessRightsToShorts.Contains(ar.AccessRightReference))
                            .Select(ar => new AccessRights { AccessRightReference = ar.AccessRightReference }).ToList()
                })
                .AsNoTracking()
                .ToList()
                .Where(x => x.AccessRights.Count > 0)
                .ToList();
        }
    }
}
