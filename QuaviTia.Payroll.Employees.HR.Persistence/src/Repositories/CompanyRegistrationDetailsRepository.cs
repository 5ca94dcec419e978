/*
 * Repository for company registration details, stored in the company details table. Reads
 * eager-load the company address, so the mapped registration details can include it. Entity
 * lookups and key lookups both match on the integer Id.
 */
using AutoMapper;
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class CompanyRegistrationDetailsRepository : BaseRepository<CompanyRegistrationDetails, int, SgtblCompanyDetails>,
            ICompanyRegistrationDetailsRepository
    {
        public CompanyRegistrationDetailsRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
        {
        }

        /// <summary>
        /// Loads the address together with the company row, so the mapper has it available without
        /// a second query.
        /// </summary>
        public override IQueryable<SgtblCompanyDetails> Include => _dbContext.SgtblCompanyDetails
            .Include(x => x.SgtblCompanyAddress);

        public override DbSet<SgtblCompanyDetails> PrimaryTable => _dbContext.SgtblCompanyDetails;

        public override Expression<Func<SgtblCompanyDetails, bool>> EntitySearchPredicate(CompanyRegistrationDetails details)
        {
            return dbTable => dbTable.Id == details.Id;
        }

        public override Expression<Func<SgtblCompanyDetails, bool>> ParameterSearchPredicate(int keyValue)
        {
            return dbTable => dbTable.Id == keyValue;
        }
    }
}
