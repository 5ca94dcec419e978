/*
 * Builds a deferred query of payslip summary rows for chosen employees over a date range. Include
 * starts from the employee details set and adds the personal, document hosting and update status
 * tables. The two predicates match rows on Reference. GetByEmployeeReferencesByDatesAsync filters
 * on the requested references and upload flag, then projects through a per-call mapper
 * configuration, so the caller must enumerate the result while the context is alive.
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

    /// <summary>
    /// Repository of one summary row per employee whose payslips are uploaded, with a count of
    /// payslip runs in the requested range.
    /// </summary>
    [PersistenceLayer(Lifestyle.Session)]
    public class HistoricalPayslipsSummaryRepository
        : BaseRepository<HistoricalPayslipsSummaryDetails, int, SgtblEmployeeDetails>, IHistoricalPayslipsSummaryRepository
    {
        public HistoricalPayslipsSummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger)
            : base(mapper, dbContext, logger)
        {
        }

        public override IQueryable<SgtblEmployeeDetails> Include => PrimaryTable
            .Include(x => x.SgtblEmployeePersonal)
            .Include(x => x.SgtblEmployeeDocumentHosting)
            .Include(x => x.SgtblUpdateStatus);


        /// <summary>
        /// The employee details set is the base for Include, so summaries are keyed by employee and
        /// not by payslip row.
        /// </summary>
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        public override Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(
            HistoricalPayslipsSummaryDetails details)
        {
            return dbTable => dbTable.Reference == details.Reference;
        }

        public override Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(
            int keyValue)
        {
            // The int key is the employee Reference, the same column that EntitySearchPredicate
            // compares.
            return dbTable => dbTable.Reference == keyValue;
        }

        /// <summary>
        /// A fresh configuration is built per call because the count filter captures fromDate and
        /// toDate as closure values; the shared mapper configuration could not carry them.
        /// </summary>
        private MapperConfiguration GetMapperConfiguration(DateTime fromDate, DateTime toDate)
        {
            return new MapperConfiguration(cfg =>
            {
                // Both date bounds are inclusive and compare full DateTime values, so a toDate at
                // midnight leaves out rows processed later that day. Rows with Manual8Wks true are
                // never counted, and an employee with no matching status rows gets a count of
                // zero.
                cfg.CreateMap<SgtblEmployeeDetails, HistoricalPayslipsSummaryDetails>()
                    .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
                    .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
                    .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
                    .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
                    .ForMember(c => c.EmailAddress, opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Login))
                    .ForMember(c => c.PayslipsCount, opt => opt.MapFrom(sg => sg.SgtblUpdateStatus.Count(u =>
                        u.Manual8Wks == false && u.ProcessDate >= fromDate && u.ProcessDate <= toDate)));
            });
        }

        /// <summary>
        /// If fromDate is after toDate, no status row can match, so every returned employee gets a
        /// count of zero.
        /// </summary>
        public async Task<IQueryable<HistoricalPayslipsSummaryDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            try
            {
                MapperConfiguration configuration = GetMapperConfiguration(fromDate, toDate);

                // The work inside only composes the query and touches no database, because the
                // query is deferred until the caller enumerates it.
                return await Task.Run(() =>
                {
                    // Materialised so EF can translate Contains into an IN list; an empty
                    // collection returns no employees.
                    List<int> empRefs = employeeReferences.ToList();

                    // With ProjectTo the result is not an entity type, so EF Core builds the joins
                    // from the mapped member paths, and AsNoTracking has nothing to track.
                    return Include
                        .Where(dbTable => empRefs.Contains(dbTable.Reference))
                        .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                        .ProjectTo<HistoricalPayslipsSummaryDetails>(configuration)
                        .AsNoTracking();
                });
            }
            catch (Exception e)
            {
                // Errors from running the query appear on enumeration and are not logged here.
                _logger.LogError(e, "Error retrieving summary historical payslips by employee references.");
                throw;
            }
        }
    }
}
