/*
 * Builds deferred, read-only queries of P60 data from employee detail rows. Both query methods
 * start from Include and apply the same three filters: the employee has an update-status row for
 * the requested tax year, a document-hosting row flagged for upload, and no end of employment
 * before the computed end of that tax year. One method also narrows the rows to given employee
 * references. Each result is projected to P60SummaryDetails through the injected AutoMapper
 * configuration. PrimaryTable and both search predicates key employees by Reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    /// <summary>
    /// Implementation of the <see cref="IP60SummaryRepository"/>.
    /// </summary>
    public class P60SummaryRepository : BaseRepository<P60SummaryDetails, int, SgtblEmployeeDetails>, IP60SummaryRepository
    {
        /// <summary>
        /// Constructs the <see cref="P60SummaryRepository"/> instance.
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="dbContext"></param>
        /// <param name="logger"></param>
        public P60SummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
        {

        }

        /// <inheritdoc />
        public override IQueryable<SgtblEmployeeDetails> Include =>
            _dbContext.SgtblEmployeeDetails
                .Include(x => x.SgtblEmployeePersonal)
                .Include(x => x.SgtblEmployeePersonal.SgtblDepartment)
                .Include(x => x.SgtblEmployeePersonal.SgtblCostCentre)
                .Include(x => x.SgtblEmployeeDocumentHosting)
                .Include(x => x.SgtblUpdateStatus);

        /// <summary>
        /// Gets all the P60 data for all employees asynchronously
        /// </summary>
        /// <returns>An enumerable list of P60 data.</returns>
        public async Task<IQueryable<P60SummaryDetails>> GetAllAsync(int startOfTaxYear)
        {
            // The cut-off is midnight on month 4, day 5 of the year after startOfTaxYear, so a
            // WorkEndDate on that day still passes the filter below. It is computed before the try
            // block, so a start year whose successor falls outside DateTime's year range throws
            // here without being logged.
            var endOfTaxYearDate = new DateTime(startOfTaxYear + 1, 4, 05);

            // Only errors raised while composing the query reach this catch. The query itself runs
            // when the caller enumerates the returned IQueryable, so database errors surface there
            // instead.
            try
            {
                //Should use Include() to ensure Child Entities and Reference Entities are also retrieved when data is evaluated.
                return await Task.Run(() =>
                        {
                            // An employee passes only when three things hold: one of its
                            // update-status rows has TaxYearStart equal to startOfTaxYear, its
                            // document-hosting row exists with Upload true, and its WorkEndDate is
                            // unset or on or after the cut-off. For example, a WorkEndDate one day
                            // before the cut-off excludes the employee. ProjectTo makes the
                            // mapping the query's select, and AsNoTracking keeps results out of
                            // the context's change tracker.
                            return Include.Where(dbTable => dbTable.SgtblUpdateStatus.Any(updateStatus => updateStatus.TaxYearStart == startOfTaxYear))
                                .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null && dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                                .Where(dbTable => dbTable.SgtblEmployeePersonal.WorkEndDate == null || dbTable.SgtblEmployeePersonal.WorkEndDate >= endOfTaxYearDate)
                                .ProjectTo<P60SummaryDetails>(_mapper.ConfigurationProvider)
                                .AsNoTracking();
                        }
                    );
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error asynchronously retrieving all entities of type P60SummaryDetails from Include.");
                // Rethrows the same exception with its original stack trace after logging, so
                // callers still see the failure.
                throw;
            }
        }

        /// <summary>
        /// Gets the P60 data for the given employees asynchronously
        /// </summary>
        /// <returns>An enumerable list of P60 data.</returns>
        public async Task<IQueryable<P60SummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
        {
            // Same cut-off as in GetAllAsync, also computed outside the try block, so an
            // out-of-range year throws without being logged.
            var endOfTaxYearDate = new DateTime(startOfTaxYear + 1, 4, 05);

            try
            {
                // Copying to a List gives the query a fixed snapshot of the references for
                // Contains to test against. A null collection makes ToList throw here, inside the
                // try, so it is logged and rethrown. An empty collection matches no employees.
                var empRefs = employeeReferences.ToList();

                //Should use Include() to ensure Child Entities and Reference Entities are also retrieved when data is evaluated.
                return await Task.Run(() =>
                {
                    // Adds a Reference membership test ahead of the same three filters as
                    // GetAllAsync. A requested reference that fails any filter is left out rather
                    // than reported, and a reference repeated in the input still yields one row.
                    return Include.Where(dbTable => empRefs.Contains(dbTable.Reference))
                        .Where(dbTable => dbTable.SgtblUpdateStatus.Any(updateStatus => updateStatus.TaxYearStart == startOfTaxYear))
                        .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null && dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                        .Where(dbTable => dbTable.SgtblEmployeePersonal.WorkEndDate == null || dbTable.SgtblEmployeePersonal.WorkEndDate >= endOfTaxYearDate)
                        .ProjectTo<P60SummaryDetails>(_mapper.ConfigurationProvider)
                        .AsNoTracking();
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error asynchronously retrieving all entities of type P60SummaryDetails from Include.");
                // Rethrows unchanged after logging, keeping the original stack trace.
                throw;
            }
        }

        /// <inheritdoc/>
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(P60SummaryDetails entity) => dbTable => dbTable.Reference == entity.Reference;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(int keyValue) => dbTable => dbTable.Reference == keyValue;

    }
}
