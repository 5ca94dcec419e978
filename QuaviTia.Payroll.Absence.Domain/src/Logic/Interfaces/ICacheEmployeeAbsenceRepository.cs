/*
 * Declares storage for cached employee absences keyed by Guid, adding one bulk operation that
 * clears every cached absence.
 */
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;

namespace QuaviTia.Payroll.Absence.Domain.Logic.Interfaces {
    public interface ICacheEmployeeAbsenceRepository : IRepository<CacheEmployeeAbsence, Guid> {
        Task ClearAllEmployeeAbsencesAsync();
    }
}
