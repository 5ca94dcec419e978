/*
 * Stores and reads EmployeeUpdate records through an Entity Framework Core DbContext, and each
 * write method saves its own changes at once. Lookups go by Guid Id, and the removal methods fetch
 * the record again by that Id so the context deletes the instance it tracks. Most members use
 * null-conditional access on the context and its set, so writes do nothing and reads return null
 * when either is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.ImportCache.Persistence.Repositories
{
    public class CacheEmployeeUpdateRepository : ICacheEmployeeUpdateRepository
    {
        private readonly DbContext _context;

        public CacheEmployeeUpdateRepository(DbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Every entity is added first and then saved in one SaveChanges call, so the whole list is
        /// written together.
        /// </summary>
        public void Add(IList<EmployeeUpdate> entities)
        {
            foreach (EmployeeUpdate entity in entities)
            {
                _context?.EmployeeUpdates?.Add(entity);
            }

            _context?.SaveChanges();
        }

        public void Add(EmployeeUpdate entity)
        {
            _context?.EmployeeUpdates?.Add(entity);
            _context?.SaveChanges();
        }

        public async Task AddAsync(EmployeeUpdate entity)
        {
            _context?.EmployeeUpdates?.Add(entity);
            await _context?.SaveChangesAsync();
        }

        public bool Exists(Guid id)
        {
            // AsNoTracking stops the existence check from attaching the found entity to the
            // context.
            return _context?.EmployeeUpdates?.AsNoTracking().FirstOrDefault(x => x.Id == id) != null;
        }

        public EmployeeUpdate Get(Guid id)
        {
            return _context?.EmployeeUpdates?.FirstOrDefault(x => x.Id == id);
        }

        public IQueryable<EmployeeUpdate> GetAll()
        {
            // The query is deferred and runs only when the caller enumerates it.
            return _context?.EmployeeUpdates?.AsQueryable();
        }

        public async Task<EmployeeUpdate> GetAsync(Guid id)
        {
            return await _context?.EmployeeUpdates?.FirstOrDefaultAsync(x => x.Id == id);
        }

        public void Remove(EmployeeUpdate entity)
        {
            if (entity == null)
            {
                return;
            }

            // The tracked instance with the same Id is deleted, not the caller's object, and an
            // unknown Id leaves the database unchanged.
            EmployeeUpdate existing = Get(entity.Id);
            if (existing != null)
            {
                _context?.EmployeeUpdates?.Remove(existing);
                _context?.SaveChanges();
            }
        }

        public async Task RemoveAsync(EmployeeUpdate entity)
        {
            if (entity == null)
            {
                return;
            }

            // The lookup is synchronous, and only the save is awaited.
            EmployeeUpdate existing = Get(entity.Id);
            if (existing != null)
            {
                _context?.EmployeeUpdates?.Remove(existing);
                await _context?.SaveChangesAsync();
            }
        }

        public bool Update(EmployeeUpdate entity)
        {
            _context.EmployeeUpdates.Attach(entity);
            _context.EmployeeUpdates.Update(entity);
            // Returns true when at least one row was written.
            return _context.SaveChanges() > 0;
        }

        public async Task<int> UpdateAsync(EmployeeUpdate entity)
        {
            _context.EmployeeUpdates.Update(entity);
            // Returns the number of rows written.
            return await _context.SaveChangesAsync();
        }
    }
}
