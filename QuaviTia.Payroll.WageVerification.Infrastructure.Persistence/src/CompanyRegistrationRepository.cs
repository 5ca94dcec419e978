/*
 * Builds company registration records by projecting every company address row into
 * CompanyRegistration with AutoMapper and then filling in values from other sources. Each record
 * takes its Id from the first company details row and its account and subscription numbers from
 * the current session's account info, and has emails suppressed. Both tables are read into memory
 * first, so any LINQ applied to the returned queryable runs in memory rather than in the database.
 * Lookup by Guid is not offered.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

using System;
using System.Linq;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class CompanyRegistrationRepository : ICompanyRegistrationRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;
        private readonly ISessionSettings _sessionSettings;

        /// <summary>
        /// Handles the construction of the Online Service Payroll Database ORM.
        /// </summary>
        public CompanyRegistrationRepository(IMapper mapper, ModelContext context, ISessionSettings sessionSettings)
        {
            _mapper = mapper;
            _dbContext = context;
            _sessionSettings = sessionSettings;
        }

        /// <summary>
        /// Gets all the Company Registration information.
        /// </summary>
        public IQueryable<CompanyRegistration> GetAll()
        {

            // ToList runs this query at once, and the details query below also runs at once, so
            // GetAll always costs two database round trips.
            var companies = _dbContext.SgtblCompanyAddress
                                            .ProjectTo<CompanyRegistration>(_mapper.ConfigurationProvider)
                                            .ToList();

            var company = _dbContext.SgtblCompanyDetails
                                            .ProjectTo<CompanyRegistration>(_mapper.ConfigurationProvider)
                                            .ToList();
            foreach (var comp in companies)
            {
                // ToList returns an empty list rather than null, so this guard only matters when
                // the details table has no rows; Id then keeps whatever the projection gave it.
                if (company != null && company.Count > 0)
                {
                    // Every address record gets the same Id, taken from whichever details row the
                    // database returns first, because no ordering is applied.
                    comp.Id = company.FirstOrDefault().Id;
                }

                comp.AccountNumber = _sessionSettings.AccountInfo.AccountNumber;
                comp.SubscriptionNumber = _sessionSettings.AccountInfo.SerialNumber;
                // Forced to true for every record, whatever the mapped value was.
                comp.SuppressEmails = true;
            }
            return companies.AsQueryable();
        }

        /// <summary>
        /// This method is not supported.
        /// </summary>
        public CompanyRegistration Get(Guid id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This method is not supported.
        /// </summary>
        public System.Threading.Tasks.Task<CompanyRegistration> GetAsync(Guid id)
        {
            throw new NotSupportedException();
        }

    }
}
