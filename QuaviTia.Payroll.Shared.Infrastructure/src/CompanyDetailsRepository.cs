/*
 * Reads and updates company details in the SgtblCompanyDetails table, mapped to CompanyDetails
 * with AutoMapper. Lookups accept a Guid or a string, normalize it to one text form and match the
 * stored Uuid; updates load the tracked row by Uuid, copy the entity onto it and save.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class CompanyDetailsRepository : ICompanyDetailsRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public CompanyDetailsRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public IQueryable<CompanyDetails> GetAll()
        {
            return _dbContext.SgtblCompanyDetails.ProjectTo<CompanyDetails>(_mapper.ConfigurationProvider);
        }
        public CompanyDetails Get(Guid id)
        {
            // Formats the Guid as plain hyphenated text so the string overload does the
            // normalizing.
            return Get(id.ToString("D")); // canonical "D"
        }

        public CompanyDetails Get(string id)
        {
            if (string.IsNullOrWhiteSpace(id)) return null;
            // Blank or unparsable input yields null rather than an exception.
            if (!Guid.TryParse(id.Trim(), out var g)) return null;

            // Braced, upper-case form: "0f8fabcd-0000-0000-0000-000000000001" becomes
            // "{0F8FABCD-0000-0000-0000-000000000001}"; Uuid is compared as text, so it must match
            // exactly.
            string normalized = g.ToString("B").ToUpperInvariant();

            // AsNoTracking means changing the result does not change the database; use Update for
            // that.
            var companyDetails = _dbContext.SgtblCompanyDetails.AsNoTracking().ProjectTo<CompanyDetails>(_mapper.ConfigurationProvider).FirstOrDefault(c => c.Uuid == normalized);
            return companyDetails;       
        }

        public void Add(CompanyDetails entity)
        {
            throw new NotImplementedException();
        }

        public void Remove(CompanyDetails entity)
        {
            throw new NotImplementedException();
        }

        public bool Update(CompanyDetails entity)
        {
            // False means no row had the entity's Uuid, or saving wrote no rows.
            if (UpdateInternal(entity) == false)
            {
                return false;
            }
            return true;
        }

        public async Task<CompanyDetails> GetAsync(Guid id)
        {
            throw new NotImplementedException();
        }

        public async Task AddAsync(CompanyDetails entity)
        {
            throw new NotImplementedException();
        }

        public async Task RemoveAsync(CompanyDetails entity)
        {
            throw new NotImplementedException();
        }

        public async Task<int> UpdateAsync(CompanyDetails entity)
        {
            throw new NotImplementedException();
        }

        private bool UpdateInternal(CompanyDetails entity)
        {
            // Updates are copied onto the row whose Uuid matches the entity's. No matching row
            // gives false.
            var result = _dbContext.SgtblCompanyDetails.FirstOrDefault(c => c.Uuid == entity.Uuid);
            if (result == null)
            {
                return false;
            }
            // Mapping onto the tracked row lets change tracking detect which columns differ.
            _mapper.Map(entity, result);

            // If every value already matched, nothing is written and this returns false.
            return _dbContext.SaveChanges() > 0;
        }
    }
}
