namespace QuaviTia.Payroll.Employees.HR.Persistence.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.EntityFrameworkCore;
    using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
    using QuaviTia.Payroll.Employees.HR.Domain;
    using QuaviTia.Payroll.Employees.HR.Persistence.ImportCache;

    /// <summary>
    /// Repository for accessing and managing employee absence data stored in the HR import cache database with 
    /// asynchronous CRUD operations and specialized query methods.
    /// </summary>
    public class CacheEmployeeAbsenceRepository : ICacheEmployeeAbsenceRepository
    {
        #region Data Members

        private readonly HrImportCacheDbContext _dbContext;

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheEmployeeAbsenceRepository"/> class with the specified database context.
        /// </summary>
        /// <param name="context">HR import cache database context used for accessing cached employee absence data.</param>
        public CacheEmployeeAbsenceRepository(HrImportCacheDbContext context)
        {
            _dbContext = context;
        }

        #endregion Constructors

        #region Interface functions : IRepository<CacheEmployeeAbsence, Guid>

        /// <summary>
        /// Adds a new employee absence entity to the import cache.
        /// </summary>
        /// <param name="entity">Employee absence entity to be cached.</param>
        public void Add(CacheEmployeeAbsence entity)
        {
            _dbContext?.EmployeeAbsence?.Add(entity);

            _dbContext?.SaveChanges();
        }

        /// <summary>
        /// Adds a new employee absence entity to the import cache asynchronously.
        /// </summary>
        /// <param name="entity">Employee absence entity to be cached.</param>
        public async Task AddAsync(CacheEmployeeAbsence entity)
        {
            _dbContext?.EmployeeAbsence?.Add(entity);

            await _dbContext?.SaveChangesAsync();
        }

        /// <summary>
        /// Inserts multiple employee absences in a single save operation.
        /// Groups by <see cref="CacheEmployeeAbsence.Id"/> first so that
        /// duplicate ids in the incoming batch collapse to a single row.
        /// </summary>
        /// <param name="absences">The absences to insert.</param>
        /// <returns>
        /// Task representing the async batch operation.
        /// </returns>
        public async Task AddRangeAsync(IEnumerable<CacheEmployeeAbsence> absences)
        {
            // A null batch is treated as nothing to add rather than raising an error.
            if (absences == null)
            {
                return;
            }

            // Dedupe the incoming batch on Id first so that duplicates in the
            // same call don't trip EF's primary key uniqueness invariant.
            var batch = absences
                .Where(a => a != null && a.Id != Guid.Empty)
                .GroupBy(a => a.Id)
                .Select(g => g.First())
                .ToList();

            // The input may be non-null yet hold only null entries or empty ids. Those are dropped
            // by the filter above, and returning here avoids a pointless query and save.
            if (batch.Count == 0)
            {
                return;
            }

            // Only add absences that don't already exist by primary key.
            var incomingIds = batch.Select(a => a.Id).ToList();
            // One query fetches only the ids already stored among this batch, so existing rows are
            // skipped rather than causing a primary key conflict on save. Ids are checked against
            // the store only, not against entities already tracked by this context.
            var existingIds = await _dbContext.EmployeeAbsence
                .Where(e => incomingIds.Contains(e.Id))
                .Select(e => e.Id)
                .ToListAsync();

            // Filters on the deduplicated batch, so each id is inserted at most once. For example,
            // an input of ids A, A, B with B already stored gives a batch of A and B and inserts
            // only A.
            var toInsert = batch.Where(a => !existingIds.Contains(a.Id)).ToList();
            if (toInsert.Count == 0)
            {
                return;
            }

            // All new rows go in one SaveChanges call, so the batch is stored together or, if
            // saving fails, not at all.
            await _dbContext.EmployeeAbsence.AddRangeAsync(toInsert);
            await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Clears all cached employee absences from the underlying database.
        /// </summary>
        /// <returns>
        /// Task representing the asynchronous clear operation.
        /// </returns>
        public async Task ClearAllEmployeeAbsencesAsync()
        {
            if (_dbContext?.EmployeeAbsence != null)
            {
                // Passing the set itself loads every row into the context before marking each one
                // deleted, so memory and time grow with the number of cached absences.
                _dbContext.EmployeeAbsence.RemoveRange(_dbContext.EmployeeAbsence);
                await _dbContext.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Gets the count of all cached employee absences in the database.
        /// </summary>
        /// <returns>
        /// Task representing the asynchronous operation that returns the count.
        /// </returns>
        public async Task<int> CountAsync()
        {
            if (_dbContext?.EmployeeAbsence != null)
            {
                // Counts on the database side without loading any entities.
                return await _dbContext.EmployeeAbsence.CountAsync();
            }

            // Reached only when no context or set is present. In that case an empty cache and a
            // missing one both report zero.
            return 0;
        }

        /// <summary>
        /// Retrieves a cached employee absence by its unique identifier.
        /// </summary>
        /// <param name="id">Unique identifier of the employee absence entity.</param>
        /// <returns>
        /// The cached <see cref="CacheEmployeeAbsence"/> entity or null if not found.
        /// </returns>
        public CacheEmployeeAbsence Get(Guid id)
        {
            // Find checks entities already tracked by this context before querying the database,
            // so it may return an in-memory instance with unsaved changes.
            return _dbContext?.EmployeeAbsence?.Find(id);
        }

        /// <summary>
        /// Retrieves all cached employee absences from the import cache.
        /// </summary>
        /// <returns>
        /// Query that returns cached <see cref="CacheEmployeeAbsence"/> entities.
        /// </returns>
        public IQueryable<CacheEmployeeAbsence> GetAll()
        {
            // Returns a deferred query bound to this context. It runs only when enumerated and
            // must be used while the context is alive.
            return _dbContext?.EmployeeAbsence?.AsQueryable();
        }

        /// <summary>
        /// Retrieves a cached employee absence by its unique identifier.
        /// </summary>
        /// <param name="id">Unique identifier of the employee absence entity.</param>
        /// <returns>
        /// Task representing the asynchronous operation that returns the requested <see cref="CacheEmployeeAbsence"/> entity.
        /// </returns>
        public async Task<CacheEmployeeAbsence> GetAsync(Guid id)
        {
            return await _dbContext.EmployeeAbsence.FindAsync(id);
        }

        /// <summary>
        /// Removes a cached employee absence entity from the import cache.
        /// </summary>
        /// <param name="entity">Employee absence entity to be removed.</param>
        public void Remove(CacheEmployeeAbsence entity)
        {
            if (entity == null) return;

            // Looks up the stored row by id so that a detached or stale instance passed by the
            // caller can still be removed. An id that is not stored is silently ignored.
            var existingEntity = _dbContext.EmployeeAbsence.FirstOrDefault(x => x.Id == entity.Id);
            if (existingEntity != null)
            {
                _dbContext?.EmployeeAbsence?.Remove(existingEntity);
                _dbContext?.SaveChanges();
            }
        }

        /// <summary>
        /// Removes a cached employee absence entity from the import cache asynchronously.
        /// </summary>
        /// <param name="entity">Employee absence entity to be removed.</param>
        public async Task RemoveAsync(CacheEmployeeAbsence entity)
        {
            if (entity == null) return;

            // This lookup runs synchronously even though the method is async. Only the save that
            // follows is awaited.
            var existingEntity = _dbContext.EmployeeAbsence.FirstOrDefault(x => x.Id == entity.Id);
            if (existingEntity != null)
            {
                _dbContext?.EmployeeAbsence?.Remove(existingEntity);
                await _dbContext?.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Updates an existing cached employee absence entity in the database import cache.
        /// </summary>
        /// <param name="entity">Employee absence entity containing updated values.</param>
        /// <returns>
        /// Boolean result of the update operation.
        /// </returns>
        public bool Update(CacheEmployeeAbsence entity)
        {
            // Attach the entity to the context and mark it as modified
            _dbContext?.EmployeeAbsence?.Attach(entity);
            // Update marks every property as modified, so all columns are written, not only the
            // ones that changed.
            _dbContext?.EmployeeAbsence?.Update(entity);

            // Returns true when at least one row was written. If no context is present, the lifted
            // comparison of null with zero gives false.
            return _dbContext?.SaveChanges() > 0;
        }

        /// <summary>
        /// Updates an existing cached employee absence entity in the database asynchronously.
        /// </summary>
        /// <param name="entity">Employee absence entity containing updated values.</param>
        /// <returns>
        /// Task representing the asynchronous operation that returns the number of state entries written to the database.
        /// </returns>
        public async Task<int> UpdateAsync(CacheEmployeeAbsence entity)
        {
            // Mark the entity as modified
            _dbContext?.EmployeeAbsence?.Update(entity);

            // Returns the number of state entries saved, which is 0 when no changes are written.
            return await _dbContext?.SaveChangesAsync();
        }

        #endregion Interface functions : IRepository<CacheEmployeeAbsence, Guid>
    }
}
