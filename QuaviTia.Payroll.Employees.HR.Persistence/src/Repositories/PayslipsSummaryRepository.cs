/*
 * Builds queries over employee details for payslip summaries and projects them into
 * PayslipsSummaryDetails. Only employees whose hosting record is flagged for upload are kept.
 * GetAllAsync overrides the base listing to add that filter, and GetByEmployeeReferencesAsync
 * applies it after narrowing to the given references. Both return untracked queries that run only
 * when enumerated. Unlike the P60 repository, no tax year or end-date filter is applied.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuaviTia.Payroll.Persistence.Repositories;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories;

public class PayslipsSummaryRepository : BaseRepository<PayslipsSummaryDetails, int, SgtblEmployeeDetails>,
    IPayslipsSummaryRepository
{
    public PayslipsSummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
    {
    }

    /// <summary>
    /// Pay values are loaded here along with personal and hosting data, which the P60 query does
    /// not load.
    /// </summary>
    public override IQueryable<SgtblEmployeeDetails> Include
    {
        get
        {
            return _dbContext.SgtblEmployeeDetails
                 .Include(x => x.SgtblEmployeePersonal)
                 .Include(x => x.SgtblEmployeeDocumentHosting)
                 .Include(x => x.SgtblEmployeePayValues);
        }
    }

    public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

    public override Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(PayslipsSummaryDetails details)
    {
        return dbTable => dbTable.Reference == details.Reference;
    }

    public override Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(int keyValue)
    {
        return dbTable => dbTable.Reference == keyValue;
    }

    public override async Task<IQueryable<PayslipsSummaryDetails>> GetAllAsync()
    {
        try
        {
            return await Task.Run(() =>
            {
                // A missing hosting record, or an Upload value other than true, excludes the
                // employee.
                var query = Include.Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null &&
                        dbTable.SgtblEmployeeDocumentHosting.Upload == true);

                // AsNoTracking means changes made to the returned objects are not seen by the
                // context's change tracker.
                return query.ProjectTo<PayslipsSummaryDetails>(_mapper.ConfigurationProvider).AsNoTracking();
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Error asynchronously retrieving all entities of type {nameof(PayslipsSummaryDetails)} from {nameof(Include)}.");
            throw;
        }
    }

    public async Task<IQueryable<PayslipsSummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences)
    {
        try
        {
            // Listing before Task.Run fixes the set of references the query captures. A null
            // argument throws here inside the try and is logged, and an empty list matches
            // nothing.
            var empRefs = employeeReferences.ToList();

            return await Task.Run(() =>
            {
                var query = Include.Where(dbTable => empRefs.Contains(dbTable.Reference))
                .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null &&
                        dbTable.SgtblEmployeeDocumentHosting.Upload == true);

                return query.ProjectTo<PayslipsSummaryDetails>(_mapper.ConfigurationProvider).AsNoTracking();
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Error asynchronously retrieving all entities of type {nameof(PayslipsSummaryDetails)} from {nameof(Include)}.");
            throw;
        }
    }
}
