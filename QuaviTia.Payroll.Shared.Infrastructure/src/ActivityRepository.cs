/*
 * Stores, lists and deletes Activity records in the SgtblActivity table, converting between rows
 * and domain objects with AutoMapper. Writes save at once; GetAll returns a deferred query.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class ActivityRepository : IActivityRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;
        public ActivityRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }
        public async Task AddAsync(Activity entity)
        {
            var result = _mapper.Map<Activity, SgtblActivity>(entity);
            await _dbContext.SgtblActivity.AddAsync(result);
            await _dbContext.SaveChangesAsync();
        }
        public IQueryable<Activity> GetAll()
        {
            // ProjectTo puts the mapping into the query, so callers can filter before rows are
            // read.
            return _dbContext.SgtblActivity.ProjectTo<Activity>(_mapper.ConfigurationProvider);
        }
        public async Task RemoveAsync(Activity entity)
        {
            // Rows are found by all five values, with Lock compared as its integer; only the first
            // match is removed when several are equal.
            var result = await _dbContext.SgtblActivity.FirstOrDefaultAsync(x =>
                x.MachineName == entity.MachineName
                && x.OsUserName == entity.OsUserName
                && x.UserName == entity.UserName
                && x.Activity == (int)entity.Lock && x.Reference == entity.Reference);

            // No match leaves the table as it is and saves nothing.
            if (result != null)
            {
                _dbContext.SgtblActivity.Remove(result);
                await _dbContext.SaveChangesAsync();
            }
        }
    }
}
