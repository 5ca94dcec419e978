/*
 * Reads the online payslip view with no joins and projects its rows to PayslipsFullDetails by
 * employee Reference. The predicates match either a domain object or a bare key against that same
 * Reference column.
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

public class PayslipsFullRepository :
    BaseRepository<PayslipsFullDetails, int, ViewOnlinePayslips>,
    IPayslipsFullRepository
{
    public PayslipsFullRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
    {
    }

    /// <summary>
    /// The view is queried as it is, so Include and PrimaryTable point at the same source.
    /// </summary>
    public override IQueryable<ViewOnlinePayslips> Include => _dbContext.ViewOnlinePayslips;

    public override DbSet<ViewOnlinePayslips> PrimaryTable => _dbContext.ViewOnlinePayslips;

    public override Expression<Func<ViewOnlinePayslips, bool>> EntitySearchPredicate(PayslipsFullDetails details)
    {
        return dbTable => dbTable.Reference == details.Reference;
    }

    public override Expression<Func<ViewOnlinePayslips, bool>> ParameterSearchPredicate(int keyValue)
    {
        return dbTable => dbTable.Reference == keyValue;
    }

    public async Task<IQueryable<PayslipsFullDetails>> GetByEmployeeReferencesAsync(IReadOnlyCollection<int> employeeReferences)
    {
        try
        {
            return await Task.Run(() =>
            {
                // Listing the references inside the lambda keeps a null argument's exception
                // within the awaited task, so the catch logs it. An empty list yields no rows.
                var empRefs = employeeReferences.ToList();
                // Unlike the summary repositories, this query checks no upload flag. The untracked
                // query runs only when the caller enumerates it.
                return Include
                .Where(dbTable => empRefs.Contains(dbTable.Reference))
                .ProjectTo<PayslipsFullDetails>(_mapper.ConfigurationProvider).AsNoTracking();
            });
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error retrieving payslips full details by employee references.");
            throw;
        }
    }
}
