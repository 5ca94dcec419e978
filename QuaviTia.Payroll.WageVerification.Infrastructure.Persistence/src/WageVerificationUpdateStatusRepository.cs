using AutoMapper;
using AutoMapper.QueryableExtensions;
using LinqBuilder;
using LinqBuilder.Core;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;
using System.Linq;
using EmployeeUpdateStatus = QuaviTia.Payroll.WageVerification.Domain.EmployeeUpdateStatus;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// Provides the ability to get data from the Payroll Database based on a series of specifications.
    /// <example>This example demonstrates how the repository should be used.
    /// <code>
    /// var employeeUpdateStatuses = new WageVerificationUpdateStatusRepository(_mapper, _dbContext)
    ///     .WithEmployeeReference(employee.Reference)
    ///     .WithinPayRange(start, end);
    /// </code>
    /// </example>
    /// </summary>
    /// <seealso cref="IWageVerificationUpdateStatusRepository"/>
    public class WageVerificationUpdateStatusRepository : IWageVerificationUpdateStatusRepository
    {
        /// <summary>
        /// Used to map from <see cref="SgtblUpdateStatus"/> to <see cref="EmployeeUpdateStatus"/>
        /// </summary>
        private readonly IMapper _mapper;

        private readonly ModelContext _dbContext;
       
        /// <summary>
        /// Cached specifications, allows us to specify multiple specifications.
        /// </summary>        
        private readonly ISpecification<SgtblUpdateStatus> _specification;

        public WageVerificationUpdateStatusRepository(IMapper mapper, ModelContext context)
        {            
            _mapper = mapper;
            _dbContext = context;
        }

        /// <summary>
        /// The field is always null here, so the passed specification is stored as it is; combining
        /// happens in BuildSpecification.
        /// </summary>
        private WageVerificationUpdateStatusRepository(IMapper mapper, ModelContext context, ISpecification<SgtblUpdateStatus> specification)
        {
            _mapper = mapper;
            _dbContext = context;
            
            if (_specification == null)
                _specification = specification;
            else
                _specification = _specification.And(specification);
        }

        /// <summary>
        /// Concatenates additional specifications or if one is not specified then just return it.
        /// </summary>
        private ISpecification<SgtblUpdateStatus> BuildSpecification(ISpecification<SgtblUpdateStatus> specification)
        {
            // Returns a combined specification and leaves this instance untouched, so chained
            // calls each produce a new repository.
            return _specification == null ? specification : _specification.And(specification);
        }

        /// <summary>
        /// Gets all the queried update statuses.
        /// </summary>
        public IQueryable<EmployeeUpdateStatus> GetAll()
        {
            var employeeUpdateStatusQuerySet = _dbContext
                .SgtblUpdateStatus
                .AsNoTracking();
                

            // Perform the filtering.
            if (_specification != null)
            {
                // Ordering by PeriodStart only happens when a filter is set, so an unfiltered
                // GetAll has no guaranteed order.
                employeeUpdateStatusQuerySet = employeeUpdateStatusQuerySet
                    .ExeSpec(_specification)
                    .OrderBy(e => e.PeriodStart);
            }
                

            // Stays deferred as IQueryable, so each enumeration runs the query again against the
            // same context.
            return employeeUpdateStatusQuerySet
                .ProjectTo<EmployeeUpdateStatus>(_mapper.ConfigurationProvider);
        }


        /// <summary>
        /// Applies an employee's reference number to the data set.
        /// </summary>
        /// <returns><see cref="IWageVerificationUpdateStatusRepository"/></returns>
        public IWageVerificationUpdateStatusRepository WithEmployeeReference(int reference)
        {
            // Matches the Reference column directly, with no join to employee details.
            return new WageVerificationUpdateStatusRepository(_mapper, _dbContext, BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.Reference == reference)));
        }

        /// <summary>
        /// Applies a and pay date range to the data set.
        /// </summary>
        /// <returns><see cref="IWageVerificationUpdateStatusRepository"/></returns>
        public IWageVerificationUpdateStatusRepository WithinPayRange(System.DateTime start, System.DateTime end)
        {
            // Keeps periods that overlap the range, inclusive at both ends; for example, a period
            // from 25 March to 24 April is kept for a range of 1 to 30 April.
            return new WageVerificationUpdateStatusRepository(_mapper, _dbContext,
                BuildSpecification(new Specification<SgtblUpdateStatus>(x => x.PeriodStart <= end && x.PeriodEnd >= start)));
        }
    }
}
