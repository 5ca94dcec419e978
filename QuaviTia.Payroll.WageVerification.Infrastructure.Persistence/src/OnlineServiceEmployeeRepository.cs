using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

using System;
using System.Linq;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// Represents a query "builder" for querying queries for Service Employee Information.
    /// </summary>
    /// <seealso cref="IOnlineServiceEmployeeRepository"/>
    public class OnlineServiceEmployeeRepository : IOnlineServiceEmployeeRepository
    {
        /// <summary>
        /// Used for mapping the DB response to the <see cref="ServiceEmployeeDetails"/> object.
        /// </summary>
        private readonly IMapper _mapper;

        /// <summary>
        /// Online Service Payroll Database ORM.
        /// </summary>
        private readonly ModelContext _dbContext;

        public OnlineServiceEmployeeRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }
    
        /// <summary>
        /// Gets all the Service Employee Reference information.
        /// </summary>
        public IQueryable<ServiceEmployeeDetails> GetAll()
        {
            // The projection stays deferred, so filters added by callers are translated into the
            // same SQL query.
            return _dbContext.SgtblEmployeeDetails.ProjectTo<ServiceEmployeeDetails>
                (_mapper.ConfigurationProvider);
        }

        /// <summary>
        /// Gets the service employees with the specified opt in status.
        /// </summary>
        public IQueryable<ServiceEmployeeDetails> WithOptInStatus(bool optInStatus)
        {
            // Composes on GetAll, so the opt-in test runs in the database rather than in memory.
            return GetAll().Where(ee => ee.WvOptIn == optInStatus);
        }

        /// <summary>
        /// This method is not supported.
        /// </summary>
        public ServiceEmployeeDetails Get(Guid id)
        {
            // Lookup by id is not offered; callers filter GetAll or WithOptInStatus instead.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This method is not supported.
        /// </summary>
        public System.Threading.Tasks.Task<ServiceEmployeeDetails> GetAsync(Guid id)
        {
            throw new NotSupportedException();
        }
    }    
}
