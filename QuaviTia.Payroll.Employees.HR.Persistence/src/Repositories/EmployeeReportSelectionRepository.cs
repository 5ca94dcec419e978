/*
 * Stores each user's set of selected employees for reporting. SelectEmployeesInDatabaseForUser
 * replaces the user's whole stored set: the old rows are deleted and the new ones added in a
 * single SaveChanges, so the replacement is committed together.
 * ClearEmployeeSelectionsInDatabaseForUser only deletes. Both methods affect only rows for the
 * given user id. The base predicates match on the employee reference column, not on the user.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class EmployeeReportSelectionRepository : BaseRepository<EmployeeReportSelection, int, SgtblEeRepSeln>,
        IEmployeeReportSelectionRepository
    {

        public EmployeeReportSelectionRepository(IMapper mapper, ModelContext dbContext, ILogger logger) :
            base(mapper, dbContext, logger)
        {
        }
        public override IQueryable<SgtblEeRepSeln> Include => _dbContext.SgtblEeRepSeln;

        public override DbSet<SgtblEeRepSeln> PrimaryTable => _dbContext.SgtblEeRepSeln;

        public override Expression<Func<SgtblEeRepSeln, bool>> EntitySearchPredicate(EmployeeReportSelection details)
        {
            // The domain EmployeeReference corresponds to the table's Reference column.
            return dbTable => dbTable.Reference == details.EmployeeReference;
        }

        public override Expression<Func<SgtblEeRepSeln, bool>> ParameterSearchPredicate(int keyValue)
        {
            return dbTable => dbTable.Reference == keyValue;
        }

        public async Task SelectEmployeesInDatabaseForUser(int userId, IEnumerable<int> employeeReferences)
        {
            // This projection is lazy; its rows are created when AddRangeAsync enumerates it.
            var newStoredSelections = employeeReferences.Select(r => new SgtblEeRepSeln
            {
                Reference = r,
                UserId = userId
            });

            var existingStoredSelections = _dbContext.SgtblEeRepSeln
                .Where(s => s.UserId == userId);

            // The removals are queued before the new rows are added. If employeeReferences is
            // empty, the call simply clears the user's selection.
            _dbContext.SgtblEeRepSeln.RemoveRange(existingStoredSelections);
            await _dbContext.SgtblEeRepSeln.AddRangeAsync(newStoredSelections);
            await _dbContext.SaveChangesAsync();
        }

        public async Task ClearEmployeeSelectionsInDatabaseForUser(int userId)
        {
            var existingStoredSelections = _dbContext.SgtblEeRepSeln
                .Where(s => s.UserId == userId);
            _dbContext.SgtblEeRepSeln.RemoveRange(existingStoredSelections);
            await _dbContext.SaveChangesAsync();

        }
    }
}
