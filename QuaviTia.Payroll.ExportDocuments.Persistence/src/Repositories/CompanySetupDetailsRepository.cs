/*
 * Maps the same SgtblCompanyDetails table to CompanySetupDetails and matches rows by Id. Include
 * is not overridden here, so the query shape comes from the base class and no company address rows
 * are requested in this class.
 */
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq.Expressions;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Persistence.Repositories;
using AutoMapper;


namespace QuaviTia.Payroll.ExportDocuments.Persistence.Repositories
{
    public class CompanySetupDetailsRepository : BaseRepository<CompanySetupDetails, Int32, SgtblCompanyDetails>, Domain.Interfaces.ICompanySetupDetailsRepository
    {
        // Constructors
        public CompanySetupDetailsRepository(IMapper mapper, ModelContext dbContext, ILogger logger) : base(mapper, dbContext, logger) { }

        // Properties
        public override DbSet<SgtblCompanyDetails> PrimaryTable { get { return _dbContext.SgtblCompanyDetails; } }

        // Methods
        public override Expression<Func<SgtblCompanyDetails, Boolean>> EntitySearchPredicate(CompanySetupDetails details) => dbTable => dbTable.Id == details.Id;

        /// <summary>
        /// The key is the Id column, the same field that EntitySearchPredicate compares.
        /// </summary>
        public override Expression<Func<SgtblCompanyDetails, Boolean>> ParameterSearchPredicate(Int32 keyValue) => dbTable => dbTable.Id == keyValue;
    }
}
