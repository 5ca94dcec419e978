/*
 * Writes a batch of employee updates into the cache repository, updating those whose Id already
 * exists and adding the rest. Execute checks each Id first and splits the batch, while
 * ExecuteAsync tries an add per item and updates it when the add throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Cache.Domain.Logic.UseCases.EmployeeUpdates.Commands
{
    public class AddEmployeeUpdateToImportCacheCommand : IBaseCommand
    {
        private readonly ICacheEmployeeUpdateRepository _repository;

        [ExcludeFromCodeCoverage]
        public AddEmployeeUpdateToImportCacheCommand(ICacheEmployeeUpdateRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Returns false for a null or empty batch or a missing repository, and true otherwise.
        /// Exists is called once per item.
        /// </summary>
        public virtual bool Execute(IList<EmployeeUpdate> employeeUpdates)
        {
            if (employeeUpdates == null || !employeeUpdates.Any())
            {
                return false;
            }
            if (_repository == null)
            {
                return false;
            }

            var toEditIds = employeeUpdates.Where(e => _repository.Exists(e.Id)).ToList();
            // Except is a set difference by EmployeeUpdate equality, so duplicate items in the
            // input are added only once.
            var toAdd = employeeUpdates.Except(toEditIds).ToList();
            foreach (var editedEmployee in toEditIds)
            {
                _repository.Update(editedEmployee);
            }

            _repository.Add(toAdd);
            return true;
        }

        public virtual async Task<bool> ExecuteAsync(IList<EmployeeUpdate> employees)
        {
            if (employees == null || !employees.Any())
            {
                // Here, unlike Execute, a null or empty batch returns true.
                return true;
            }
            if (_repository == null)
            {
                return false;
            }

            foreach (var employee in employees)
            {
                try
                {
                    // Any exception from AddAsync, not only a duplicate, leads to UpdateAsync of
                    // the same item. An exception from that update propagates and ends the loop.
                    await _repository.AddAsync(employee);
                }
                catch (Exception)
                {
                    await _repository.UpdateAsync(employee);
                }
            }
            return true;
        }
    }
}
