/*
 * Builds EF Core queries over the employee details table for a shared base repository. It supplies
 * the eager-loaded query shape, the table itself, and lookup predicates that match on Reference.
 * GetAllByDatesAsync keeps employees flagged for upload that have at least one non-manual status
 * row processed in an inclusive date range. It then projects them to the domain type through
 * AutoMapper without change tracking.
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
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;

    /// <summary>
    /// Repository of employees whose payslips are published online, read from SgtblEmployeeDetails
    /// with personal, department, cost centre, hosting and run data eagerly loaded.
    /// </summary>
    [PersistenceLayer(Lifestyle.Session)]
    public class HistoricalPayslipsEmployeeRepository
        : BaseRepository<HistoricalPayslipsEmployeeDetails, int, SgtblEmployeeDetails>, IHistoricalPayslipsEmployeeRepository
    {
        public HistoricalPayslipsEmployeeRepository(IMapper mapper, ModelContext dbContext, ILogger logger)
            : base(mapper, dbContext, logger)
        {
        }

        /// <summary>
        /// Each Include loads one navigation. The SgtblEmployeePersonal path is repeated so that
        /// department and cost centre load beneath it. Because this is a property, every read
        /// starts a fresh query.
        /// </summary>
        public override IQueryable<SgtblEmployeeDetails> Include => PrimaryTable
            .Include(x => x.SgtblEmployeePersonal)
            .Include(x => x.SgtblEmployeePersonal.SgtblDepartment)
            .Include(x => x.SgtblEmployeePersonal.SgtblCostCentre)
            .Include(x => x.SgtblEmployeeDocumentHosting)
            .Include(x => x.SgtblUpdateStatus);


        /// <summary>
        /// This is the unfiltered root that Include builds on.
        /// </summary>
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        public override Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(
            HistoricalPayslipsEmployeeDetails details)
        {
            // The entity and key predicates both compare Reference, so a details object and its
            // int key locate the same row.
            return dbTable => dbTable.Reference == details.Reference;
        }

        public override Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(
            int keyValue)
        {
            return dbTable => dbTable.Reference == keyValue;
        }

        /// <summary>
        /// Example: with fromDate 1 Jan and toDate 31 Jan at midnight, an employee with Upload true
        /// and a status row processed 15 Jan with Manual8Wks false is returned once. Any tests only
        /// for existence, so several matching rows do not duplicate the employee. A row dated after
        /// midnight on 31 Jan does not qualify.
        /// </summary>
        public async Task<IQueryable<HistoricalPayslipsEmployeeDetails>> GetAllByDatesAsync(DateTime fromDate, DateTime toDate)
        {
            try
            {
                // The query is only composed here, not executed; rows are read when the caller
                // enumerates, so database errors surface there and bypass this catch.
                return await Task.Run(() =>
                    Include.Where(dbTable => dbTable.SgtblEmployeeDocumentHosting.Upload == true).Where(dbTable =>
                            dbTable.SgtblUpdateStatus.Any(u =>
                                u.Manual8Wks == false && u.ProcessDate >= fromDate && u.ProcessDate <= toDate))
                        .ProjectTo<HistoricalPayslipsEmployeeDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking());

            }
            catch (Exception e)
            {
                // Logged then rethrown so the caller still sees the original exception.
                _logger.LogError(e, "Error asynchronously retrieving all entities of type HistoricalPayslipsEmployeeDetails from SgtblEmployeeDetails.");
                throw;
            }
        }
    }
}
