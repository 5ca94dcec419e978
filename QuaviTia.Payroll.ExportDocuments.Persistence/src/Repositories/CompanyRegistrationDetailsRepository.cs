/*
 * Maps company detail rows, with their linked company address rows loaded eagerly through Include,
 * to CompanyRegistrationDetails objects. The entity predicate and the key predicate both compare
 * Id.
 */
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Linq.Expressions;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using AutoMapper;


namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class CompanyRegistrationDetailsRepository : BaseRepository<CompanyRegistrationDetails, Int32, SgtblCompanyDetails>, Domain.Interfaces.ICompanyRegistrationDetailsRepository
    {
        // Constructors
        public CompanyRegistrationDetailsRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger) { }

        // Properties
        public override IQueryable<SgtblCompanyDetails> Include { get { return _dbContext.SgtblCompanyDetails.Include(x => x.SgtblCompanyAddress); } }

        public override DbSet<SgtblCompanyDetails> PrimaryTable { get { return _dbContext.SgtblCompanyDetails; } }

        // Methods
        public override Expression<Func<SgtblCompanyDetails, Boolean>> EntitySearchPredicate(CompanyRegistrationDetails details) => dbTable => dbTable.Id == details.Id;

        /// <summary>
        /// The key lookup compares the same Id that EntitySearchPredicate uses, so finding by key
        /// and finding by entity select the same row.
        /// </summary>
        public override Expression<Func<SgtblCompanyDetails, Boolean>> ParameterSearchPredicate(Int32 keyValue) => dbTable => dbTable.Id == keyValue;
    }
}
