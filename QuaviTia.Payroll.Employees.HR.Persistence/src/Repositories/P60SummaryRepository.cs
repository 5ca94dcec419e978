/*
 * Supplies queries over the employee details table for P60 summaries, filtered to one tax year and
 * projected through AutoMapper into P60SummaryDetails. The Include property fixes the joined
 * navigation data. Both retrieval methods start from it, add the same year, upload and end-date
 * filters, and return an untracked query that has not yet run. The two search predicates match
 * rows by Reference, against either a domain object or a bare key.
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

public class P60SummaryRepository : BaseRepository<P60SummaryDetails, int, SgtblEmployeeDetails>,
    IP60SummaryRepository
{
    public P60SummaryRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
    {
    }

    /// <summary>
    /// Personal details are included twice because each ThenInclude branch follows one child, first
    /// department and then cost centre.
    /// </summary>
    public override IQueryable<SgtblEmployeeDetails> Include
    {
        get
        {
            return _dbContext.SgtblEmployeeDetails
                 .Include(x => x.SgtblEmployeePersonal)
                     .ThenInclude(x => x.SgtblDepartment)
                 .Include(x => x.SgtblEmployeePersonal)
                     .ThenInclude(x => x.SgtblCostCentre)
                 .Include(x => x.SgtblEmployeeDocumentHosting)
                 .Include(x => x.SgtblUpdateStatus);
        }
    }

    public async Task<IQueryable<P60SummaryDetails>> GetAllAsync(int startOfTaxYear)
    {
        // A start of 2023 gives 5 April 2024. An employee whose WorkEndDate is empty or on or
        // after that date stays in, while one ending 4 April 2024 drops out. This constructor sits
        // outside the try, so a start year of 9999 throws without being logged.
        var endOfTaxYearDate = new DateTime(startOfTaxYear + 1, 4, 5);

        try
        {
            // The lambda only composes the query. The database is hit when the caller enumerates
            // the result, so this catch sees composition errors only.
            return await Task.Run(() =>
            {
                // A row needs at least one update status for the year and a hosting record flagged
                // for upload.
                var query = Include.Where(dbTable => 
                    dbTable.SgtblUpdateStatus.Any(updateStatus => updateStatus.TaxYearStart == startOfTaxYear) &&
                    dbTable.SgtblEmployeeDocumentHosting != null &&
                    dbTable.SgtblEmployeeDocumentHosting.Upload == true &&
                    (dbTable.SgtblEmployeePersonal.WorkEndDate == null ||
                     dbTable.SgtblEmployeePersonal.WorkEndDate >= endOfTaxYearDate));

                return query.ProjectTo<P60SummaryDetails>(_mapper.ConfigurationProvider).AsNoTracking();
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Error asynchronously retrieving all entities of type {nameof(P60SummaryDetails)} from {nameof(Include)}.");
            throw;
        }
    }

    public async Task<IQueryable<P60SummaryDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences, int startOfTaxYear)
    {
        var endOfTaxYearDate = new DateTime(startOfTaxYear + 1, 4, 5);

        try
        {
            // Copying to a list lets the provider turn Contains into a set test on Reference. A
            // null collection throws here and is logged, and an empty one matches no rows.
            var empRefs = employeeReferences.ToList();

            return await Task.Run(() =>
            {
                // Applies the same filters as GetAllAsync, after first narrowing to the given
                // references.
                var query = Include.Where(dbTable => empRefs.Contains(dbTable.Reference))
                .Where(dbTable => dbTable.SgtblUpdateStatus.Any(updateStatus => updateStatus.TaxYearStart == startOfTaxYear))
                .Where(dbTable => dbTable.SgtblEmployeeDocumentHosting != null && dbTable.SgtblEmployeeDocumentHosting.Upload == true)
                .Where(dbTable => dbTable.SgtblEmployeePersonal.WorkEndDate == null || dbTable.SgtblEmployeePersonal.WorkEndDate >= endOfTaxYearDate);

                return query.ProjectTo<P60SummaryDetails>(_mapper.ConfigurationProvider).AsNoTracking();
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, $"Error asynchronously retrieving all entities of type {nameof(P60SummaryDetails)} from {nameof(Include)}.");
            throw;
        }
    }

    public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

    public override Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(P60SummaryDetails entity)
    {
        return dbTable => dbTable.Reference == entity.Reference;
    }

    public override Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(int keyValue)
    {
        return dbTable => dbTable.Reference == keyValue;
    }
}
