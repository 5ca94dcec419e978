/*
 * Stores and reads employee data-transfer history rows, mapping between the
 * SgtblEmployeeDataTransferHistory table and the EmployeeWatermark model with AutoMapper. An
 * employee's watermark is the newest history row with ActionType 0, found by ordering on
 * ActionDate and taking the first match. Adds map the model to a new row and save at once.
 * RemoveAsync first checks through Get that such a watermark exists before deleting.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Persistence.Repositories
{
    public class EmployeeWatermarkRepository : IEmployeeWatermarkRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public EmployeeWatermarkRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public IQueryable<EmployeeWatermark> GetAll()
        {
            return _dbContext.SgtblEmployeeDataTransferHistory.ProjectTo<EmployeeWatermark>(_mapper.ConfigurationProvider);
        }

        public EmployeeWatermark Get(Guid id)
        {
            // Ordering by ActionDate descending makes FirstOrDefault return the latest matching
            // row; for example, rows dated the 1st and the 5th give the one from the 5th. The
            // EmployeeId filter is applied to the projected model, so it is translated back
            // through the mapping.
            var ewm = _dbContext.SgtblEmployeeDataTransferHistory.OrderByDescending(d => d.ActionDate).Where(e => e.ActionType == 0).ProjectTo<EmployeeWatermark>(_mapper.ConfigurationProvider).
                      Where(x => x.EmployeeId == id).FirstOrDefault();
                      
            return ewm; 
        }
        public void Add(EmployeeWatermark entity)
        {
            // With the null-conditional calls, nothing is added or saved if _dbContext is null.
            _dbContext?
                .SgtblEmployeeDataTransferHistory?
                .Add(_mapper.Map<SgtblEmployeeDataTransferHistory>(entity));

            _dbContext?
                .SaveChanges();
        }
        public void Remove(EmployeeWatermark entity)
        {
            throw new NotImplementedException();
        }

        public bool Update(EmployeeWatermark entity)
        {
            throw new NotImplementedException();
        }

        public async Task<EmployeeWatermark> GetAsync(Guid id)
        {
            // Same query as Get, run asynchronously; null is returned when the employee has no
            // ActionType 0 row.
            var ewm = await _dbContext.SgtblEmployeeDataTransferHistory.OrderByDescending(d => d.ActionDate).Where(e => e.ActionType == 0).ProjectTo<EmployeeWatermark>(_mapper.ConfigurationProvider).
                                       Where(x => x.EmployeeId == id).FirstOrDefaultAsync();

            return ewm;
        }

        public async Task AddAsync(EmployeeWatermark entity)
        {
            _dbContext?
                .SgtblEmployeeDataTransferHistory?
                .Add(_mapper.Map<SgtblEmployeeDataTransferHistory>(entity));

            await _dbContext
                .SaveChangesAsync();
        }

        public async Task RemoveAsync(EmployeeWatermark entity)
        {
            // A null entity is ignored rather than causing an exception.
            if (entity == null)
                return;

            // Get runs a synchronous query here; when no ActionType 0 row exists for the employee,
            // nothing is removed.
            if(Get(entity.EmployeeId) != null)
            {
                // The row passed to Remove is a fresh mapping of the entity, not the one Get
                // found, so EF Core marks it deleted by the key values the mapping copies.
                _dbContext?
                    .SgtblEmployeeDataTransferHistory?
                    .Remove(_mapper.Map<SgtblEmployeeDataTransferHistory>(entity));

                await _dbContext?
                    .SaveChangesAsync();
            }            
        }

        public async Task<int> UpdateAsync(EmployeeWatermark entity)
        {
            throw new NotImplementedException();
        }
    }
}
