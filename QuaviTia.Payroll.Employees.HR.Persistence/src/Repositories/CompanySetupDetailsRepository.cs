/*
 * Repository for company setup details, which use the same company details table as the
 * registration repository. Unlike that repository, it does not override Include, so no address
 * join is added here. Entity lookups and key lookups both match on the integer Id.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using System;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Common.Domain.Logic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Linq.Expressions;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Repositories
{
    public class CompanySetupDetailsRepository : BaseRepository<CompanySetupDetails, int, SgtblCompanyDetails>,
            ICompanySetupDetailsRepository
    {
        public CompanySetupDetailsRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger)
        {
        }
        public override DbSet<SgtblCompanyDetails> PrimaryTable => _dbContext.SgtblCompanyDetails;

        public override Expression<Func<SgtblCompanyDetails, bool>> EntitySearchPredicate(CompanySetupDetails details)
        {
            return dbTable => dbTable.Id == details.Id;
        }

        public override Expression<Func<SgtblCompanyDetails, bool>> ParameterSearchPredicate(int keyValue)
        {
            return dbTable => dbTable.Id == keyValue;
        }
    }
}
