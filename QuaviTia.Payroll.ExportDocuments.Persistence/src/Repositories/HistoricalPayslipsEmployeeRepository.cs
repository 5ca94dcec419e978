/*
 * Finds employees whose documents are set for hosting upload and who have an update processed
 * within a date range. Include loads each employee row together with its personal, department,
 * cost centre, document hosting and update status rows. GetAllByDatesAsync returns a deferred,
 * untracked projection to HistoricalPayslipsEmployeeDetails, and the caller runs it by
 * enumerating.
 */
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using AutoMapper;
using AutoMapper.QueryableExtensions;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class HistoricalPayslipsEmployeeRepository : BaseRepository<HistoricalPayslipsEmployeeDetails, Int32, SgtblEmployeeDetails>, Domain.Interfaces.IHistoricalPayslipsEmployeeRepository
    {
        // Constructors
        public HistoricalPayslipsEmployeeRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger) { }

        // Properties
        public override IQueryable<SgtblEmployeeDetails> Include { get { return _dbContext.SgtblEmployeeDetails.Include(x => x.SgtblEmployeePersonal).Include(x => x.SgtblEmployeePersonal.SgtblDepartment).Include(x => x.SgtblEmployeePersonal.SgtblCostCentre).Include(x => x.SgtblEmployeeDocumentHosting).Include(x => x.SgtblUpdateStatus); } }

        public override DbSet<SgtblEmployeeDetails> PrimaryTable { get { return _dbContext.SgtblEmployeeDetails; } }

        // Methods
        public override Expression<Func<SgtblEmployeeDetails, Boolean>> EntitySearchPredicate(HistoricalPayslipsEmployeeDetails details) => dbTable => dbTable.Reference == details.Reference;

        public override Expression<Func<SgtblEmployeeDetails, Boolean>> ParameterSearchPredicate(Int32 keyValue) => dbTable => dbTable.Reference == keyValue;

        public async Task<IQueryable<HistoricalPayslipsEmployeeDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate)
        {
            try
            {
                // Task.Run only builds the query, and no database call happens inside it. The
                // catch therefore covers query construction only. Database errors appear later,
                // when the caller enumerates the result.
                return await Task.Run(() =>
                {
                    // An employee qualifies if at least one update status row has a ProcessDate
                    // between the two bounds, and both bounds count as inside the range. If every
                    // status row falls outside the range, the employee is left out even when
                    // Upload is true. If fromDate is later than toDate, no employee matches.
                    return Include.Where(dbTable => dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                                 .Where(dbTable => dbTable.SgtblUpdateStatus.Any(u => u.ProcessDate >= fromDate && u.ProcessDate <= toDate))
                                 .ProjectTo<HistoricalPayslipsEmployeeDetails>(_mapper.ConfigurationProvider)
                                 .AsNoTracking();
                });
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, $"Error asynchronously retrieving all entities of type HistoricalPayslipsEmployeeDetails from SgtblEmployeeDetails.");
                // throw keeps the original stack trace after the error has been logged.
                throw; // Rethrow the exception to the calling function
            }
        }
    }
}
