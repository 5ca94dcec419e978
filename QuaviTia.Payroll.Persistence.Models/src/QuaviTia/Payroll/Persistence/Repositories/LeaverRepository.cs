/*
 * Reads, adds, updates and removes employee detail rows as Leaver models, mapping in both
 * directions with AutoMapper. Lookups match the stored Uuid against the Guid in its bare or braced
 * form. Updates go through UpdateInternal, which loads the tracked row with its personal row and
 * maps the Leaver onto it, leaving the save to the public Update methods. Adds give each new row a
 * Reference one above the current maximum.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Threading.Tasks;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using System.Runtime.InteropServices;

namespace QuaviTia.Payroll.Persistence.Repositories
{
	public class LeaverRepository : ILeaverRepository
	{
		private readonly IMapper _mapper;
		private readonly ModelContext _dbContext;

		public LeaverRepository(IMapper mapper, ModelContext context)
        {
			_mapper = mapper;
			_dbContext = context;
		}

		public Leaver Get(Guid id)
		{
			// The default format has no braces, so rows stored with or without braces match.
			var stringId = id.ToString();

			// The pattern matches any Uuid containing the id text, both "{id}" and "id";
			// SingleOrDefault throws if several rows match and returns null if none does.
			return _dbContext.
			  SgtblEmployeeDetails.
				Where(e => EF.Functions.Like(e.Uuid, $"%{stringId}%")).
				  ProjectTo<Leaver>(_mapper.ConfigurationProvider).SingleOrDefault();
		}

		public void Remove(Leaver entity)
		{
			// ToString("B") gives the braced form, so a row is found whichever way its Uuid was
			// stored.
			var SgEmployee = _dbContext.SgtblEmployeeDetails.
				FirstOrDefault(x => (x.Uuid == entity.Id.ToString()) || (x.Uuid == entity.Id.ToString("B")));

			if (SgEmployee != null)
			{
				_dbContext.SgtblEmployeeDetails.Remove(SgEmployee);
				_dbContext.SaveChanges();
			}
		}

		public bool Update(Leaver entity)
		{

			// False is returned both when no row matches and when saving writes no rows.
			if (!UpdateInternal(entity))
			{
				return false;
			}

			return _dbContext.SaveChanges() > 0;
		}
	
		public async Task<Leaver> GetAsync(Guid id)
		{			
			// This filters on the projected Id rather than on the Uuid text, so matching depends
			// on how the mapping produces Id.
			return await _dbContext.SgtblEmployeeDetails.
				ProjectTo<Leaver>(_mapper.ConfigurationProvider).FirstOrDefaultAsync(x => x.Id == id);
		}
			
		public async Task AddAsync(Leaver entity)
		{
			var x = _mapper.Map<SgtblEmployeeDetails>(entity);

			try
			{
				// The next reference is the highest existing one plus one; for example, references
				// 3 and 7 give 8.
				x.Reference = _dbContext.SgtblEmployeeDetails.
					OrderBy(e => e.Reference).Select(e => e.Reference).Max() + 1;
			}
			catch (Exception)
			{
				// Max over an empty table throws, so an exception with no rows means this is the
				// first employee and it gets reference 1; any other failure is rethrown.
				if (_dbContext.SgtblEmployeeDetails.Count() == 0)
				{
					x.Reference = 1;
				}
				else
				{
					throw;
				}
			}

			await _dbContext.SgtblEmployeeDetails.AddAsync(x);
			await _dbContext.SaveChangesAsync();
		}

		public async Task RemoveAsync(Leaver entity)
		{
			var SgEmployee = await _dbContext.SgtblEmployeeDetails.
				FirstOrDefaultAsync(x => (x.Uuid == entity.Id.ToString()) || (x.Uuid == entity.Id.ToString("B")));

			if (SgEmployee != null)
			{
				_dbContext.SgtblEmployeeDetails.Remove(SgEmployee);
				await _dbContext.SaveChangesAsync();
			}
		}

		public async Task<int> UpdateAsync(Leaver entity)
		{
			if (!UpdateInternal(entity))
			{
				// -1 means no row matched the Id; otherwise the number of rows saved is returned.
				return -1; 
			}

			// Saves the changes mapped by UpdateInternal.
			return await _dbContext.SaveChangesAsync();
		}

		public void Add(Leaver entity)
		{
			var x = _mapper.Map<SgtblEmployeeDetails>(entity);
			// As in AddAsync, the first employee in an empty table gets reference 1.
			x.Reference = _dbContext.SgtblEmployeeDetails.Any() ? _dbContext.SgtblEmployeeDetails.
				OrderBy(e => e.Reference).Select(e => e.Reference).Max() + 1 : 1;

			_dbContext.SgtblEmployeeDetails.Add(x);
			_dbContext.SaveChanges();
		}

		public IQueryable<Leaver> GetAll()
		{
			return _dbContext.SgtblEmployeeDetails.ProjectTo<Leaver>(_mapper.ConfigurationProvider);
		}

		private bool UpdateInternal(Leaver entity)
        {
			// SingleOrDefault throws if both a bare and a braced Uuid row exist for the same Id,
			// and the personal row is loaded so mapped changes to it are tracked.
			var ed = _dbContext.SgtblEmployeeDetails
				.Include(x => x.SgtblEmployeePersonal)
				.SingleOrDefault(e => (e.Uuid == entity.Id.ToString() || (e.Uuid == entity.Id.ToString("B"))));

			if (ed == null) 
			{
				return false;
			}
			
			_mapper.Map(entity, ed);
			
			// The caller saves the mapped changes.
			return true;
		}
	}
}
