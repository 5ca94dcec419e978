/*
 * Generic repository base that maps domain entities onto one EF Core table through AutoMapper.
 * Subclasses supply the DbSet, a predicate matching a row to an entity, and a predicate matching a
 * row to a key. Reads start from Include and are projected to the domain type without tracking.
 * Writes map or load a row, change it, and save the context at once. Each operation logs any
 * exception and rethrows it unchanged.
 */
using AutoMapper;
using AutoMapper.QueryableExtensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Query;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Repositories
{
	public abstract class BaseRepository<TEntity, TKeyType, TPrimaryTable> : IRepository<TEntity, TKeyType>, IReadRepository<TEntity, TKeyType>
		where TEntity : class
		where TPrimaryTable : class
	{
		protected readonly ModelContext _dbContext;
		protected readonly IMapper _mapper;
		protected readonly ILogger _logger;

		/// <summary>
		/// The table that every read, add and remove works against.
		/// </summary>
		public abstract DbSet<TPrimaryTable> PrimaryTable { get; }

		/// <summary>
		/// Must select the row that corresponds to the given entity; Remove and Update use it to
		/// find the row to change.
		/// </summary>
		public abstract Expression<Func<TPrimaryTable, bool>> EntitySearchPredicate(TEntity entity);

		/// <summary>
		/// Get and GetAsync use this to find a row by its key.
		/// </summary>
		public abstract Expression<Func<TPrimaryTable, bool>> ParameterSearchPredicate(TKeyType keyValue);

		protected BaseRepository(IMapper mapper, ModelContext dbContext, ILogger logger)
		{
			_mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
			_dbContext = dbContext ?? throw new ArgumentNullException(nameof(dbContext));
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
		}

		/// <summary>
		/// Base query for all reads and for the lookups in Remove and Update. Overriding it can add
		/// eager loads or filters, and those filters also narrow which rows the writes can find.
		/// </summary>
		public virtual IQueryable<TPrimaryTable> Include => PrimaryTable;

		public virtual IQueryable<TEntity> GetAll()
		{
			try
			{
				// ProjectTo selects only the mapped columns. Because the query is deferred,
				// database errors surface on enumeration, outside this try block.
				return Include.ProjectTo<TEntity>(_mapper.ConfigurationProvider).AsNoTracking();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error retrieving all entities of type TEntity from TPrimaryTable.");
				throw;
			}
		}

		public virtual async Task<IQueryable<TEntity>> GetAllAsync()
		{
			try
			{
				// Task.Run only builds the deferred query on a pool thread; no database access
				// happens here.
				return await Task.Run(() => Include.ProjectTo<TEntity>(_mapper.ConfigurationProvider).AsNoTracking());
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error asynchronously retrieving all entities of type TEntity from TPrimaryTable.");
				throw;
			}
		}

		public virtual TEntity Get(TKeyType id)
		{
			try
			{
				// Returns null when no row matches the key; if several match, the first one
				// returned by the database wins.
				return Include.Where(ParameterSearchPredicate(id)).ProjectTo<TEntity>(_mapper.ConfigurationProvider).AsNoTracking().FirstOrDefault();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, $"Error retrieving entity of type {nameof(TEntity)} with ID {id} from {nameof(TPrimaryTable)}.");
				throw;
			}
		}

		public virtual async Task<TEntity> GetAsync(TKeyType id)
		{
			try
			{
				return await Include.Where(ParameterSearchPredicate(id)).ProjectTo<TEntity>(_mapper.ConfigurationProvider).AsNoTracking().FirstOrDefaultAsync();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, $"Error retrieving entity of type {nameof(TEntity)} with ID {id} from {nameof(TPrimaryTable)} asynchronously.");
				throw;
			}
		}

		public virtual void Add(TEntity entity)
		{
			try
			{
				// Mapping produces a new row object. Saving immediately makes each Add its own
				// round trip.
				var recordToAdd = _mapper.Map<TPrimaryTable>(entity);
				PrimaryTable.Add(recordToAdd);
				_dbContext.SaveChanges();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error Adding entity of type TEntity to TPrimaryTable.");
				throw;
			}
		}

		public virtual void Remove(TEntity entity)
		{
			try
			{
				// The row is loaded without AsNoTracking so the context can delete it. If no row
				// matches, the call does nothing.
				var entityToRemove = Include.FirstOrDefault(EntitySearchPredicate(entity));

				if (entityToRemove != null)
				{
					PrimaryTable.Remove(entityToRemove);
					_dbContext.SaveChanges();
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error removing entity of type TEntity from TPrimaryTable.");
				throw;
			}
		}

		public virtual bool Update(TEntity entity)
		{
			try
			{
				// Loading the row tracked lets the change tracker detect which columns the mapping
				// below actually alters.
				var entityToUpdate = Include.FirstOrDefault(EntitySearchPredicate(entity));

				if (entityToUpdate != null)
				{
					_mapper.Map(entity, entityToUpdate);
					// True only if at least one row was written. Values identical to the stored
					// ones write nothing and give false, just as a missing row does.
					return _dbContext.SaveChanges() > 0;
				}

				return false;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error updating entity of type TEntity in TPrimaryTable.");
				throw;
			}
		}

		public virtual async Task AddAsync(TEntity entity)
		{
			try
			{
				var recordToAdd = _mapper.Map<TPrimaryTable>(entity);
				await PrimaryTable.AddAsync(recordToAdd);
				await _dbContext.SaveChangesAsync();
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error Adding entity of type TEntity to TPrimaryTable asynchronously.");
				throw;
			}
		}

		public virtual async Task RemoveAsync(TEntity entity)
		{
			try
			{
				var entityToRemove = await Include.FirstOrDefaultAsync(EntitySearchPredicate(entity));

				if (entityToRemove != null)
				{
					PrimaryTable.Remove(entityToRemove);
					await _dbContext.SaveChangesAsync();
				}
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error removing entity of type TEntity from TPrimaryTable asynchronously.");
				throw;
			}
		}

		/// <summary>
		/// Unlike the other operations this is not virtual, so subclasses cannot override it.
		/// </summary>
		public async Task<int> UpdateAsync(TEntity entity)
		{
			try
			{
				var entityToUpdate = await Include.FirstOrDefaultAsync(EntitySearchPredicate(entity));

				if (entityToUpdate != null)
				{
					_mapper.Map(entity, entityToUpdate);
					// Returns the number of rows written. This is 0 both when no row matches and
					// when nothing changed.
					return await _dbContext.SaveChangesAsync();
				}

				return 0;
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error updating entity of type TEntity in TPrimaryTable asynchronously.");
				throw;
			}
		}
	}
}
