/*
 * Stores and reads company watermarks as rows of the SgtblCompanyDataTransferHistory table. Reads
 * project rows to the CompanyWatermark domain type through AutoMapper in a deferred query. Adds
 * map the domain object to a new history row and save the context straight away, so each call
 * writes one record.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;

// ReSharper disable once CheckNamespace
namespace QuaviTia.Payroll.Persistence.Repositories;

public class CompanyWatermarkRepository : ICompanyWatermarkRepository
{
	private readonly IMapper _mapper;
	private readonly ModelContext _dbContext;

	public CompanyWatermarkRepository(IMapper mapper, ModelContext context)
	{
		this._mapper = mapper;
		this._dbContext = context;
	}
	public IQueryable<CompanyWatermark> GetAll()
	{
		// Deferred projection, not tracked by the context; enumerate it while the injected context
		// is still alive.
		return this._dbContext.SgtblCompanyDataTransferHistory.ProjectTo<CompanyWatermark>(_mapper.ConfigurationProvider);
	}

	public CompanyWatermark Get(Guid id)
	{
		throw new NotImplementedException();
	}

	public void Add(CompanyWatermark entity)
	{
		_dbContext?.SgtblCompanyDataTransferHistory?.Add(_mapper.Map<SgtblCompanyDataTransferHistory>(entity));
		_dbContext.SaveChanges();
	}

	public void Remove(CompanyWatermark entity)
	{
		throw new NotImplementedException();
	}

	public bool Update(CompanyWatermark entity)
	{
		throw new NotImplementedException();
	}

	public async Task<CompanyWatermark> GetAsync(Guid id)
	{
		throw new NotImplementedException();
	}

	public async Task AddAsync(CompanyWatermark entity)
	{
		// Add only stages the new row in the change tracker, so it needs no async form; the
		// database write happens in SaveChangesAsync.
		_dbContext?.SgtblCompanyDataTransferHistory?.Add(_mapper.Map<SgtblCompanyDataTransferHistory>(entity));
		await _dbContext.SaveChangesAsync();
	}

	public async Task RemoveAsync(CompanyWatermark entity)
	{
		throw new NotImplementedException();
	}

	public async Task<int> UpdateAsync(CompanyWatermark entity)
	{
		throw new NotImplementedException();
	}
}
