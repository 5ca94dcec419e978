/*
 * Reads tax parameters from the database as TaxParameters domain objects. GetAll is the member
 * that reaches the data. It takes the SgtblTaxParameters set from the injected ModelContext and
 * projects it through the mapping configuration of the injected IMapper. It returns a query that
 * callers compose and run themselves.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using TaxParameters = QuaviTia.Payroll.Domain.Core.Model.TaxParameters;

namespace QuaviTia.Payroll.Persistence.Repositories
{
    public class TaxParametersRepository : ITaxParametersRepository
    {
        /// <summary>
        /// Its ConfigurationProvider must hold a map from the element type of SgtblTaxParameters to
        /// TaxParameters, or the projection fails.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public TaxParametersRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public void Add(TaxParameters entity)
        {
            throw new NotImplementedException();
        }

        public Task AddAsync(TaxParameters entity)
        {
            throw new NotImplementedException();
        }

        public TaxParameters Get(Guid id)
        {
            throw new NotImplementedException();
        }

        public IQueryable<TaxParameters> GetAll()
        {
            // ProjectTo turns the mapping into a Select expression that EF Core translates to SQL,
            // so only mapped columns are read. Nothing executes until the caller enumerates, and
            // filters the caller adds are translated as well.
            return _dbContext.SgtblTaxParameters.ProjectTo<TaxParameters>(_mapper.ConfigurationProvider);
        }

        public Task<TaxParameters> GetAsync(Guid id)
        {
            throw new NotImplementedException();
        }

        public void Remove(TaxParameters entity)
        {
            throw new NotImplementedException();
        }

        public Task RemoveAsync(TaxParameters entity)
        {
            throw new NotImplementedException();
        }

        public bool Update(TaxParameters entity)
        {
            throw new NotImplementedException();
        }

        public Task<int> UpdateAsync(TaxParameters entity)
        {
            throw new NotImplementedException();
        }
    }
}
