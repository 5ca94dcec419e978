/*
 * Reads and writes Person records in an Entity Framework context's Employees set, loading each
 * person together with addresses, loans, bank accounts with their bank, and employments with their
 * checklists, P45, tax code history and salary. Reads use no-tracking queries, so returned people
 * are detached and edits reach the database only through Update or UpdateAsync. Add, Remove and
 * Update save straight away, so each call is its own save.
 */
using Microsoft.EntityFrameworkCore;
using QuaviTia.Cache.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.ImportCache.Persistence.Repositories;

public class CacheEmployeeRepository : ICacheEmployeeRepository, IRepository<Person>, IRepository<Person, Guid>, IReadRepository<Person, Guid>
{
	private readonly DbContext _context;

	public CacheEmployeeRepository(DbContext context)
	{
		_context = context;
	}

	public IQueryable<Person> GetAll()
	{
		// Employments is included four times because each ThenInclude branch starts from its own
		// Include. If the context or its Employees set is null, the result is null rather than a
		// query.
		return _context?.Employees?.Include((Person a) => a.Addresses).Include((Person a) => a.Apprenticeship)
			.Include((Person a) => a.Veteran)
			.Include((Person a) => a.BankAccounts)
			.ThenInclude((BankAccount ba) => ba.Bank)
			.Include((Person a) => a.Disability)
			.Include((Person a) => a.EmailAddresses)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.StarterChecklist)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.P45)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.TaxCodeHistory)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.Salary)
			.Include((Person a) => a.PostGraduateLoan)
			.Include((Person a) => a.StudentLoan)
			.Include((Person a) => a.TelephoneNumbers)
			.AsNoTracking()
			.AsQueryable();
	}

	public Person Get(Guid id)
	{
		// Gives null when no person has the id or the context is missing, and the same when the
		// Employees set is missing.
		return _context?.Employees?.Include((Person a) => a.Addresses).Include((Person a) => a.Apprenticeship)
			.Include((Person a) => a.Veteran)
			.Include((Person a) => a.BankAccounts)
			.ThenInclude((BankAccount ba) => ba.Bank)
			.Include((Person a) => a.Disability)
			.Include((Person a) => a.EmailAddresses)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.StarterChecklist)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.P45)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.TaxCodeHistory)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.Salary)
			.Include((Person a) => a.PostGraduateLoan)
			.Include((Person a) => a.StudentLoan)
			.Include((Person a) => a.TelephoneNumbers)
			.AsNoTracking()
			.FirstOrDefault((Person x) => x.Id == id);
	}

	public bool Exists(Guid id)
	{
		// Loads the first match untracked and checks it against null, so a missing context also
		// gives false.
		return _context?.Employees?.AsNoTracking().FirstOrDefault((Person x) => x.Id == id) != null;
	}

	public void Add(IList<Person> entities)
	{
		// Every entity is staged first and then saved with one SaveChanges call, so the whole list
		// is written in one save.
		foreach (Person entity in entities)
		{
			_context?.Employees?.Add(entity);
		}
		_context?.SaveChanges();
	}

	public void Add(Person entity)
	{
		_context?.Employees?.Add(entity);
		_context?.SaveChanges();
	}

	public void Remove(Person? entity)
	{
		if (entity == null)
		{
			return;
		}
		// Re-reads by Id rather than removing the caller's instance, so nothing is deleted when no
		// stored person has that id.
		Person person = Get(entity.Id);
		if (person != null)
		{
			_context?.Employees?.Remove(person);
			_context?.SaveChanges();
		}
	}

	public bool Update(Person entity)
	{
		// Unlike the other members, this uses no null checks, so a missing context throws here.
		_context.Employees.Attach(entity);
		_context.Employees.Update(entity);
		// SaveChanges returns the number of rows written, so true means at least one row changed.
		return _context.SaveChanges() > 0;
	}

	public async Task<Person?> GetAsync(Guid id)
	{
		return await _context?.Employees?.Include((Person a) => a.Addresses).Include((Person a) => a.Apprenticeship)
			.Include((Person a) => a.Veteran)
			.Include((Person a) => a.BankAccounts)
			.ThenInclude((BankAccount ba) => ba.Bank)
			.Include((Person a) => a.Disability)
			.Include((Person a) => a.EmailAddresses)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.StarterChecklist)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.P45)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.TaxCodeHistory)
			.Include((Person a) => a.Employments)
			.ThenInclude((Employment e) => e.Salary)
			.Include((Person a) => a.PostGraduateLoan)
			.Include((Person a) => a.StudentLoan)
			.Include((Person a) => a.TelephoneNumbers)
			.AsNoTracking()
			.FirstOrDefaultAsync((Person x) => x.Id == id);
	}

	public async Task AddAsync(Person entity)
	{
		_context?.Employees?.Add(entity);
		await _context?.SaveChangesAsync(default(CancellationToken));
	}

	public async Task RemoveAsync(Person? entity)
	{
		if (entity == null)
		{
			return;
		}
		// Mirrors Remove: the person is looked up asynchronously by Id and deleted only if found.
		Person person = await GetAsync(entity.Id);
		if (person != null)
		{
			_context?.Employees?.Remove(person);
			await _context?.SaveChangesAsync(default(CancellationToken));
		}
	}

	public async Task<int> UpdateAsync(Person entity)
	{
		// Returns the raw count of rows written rather than a bool, and skips the Attach step that
		// Update does first.
		_context.Employees.Update(entity);
		return await _context.SaveChangesAsync(default(CancellationToken));
	}
}
