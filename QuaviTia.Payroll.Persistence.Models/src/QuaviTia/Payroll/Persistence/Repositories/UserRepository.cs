/*
 * Reads users from the database as User domain objects. GetAll projects the SgtblUserNames set of
 * the injected ModelContext through the injected IMapper's configuration and returns an unexecuted
 * query. The context must therefore still be alive when that query is enumerated.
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
using User = QuaviTia.Payroll.Domain.Core.Model.User;

namespace QuaviTia.Payroll.Persistence.Repositories
{
    public class UserRepository : IUserRepository
    {
        private readonly IMapper _mapper;
        /// <summary>
        /// Held for the repository's lifetime, and every query returned by GetAll runs against this
        /// same context instance.
        /// </summary>
        private readonly ModelContext _dbContext;

        public UserRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public IQueryable<User> GetAll()
        {
            // ProjectTo needs a configured map from the SgtblUserNames element type to User. It
            // builds an expression EF Core converts to SQL, so callers can add Where or Take
            // before any rows are fetched.
            return _dbContext.SgtblUserNames.ProjectTo<User>(_mapper.ConfigurationProvider);
        }

        public User Get(Guid id)
        {
            throw new NotImplementedException();
        }

        public void Add(User entity)
        {
            throw new NotImplementedException();
        }

        public void Remove(User entity)
        {
            throw new NotImplementedException();
        }

        public bool Update(User entity)
        {
            throw new NotImplementedException();
        }

        public async Task<User> GetAsync(Guid id)
        {
            throw new NotImplementedException();
        }

        public async Task AddAsync(User entity)
        {
            throw new NotImplementedException();
        }

        public async Task RemoveAsync(User entity)
        {
            throw new NotImplementedException();
        }

        public async Task<int> UpdateAsync(User entity)
        {
            throw new NotImplementedException();
        }
    }
}
