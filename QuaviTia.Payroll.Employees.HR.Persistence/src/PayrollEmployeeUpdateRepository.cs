/*
 * Applies an updateable person onto the stored employee record and saves it. The employee detail
 * row is loaded together with its personal, bank account and document-hosting rows, so the mapper
 * can write into those tracked related entities. The method returns -1 when no row matches;
 * otherwise it returns the number of rows that SaveChangesAsync reports as written.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Employees.HR.Persistence
{
    public class PayrollEmployeeUpdateRepository : IPayrollEmployeeUpdateRepository
    {
        private readonly IMapper _mapper;
        private readonly ModelContext _dbContext;
                                
        public PayrollEmployeeUpdateRepository(IMapper mapper, ModelContext context)
        {
            _mapper = mapper;
            _dbContext = context;            
        }

        public async Task<int> UpdateAsync(UpdateablePerson entity)
        {                        
            // The "D" format gives the 36-character hyphenated form that is matched against the
            // stored Uuid text.
            var stringId = entity.Id.ToString("D");
            var employeeExisting = await _dbContext.SgtblEmployeeDetails
                .Include(x => x.SgtblEmployeePersonal)
                .Include(x => x.SgtblEmployeeBankAccount)
                .Include(x => x.SgtblEmployeeDocumentHosting)
                .FirstOrDefaultAsync(x => EF.Functions.Like(x.Uuid, $"%{stringId}%"));

            if (employeeExisting == null)
                return -1;

            _mapper.Map(entity, employeeExisting);
            var result = await _dbContext.SaveChangesAsync();
            return result;
        }
    }
}
