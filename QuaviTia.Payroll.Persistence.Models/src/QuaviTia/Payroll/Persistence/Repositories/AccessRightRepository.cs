/*
 * Exposes access rights as a query. Rows of SgtblAccessRights are projected to the AccessRight
 * domain model through the AutoMapper configuration, so the mapping becomes part of the database
 * query rather than running over loaded entities. Projected results are new objects that the
 * context does not track.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;

// ReSharper disable once CheckNamespace
namespace QuaviTia.Payroll.Persistence.Repositories;

public class AccessRightRepository : IAccessRightRepository
{
	private readonly IMapper _mapper;
	private readonly ModelContext _dbContext;

	public AccessRightRepository(IMapper mapper, ModelContext context)
	{
		this._mapper = mapper;
		this._dbContext = context;
	}
	public IQueryable<AccessRight> GetAll()
	{
		// The query is deferred: nothing runs until the caller enumerates it. It uses the injected
		// context, so it has to be enumerated while that context is still alive.
		return this._dbContext.SgtblAccessRights.ProjectTo<AccessRight>(_mapper.ConfigurationProvider);
	}

	public AccessRight Get(Guid id)
	{
		throw new NotImplementedException();
	}

	public void Add(AccessRight entity)
	{
		throw new NotImplementedException();
	}

	public void Remove(AccessRight entity)
	{
		throw new NotImplementedException();
	}

	public bool Update(AccessRight entity)
	{
		throw new NotImplementedException();
	}

	public async Task<AccessRight> GetAsync(Guid id)
	{
		throw new NotImplementedException();
	}

	public async Task AddAsync(AccessRight entity)
	{
		throw new NotImplementedException();
	}

	public async Task RemoveAsync(AccessRight entity)
	{
		throw new NotImplementedException();
	}

	public async Task<int> UpdateAsync(AccessRight entity)
	{
		throw new NotImplementedException();
	}
}
