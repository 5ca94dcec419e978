/*
 * Builds a query over employee detail rows, loaded with their personal, document-hosting and
 * update-status records. It keeps the requested employee references whose document hosting has
 * Upload set to true and projects each row to a HistoricalPayslipsSummaryDetails. Names come from
 * the personal record, the email address from the hosting Login, and PayslipsCount counts
 * update-status rows whose ProcessDate falls in the requested range. Because that count depends on
 * the dates, the query method builds its own mapper configuration per call. The returned query is
 * deferred.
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
    /// <inheritdoc cref="IHistoricalPayslipsSummaryRepository" />
    /// <summary>
    /// Historical Payslips Summary Repository.
    /// </summary>
    public class HistoricalPayslipsSummaryRepository : BaseRepository<HistoricalPayslipsSummaryDetails, int,
        SgtblEmployeeDetails>, IHistoricalPayslipsSummaryRepository
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoricalPayslipsSummaryRepository" /> class.
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="dbContext">The database context.</param>
        /// <param name="logger">The logger.</param>
        public HistoricalPayslipsSummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper,
            dbContext, logger)
        {
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.Include" />
        public override IQueryable<SgtblEmployeeDetails> Include => _dbContext.SgtblEmployeeDetails
            .Include(x => x.SgtblEmployeePersonal)
            .Include(x => x.SgtblEmployeeDocumentHosting)
            .Include(x => x.SgtblUpdateStatus);

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.PrimaryTable" />
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        #endregion PROPERTIES

        #region METHODS

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.EntitySearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(HistoricalPayslipsSummaryDetails details) => dbTable => dbTable.Reference == details.Reference;

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.ParameterSearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>>
            ParameterSearchPredicate(int keyValue) => (dbTable => dbTable.Reference == keyValue);

        /// <summary>
        /// Captures fromDate and toDate in the PayslipsCount expression, so ProjectTo can make the
        /// count part of the database query. Both bounds are inclusive: a row whose ProcessDate
        /// equals toDate is counted, but a toDate at midnight leaves out rows later that same day.
        /// Id comes from parsing the Uuid column as a Guid.
        /// </summary>
        private MapperConfiguration GetMapperConfiguration(DateTime fromDate, DateTime toDate)
        => new MapperConfiguration(cfg => cfg.CreateMap<SgtblEmployeeDetails, HistoricalPayslipsSummaryDetails>()
            .ForMember(c => c.Id, opt => opt.MapFrom(sg => Guid.Parse(sg.Uuid)))
            .ForMember(c => c.Reference, opt => opt.MapFrom(sg => sg.Reference))
            .ForMember(c => c.Forename, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Forename))
            .ForMember(c => c.Surname, opt => opt.MapFrom(sg => sg.SgtblEmployeePersonal.Surname))
            .ForMember(c => c.EmailAddress, opt => opt.MapFrom(sg => sg.SgtblEmployeeDocumentHosting.Login))
            .ForMember(c => c.PayslipsCount, opt => opt.MapFrom(sg => sg.SgtblUpdateStatus.Where(u => u.ProcessDate >= fromDate && u.ProcessDate <= toDate).Count())));

        /// <inheritdoc cref="IHistoricalPayslipsSummaryRepository.GetByEmployeeReferencesByDatesAsync" />
        public async Task<IQueryable<HistoricalPayslipsSummaryDetails>> GetByEmployeeReferencesByDatesAsync(IReadOnlyCollection<int> employeeReferences, DateTime fromDate, DateTime toDate)
        {
            try
            {
                // A fresh configuration is needed for each call, since the date range is fixed
                // inside the mapping expression.
                var configuration = GetMapperConfiguration(fromDate, toDate);
                // Only composes the query on a thread-pool thread; no database work runs here.
                return await Task.Run(() =>
                {
                    // A null collection makes ToList throw here, and the exception reaches the
                    // catch below through the await; an empty collection yields a query with no
                    // rows.
                    List<int> empRefs = employeeReferences.ToList();
                    // Employees with no hosting record, or with Upload not true, are left out, so
                    // PayslipsCount is computed only for uploading employees.
                    return Include.Where(dbTable => empRefs.Contains(dbTable.Reference)).Where(dbTable => dbTable.SgtblEmployeeDocumentHosting.Upload == true).ProjectTo<HistoricalPayslipsSummaryDetails>(configuration).AsNoTracking();
                });
            }
            catch (Exception exception)
            {
                // Logs only failures raised while building the query; errors raised when the
                // caller enumerates it surface outside this method.
                _logger.LogError(exception, "Error retrieving summary historical payslips by employee references.");
                throw;
            }
        }

        #endregion METHODS
    }
}
