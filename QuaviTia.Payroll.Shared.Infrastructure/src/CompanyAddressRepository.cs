/*
 * Exposes SgtblCompanyAddress rows as Company objects through the AutoMapper configuration, which
 * holds the CompanyAddressProfile mapping. GetAll is the read path: it returns a deferred query
 * that the database runs only when the caller enumerates it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class CompanyAddressRepository : ICompanyAddressRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        /// <summary>
        /// Both dependencies come from the caller; the context is held, not disposed, by this
        /// repository.
        /// </summary>
        public CompanyAddressRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public IQueryable<Company> GetAll()
        {
            // ProjectTo turns the mapping into the query's select, so only mapped columns are read
            // and the results are not tracked.
            return _dbContext.SgtblCompanyAddress.ProjectTo<Company>(_mapper.ConfigurationProvider);
        }

        public Company Get(Guid id)
        {
            throw new NotImplementedException();
        }
        public void Add(Company entity)
        {
            throw new NotImplementedException();
        }

        public void Remove(Company entity)
        {
            throw new NotImplementedException();
        }

        public bool Update(Company entity)
        {
            throw new NotImplementedException();
        }

        public async Task<Company> GetAsync(Guid id)
        {
            throw new NotImplementedException();
        }

        public async Task AddAsync(Company entity)
        {
            throw new NotImplementedException();
        }

        public async Task RemoveAsync(Company entity)
        {
            throw new NotImplementedException();
        }

        public async Task<int> UpdateAsync(Company entity)
        {
            throw new NotImplementedException();
        }
    }
}
