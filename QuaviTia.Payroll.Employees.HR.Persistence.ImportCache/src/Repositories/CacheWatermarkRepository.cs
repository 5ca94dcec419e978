/*
 * Stores and reads watermark records keyed by a string Key through an EF Core context's Watermarks
 * set. Reads use AsNoTracking, so the records they return are not tracked by the context. Each
 * write method saves the context as soon as it changes the set, so callers need no separate save
 * step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Application;

namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache.Repositories
{
	public class CacheWatermarkRepository : ICacheWatermarkRepository
	{
		private readonly HrImportCacheDbContext _context;

		public CacheWatermarkRepository(HrImportCacheDbContext context) => _context = context;

		public void Add(IList<Watermark> watermarks) {
			_context?.Watermarks?.AddRange(watermarks);
			_context?.SaveChanges();
		}

		public void Add(Watermark entity) {
			_context?.Watermarks?.Add(entity);
			_context?.SaveChanges();
		}

		public async Task AddAsync(Watermark entity) {
			await _context.Watermarks.AddAsync(entity);
			await _context?.SaveChangesAsync();
		}

		public bool Exists(string key) => _context?.Watermarks
										  	?.AsNoTracking()
										 	.FirstOrDefault(x => x.Key == key) != null;

		public Watermark? Get(string key) => _context?.Watermarks
												  ?.AsNoTracking()
												  .FirstOrDefault(x => x.Key == key);

		public async Task<Watermark?> GetAsync(string key) => await _context?.Watermarks
																?.AsNoTracking()
																.FirstOrDefaultAsync(x => x.Key == key);

		public void Remove(Watermark entity) {
			if (entity == null) {
				return;
			}

			// The stored row is found by Key, not by the passed instance, so a detached Watermark
			// with a matching Key still removes it; a null entity or an unknown key does nothing.
			var existingEntity = _context.Watermarks.FirstOrDefault(x => x.Key == entity.Key);
			if (existingEntity != null) {
				_context.Watermarks.Remove(existingEntity);
				_context.SaveChanges();
			}
		}

		public async Task RemoveAsync(Watermark entity) {
			if (entity == null) {
				return;
			}

			var existingEntity = await _context.Watermarks.FirstOrDefaultAsync(x => x.Key == entity.Key);
			if (existingEntity != null) {
				_context?.Watermarks?.Remove(existingEntity);
				await _context?.SaveChangesAsync();
			}
		}

		/// <summary>
		/// Update marks every property modified, so all columns are written; the result is true
		/// when at least one row was saved.
		/// </summary>
		public bool Update(Watermark entity) {
			_context.Watermarks.Attach(entity);
			_context.Watermarks.Update(entity);
			return _context.SaveChanges() > 0;
		}

		/// <summary>
		/// Returns the raw count from SaveChangesAsync instead of a bool, for example 1 after one
		/// watermark is updated.
		/// </summary>
		public async Task<int> UpdateAsync(Watermark entity) {
			_context.Watermarks.Update(entity);
			return await _context.SaveChangesAsync();
		}
	}
}
