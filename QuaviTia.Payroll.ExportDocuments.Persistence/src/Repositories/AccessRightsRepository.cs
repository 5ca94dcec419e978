/*
 * Reads rows from the SgtblAccessRights table through the shared base repository and maps them to
 * AccessRights domain objects. Include and PrimaryTable hand the base class its table, and the two
 * predicates decide how rows match an entity or a key. GetSelection filters on both users and
 * right types in one database query.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using AutoMapper;
using AutoMapper.QueryableExtensions;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class AccessRightsRepository : BaseRepository<AccessRights, short, SgtblAccessRights>, Domain.Interfaces.IAccessRightsRepository
    {
        private readonly ISessionSettings _sessionSettings;

        // Constructors
        public AccessRightsRepository(IMapper mapper, ModelContext dbContext, ILogger logger, ISessionSettings sessionSettings) : base(mapper, dbContext, logger) => _sessionSettings = sessionSettings;

        // Properties
        public override IQueryable<SgtblAccessRights> Include { get { return _dbContext.SgtblAccessRights; } }

        public override DbSet<SgtblAccessRights> PrimaryTable { get { return _dbContext.SgtblAccessRights; } }

        // Methods
        public override Expression<Func<SgtblAccessRights, Boolean>> EntitySearchPredicate(AccessRights details) => dbTable => dbTable.UserReference == details.UserReference && dbTable.AccessRightReference == details.AccessRightReference;

        /// <summary>
        /// A key lookup matches on UserReference alone, so it can return every right held by that
        /// user. The entity predicate above also needs AccessRightReference to match.
        /// </summary>
        public override Expression<Func<SgtblAccessRights, Boolean>> ParameterSearchPredicate(Int16 keyValue) => dbTable => dbTable.UserReference == keyValue;

        public ICollection<AccessRights> GetSelection(IList<short> userIds, IList<AccessRightsType> accessRights)
        {
            // The enum values are cast to short so that the list can be compared with the short
            // AccessRightReference column inside the query.
            var accessRightsToShorts = accessRights.Select(x => (short)x).ToList();

            // Both lists go into the query through Contains, so an empty list of users or of
            // rights returns an empty collection. ToList runs the query at once, and the rows are
            // not tracked.
            return Include.Where(x => userIds.Contains(x.UserReference) && accessRightsToShorts.Contains(x.AccessRightReference)).ProjectTo<AccessRights>(_mapper.ConfigurationProvider).AsNoTracking().ToList();
        }
    }
}
