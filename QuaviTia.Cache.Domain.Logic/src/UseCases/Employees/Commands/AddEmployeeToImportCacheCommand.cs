/*
 * Writes a batch of persons into the import cache, updating those whose id is already stored and
 * adding the rest. The synchronous path checks existence first, while the asynchronous path tries
 * an add and falls back to an update.
 */
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Cache.Domain.Logic.UseCases.Employees.Commands;

public class AddEmployeeToImportCacheCommand : IBaseCommand
{
    private readonly ICacheEmployeeRepository _repository;

    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public AddEmployeeToImportCacheCommand(ICacheEmployeeRepository repository)
    {
        _repository = repository;
    }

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

        Func<Person, bool> alreadyExists = (e) =>
        {
            return _repository.Exists(e.Id);
        };

        // ToList calls Exists once for each person, and Except then keeps only the persons not
        // chosen for update, so the batch add leaves out every person that was updated.
        var updates = employees.Where(alreadyExists).ToList();
        var adds = employees.Except(updates).ToList();

        foreach (var update in updates)
        {
            _repository.Update(update);
        }

        // Add is called even when the adds list is empty, as it is when every person already
        // exists.
        _repository.Add(adds);

        return true;
    }

    public virtual async Task<bool> ExecuteAsync(IList<Person> employees)
    {
        if (employees == null || employees.Any() == false)
        {
            return true;
        }
        if (_repository is null)
        {
            return false;
        }

        foreach (var employee in employees)
        {
            // Any exception from AddAsync sends that person to UpdateAsync instead; an exception
            // from UpdateAsync propagates and ends the loop.
            try
            {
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
