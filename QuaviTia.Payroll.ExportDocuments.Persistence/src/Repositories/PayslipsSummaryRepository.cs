/*
 * Builds deferred, read-only queries that project employee detail rows into
 * PayslipsSummaryDetails. Include brings along the related personal, document-hosting and
 * pay-value data. GetAllAsync overrides the base version to keep only employees whose
 * document-hosting row exists with Upload true. GetByEmployeeReferencesAsync applies the same
 * condition after narrowing to the given references. Unlike the P60 queries, neither query checks
 * a tax year or an end of employment.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    /// <summary>
    /// Implementation of the <see cref="IPayslipsSummaryRepository"/>.
    /// </summary>
    public class PayslipsSummaryRepository : BaseRepository<PayslipsSummaryDetails, int, SgtblEmployeeDetails>, IPayslipsSummaryRepository
    {
        /// <summary>
        /// Constructs the <see cref="PayslipsSummaryRepository"/> instance.
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="dbContext"></param>
        /// <param name="logger"></param>
        public PayslipsSummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
        {

        }

        /// <inheritdoc />
        public override IQueryable<SgtblEmployeeDetails> Include =>
            _dbContext.SgtblEmployeeDetails
                .Include(x => x.SgtblEmployeePersonal)
                .Include(x => x.SgtblEmployeeDocumentHosting)
                .Include(x => x.SgtblEmployeePayValues);

        /// <summary>
        /// Exposes the unfiltered employee details set; the upload condition exists only in the two
        /// query methods below.
        /// </summary>
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(PayslipsSummaryDetails details) => dbTable => dbTable.Reference == details.Reference;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(int keyValue) => dbTable => dbTable.Reference == keyValue;

        /// <inheritdoc />
        public override async Task<IQueryable<PayslipsSummaryDetails>> GetAllAsync()
        {
            // Composing the query is all that happens inside this try. Execution, and any database
            // error, comes later when the caller enumerates the result.
            try
            {
                //Should use Include() to ensure Child Entities and Reference Entities are also retrieved when data is evaluated.
                return await Task.Run(() =>
                {
                    // An employee with no document-hosting row, or with Upload not true, is
                    // excluded. ProjectTo makes AutoMapper's mapping the query's select, so only
                    // the columns the mapping uses are read.
                    return Include
                        .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null && dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                        .ProjectTo<PayslipsSummaryDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error asynchronously retrieving all entities of type PayslipsSummaryDetails from Include.");
                // Rethrows after logging, keeping the original stack trace.
                throw;
            }
        }

        /// <inheritdoc />
        public async Task<IQueryable<PayslipsSummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences)
        {
            try
            {
                // The references are copied before Task.Run so the query works on a snapshot. A
                // null collection throws here, inside the try, and is logged.
                List<int> empRefs = employeeReferences.ToList();
                //Should use Include() to ensure Child Entities and Reference Entities are also retrieved when data is evaluated.
                return await Task.Run(() =>
                {
                    // Reference membership and the upload flag must both hold. An empty list
                    // yields no rows, and a repeated reference still yields one row per employee.
                    return Include
                        .Where(dbTable => empRefs.Contains(dbTable.Reference))
                        .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null && dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                        .ProjectTo<PayslipsSummaryDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error asynchronously retrieving all entities of type PayslipsSummaryDetails from Include.");
                // Rethrows the logged exception unchanged, so callers see the original failure.
                throw;
            }
        }
    }
}
