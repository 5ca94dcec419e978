/*
 * Reads historical payslip rows from ViewOnlinePayslipsHistorical for a set of employee references
 * and a process-date range. It maps them to HistoricalPayslipsFullDetails. The result is a
 * deferred, untracked query that the caller runs.
 */
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using AutoMapper;
using AutoMapper.QueryableExtensions;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class HistoricalPayslipsFullRepository : BaseRepository<HistoricalPayslipsFullDetails, Int32, ViewOnlinePayslipsHistorical>, Domain.Interfaces.IHistoricalPayslipsFullRepository
    {
        // Constructors
        public HistoricalPayslipsFullRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger) { }

        // Properties
        public override IQueryable<ViewOnlinePayslipsHistorical> Include { get { return _dbContext.ViewOnlinePayslipsHistorical; } }

        public override DbSet<ViewOnlinePayslipsHistorical> PrimaryTable { get { return _dbContext.ViewOnlinePayslipsHistorical; } }

        // Methods
        public override Expression<Func<ViewOnlinePayslipsHistorical, Boolean>> EntitySearchPredicate(HistoricalPayslipsFullDetails details) => dbTable => dbTable.Reference == details.Reference;

        public override Expression<Func<ViewOnlinePayslipsHistorical, Boolean>> ParameterSearchPredicate(Int32 keyValue) => dbTable => dbTable.Reference == keyValue;

        public async Task<IQueryable<HistoricalPayslipsFullDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Only query construction happens inside Task.Run. Errors from the database appear
                // when the returned query is enumerated, outside this try block.
                return await Task.Run(() =>
                {
                    // The references are copied to a list so that Contains can be turned into an
                    // IN filter. An empty collection produces a query that returns no rows.
                    var empRefs = employeeReferences.ToList();
                    // A row is kept only if its Reference is in the list and its ProcessDate lies
                    // between fromDate and toDate, with both ends included.
                    return Include
                           .Where(dbTable => empRefs.Contains(dbTable.Reference))
                           .Where(dbTable => dbTable.ProcessDate >= fromDate && dbTable.ProcessDate <= toDate)
                           .ProjectTo<HistoricalPayslipsFullDetails>(_mapper.ConfigurationProvider)
                           .AsNoTracking();
                });
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, $"Error retrieving full historical payslips by employee references.");
                throw;
            }
        }
    }
}
