/*
 * Command that adds each given cache absence to the cache repository, one awaited call at a time.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Absence.Domain.Logic.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.UseCases
{
    public class AddEmployeeAbsencesToImportCacheCommand : IBaseCommand
    {
        private readonly ICacheEmployeeAbsenceRepository _repository;

        public AddEmployeeAbsencesToImportCacheCommand(ICacheEmployeeAbsenceRepository repository)
        {
            _repository = repository;
        }

        public virtual async Task<bool> ExecuteAsync(IList<CacheEmployeeAbsence> employeeAbsences)
        {
            // Having nothing to add counts as success, so null or empty input returns true without
            // touching the repository.
            if (employeeAbsences == null || !employeeAbsences.Any())
            {
                return true;
            }

            // The only false result is a non-empty list with no repository.
            if (_repository == null)
            {
                return false;
            }

            foreach (var cacheAbsence in employeeAbsences)
            {
                // Add new to import cache.
                try
                {
                    // A failed add is swallowed and the loop moves on, so the method returns true
                    // even when every add fails.
                    await _repository.AddAsync(cacheAbsence);
                }
                catch (Exception)
                {
                    // Ignore errors.
                }
            }

            return true;
        }
    }
}
