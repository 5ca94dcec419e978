/*
 * Serves historical pension rows from the online payslips pension data view, filtered by an
 * inclusive ProcessDate range and, in one method, also by a set of employee references. Both query
 * methods project rows to HistoricalPensionDetails through the injected mapper's shared
 * configuration. They return deferred, untracked queries that run only when the caller enumerates
 * them. Include is the bare view with no related data, and both search predicates match on
 * Reference. Each method logs a failure with its own message and rethrows it.
 */
namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    using AutoMapper;
    using AutoMapper.QueryableExtensions;
    using Domain.Interfaces;
    using Domain.Model;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using QuaviTia.Payroll.Persistence.Models;
    using QuaviTia.Payroll.Persistence.Repositories;

    /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}" />
    /// <inheritdoc cref="IHistoricalPensionDataRepository" />
    /// <summary>
    /// Historical Pension Data Repository.
    /// </summary>
    public class HistoricalPensionDataRepository : BaseRepository<HistoricalPensionDetails, int,
        ViewOnlinePayslipsHistoricalPensionData>, IHistoricalPensionDataRepository
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalPensionDataRepository" /> class.
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="dbContext">The database context.</param>
        /// <param name="logger">The logger.</param>
        public HistoricalPensionDataRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper,
            dbContext, logger)
        {
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.Include" />
        public override IQueryable<ViewOnlinePayslipsHistoricalPensionData> Include =>
            _dbContext.ViewOnlinePayslipsHistoricalPensionData;

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.PrimaryTable" />
        public override DbSet<ViewOnlinePayslipsHistoricalPensionData> PrimaryTable =>
            _dbContext.ViewOnlinePayslipsHistoricalPensionData;

        #endregion PROPERTIES

        #region METHODS

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.EntitySearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<ViewOnlinePayslipsHistoricalPensionData, bool>> EntitySearchPredicate(HistoricalPensionDetails details) => dbTable => dbTable.Reference == details.Reference;

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.ParameterSearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<ViewOnlinePayslipsHistoricalPensionData, bool>>
            ParameterSearchPredicate(int keyValue) => (dbTable => dbTable.Reference == keyValue);

        /// <inheritdoc cref="IHistoricalPensionDataRepository.GetAllByDatesAsync" />
        public async Task<IQueryable<HistoricalPensionDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Both bounds are inclusive: a row whose ProcessDate equals toDate is returned,
                // but a toDate carrying a midnight time leaves out rows later that same day.
                // Task.Run only composes the query; nothing reaches the database until
                // enumeration.
                return await Task.Run(() =>
                    Include.Where(dbTable => dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate).ProjectTo<HistoricalPensionDetails>(_mapper.ConfigurationProvider).AsNoTracking());
            }
            catch (Exception exception)
            {
                // Covers only failures while composing the query; errors from executing it arise
                // where the caller enumerates the result.
                _logger.LogError(exception,
                    "Error asynchronously retrieving all entities of type HistoricalPensionDetails from ViewOnlinePayslipsHistoricalPensionData.");
                throw;
            }
        }

        /// <inheritdoc cref="IHistoricalPensionDataRepository.GetByEmployeeReferencesByDatesAsync" />
        public async Task<IQueryable<HistoricalPensionDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            try
            {
                return await Task.Run(() =>
                {
                    // Copying into a List gives the Where expression a captured list, and EF Core
                    // translates its Contains into a SQL IN test. A null collection throws here
                    // and is logged below, and an empty one yields no rows.
                    List<int> empRefs = employeeReferences.ToList();
                    // The reference filter comes before the date filter, but both end up in one
                    // WHERE clause, so their order does not change the result.
                    return Include.Where(dbTable => empRefs.Contains(dbTable.Reference)).Where(dbTable => dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate).ProjectTo<HistoricalPensionDetails>(_mapper.ConfigurationProvider).AsNoTracking();
                });
            }
            catch (Exception exception)
            {
                // Rethrows with throw so the original stack trace is kept.
                _logger.LogError(exception,
                    "Error asynchronously retrieving entities filtered by employee reference of type HistoricalPensionDetails from ViewOnlinePayslipsHistoricalPensionData.");
                throw;
            }
        }

        #endregion METHODS
    }
}
