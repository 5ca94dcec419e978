/*
 * Removes a given list of persons from the import cache, one repository call per person, in
 * synchronous and asynchronous forms that share the same guards.
 */
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;

public class DeleteEmployeesListCommand : IBaseCommand
{
    private readonly ICacheEmployeeRepository _repository;

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public DeleteEmployeesListCommand(ICacheEmployeeRepository repository)
    {
        _repository = repository;
    }

    /// <summary>
    /// Returns false without calling the repository when the list is null or empty, or when no
    /// repository was injected; true means every Remove call returned.
    /// </summary>
    public virtual bool Execute(IList<Person> employees)
    {
        if (employees == null || employees.Any() == false)
        {
            return false;
        }
        if (_repository is null)
        {
            return false;
        }

        foreach (var employee in employees)
        {
            _repository.Remove(employee);
        }
        return true;
    }

    public virtual async Task<bool> ExecuteAsync(IList<Person> employees)
    {
        if (employees == null || employees.Any() == false)
        {
            return false;
        }
        if (_repository is null)
        {
            return false;
        }

        foreach (var employee in employees)
        {
            // Removals are awaited one at a time in list order, and an exception propagates so the
            // remaining persons are not attempted.
            await _repository.RemoveAsync(employee);
        }

        return true;
    }
}
