/*
 * Reads and updates employee detail rows through EF Core. Reads project rows to EmployeeUpdate
 * with the AutoMapper configuration, and writes map an EmployeeUpdate back onto a tracked row. A
 * row is found by its Uuid text, which may be stored with or without curly braces, so each lookup
 * tests both forms. Reads use no tracking. Updates load the row with its personal and bank-account
 * rows, copy the entity onto it and save at once.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Persistence.Repositories
{
    public class EmployeeUpdateRepository : IEmployeeUpdateRepository
    {
        private readonly IMapper _mapper;
		private readonly ModelContext _dbContext;		
        public EmployeeUpdateRepository(IMapper mapper, ModelContext dbContext)
        {
			_mapper = mapper;
			_dbContext = dbContext;
		}
        public IQueryable<EmployeeUpdate> GetAll()
        {
			// The query stays deferred, so callers can add filters before it runs, and the
			// projection selects only the columns EmployeeUpdate needs.
			return _dbContext.SgtblEmployeeDetails.ProjectTo<EmployeeUpdate>(_mapper.ConfigurationProvider);
		}

        public EmployeeUpdate Get(Guid id)
        {
			// Ignore any curly braces
			string guid = id.ToString().ToLowerInvariant().Replace("{","").Replace("}","");
			// Like(guid, x.Uuid) uses the stored Uuid as the pattern, so a Uuid without wildcards
			// matches only its own text; testing both the bare and braced forms finds a row stored
			// in braces when the Guid text has none.
			string guidWithBrackets = "{" + guid + "}";

			return _dbContext.SgtblEmployeeDetails.Where(x => EF.Functions.Like(guid, x.Uuid) || EF.Functions.Like(guidWithBrackets, x.Uuid)).AsNoTracking().ProjectTo<EmployeeUpdate>(_mapper.ConfigurationProvider).FirstOrDefault();
		}
		
		public async Task<EmployeeUpdate> GetAsync(Guid id)
        {
			// Guid.ToString() already gives the bare lowercase form, so no braces need stripping
			// before the braced variant is built.
			string guid = id.ToString().ToLowerInvariant();
			string guidWithBrackets = "{" + guid + "}";

			return await _dbContext.SgtblEmployeeDetails.Where(x => EF.Functions.Like(guid, x.Uuid) || EF.Functions.Like(guidWithBrackets,x.Uuid)).AsNoTracking().ProjectTo<EmployeeUpdate>(_mapper.ConfigurationProvider).FirstOrDefaultAsync();
		}        

        public void Add(EmployeeUpdate entity)
        {
			throw new NotImplementedException();
		}
        
		public void Remove(EmployeeUpdate entity)
        {
			throw new NotImplementedException();
		}

        public bool Update(EmployeeUpdate entity)
        {
			// Ignore any curly braces
			string guid = entity.EmploymentId.ToString().ToLowerInvariant().Replace("{", "").Replace("}", "");
			string guidWithBrackets = "{" + guid + "}";


			// The personal and bank-account rows are loaded and tracked with the detail row, so
			// values the mapping copies onto them are saved by the same SaveChanges call.
			var ed = _dbContext.SgtblEmployeeDetails
				.Include(e => e.SgtblEmployeePersonal)
				.Include(e => e.SgtblEmployeeBankAccount)
				.FirstOrDefault(x => EF.Functions.Like(guid, x.Uuid) || EF.Functions.Like(guidWithBrackets, x.Uuid));

			if (ed == null)
			{
				// False means no row matched; otherwise the result says whether SaveChanges wrote
				// at least one row.
				return (false);
			}

			_mapper.Map(entity, ed);
			return _dbContext.SaveChanges() > 0;
		}
        public Task AddAsync(EmployeeUpdate entity)
        {
			throw new NotImplementedException();
		}
        public Task RemoveAsync(EmployeeUpdate entity)
        {
			throw new NotImplementedException();
		}

        public async Task<int> UpdateAsync(EmployeeUpdate entity)
        {
			// Ignore any curly braces
			string guid = entity.EmploymentId.ToString().ToLowerInvariant().Replace("{", "").Replace("}", "");
			string guidWithBrackets = "{" + guid + "}";

			var ed = _dbContext.SgtblEmployeeDetails
				.Include(e => e.SgtblEmployeePersonal)
				.Include(e => e.SgtblEmployeeBankAccount)
				.FirstOrDefault(x => EF.Functions.Like(guid, x.Uuid) || EF.Functions.Like(guidWithBrackets, x.Uuid));

			if (ed == null)
			{
				// -1 marks a missing row, so callers can tell it apart from 0, which means the row
				// was found but nothing was written.
				return (-1);
			}

			_mapper.Map(entity, ed);
			return (await _dbContext.SaveChangesAsync());
		}
    }
}
