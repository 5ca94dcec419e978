using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using System.Linq.Expressions;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    /// <summary>
    /// <see langword="class"/> OnlineReportsEmployeeRepository Concrete implementation of IOnlineReportsEmployeeRepository and BaseRepository.
    /// It is used for providing an abstract way of accessing OnlineReportsEmployee.
    /// </summary>
    /// <remarks>This concrete HR repository will interact with the underlying persistence database using Entity Framework Core.</remarks>
    public class OnlineReportsEmployeeRepository :
                            BaseRepository<OnlineReportsEmployee, int, SgtblEmployeeDetails>,
                            IOnlineReportsEmployeeRepository
    {
        /// <summary>Constructor
        /// <param name="mapper">The AutoMapper services</param>
        /// <param name="dbContext">The model context</param>
        ///<param name="logger">Logger service</param>
        /// </summary>
        public OnlineReportsEmployeeRepository(IMapper mapper,
            ModelContext dbContext,
            ILogger logger) 
            : base(mapper, dbContext, logger)
        { }

        /// <summary>
        /// Both navigations are eagerly loaded on every query built from Include, so callers get
        /// personal and document-hosting details without lazy loading.
        /// </summary>
        public override IQueryable<SgtblEmployeeDetails> Include =>
            _dbContext.SgtblEmployeeDetails
            .Include(x => x.SgtblEmployeePersonal)
            .Include(x => x.SgtblEmployeeDocumentHosting);

        /// <summary>
        /// Lookups through PrimaryTable skip the Include above, so related records are not loaded
        /// with them.
        /// </summary>
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        /// <summary>
        /// Entity identity is based only on Reference, so two domain objects with the same
        /// Reference resolve to the same row.
        /// </summary>
        public override Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(OnlineReportsEmployee details) => dbTable => dbTable.Reference == details.Reference;
        
        /// <summary>
        /// The key value is matched against Reference, the same column EntitySearchPredicate uses.
        /// </summary>
        public override Expression<Func<SgtblEmployeeDetails, bool>> ParameterSearchPredicate(int keyValue) => dbTable => dbTable.Reference == keyValue;

    }
}
