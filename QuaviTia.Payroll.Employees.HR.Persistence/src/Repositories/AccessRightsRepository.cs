/*
 * Gives the shared base repository what it needs to work on the access rights table: the queryable
 * source, the table, and two predicates. One predicate finds a single row by its user and right
 * pair, and the other finds every row for a user. GetSelection is a separate bulk read. It
 * converts the requested right types to their short codes and filters users and rights in one
 * database query. It then projects the rows straight to the domain type without change tracking,
 * so the returned objects are detached and edits to them are not saved by SaveChanges.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class AccessRightsRepository : BaseRepository<AccessRights, short, SgtblAccessRights>, IAccessRightsRepository
    {
        private readonly ISessionSettings _sessionSettings;

        public AccessRightsRepository(IMapper mapper, ModelContext dbContext, ILogger logger, ISessionSettings sessionSettings)
            : base(mapper, dbContext, logger)
        {
            _sessionSettings = sessionSettings;
        }

        /// <summary>
        /// No related tables are eager-loaded for access rights.
        /// </summary>
        public override IQueryable<SgtblAccessRights> Include => _dbContext.SgtblAccessRights;


        /// <summary>
        /// Gets a model table to work on.
        /// </summary>
        public override DbSet<SgtblAccessRights> PrimaryTable => _dbContext.SgtblAccessRights;

        /// <summary>
        /// A row is identified by the user and the right together, because one user can hold
        /// several rights.
        /// </summary>
        public override Expression<Func<SgtblAccessRights, bool>> EntitySearchPredicate(AccessRights details)
        {
            return dbTable =>
                dbTable.UserReference == details.UserReference &&
                dbTable.AccessRightReference == details.AccessRightReference;
        }

        /// <summary>
        /// Matching only on the user means this predicate can match several rows, one for each
        /// right the user holds.
        /// </summary>
        public override Expression<Func<SgtblAccessRights, bool>> ParameterSearchPredicate(short keyValue)
        {
            return dbTable => dbTable.UserReference == keyValue;
        }

        /// <summary>
        /// This function returns AccessRights for multiple users
        /// and filtering on the provided AccessRightsType list.
        /// </summary>
        public ICollection<AccessRights> GetSelection(
            IList<short> userIds, IList<AccessRightsType> accessRights)
        {
            // The enum values are cast to short to match the column type, so Contains can be
            // translated into a SQL IN list. If either input list is empty, no rows match and an
            // empty collection is returned.
            var accessRightsToShorts = accessRights.Select(x => (short)x).ToList();
            var results = _dbContext.SgtblAccessRights
                .Where(x => userIds.Contains(x.UserReference) &&
                            accessRightsToShorts.Contains(x.AccessRightReference))
                .ProjectTo<AccessRights>(_mapper.ConfigurationProvider)
                .AsNoTracking()
                .ToList();

            return results;
        }
    }
}
