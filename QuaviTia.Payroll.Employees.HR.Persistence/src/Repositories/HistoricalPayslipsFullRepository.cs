/*
 * Reads historical payslip rows from the ViewOnlinePayslipsHistorical set and exposes them as
 * HistoricalPayslipsFullDetails through AutoMapper projection. The base repository is given the
 * source query, the table set and two lookup predicates, and both predicates match on Reference
 * alone. The date-range query filters by several references and an inclusive process-date window,
 * and returns an untracked query that has not yet run.
 */
namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    using AutoMapper;
    using AutoMapper.QueryableExtensions;
    using LiteDB;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Logging;
    using QuaviTia.Common.Domain.Logic.Attributes;
    using QuaviTia.Payroll.Employees.HR.Domain;
    using QuaviTia.Payroll.Persistence;
    using QuaviTia.Payroll.Persistence.Models;
    using QuaviTia.Payroll.Persistence.Repositories;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    [PersistenceLayer(Lifestyle.Session)]
    public class HistoricalPayslipsFullRepository
        : BaseRepository<HistoricalPayslipsFullDetails, int, ViewOnlinePayslipsHistorical>, IHistoricalPayslipsFullRepository
    {
        public HistoricalPayslipsFullRepository(IMapper mapper, ModelContext dbContext, ILogger logger)
            : base(mapper, dbContext, logger)
        {
        }

        public override IQueryable<ViewOnlinePayslipsHistorical> Include => _dbContext.ViewOnlinePayslipsHistorical;


        public override DbSet<ViewOnlinePayslipsHistorical> PrimaryTable => _dbContext.ViewOnlinePayslipsHistorical;

        public override Expression<Func<ViewOnlinePayslipsHistorical, bool>> EntitySearchPredicate(
            HistoricalPayslipsFullDetails details)
        {
            // Only Reference is compared, so every other field of details is ignored.
            return dbTable => dbTable.Reference == details.Reference;
        }

        public override Expression<Func<ViewOnlinePayslipsHistorical, bool>> ParameterSearchPredicate(
            int keyValue)
        {
            return dbTable => dbTable.Reference == keyValue;
        }

        public async Task<IQueryable<HistoricalPayslipsFullDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            try
            {
                return await Task.Run(() =>
                {
                    // Copies the references once into a list that the query expression captures.
                    List<int> empRefs = employeeReferences.ToList();

                    // Both date bounds are inclusive. If toDate has no time part, rows processed
                    // later that same day are excluded.
                    return Include.Where(dbTable => empRefs.Contains(dbTable.Reference)).Where(dbTable =>
                            dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate)
                        .ProjectTo<HistoricalPayslipsFullDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception e)
            {
                // This catch only sees errors raised while the query is built, because the query
                // runs when the caller enumerates it.
                _logger.LogError(e, "Error retrieving full historical payslips by employee references.");
                throw;
            }
        }
    }
}
