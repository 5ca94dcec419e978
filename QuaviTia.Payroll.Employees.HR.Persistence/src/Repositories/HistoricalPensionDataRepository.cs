using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    /// <summary>
    /// <see langword="class"/> HistoricalPensionDataRepository concrete implementation of the <see cref="BaseRepository{TDomain, TKey, TPersistence}"/>
    /// used to gain access to HistoricalPensionDetails historical pension data.
    /// </summary>
    public class HistoricalPensionDataRepository :
        BaseRepository<HistoricalPensionDetails, int, ViewOnlinePayslipsHistoricalPensionData>,
        IHistoricalPensionDataRepository
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mapper">The AutoMapper service used for mapping between HistoricalPensionDetails domain entity and corresponding
        /// HistoricalPensionDetails persistence
        /// </param>
        /// <param name="dbContext">The <see cref="ModelContext"/> instance used to access the underlying database context.</param>
        /// <param name="logger">Logger service</param>
        public HistoricalPensionDataRepository(IMapper mapper,
                                 ModelContext dbContext,
                                 ILogger logger)
            : base(mapper, dbContext, logger)
        {
        }

        /// <summary>
        /// Query the underlying HistoricalPensionData table and include any tables that are navigated to.
        /// </summary>
        public override IQueryable<ViewOnlinePayslipsHistoricalPensionData> Include => _dbContext.ViewOnlinePayslipsHistoricalPensionData;

        /// <summary>
        /// Return the underlying table (usually will be DbSet).
        /// </summary>
        public override Microsoft.EntityFrameworkCore.DbSet<ViewOnlinePayslipsHistoricalPensionData> PrimaryTable => _dbContext.ViewOnlinePayslipsHistoricalPensionData;

        /// <summary>
        /// Returns an expression for accessing a HistoricalPensionDetails Entity.
        /// </summary>
        public override Expression<Func<ViewOnlinePayslipsHistoricalPensionData, bool>> EntitySearchPredicate(HistoricalPensionDetails details) => dbTable => dbTable.Reference == details.Reference;

        /// <summary>
        /// Returns an expression for accessing a HistoricalPensionDetails Entity.
        /// </summary>
        public override Expression<Func<ViewOnlinePayslipsHistoricalPensionData, bool>> ParameterSearchPredicate(int keyValue) => dbTable => dbTable.Reference == keyValue;

        /// <summary>
        /// Loads all HistoricalPensionDetails for the provided date range
        /// </summary>
        ///<param name="fromDate">Start date</param>
        ///<param name="toDate">End date</param>
        public async Task<IQueryable<HistoricalPensionDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate)
        {
            // Only building the query runs inside this try. Execution is deferred until the caller
            // enumerates the returned IQueryable, so database errors raised then are neither
            // caught nor logged here.
            try
            {
                // Task.Run only moves query composition to a pool thread. No rows are read before
                // the caller enumerates, and the query runs against this repository's context at
                // that point.
                return await Task.Run(() =>
                {
                    // Both bounds are inclusive. If fromDate is later than toDate the query
                    // returns an empty result rather than throwing.
                    return Include
                        .Where(dbTable => dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate)
                        .ProjectTo<HistoricalPensionDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception e)
            {
                // The message names the view, not the exception, because the exception object
                // itself is logged.
                _logger.LogError(e, $"Error asynchronously retrieving all entities of type {nameof(HistoricalPensionDetails)} from {nameof(_dbContext.ViewOnlinePayslipsHistoricalPensionData)}.");
                // Rethrow keeps the original stack trace so callers see the true source of the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Loads all HistoricalPensionDetails for the provided employee Ids and date range
        /// </summary>
        /// <param name="employeeReferences">Employee references to filter the HistoricalPensionDetails by</param>
        ///<param name="fromDate">Start date</param>
        ///<param name="toDate">End date</param>
        public async Task<IQueryable<HistoricalPensionDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            // As above, only query composition is guarded here, and errors during later
            // enumeration escape this handler.
            try
            {
                // The collection is copied inside the task, so enumerating it or a null argument
                // fails on the pool thread and is caught and logged below.
                return await Task.Run(() =>
                {
                    // The references are copied into a list, which EF Core can turn into an SQL IN
                    // clause. An empty collection yields no rows, and duplicates do not repeat
                    // rows.
                    var empRefs = employeeReferences.ToList();
                    // The employee filter and the date filter both apply, so a row must match a
                    // listed reference and fall within the inclusive date range.
                    return Include
                        .Where(dbTable => empRefs.Contains(dbTable.Reference))
                        .Where(dbTable => dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate)
                        .ProjectTo<HistoricalPensionDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception e)
            {
                // This is logged with the error before the rethrow, so failures are recorded even
                // if the caller handles them.
                _logger.LogError(e, $"Error asynchronously retrieving entities filtered by employee reference of type {nameof(HistoricalPensionDetails)} from {nameof(_dbContext.ViewOnlinePayslipsHistoricalPensionData)}.");
                throw;
            }
        }
    }
}
