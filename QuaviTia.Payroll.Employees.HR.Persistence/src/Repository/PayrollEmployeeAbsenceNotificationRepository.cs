using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repository
{
  /// <summary>
  /// PayrollEmployeeAbsenceNotificationRepository
  /// </summary>
  public class PayrollEmployeeAbsenceNotificationRepository : IPayrollEmployeeAbsenceNotificationRepository
  {
    private readonly IMapper _mapper;
    private readonly ModelContext _dbContext;

    /// <summary>
    /// Initializes a new instance of the <see cref="PayrollEmployeeAbsenceNotificationRepository"/> class
    /// </summary>
    /// <param name="mapper"></param>
    /// <param name="dbContext"></param>
    public PayrollEmployeeAbsenceNotificationRepository(IMapper mapper, ModelContext dbContext)
    {
      _mapper = mapper;
      _dbContext = dbContext;
    }

    /// <summary>
    /// Gets an instance of the entity type
    /// </summary>
    /// <returns></returns>
    public IQueryable<PayrollEmployeeAbsence> GetAll()
    {
      return _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
        .AsNoTracking();
    }

    /// <summary>
    /// Gets an instance of the entity type filtered by expression
    /// </summary>
    /// <param name="exp"></param>
    /// <returns></returns>
    public IQueryable<PayrollEmployeeAbsence> GetAll(Expression<Func<PayrollEmployeeAbsence, bool>> exp)
    {
      // The filter is applied after projection, so the expression is written against
      // PayrollEmployeeAbsence, not the table type.
      return _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
        .Where(exp)
        .AsNoTracking();
    }

    /// <summary>
    /// Gets an instance of the entity type
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public PayrollEmployeeAbsence Get(Guid id)
    {
      return _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
        .FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// Gets an instance of the entity type
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public async Task<PayrollEmployeeAbsence> GetAsync(Guid id)
    {
      // Matching here is on the projected Guid Id, unlike Remove and Update, which compare the raw
      // string column.
      return await _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
        .FirstOrDefaultAsync(x => x.Id == id);
    }

    /// <summary>
    /// Adds an instance of the entity type to the repository cache
    /// </summary>
    /// <param name="entity"></param>
    public void Add(PayrollEmployeeAbsence entity)
    {
      // Stored UUID strings may be in "D" form (hyphenated, e.g.
      // 0f8fad5b-d9cb-469f-a165-70867728950e) or "B" form (the same text in braces). Both sides
      // are lower-cased, so either form in any letter case matches.
      var empUUIDformatD = entity.EmploymentId.ToString("D").ToLowerInvariant();
      var empUUIDformatB = entity.EmploymentId.ToString("B").ToLowerInvariant();
      var employee = _dbContext.SgtblEmployeePersonal
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefault(x => 
          x.ReferenceNavigation.Uuid.ToLower() == empUUIDformatD 
          || x.ReferenceNavigation.Uuid.ToLower() == empUUIDformatB);

      if (employee == null)
      {
        // Skip when the employment cannot be found
        return;
      }

      // map the entity to the table
      var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
      absence.ReferenceNavigation = employee;
      absence.Reference = employee.Reference;

      // add to the table and save changes immediately!
      _dbContext.SgtblEmployeeAbsenceNotification.Add(absence);
      _dbContext.SaveChanges();
    }

    /// <summary>
    /// Removes an instance of the entity type from the repository cache
    /// </summary>
    /// <param name="entity"></param>
    public void Remove(PayrollEmployeeAbsence entity)
    {
      // The Id column is a string that may hold either GUID form, so both lower-cased forms are
      // tried.
      var absenceUUIDformatD = entity.Id.ToString("D").ToLowerInvariant();
      var absenceUUIDformatB = entity.Id.ToString("B").ToLowerInvariant();
      var dto = _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefault(x =>
          x.Id.ToLower() == absenceUUIDformatD || x.Id.ToLower() == absenceUUIDformatB);
      if (dto != null)
      { 
        // Nothing is removed or saved when no row matches.
        _dbContext.SgtblEmployeeAbsenceNotification.Remove(dto);
        _dbContext.SaveChanges();
      }
    }

    /// <summary>
    /// Updates an instance of the entity type in the repository cache
    /// </summary>
    /// <param name="entity"></param>
    public bool Update(PayrollEmployeeAbsence entity)
    {
      var absenceUUIDformatD = entity.Id.ToString("D").ToLowerInvariant();
      var absenceUUIDformatB = entity.Id.ToString("B").ToLowerInvariant();
      // Read without tracking, so the later Update call attaches this instance and marks every
      // column as modified. Values mapped from the incoming entity overwrite the stored row.
      var dto = _dbContext.SgtblEmployeeAbsenceNotification
        .AsNoTracking()
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefault(x =>
          x.Id.ToLower() == absenceUUIDformatD || x.Id.ToLower() == absenceUUIDformatB);
      if (dto != null)
      {
        // map the entity to the table
        var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
        // Copies the mapped values onto the loaded row, so Reference and the navigation come from
        // whatever the mapping produces.
        _mapper.Map(absence, dto);

        _dbContext.SgtblEmployeeAbsenceNotification.Update(dto);
        // True only when at least one row was written. It is false when no matching Id is found.
        return _dbContext.SaveChanges() > 0;
      }

      return false;
    }

    public async Task<int> UpdateActionedStateAsync(string absenceId, bool actionedState)
    {
      // Fetch the entity (with reference table included)
      var entity = await _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefaultAsync(x => x.Id == absenceId);
 
      if (entity != null)
      {
        // The entity is tracked here, so changing the flag is enough for SaveChangesAsync to write
        // it. The return is the number of rows saved, and 0 when the Id is not found.
        entity.Actioned = actionedState;
        return await _dbContext.SaveChangesAsync();
    }

      return 0;
    }

    /// <summary> Adds an instance of the entity type to the repository cache</summary>
    public async Task AddAsync(PayrollEmployeeAbsence entity)
    {
      var empUUIDformatD = entity.EmploymentId.ToString("D").ToLowerInvariant();
      var empUUIDformatB = entity.EmploymentId.ToString("B").ToLowerInvariant();
      var employee = await _dbContext.SgtblEmployeePersonal
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefaultAsync(x =>
          x.ReferenceNavigation.Uuid.ToLower() == empUUIDformatD
          || x.ReferenceNavigation.Uuid.ToLower() == empUUIDformatB);
 
      if (employee == null)
      {
        // Skip when the employment cannot be found
        return;
      }

      // map the entity to the table
      var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
      // Local server time is stamped on import here and in AddRangeAsync. The synchronous Add does
      // not set ImportDate.
      absence.ImportDate = DateTime.Now;
      absence.ReferenceNavigation = employee;
      absence.Reference = employee.Reference;

      // add to the table and save changes immediately!
      _dbContext.SgtblEmployeeAbsenceNotification.Add(absence);
      await _dbContext.SaveChangesAsync();
    }
 
    /// <summary>
    ///  Removes an instance of the entity type in the repository cache by Absence Id
    /// </summary>
    /// <param name="absenceId"></param>
    public async Task<int> RemoveByIdAsync(Guid absenceId)
    {
      var absenceUUIDformatD = absenceId.ToString("D").ToLowerInvariant();
      var absenceUUIDformatB = absenceId.ToString("B").ToLowerInvariant();
 
      var dto = await _dbContext.SgtblEmployeeAbsenceNotification
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefaultAsync(x => 
          x.Id.ToLower() == absenceUUIDformatD
          || x.Id.ToLower() == absenceUUIDformatB);

      if (dto != null)
      {
        _dbContext.SgtblEmployeeAbsenceNotification.Remove(dto);
        // Returns the number of rows saved, and 0 when no absence has that Id.
        return await _dbContext.SaveChangesAsync();
      }
      return 0;
    }
 
    /// <summary>
    /// Removes an instance of the entity type from the repository cache
    /// </summary>
    /// <param name="entity"></param>
    public async Task RemoveAsync(PayrollEmployeeAbsence entity)
    {
      var absenceUUIDformatD = entity.Id.ToString("D").ToLowerInvariant();
      var absenceUUIDformatB = entity.Id.ToString("B").ToLowerInvariant();
      var dto = await _dbContext.SgtblEmployeeAbsenceNotification
 				.Include(x => x.ReferenceNavigation)
        .FirstOrDefaultAsync(x => 
          x.Id.ToLower() == absenceUUIDformatD 
          || x.Id.ToLower() == absenceUUIDformatB);
      if (dto != null)
      { 
        _dbContext.SgtblEmployeeAbsenceNotification.Remove(dto);
        await _dbContext.SaveChangesAsync();
      }
    }
 
    /// <summary>
    /// Updates an instance of the entity type in the repository cache
    /// </summary>
    /// <param name="entity"></param>
    public async Task<int> UpdateAsync(PayrollEmployeeAbsence entity)
    {
      var absenceUUIDformatD = entity.Id.ToString("D").ToLowerInvariant();
      var absenceUUIDformatB = entity.Id.ToString("B").ToLowerInvariant();
      var dto = await _dbContext.SgtblEmployeeAbsenceNotification
        .AsNoTracking()
        .Include(x => x.ReferenceNavigation)
        .FirstOrDefaultAsync(x => 
          x.Id.ToLower() == absenceUUIDformatD
          || x.Id.ToLower() == absenceUUIDformatB);
      if (dto != null)
      {
        // map the entity to the table
        var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
        _mapper.Map(absence, dto);

        _dbContext.SgtblEmployeeAbsenceNotification.Update(dto);
        // Returns the number of rows saved, and 0 when no absence has that Id.
        return await _dbContext.SaveChangesAsync();
      }

      return 0;
    }

    public async Task<IReadOnlyCollection<PayrollEmployeeAbsence>> AddRangeAsync(
    IEnumerable<PayrollEmployeeAbsence> absences)
    {
      if (absences == null)
      {
        return Array.Empty<PayrollEmployeeAbsence>();
      }

      // Null items are dropped before anything else, and an empty result returns an empty array
      // without touching the database.
      var input = absences.Where(a => a != null).ToList();
      if (input.Count == 0)
      {
        return Array.Empty<PayrollEmployeeAbsence>();
      }

      // 1) Preload existing absences (by Id) one time
      var existingSet = await GetExistingAbsenceIdSetAsync(input);

      // 2) Preload employees by EmploymentId once
      var employeesByEmployment = await GetEmployeePersonalsAsync(input);

      // 3) Map & build insertion list
      var toInsert = new List<SgtblEmployeeAbsenceNotification>();
      var added = new List<PayrollEmployeeAbsence>();

      foreach (var domain in input)
      {
        var guidD = domain.Id.ToString("D").ToLowerInvariant();
        var guidB = domain.Id.ToString("B").ToLowerInvariant();

        // Skip if already exists
        if (existingSet.Contains(guidD) || existingSet.Contains(guidB))
        {
          added.Add(domain);   // still report as "received" for callers
          continue;
        }

        var empD = domain.EmploymentId.ToString("D").ToLowerInvariant();
        var empB = domain.EmploymentId.ToString("B").ToLowerInvariant();

        // An in-memory search over the preloaded employees, using the same D/B and lower-case
        // rules as Add.
        var employee = employeesByEmployment
          .FirstOrDefault(e => e.ReferenceNavigation.Uuid.ToLower() == empD
                            || e.ReferenceNavigation.Uuid.ToLower() == empB);

        if (employee == null)
        {
          // Skip rows whose employment cannot be found
          continue;
        }

        var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(domain);
        absence.ImportDate = DateTime.Now;
        absence.ReferenceNavigation = employee;
        absence.Reference = employee.Reference;

        toInsert.Add(absence);
        added.Add(domain);
      }

      // 4) Single-store db save
      if (toInsert.Count > 0)
      {
        _dbContext.SgtblEmployeeAbsenceNotification.AddRange(toInsert);
        // One save for all new rows, so they are written together or the call fails as a whole.
        // When every row is skipped, no save is made.
        await _dbContext.SaveChangesAsync();
      }

      // Return the domain items we accepted (added or already existing)
      return added;
    }

    /// <summary>
    /// Each absence contributes two candidate strings, e.g. 3 absences give 6. The returned set
    /// holds the stored Ids lower-cased, so the caller can test either form.
    /// </summary>
    private async Task<HashSet<string>> GetExistingAbsenceIdSetAsync(IList<PayrollEmployeeAbsence> absences)
    {
      // Match both "D" and "B" formatted GUIDs in lower-case
      var candidateIdsLower = absences
        .SelectMany(a => new[]
        {
          a.Id.ToString("D").ToLowerInvariant(),
          a.Id.ToString("B").ToLowerInvariant()
        })
        .ToList();

      if (candidateIdsLower.Count == 0)
        return new HashSet<string>();

      // Server-side filter + bring back only Ids
      var ids = await _dbContext.SgtblEmployeeAbsenceNotification
        .Where(x => candidateIdsLower.Contains(x.Id.ToLower()))
        .Select(x => x.Id.ToLower())
        .ToListAsync();

      return new HashSet<string>(ids);
    }

    /// <summary>
    /// Returns only employees whose reference UUID matches one of the batch's employment ids in
    /// either form.
    /// </summary>
    private async Task<IList<SgtblEmployeePersonal>> GetEmployeePersonalsAsync(IList<PayrollEmployeeAbsence> absences)
    {
      // Match both "D" and "B" formatted employment GUIDs in lower-case
      var empCandidatesLower = absences
        .SelectMany(a => new[]
        {
          a.EmploymentId.ToString("D").ToLowerInvariant(),
          a.EmploymentId.ToString("B").ToLowerInvariant()
        })
        .Distinct()
        .ToList();

      if (empCandidatesLower.Count == 0)
        return new List<SgtblEmployeePersonal>();

      // ToLower server-side, include reference navigation
      return await _dbContext.SgtblEmployeePersonal
        .Include(x => x.ReferenceNavigation)
        .Where(x => empCandidatesLower.Contains(x.ReferenceNavigation.Uuid.ToLower()))
        .ToListAsync();
    }
  }
}
