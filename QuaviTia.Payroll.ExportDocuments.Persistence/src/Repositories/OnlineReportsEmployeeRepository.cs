namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    using AutoMapper;
    using Domain.Interfaces;
    using Domain.Model;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.Logging;
    using System;
    using System.Linq;
    using QuaviTia.Payroll.Persistence.Models;
    using QuaviTia.Payroll.Persistence.Repositories;

    /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}" />
    /// <inheritdoc cref="IOnlineReportsEmployeeRepository" />
    /// <summary>
    /// Online Reports Employee Repository.
    /// </summary>
    public class OnlineReportsEmployeeRepository : BaseRepository<OnlineReportsEmployee, int,
        SgtblEmployeeDetails>, IOnlineReportsEmployeeRepository
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineReportsEmployeeRepository" /> class.
        /// </summary>
        /// <param name="mapper">The mapper.</param>
        /// <param name="dbContext">The database context.</param>
        /// <param name="logger">The logger.</param>
        public OnlineReportsEmployeeRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper,
            dbContext, logger)
        {
        }

        #endregion

        #region PROPERTIES

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.Include" />
        public override IQueryable<SgtblEmployeeDetails> Include => _dbContext.SgtblEmployeeDetails
            .Include(x => x.SgtblEmployeePersonal)
            .Include(x => x.SgtblEmployeeDocumentHosting);

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.PrimaryTable" />
        public override DbSet<SgtblEmployeeDetails> PrimaryTable => _dbContext.SgtblEmployeeDetails;

        #endregion

        #region METHODS

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.EntitySearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>> EntitySearchPredicate(OnlineReportsEmployee details) => dbTable => dbTable.Reference == details.Reference;

        /// <inheritdoc cref="BaseRepository{TDomain, TKeyType, TDatabase}.ParameterSearchPredicate" />
        public override System.Linq.Expressions.Expression<Func<SgtblEmployeeDetails, bool>>
            ParameterSearchPredicate(int keyValue) => (dbTable => dbTable.Reference == keyValue);

        #endregion
    }
}
