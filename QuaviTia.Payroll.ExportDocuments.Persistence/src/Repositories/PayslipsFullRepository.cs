/*
 * Reads payslip rows from ViewOnlinePayslips, loads no related data, and filters by nothing but
 * employee reference before projecting to PayslipsFullDetails through the AutoMapper
 * configuration. Include and PrimaryTable expose the same set, and both search predicates match on
 * Reference, so the employee reference is the key for every lookup here.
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
    /// Payslips full repository
    /// </summary>
    public class PayslipsFullRepository : BaseRepository<PayslipsFullDetails, int, ViewOnlinePayslips>, IPayslipsFullRepository
    {
        /// <summary>
        /// Constructs the <see cref="PayslipsFullRepository"/> instance.
        /// </summary>
        /// <param name="mapper"></param>
        /// <param name="dbContext"></param>
        /// <param name="logger"></param>
        public PayslipsFullRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
        {

        }

        /// <inheritdoc />
        public override IQueryable<ViewOnlinePayslips> Include => _dbContext.ViewOnlinePayslips;

        /// <summary>
        /// Returns the same set as Include, because no related data is loaded for these rows.
        /// </summary>
        public override DbSet<ViewOnlinePayslips> PrimaryTable => _dbContext.ViewOnlinePayslips;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<ViewOnlinePayslips, bool>> EntitySearchPredicate(PayslipsFullDetails details) => dbTable => dbTable.Reference == details.Reference;

        /// <inheritdoc />
        public override System.Linq.Expressions.Expression<Func<ViewOnlinePayslips, bool>> ParameterSearchPredicate(int keyValue) => dbTable => dbTable.Reference == keyValue;

        /// <summary>
        /// Method to get payslips by employee reference
        /// </summary>
        /// <param name="employeeReferences"></param>
        /// <returns></returns>
        public async Task<IQueryable<PayslipsFullDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences)
        {
            // Only building the query happens inside this try. It executes when the caller
            // enumerates the result, so database errors are neither caught nor logged here.
            try
            {


                //Should use Include() to ensure Child Entities and Reference Entities are also retrieved when data is evaluated.
                return await Task.Run(() =>
                {
                    // The copy is taken inside Task.Run, so a null collection throws on the worker
                    // task. Await then rethrows it into the catch below, where it is still logged.
                    var empRefs = employeeReferences.ToList();

                    // Rows whose Reference is in the list are returned with no other condition,
                    // unlike the summary repositories, which also require Upload to be true. An
                    // empty list returns nothing.
                    return Include
                       .Where(dbTable => empRefs.Contains(dbTable.Reference))
                        .ProjectTo<PayslipsFullDetails>(_mapper.ConfigurationProvider)
                       .AsNoTracking();
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error retrieving payslips full details by employee references.");
                // Logs and then rethrows the same exception, preserving its stack trace for the
                // caller.
                throw;
            }
        }
    }
}
