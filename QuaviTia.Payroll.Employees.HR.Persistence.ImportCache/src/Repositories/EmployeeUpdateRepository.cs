/*
 * Stores and reads employee update records and their child data in the import cache database
 * through one Entity Framework context. Reads use no tracking and eagerly load the whole graph:
 * addresses, bank accounts, emails, employments with checklist, P45, tax code history and salary,
 * loans, veteran data and telephone numbers. Add calls sort records into inserts or updates by
 * whether their id already exists, and drop new starters that have no starter id. Add and update
 * calls save at once, then detach everything the context tracks, so the next call starts with an
 * empty change tracker.
 */
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Repositories;

public class EmployeeUpdateRepository : IEmployeeUpdateRepository
{
    /// <summary>
    /// Shared by all methods; because add and update calls detach every entry after saving, state
    /// does not carry over between those calls.
    /// </summary>
    private readonly HrImportCacheDbContext _context;

    public EmployeeUpdateRepository(HrImportCacheDbContext context)
    {
        _context = context;
    }

    public IQueryable<EmployeeUpdate> GetAll()
    {
        // Employments is included four times so that each of its four child navigations is loaded;
        // a single Include can carry only one ThenInclude chain.
        return _context?.EmployeeUpdates?
            .AsNoTracking()
            .Include(a => a.Addresses)
            .Include(a => a.BankAccounts)
            .Include(a => a.EmailAddresses)
            .Include(a => a.Employments)
                .ThenInclude(e => e.StarterChecklist)
            .Include(a => a.Employments)
                .ThenInclude(e => e.P45)
            .Include(a => a.Employments)
                .ThenInclude(e => e.TaxCodeHistory)
            .Include(a => a.Employments)
                .ThenInclude(e => e.Salary)
            .Include(a => a.PostGraduateLoan)
            .Include(a => a.StudentLoan)
            .Include(a => a.Veteran)
            .Include(a => a.TelephoneNumbers)
            .AsQueryable();
    }

    /// <summary>
    /// Runs the same eager-loaded, untracked query as GetAll and returns null when no record has
    /// the id.
    /// </summary>
    public EmployeeUpdate Get(Guid id)
    {
        return _context?.EmployeeUpdates?
            .AsNoTracking()
            .Include(a => a.Addresses)
            .Include(a => a.BankAccounts)
            .Include(a => a.EmailAddresses)
            .Include(a => a.Employments)
            .ThenInclude(e => e.StarterChecklist)
            .Include(a => a.Employments)
            .ThenInclude(e => e.P45)
            .Include(a => a.Employments)
            .ThenInclude(e => e.TaxCodeHistory)
            .Include(a => a.Employments)
            .ThenInclude(e => e.Salary)
            .Include(a => a.PostGraduateLoan)
            .Include(a => a.StudentLoan)
            .Include(a => a.Veteran)
            .Include(a => a.TelephoneNumbers)
            .FirstOrDefault(x => x.Id == id);
    }

    public async Task<EmployeeUpdate> GetAsync(Guid id)
    {
        return await _context?.EmployeeUpdates?
            .AsNoTracking()
            .Include(a => a.Addresses)
            .Include(a => a.BankAccounts)
            .Include(a => a.EmailAddresses)
            .Include(a => a.Employments)
                .ThenInclude(e => e.StarterChecklist)
            .Include(a => a.Employments)
                .ThenInclude(e => e.P45)
            .Include(a => a.Employments)
                .ThenInclude(e => e.TaxCodeHistory)
            .Include(a => a.Employments)
                .ThenInclude(e => e.Salary)
            .Include(a => a.PostGraduateLoan)
            .Include(a => a.StudentLoan)
            .Include(a => a.Veteran)
            .Include(a => a.TelephoneNumbers)
            .FirstOrDefaultAsync(x => x.Id == id);
    }

    public bool Exists(Guid id)
    {
        // Loads the matching row without includes only to compare it to null; each call is one
        // database round trip.
        return _context?.EmployeeUpdates?
            .AsNoTracking()
            .FirstOrDefault(x => x.Id == id)
            != null;
    }
    public void Add(IList<EmployeeUpdate> entities)
    {
        if (entities == null || !entities.Any())
        {
            return;
        }

        // Calls Exists once per entity, so a batch of n records costs n lookups before anything is
        // saved.
        var employeesToUpdate = entities.Where(e => Exists(e.Id)).ToList();
        // Records chosen for update skip the starter check. A new starter with an empty StarterId
        // is dropped without notice, and Except keeps those same instances out of the insert list.
        var employeesToAdd = entities.Where(e => EnsureStartersAreFromPds(e)).Except(employeesToUpdate).ToList();

        if (employeesToAdd.Any())
        {
            _context?.EmployeeUpdates?.AddRange(employeesToAdd);
        }

        if (employeesToUpdate.Any())
        {
            _context?.EmployeeUpdates?.UpdateRange(employeesToUpdate);
        }

        // Inserts and updates are saved together in one SaveChanges call.
        _context?.SaveChanges();

        // Every tracked entry, child records included, is detached after the save, so the context
        // holds no references once the call returns.
        DetachAll();
    }

    public void Add(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return;
        }

        // An existing record goes to Update without the starter check, and Update's result is not
        // passed back to the caller.
        if (Exists(entity.Id))
        {
            Update(entity);
            return;
        }

        if (!EnsureStartersAreFromPds(entity))
        {
            return;
        }

        _context?.EmployeeUpdates?.Add(entity);
        _context?.SaveChanges();
        DetachAll();
    }

    public async Task AddAsync(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return;
        }

        if (Exists(entity.Id))
        {
            await UpdateAsync(entity);
            return;
        }

        if (!EnsureStartersAreFromPds(entity))
        {
            return;
        }

        _context?.EmployeeUpdates?.Add(entity);
        await _context?.SaveChangesAsync();
        DetachAll();
    }

    public async Task AddAsync(IList<EmployeeUpdate> entities)
    {
        if (entities == null || !entities.Any())
        {
            return;
        }

        var employeesToUpdate = entities.Where(e => Exists(e.Id)).ToList();
        var employeesToAdd = entities.Where(e => EnsureStartersAreFromPds(e)).Except(employeesToUpdate).ToList();

        if (employeesToAdd.Any())
        {
            await _context?.EmployeeUpdates?.AddRangeAsync(employeesToAdd);
        }

        if (employeesToUpdate.Any())
        {
            _context?.EmployeeUpdates?.UpdateRange(employeesToUpdate);
        }

        await _context?.SaveChangesAsync();

        DetachAll();
    }

    public void Remove(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return;
        }

        // Get returns an untracked copy with its children; Remove then begins tracking it in the
        // Deleted state.
        var found = Get(entity.Id);

        if (found != null)
        {
            _context?.EmployeeUpdates?.Remove(found);
            _context?.SaveChanges();
        }
    }

    public async Task RemoveAsync(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return;
        }

        var found = await GetAsync(entity.Id);

        if (found != null)
        {
            // Attaches the untracked copy from GetAsync before marking it for deletion.
            _context.Attach(found); 
            _context?.EmployeeUpdates?.Remove(found);
            await _context?.SaveChangesAsync();
        }
    }

    public async Task RemoveAsync(IList<EmployeeUpdate> entities)
    {
        if (entities == null || !entities.Any())
        {
            return;
        }

        List<EmployeeUpdate> foundEntities = new List<EmployeeUpdate>();
        foreach (var e in entities)
        {
            // Fetches each record one at a time; ids with no stored record are skipped.
            var found = await GetAsync(e.Id);

            if (found != null)
            {
                foundEntities.Add(found);
            }
        }

        if (foundEntities.Any())
        {
            _context.AttachRange(foundEntities);
            _context?.EmployeeUpdates?.RemoveRange(foundEntities);
            await _context?.SaveChangesAsync();
        } 
    }

    public async Task RemoveAsync(Guid employeeId)
    {
        // An empty id returns early without querying.
        if (employeeId == Guid.Empty)
        {
            return;
        }

        // This query has no AsNoTracking, so the rows it returns are already tracked before
        // AttachRange.
        var list = await _context.EmployeeUpdates
            .Where(e => e.Id == employeeId)
            .ToListAsync();
        if (list.Any())
        {
            _context.AttachRange(list);
            _context?.EmployeeUpdates?.RemoveRange(list);
            await _context?.SaveChangesAsync();
        }
    }

    public async Task RemoveAsync(IList<Guid> employeeIds)
    {
        if (employeeIds == null)
        {
            return;
        }

        // Matches on LeaverId, not Id. An empty list matches no rows, so nothing is saved.
        var list = await _context.EmployeeUpdates
            .Where(e => employeeIds.Contains(e.LeaverId))
            .ToListAsync();
        if (list.Any())
        {
            _context.AttachRange(list);
            _context?.EmployeeUpdates?.RemoveRange(list);
            await _context?.SaveChangesAsync();
        } 
    }

    public bool Update(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return false;
        }

        _context.EmployeeUpdates.Attach(entity);
        // Update marks the entity graph for saving; entities whose key is set are marked Modified.
        _context.EmployeeUpdates.Update(entity);
        int savedRowCount = _context.SaveChanges();
        DetachAll();

        // SaveChanges counts every row it writes, child rows included, so true means at least one
        // row changed.
        return savedRowCount > 0;
    }

    /// <summary>
    /// Unlike Update, this does not call Attach first, and it returns the raw row count, which is 0
    /// when the entity is null.
    /// </summary>
    public async Task<int> UpdateAsync(EmployeeUpdate entity)
    {
        if (entity == null)
        {
            return 0;
        }

        _context.EmployeeUpdates.Update(entity);
        int savedRowCount = await _context.SaveChangesAsync();
        DetachAll();

        return savedRowCount;
    }

    public IQueryable<EmployeeUpdate> GetByUpdateType(EmployeeUpdateType employeeUpdateType, DateTime? lastUpdated)
    {
        return GetAll()
            .Where(e => e.EmployeeUpdateType == employeeUpdateType)
            .Where(x => !lastUpdated.HasValue || x.LastUpdated >= lastUpdated.Value);
    }

    #region Private Methods
    private void DetachAll()
    {
        // ToList takes a snapshot first, because setting an entry to Detached removes it from the
        // tracker while the entries are being looped over.
        foreach (var entry in _context.ChangeTracker.Entries().ToList())
        {
            entry.State = EntityState.Detached;
        }
    }

    private static bool EnsureStartersAreFromPds(EmployeeUpdate employeeUpdate)
    {
        // Returns true for every non-starter type. A starter passes only when StarterId is not
        // Guid.Empty, so a starter with an empty StarterId returns false.
        return employeeUpdate.EmployeeUpdateType != EmployeeUpdateType.Starter || employeeUpdate.StarterId != Guid.Empty;
    }
    #endregion
}
