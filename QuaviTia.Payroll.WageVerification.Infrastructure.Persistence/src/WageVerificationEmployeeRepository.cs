/*
 * Reads employee consent records by projecting employee details, together with their document
 * hosting row, into EmployeeConsent. Reads are untracked. Writes load a tracked document hosting
 * row by Reference, map the domain values onto it and save straight away, once per entity.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;
using System.Collections.Generic;
using System.Linq;

using EmployeePayload = QuaviTia.Payroll.WageVerification.Domain.EmployeePayload;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    /// <summary>
    /// Represents a query "builder" for querying queries for Service Employee Information.
    /// </summary>
    /// <seealso cref="IWageVerificationEmployeeRepository"/>
    public class WageVerificationEmployeeRepository : IWageVerificationEmployeeRepository
    {
        private readonly IMapper _mapper;

        private readonly ModelContext _dbContext;

        public WageVerificationEmployeeRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public bool Update(Domain.EmployeeConsent entity)
        {
            // SingleOrDefault throws if more than one hosting row shares this Reference.
            var employeeDocumentHosting = _dbContext.SgtblEmployeeDocumentHosting.SingleOrDefault(e => e.Reference == entity.Reference);
            if (employeeDocumentHosting == null)
            {
                return false;
            }
            _mapper.Map(entity, employeeDocumentHosting);
            // Returns false both when the save fails to change any row and when the mapped values
            // already matched the stored ones.
            return _dbContext.SaveChanges() > 0;
        }

        public IQueryable<Domain.EmployeeConsent> GetAll()
        {
            return _dbContext.SgtblEmployeeDetails.Include(x => x.SgtblEmployeeDocumentHosting).AsNoTracking().ProjectTo<Domain.EmployeeConsent>(_mapper.ConfigurationProvider);
        }

        public IQueryable<Domain.EmployeeConsent> GetAllWithOptInStatus(bool? optedIn)
        {
            // Unlike GetAll, this filters in the database on the hosting row's
            // WageVerificationStatus before the projection.
            return _dbContext.SgtblEmployeeDetails
                                .Include(x => x.SgtblEmployeeDocumentHosting)
                                .Where(x => x.SgtblEmployeeDocumentHosting.WageVerificationStatus == optedIn)
                                .AsNoTracking()
                                .ProjectTo<Domain.EmployeeConsent>(_mapper.ConfigurationProvider);
        }

        public void Update(List<Domain.EmployeeConsent> entities)
        {
            // Each entity triggers its own lookup and SaveChanges, and the results are discarded.
            // An unknown Reference is skipped silently, and saves made before an exception stay
            // committed.
            entities.ForEach(e => Update(e));
        }
    }
}
