/*
 * Stores, reads, updates and removes cached employee absence records through an Entity Framework
 * Core context. Every write is committed at once with SaveChanges or SaveChangesAsync, so each
 * call is its own save. All methods work on the context's EmployeeAbsence set.
 */
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.ImportCache.Persistence;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Persistence.Repository
{
    public class CacheEmployeeAbsenceRepository : ICacheEmployeeAbsenceRepository
    {
        private readonly IMapper _mapper;
        private readonly QuaviTia.ImportCache.Persistence.DbContext _dbContext;

        public CacheEmployeeAbsenceRepository(IMapper mapper, QuaviTia.ImportCache.Persistence.DbContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public void Add(CacheEmployeeAbsence entity)
        {
            _dbContext.EmployeeAbsence?.Add(entity);
            _dbContext?.SaveChanges();
        }

        public async Task AddAsync(CacheEmployeeAbsence entity)
        {
            _dbContext.EmployeeAbsence?.Add(entity);
            await _dbContext?.SaveChangesAsync();
        }

        public async Task ClearAllEmployeeAbsencesAsync()
        {
            // Passes the whole set to RemoveRange, which loads every stored row as a tracked
            // entity, then deletes them all in one save.
            _dbContext.EmployeeAbsence?.RemoveRange(_dbContext.EmployeeAbsence);
            await _dbContext?.SaveChangesAsync();
        }

        public CacheEmployeeAbsence Get(Guid id)
        {
            // Find returns an entity the context already tracks without querying the database, and
            // returns null when no row has the key.
            return _dbContext?.EmployeeAbsence?.Find(id);
        }

        public IQueryable<CacheEmployeeAbsence> GetAll()
        {
            // Returns a deferred query: nothing runs until the caller enumerates it, so the
            // context must still be alive then.
            return _dbContext.EmployeeAbsence?.AsQueryable();
        }

        public async Task<CacheEmployeeAbsence> GetAsync(Guid id)
        {
            return await _dbContext.EmployeeAbsence.FindAsync(id);
        }

        public void Remove(CacheEmployeeAbsence entity)
        {
            if (entity == null)
            {
                return;
            }
            // Looks up the stored instance by Id so that a detached copy from the caller is not
            // removed directly; an entity with no stored row is ignored.
            CacheEmployeeAbsence retVal = Get(entity.Id);
            if (retVal != null)
            {
                _dbContext?.EmployeeAbsence?.Remove(retVal);
                _dbContext?.SaveChanges();
            }
        }

        public async Task RemoveAsync(CacheEmployeeAbsence entity)
        {
            if (entity == null)
            {
                return;
            }
            CacheEmployeeAbsence retVal = Get(entity.Id);
            if (retVal != null)
            {
                _dbContext?.EmployeeAbsence?.Remove(retVal);
                await _dbContext?.SaveChangesAsync();
            }
        }

        public bool Update(CacheEmployeeAbsence entity)
        {
            _dbContext.EmployeeAbsence.Attach(entity);
            _dbContext.EmployeeAbsence.Update(entity);
            // True only when the save wrote at least one row.
            return _dbContext.SaveChanges() > 0;
        }

        public async Task<int> UpdateAsync(CacheEmployeeAbsence entity)
        {
            _dbContext.EmployeeAbsence?.Update(entity);
            // Returns the number of rows the save wrote.
            return await _dbContext.SaveChangesAsync();
        }
    }
}
