using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Persistence.Repository
{
    /// <summary>
    /// The absences imported into payroll (sgtbl_EmployeeAbsenceNotification), read with the
    /// employee they belong to. Every write saves at once. Ids are held as text GUIDs, in either
    /// the "D" or the braced "B" form, so both lower-cased forms are matched.
    /// </summary>
    public class PayrollEmployeeAbsenceNotificationRepository : IPayrollEmployeeAbsenceNotificationRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;

        public PayrollEmployeeAbsenceNotificationRepository(IMapper mapper, ModelContext dbContext)
        {
            _mapper = mapper;
            _dbContext = dbContext;
        }

        public IQueryable<PayrollEmployeeAbsence> GetAll()
        {
            return _dbContext.SgtblEmployeeAbsenceNotification
                .Include(x => x.ReferenceNavigation)
                .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
                .AsNoTracking();
        }

        /// <summary>
        /// The filter is applied after the projection, so it is written against
        /// PayrollEmployeeAbsence.
        /// </summary>
        public IQueryable<PayrollEmployeeAbsence> GetAll(Expression<Func<PayrollEmployeeAbsence, bool>> exp)
        {
            return _dbContext.SgtblEmployeeAbsenceNotification
                .Include(x => x.ReferenceNavigation)
                .ProjectTo<PayrollEmployeeAbsence>(_mapper.ConfigurationProvider)
                .Where(exp)
                .AsNoTracking();
        }

        /// <summary>
        /// Adds the absence to the employee whose employment id it carries.
        /// </summary>
        public void Add(PayrollEmployeeAbsence entity)
        {
            var employee = FindEmployee(entity.EmploymentId).FirstOrDefault();

            var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
            absence.ReferenceNavigation = employee;
            absence.Reference = employee.Reference;

            _dbContext.SgtblEmployeeAbsenceNotification.Add(absence);
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// As Add, stamping the import with the local time.
        /// </summary>
        public async Task AddAsync(PayrollEmployeeAbsence entity)
        {
            var employee = await FindEmployee(entity.EmploymentId).FirstOrDefaultAsync();

            var absence = _mapper.Map<SgtblEmployeeAbsenceNotification>(entity);
            absence.ImportDate = DateTime.Now;
            absence.ReferenceNavigation = employee;
            absence.Reference = employee.Reference;

            _dbContext.SgtblEmployeeAbsenceNotification.Add(absence);
            await _dbContext.SaveChangesAsync();
        }

        public void Remove(PayrollEmployeeAbsence entity)
        {
            var row = FindAbsence(entity.Id).FirstOrDefault();
            if (row != null)
            {
                _dbContext.SgtblEmployeeAbsenceNotification.Remove(row);
                _dbContext.SaveChanges();
            }
        }

        public async Task RemoveAsync(PayrollEmployeeAbsence entity)
        {
            await RemoveByIdAsync(entity.Id);
        }

        /// <summary>
        /// Removes the absence with this id; the number of rows saved, 0 when there is none.
        /// </summary>
        public async Task<int> RemoveByIdAsync(Guid absenceId)
        {
            var row = await FindAbsence(absenceId).FirstOrDefaultAsync();
            if (row == null)
            {
                return 0;
            }

            _dbContext.SgtblEmployeeAbsenceNotification.Remove(row);
            return await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Writes the absence's values over the stored row; false when no row has its id.
        /// </summary>
        public bool Update(PayrollEmployeeAbsence entity)
        {
            var row = FindAbsence(entity.Id).AsNoTracking().FirstOrDefault();
            if (row == null)
            {
                return false;
            }

            _mapper.Map(_mapper.Map<SgtblEmployeeAbsenceNotification>(entity), row);
            _dbContext.SgtblEmployeeAbsenceNotification.Update(row);
            return _dbContext.SaveChanges() > 0;
        }

        public async Task<int> UpdateAsync(PayrollEmployeeAbsence entity)
        {
            var row = await FindAbsence(entity.Id).AsNoTracking().FirstOrDefaultAsync();
            if (row == null)
            {
                return 0;
            }

            _mapper.Map(_mapper.Map<SgtblEmployeeAbsenceNotification>(entity), row);
            _dbContext.SgtblEmployeeAbsenceNotification.Update(row);
            return await _dbContext.SaveChangesAsync();
        }

        /// <summary>
        /// Sets whether the absence has been actioned; the number of rows saved, 0 when no absence
        /// has the id.
        /// </summary>
        public async Task<int> UpdateActionedStateAsync(string absenceId, bool actionedState)
        {
            var row = await _dbContext.SgtblEmployeeAbsenceNotification
                .FirstOrDefaultAsync(x => x.Id == absenceId);
            if (row == null)
            {
                return 0;
            }

            row.Actioned = actionedState;
            return await _dbContext.SaveChangesAsync();
        }

        private IQueryable<SgtblEmployeeAbsenceNotification> FindAbsence(Guid absenceId)
        {
            var formatD = absenceId.ToString("D").ToLowerInvariant();
            var formatB = absenceId.ToString("B").ToLowerInvariant();
            return _dbContext.SgtblEmployeeAbsenceNotification
                .Include(x => x.ReferenceNavigation)
                .Where(x => x.Id.ToLower() == formatD || x.Id.ToLower() == formatB);
        }

        private IQueryable<SgtblEmployeePersonal> FindEmployee(Guid employmentId)
        {
            var formatD = employmentId.ToString("D").ToLowerInvariant();
            var formatB = employmentId.ToString("B").ToLowerInvariant();
            return _dbContext.SgtblEmployeePersonal
                .Include(x => x.ReferenceNavigation)
                .Where(x => x.ReferenceNavigation.Uuid.ToLower() == formatD || x.ReferenceNavigation.Uuid.ToLower() == formatB);
        }
    }
}
