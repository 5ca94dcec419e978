/*
 * Stores and fetches employee records through an Entity Framework context, using AutoMapper to
 * translate between SgtblEmployeeDetails rows and the Person domain type. Reads either return
 * deferred IQueryable projections to Person or fetch a single match. Writes first find the row by
 * its UUID string, accepting both the bare and the braced stored forms, and then save. The add
 * methods number each new row one above the current highest Reference. The update paths share
 * UpdateInternal, which loads the row with its related data, maps the Person onto it and saves.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.OleDb;
using QuaviTia.Payroll.Persistence;

namespace QuaviTia.Payroll.Persistence.Repositories
{
    public class PersonRepository : IPersonRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public PersonRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;
        }

        public Person Get(Guid id)
        {
            // This conversion is required for the query below to work
            // It will match the UUID irrespective of curly braces in the database
            // Only applies to OLEDB
            string stringId = id.ToString("D");

            // The pattern puts wildcards around the hyphenated form, so a stored value matches
            // with or without surrounding braces; SingleOrDefault gives null when nothing matches
            // and throws if more than one row matches.
            return _dbContext.SgtblEmployeeDetails.Where(x => EF.Functions.Like(x.Uuid, $"%{stringId}%")).ProjectTo<Person>(_mapper.ConfigurationProvider).SingleOrDefault();
        }

        public IQueryable<Person> GetWithActiveEmployment(DateTime? startTaxYear)
        {
            // An employee counts as active when they have no end date or their end date falls
            // after the start of the tax year; someone who left during the previous tax year is
            // excluded.
            return _dbContext.SgtblEmployeeDetails.Include(x => x.SgtblEmployeePersonal)
                                                  .Where(x => x.SgtblEmployeePersonal.WorkEndDate == null || x.SgtblEmployeePersonal.WorkEndDate > startTaxYear)
                                                  .ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public IQueryable<Person> GetAllWithPayFrequencies(List<EmployeePaymentPeriod> frequencies)
        {
            // PaymentPeriod is stored as text, so each enum value is turned into its description
            // string before comparing; an empty frequency list matches no rows.
            List<string> frequencyStrings = new List<string>();
            foreach (EmployeePaymentPeriod p in frequencies)
            {
                frequencyStrings.Add(EnumHelper.GetDescriptionFromValue(p));
            }

            return this._dbContext.SgtblEmployeeDetails.Include(x => x.SgtblEmployeePersonal)
                                                  .Where(x => frequencyStrings.Contains(x.PaymentPeriod))
                                                  .ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public void Remove(Person entity)
        {
            // Matches the exact bare ("D") or braced ("B") lowercase GUID text; when neither is
            // found, nothing is removed and no error is raised.
            var item = this._dbContext.SgtblEmployeeDetails.FirstOrDefault(x =>
                x.Uuid == entity.Id.ToString() || x.Uuid == entity.Id.ToString("B"));

            if (item != null)
            {
                this._dbContext.SgtblEmployeeDetails.Remove(item);
                this._dbContext.SaveChanges();
            }
        }

        public bool Update(Person entity)
        {
            // The result is false when no row matched or when mapping changed nothing;
            // UpdateInternal has already saved, so there is no second save here.
            var saved = UpdateInternal(entity);
            if (!saved)
                return false;

            return true;
        }

        public async Task<Person> GetAsync(Guid id)
        {
            // This conversion is required for the query below to work
            // It will match the UUID irrespective of curly braces in the database
            // Only applies to OLEDB
            string stringId = id.ToString("D");
            return await _dbContext.SgtblEmployeeDetails
                .Where(x => EF.Functions.Like(x.Uuid, $"%{stringId}%") 
                    ).ProjectTo<Person>(_mapper.ConfigurationProvider).SingleOrDefaultAsync();
        }

        public async Task AddAsync(Person entity)
        {
            //The database can hold the UUID in more than one format:
            //without curly braces, or with curly braces, both in lower case.
            List<string> possibleUuids = new List<string>()
            {
                entity.Id.ToString(),
                entity.Id.ToString("B")
            };
            // The duplicate check covers both stored UUID forms and throws before anything is
            // mapped or written.
            SgtblEmployeeDetails empDetails =
                await _dbContext.SgtblEmployeeDetails.FirstOrDefaultAsync(x => possibleUuids.Contains(x.Uuid));
            if (empDetails != null)
            {
                throw new InvalidOperationException("Employee already exists");
            }

            SgtblEmployeeDetails item = _mapper.Map<Person, SgtblEmployeeDetails>(entity);

            try
            {
                // The next Reference is the highest existing one plus one, so a highest value of
                // 41 gives 42; on an empty int column FirstOrDefaultAsync yields 0, which gives 1.
                item.Reference = await _dbContext.SgtblEmployeeDetails.OrderByDescending(e => e.Reference)
                                .Select(e => e.Reference).FirstOrDefaultAsync() + 1;
            }
            catch (Exception)
            {
                // When the query throws on an empty table, the new row is numbered 1; a failure on
                // a non-empty table is rethrown and nothing is added.
                if (await _dbContext.SgtblEmployeeDetails.CountAsync() == 0)
                {
                    item.Reference = 1;
                }
                else
                {
                    throw;
                }
            }

            await _dbContext.SgtblEmployeeDetails.AddAsync(item);
            await _dbContext.SaveChangesAsync();
        }

        public async Task RemoveAsync(Person entity)
        {
            // Uses the same two-form UUID match as Remove and saves only when a row was found.
            var item = await this._dbContext.SgtblEmployeeDetails.FirstOrDefaultAsync(x =>
                x.Uuid == entity.Id.ToString() || x.Uuid == entity.Id.ToString("B"));

            if (item != null)
            {
                this._dbContext.SgtblEmployeeDetails.Remove(item);
                await this._dbContext.SaveChangesAsync();
            }
        }
        

        public async Task<int> UpdateAsync(Person entity)
        {
            // -1 means no row matched or nothing changed; because UpdateInternal already saved,
            // this count covers only changes that were still pending after that save.
            var saved = UpdateInternal(entity);
            if (!saved)
                return -1;

            return await _dbContext.SaveChangesAsync();
        }

        public void Add(Person entity)
        {
            SgtblEmployeeDetails x = _mapper.Map<Person, SgtblEmployeeDetails>(entity);
            // All references are loaded into memory, and DefaultIfEmpty supplies 0 for an empty
            // table, so the first employee gets 1; with references 1, 2 and 5 the new row gets 6.
            x.Reference = _dbContext.SgtblEmployeeDetails.OrderBy(e => e.Reference).Select(e => e.Reference).ToList().DefaultIfEmpty()
                .Max() + 1;
            _dbContext.SgtblEmployeeDetails.Add(x);
        _dbContext.SaveChanges();
        }

        // Return true if data changed
        private bool UpdateInternal(Person entity)
        {
            // The related collections are eager-loaded so that mapping onto the tracked row can
            // also update its child records; the row is matched in bare or braced form, and
            // SingleOrDefault throws if both forms exist.
            var saved = _dbContext.SgtblEmployeeDetails.Include(x => x.SgtblEmployeePensions).ThenInclude(y => y.PensionScheme).Include(
                                            x => x.SgtblEmployeeDocumentHosting).Include(x => x.SgtblEmployeeQdpattern).Include(
                                            x => x.SgtblEmployeePersonal).ThenInclude(y => y.SgtblEmployeePicture).Include(
                                            x => x.SgtblTaxCodeHistory).Include(x => x.SgtblEmployeeJobHistory).Include(
                                            x => x.SgtblEmployeeBankAccount).Include(x => x.SgtblEmployeeAeinformationGiven).Include(
                                            x => x.SgtblAbsenceHistory).SingleOrDefault(e =>
                                                              e.Uuid == entity.Id.ToString() ||
                                                              e.Uuid == entity.Id.ToString("B"));
            if (saved == null)
                return false;

            // Maps onto the tracked entity in place so change tracking sees the edits; saving an
            // unchanged Person affects no rows and returns false.
            _mapper.Map<Person, SgtblEmployeeDetails>(entity, saved);
            return _dbContext.SaveChanges() > 0;
        }

        public IQueryable<Person> GetAll()
        {
            return this._dbContext.SgtblEmployeeDetails.ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public IQueryable<Person> GetAllWithCostCentre()
        {
            // Only a positive cost centre reference counts, so rows with null or 0 are left out.
            return this._dbContext.SgtblEmployeeDetails.Include(s => s.SgtblEmployeePersonal).Where(
                    x => x.SgtblEmployeePersonal.CostCentreReference != null && x.SgtblEmployeePersonal.CostCentreReference > 0)
                .ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public IQueryable<Person> GetAllWithDepartments()
        {
            // Same rule as for cost centres: a null or zero department reference means no
            // department.
            return this._dbContext.SgtblEmployeeDetails.Include(s => s.SgtblEmployeePersonal).Where(
                    x => x.SgtblEmployeePersonal.DepartmentReference != null && x.SgtblEmployeePersonal.DepartmentReference > 0)
                .ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public IQueryable<Person> GetAllWithUUID(List<Guid> uuids)
        {
            // Both sides are lower-cased and both the braced and unbraced forms are compared, so
            // rows match whichever form their UUID is stored in.
            List<string> uuidStrings = uuids.SelectMany(u => new[] { u.ToString("D"), u.ToString("B") })
                .Select(s => s.ToLowerInvariant()).ToList();

            // Each matched employee is paired with the cumulative record that has the latest
            // EndOfTaxYear, or null if it has none, before being projected to Person.
            return this._dbContext.SgtblEmployeeDetails.Include(s => s.SgtblEmployeePersonal).Include(s => s.SgtblEmployeeCumulative).Where(x => uuidStrings.Contains(x.Uuid.ToLower())).AsQueryable().Select(
                    ed => new EmployeeDetailsWithCumulative {
                        Details = ed,
                        Cumulative = ed.SgtblEmployeeCumulative.OrderByDescending(c => c.EndOfTaxYear).FirstOrDefault()
                    }).ProjectTo<Person>(_mapper.ConfigurationProvider);
        }

        public void GlobalUpdateWageVerificationConsentStatus(bool consentGiven)
        {
            // There is no WHERE clause, so every row in the table gets the same status, stored as
            // 0 or 1.
            string updateQuery = "UPDATE sgtbl_EmployeeDocumentHosting set WageVerificationStatus=@consentGiven";
            OleDbParameter consentParam = new OleDbParameter("@consentGiven", Convert.ToInt16(consentGiven));
            this._dbContext.Database.ExecuteSqlCommand(updateQuery, consentParam);
        }

        public async Task<IQueryable<Person>> GetAllWithEmployeeReferenceAsync(IReadOnlyCollection<int> empRefs)
        {
            List<int> references = empRefs.ToList();
            // Task.Run only builds the query, and nothing runs against the database until the
            // result is enumerated; the reference list is materialised so Contains can be
            // translated, and AsNoTracking keeps results out of the change tracker.
            IQueryable<Person> queryable = await Task.Run(() => _dbContext.SgtblEmployeeDetails.Where(x => references.Contains(x.Reference))
                .ProjectTo<Person>(_mapper.ConfigurationProvider).AsNoTracking());

            return queryable;
        }
    }
}
