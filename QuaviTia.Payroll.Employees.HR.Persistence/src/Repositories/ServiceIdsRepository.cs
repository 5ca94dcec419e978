/*
 * Entity Framework repository for service-id rows, keyed by user id. It adds a lookup of the
 * single tenant id that is shared by the rows' product instances. Queries go through Include,
 * which loads each row's product instances and their licences.
 */
using System;
using System.Linq;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class ServiceIdsRepository : BaseRepository<ServiceIds, Guid, SgtblServiceIds>, IServiceIdsRepository
    {
        public ServiceIdsRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger) { }

        /// <summary>
        /// Eager loading by the base repository's queries. GetTenantId depends on ProductInstances
        /// being reachable from here.
        /// </summary>
        public override IQueryable<SgtblServiceIds> Include => _dbContext.SgtblServiceIds
            .Include(s => s.ProductInstances)
            .ThenInclude(pi => pi.ProductLicences);

        public override DbSet<SgtblServiceIds> PrimaryTable => _dbContext.SgtblServiceIds;
        /// <summary>
        /// UserId is stored as text. The Guid is compared through its default ToString form, so a
        /// stored value that is written differently will not match.
        /// </summary>
        public override System.Linq.Expressions.Expression<Func<SgtblServiceIds, bool>> EntitySearchPredicate(ServiceIds details) =>
            dbTable => dbTable.UserId == details.UserId.ToString();

        public override System.Linq.Expressions.Expression<Func<SgtblServiceIds, bool>> ParameterSearchPredicate(Guid keyValue) =>
            dbTable => dbTable.UserId == keyValue.ToString();

        public Guid GetTenantId()
        {
            // Tenant ids from every row's product instances are gathered into one list, with blank
            // values dropped and duplicate strings removed.
            var tIds = Include.AsNoTracking().SelectMany(s => s.ProductInstances.Select(pi => pi.TenantId))
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .Distinct()
                .ToList();

            if (tIds.Count == 0)
                throw new InvalidOperationException("No TenantId found (no ProductInstances or all empty).");

            // Strings that do not parse become Guid.Empty and are filtered out. Distinct runs
            // again because two different strings, such as upper and lower case forms, can parse
            // to the same Guid.
            var guids = tIds
                .Select(t => Guid.TryParse(t, out var g) ? g : Guid.Empty)
                .Where(g => g != Guid.Empty)
                .Distinct()
                .ToList();

            if (guids.Count == 0)
                throw new InvalidOperationException("No TenantId found (no ProductInstances or all empty).");

            // Exactly one tenant is required. For example, two rows with the same id written in
            // different letter case pass, but two different ids throw.
            if (guids.Count > 1)
                throw new InvalidOperationException($"Multiple distinct TenantIds found: {string.Join(", ", guids)}.");

            return guids[0];
        }
    }
}
