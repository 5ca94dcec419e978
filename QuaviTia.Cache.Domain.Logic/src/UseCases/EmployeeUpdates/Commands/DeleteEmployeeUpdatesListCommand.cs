/*
 * Removes employee updates from the cache repository, given either as full entities or as bare
 * ids. The id overloads wrap each id in a new EmployeeUpdate carrying only Id and pass the
 * sequence to the entity overload, which removes items one at a time. Every overload returns false
 * for a null or empty input or a missing repository, and true otherwise.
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
    public class DeleteEmployeeUpdatesListCommand : IBaseCommand
    {
        private readonly ICacheEmployeeUpdateRepository _repository;

        [ExcludeFromCodeCoverage]
        public DeleteEmployeeUpdatesListCommand(ICacheEmployeeUpdateRepository repository)
        {
            _repository = repository;
        }

        public virtual bool Execute(IEnumerable<Guid> employeeUpdateIds)
        {
            if (employeeUpdateIds == null || !employeeUpdateIds.Any())
            {
                return false;
            }
            if (_repository == null)
            {
                return false;
            }

            // Select is lazy, so the stubs are built while the entity overload enumerates them.
            // The checks there repeat the ones already passed here.
            return Execute(employeeUpdateIds.Select(id => new EmployeeUpdate { Id = id }));
        }

        public virtual bool Execute(IEnumerable<EmployeeUpdate> employeeUpdates)
        {
            if (employeeUpdates == null || !employeeUpdates.Any())
            {
                return false;
            }
            if (_repository == null)
            {
                return false;
            }

            // Removal is not batched: each item is a separate repository call, and an exception
            // stops the loop after the earlier removals have been issued.
            foreach (var employeeUpdate in employeeUpdates)
            {
                _repository.Remove(employeeUpdate);
            }

            return true;
        }

        public virtual async Task<bool> ExecuteAsync(IEnumerable<Guid> employeeUpdateIds)
        {
            if (employeeUpdateIds == null || !employeeUpdateIds.Any())
            {
                return false;
            }
            if (_repository == null)
            {
                return false;
            }

            return await ExecuteAsync(employeeUpdateIds.Select(id => new EmployeeUpdate { Id = id }));
        }

        public virtual async Task<bool> ExecuteAsync(IEnumerable<EmployeeUpdate> employeeUpdates)
        {
            if (employeeUpdates == null || !employeeUpdates.Any())
            {
                return false;
            }
            if (_repository == null)
            {
                return false;
            }

            // Removals are awaited in sequence, each finishing before the next starts.
            foreach (var employeeUpdate in employeeUpdates)
            {
                await _repository.RemoveAsync(employeeUpdate);
            }

            return true;
        }
    }
}
