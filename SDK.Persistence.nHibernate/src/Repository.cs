/*
 * Implements the projection-based repository over an NHibernate data provider, and subclasses
 * decide through four abstract flags which operations are allowed. Reads go through FindInternal,
 * which caches per criteria and projection type, runs the mapping's projection query, stamps
 * concurrency tokens and attaches navigation. Add, Update and Remove first turn the client
 * projection into a domain entity in FromProjection. For existing rows that step loads the stored
 * entity, checks its token, maps the projection onto it and stores an audit event; the caller then
 * validates where asked, calls the data provider and logs the event. Count, Any, Exists and Delete
 * go straight to the data provider without the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NHibernate.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.Persistence;
using LinqSpecs;

namespace SDK.Persistence.nHibernate
{
    public abstract class Repository<TDomainEntity> : IRepository<TDomainEntity>
    where TDomainEntity : class, IDomainEntity

    {
        private IRepositoryManager _repositoryManager;
        private IAuditWrapper _auditWrapper;
        private IMappingProvider _mappingProvider;
        /// <summary>
        /// Shared by every call on this repository: Validate resets it to all fields, GetDeltas may
        /// replace it through ref, and Update and ValidateProjection validate with it as they find
        /// it.
        /// </summary>
        private IEntityValidationContext _validationContext = new EntityValidationContext();
        private INHibernateDataProvider<TDomainEntity> _nHibernateDataProvider;
        private PropertyComparer _comparer = new PropertyComparer();
        protected abstract bool CanCreate { get; }
        protected abstract bool CanRead { get; }
        protected abstract bool CanUpdate { get; }
        protected abstract bool CanDelete { get; }

        protected Repository(IRepositoryManager repositoryManager, IMappingProvider mappingProvider, INHibernateDataProvider<TDomainEntity> nHibernateDataProvider)
        {
            // Validation starts on; callers can switch it off to skip validation in Add and
            // Update.
            Validation = true;
            _repositoryManager = repositoryManager;
            // The audit wrapper is read once here, so a different object later returned by
            // repositoryManager.Audit is not picked up.
            _auditWrapper = repositoryManager.Audit;
            _nHibernateDataProvider = nHibernateDataProvider;
            _mappingProvider = mappingProvider;
        }

        protected string RepositoryName
        {
            get
            {
                // Prefix for profiling labels: for an entity type named Order and no criteria,
                // FindInternal pushes "Order().Find()".
                return typeof(TDomainEntity).Name + "().";
            }
        }

        public void Dispose()
        {
            _repositoryManager = null;
            _auditWrapper = null;
            _mappingProvider = null;
            // The data provider is disposed here, so the repository cannot be used after Dispose. A
            // second Dispose (a singleton service is disposed by its session and again when the
            // kernel releases it) finds it gone.
            _nHibernateDataProvider?.Dispose();
            _nHibernateDataProvider = null;
            _comparer = null;
        }

        public bool Validation { get; set; }

        public virtual TProjectedEntity FindByKey<TProjectedEntity>(IIdentifier key) where TProjectedEntity : class, IProjectedDomainEntity
        {
            // Goes through FindOne and so through the cache in FindInternal, unlike Exists, which
            // counts directly in the data provider.
            return this.FindOne<TProjectedEntity>(new IDSpecification<TDomainEntity>(key));
        }


        public ICollection<TProjectedEntity> Read<TProjectedEntity>() where TProjectedEntity : IProjectedEntity
        {
            // Returns the list from FindInternal as it is, while Find copies it with ToList, so
            // callers of Read share the instance the cache gave back.
            return FindInternal<TProjectedEntity>();
        }

        public TProjectedEntity FindOne<TProjectedEntity>(Specification<TDomainEntity> criteria) where TProjectedEntity : IProjectedEntity
        {
            List<TProjectedEntity> results = FindInternal<TProjectedEntity>(criteria);
            // Takes whichever row the query returned first; with no rows it yields default, which
            // is null for reference projections.
            return (results.Count > 0) ? results[0] : default(TProjectedEntity);
        }

        public TProjectedEntity FindOne<TProjectedEntity>() where TProjectedEntity : IProjectedEntity
        {
            // Null criteria is the value Read passes, so this returns the first result of the same
            // query Read runs.
            return this.FindOne<TProjectedEntity>(null);
        }

        public ICollection<TProjectedEntity> Find<TProjectedEntity>(Specification<TDomainEntity> criteria) where TProjectedEntity : IProjectedEntity
        {
            return FindInternal<TProjectedEntity>(criteria).ToList();
        }

        public object Add<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity
        {
            if (!CanCreate)
            {
                throw new InvalidOperationException(string.Format("Not allowed to create {0} entities", typeof(TProjectedEntity).Name));
            }

            // Create mode builds a fresh entity and stamps the caller's projection with a token
            // before mapping; no deltas are recorded, and Validate below resets the context to all
            // fields.
            TDomainEntity entity = this.FromProjection<TProjectedEntity>(projection, CRUD.Create, false);
            if (entity != null)
            {
                if (Validation)
                {
                    Validate(entity);
                }

                // Persists through the IDataProvider interface; its return value is handed back to
                // the caller unchanged.
                object result = ((IDataProvider<TDomainEntity>)_nHibernateDataProvider).Add(entity);
                if (projection is IProjectedDomainEntity)
                {
                    var projectedDomainEntity = projection as IProjectedDomainEntity;
                    // Puts the stored entity's UID object on the caller's projection and restamps
                    // its token, so the projection carries the stored identity and a fresh token
                    // for a later Update.
                    projectedDomainEntity.UID = entity.UID;
                    projectedDomainEntity.GenerateConcurrencyToken();
                }

                // Reached only when persisting did not throw; the matching StoreEvent ran earlier
                // inside FromProjection.
                LogEvent();
                return result;
            }

            return null;
        }

        public void Update<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity
        {
            if (!CanUpdate)
            {
                throw new InvalidOperationException(string.Format("Not allowed to update {0} entities", typeof(TDomainEntity).Name));
            }

            TDomainEntity entity;
            using (this._repositoryManager.State.Profile("FromProjection"))
	        {
                // Update mode loads the stored entity, checks its token, snapshots it for audit
                // and records deltas into the validation context.
                entity = this.FromProjection<TProjectedEntity>(projection, CRUD.Update, true);
	        }

            if (entity != null)
            {
                if (Validation)
                {
                    using (this._repositoryManager.State.Profile("Validating"))
	                {
                        // Uses the context as GetDeltas left it rather than calling Validate,
                        // which would reset it to all fields; results go to the logger, and
                        // nothing here stops the update.
                        _repositoryManager.State.Logger.Log(entity.Validate(_validationContext));
	                }
                }

                _nHibernateDataProvider.Update(entity);

                using (this._repositoryManager.State.Profile("_repositoryManager.Audit.LogEvent()"))
                {
                    LogEvent();
                }
            }
        }

        public void Remove<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity
        {
            if (!CanDelete)
            {
                throw new InvalidOperationException(string.Format("Not allowed to delete {0} entities", typeof(TDomainEntity).Name));
            }

            // Delete mode loads and checks the stored entity as Update does but records no deltas,
            // and Remove runs no validation.
            TDomainEntity entity = this.FromProjection<TProjectedEntity>(projection, CRUD.Delete, false);
            if (entity != null)
            {
                _nHibernateDataProvider.Remove(entity);
                LogEvent();
            }
        }

        public int Count()
        {
            return CountInternal();
        }

        public int Delete(Specification<TDomainEntity> criteria)
        {
            if (!CanDelete)
            {
                throw new InvalidOperationException(string.Format("Not allowed to delete {0} entities", typeof(TDomainEntity).Name));
            }

            // Deletes by query in one step, so the rows removed here get no concurrency check, no
            // audit event and no validation; the count comes back from the query's Delete.
            return _nHibernateDataProvider.ConstructDomainFindQuery(criteria, _repositoryManager.Token).Delete();
        }

        public int Delete()
        {
            // Null criteria is passed to the data provider as it is, the same value Count() uses.
            return Delete(null);
        }

        public int Count(Specification<TDomainEntity> criteria)
        {
            return CountInternal(criteria);
        }

        public virtual bool Exists(IIdentifier key)
        {
            // A null key answers false without a query; otherwise the count comes straight from
            // the data provider, bypassing the cache.
            return (key != null) ? Any(new IDSpecification<TDomainEntity>(key)) : false;
        }

        public bool Any(Specification<TDomainEntity> criteria)
        {
            return (CountInternal(criteria) > 0);
        }

        public void Validate(TDomainEntity entity)
        {
            // Resets the shared context to every field first, so the validation is complete
            // whatever deltas an earlier Update recorded.
            _validationContext.SetAllValidationFields();
            _repositoryManager.State.Logger.Log(entity.Validate(_validationContext));
        }

        public void ValidateProjection<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity
        {
            // Maps as a create with deltas, which builds a new entity, stamps a token on the
            // caller's projection and calls StoreEvent with no LogEvent after it; the context is
            // not reset before validating.
            TDomainEntity entity = this.FromProjection<TProjectedEntity>(projection, CRUD.Create, true);
            _repositoryManager.State.Logger.Log(entity.Validate(_validationContext));
        }

        private void CheckConcurrency<TProjectedEntity>(TDomainEntity dbEntity, TProjectedEntity clientProjection) where TProjectedEntity : IProjectedEntity
        {
            string typeName = typeof(TProjectedEntity).Name;
            // Only projections with a UID and token can be checked, so any other projection is
            // refused as an update, whichever operation called this.
            if (!(clientProjection is IProjectedDomainEntity))
            {
                throw new InvalidOperationException(string.Format("Not allowed to update {0} entities", typeName));
            }

            var clientProjectedEntity = clientProjection as IProjectedDomainEntity;
            // Projects the stored entity through the same mapping as the client's projection type,
            // so both tokens are hashes of the same kind of object.
            var dbProjectedEntity = this.ToProjection<TProjectedEntity>(dbEntity) as IProjectedDomainEntity;

            if (dbProjectedEntity == null)
            {
                // Changes already made in this unit of work are rolled back before throwing, here
                // and on a conflict below.
                this._repositoryManager.RollbackChanges();
                throw new OptimisticConcurrencyException(String.Format("Concurrency error for {0} with ID {1}. Unable to project entity.",
                    typeName,
                    (clientProjection as IProjectedDomainEntity).UID));
            }

            // The stored side is rehashed from the current row, while the client's token is
            // compared as stored, the value stamped when it was read or added. Example: a
            // projection read with token 1234 whose row has since changed and now hashes to 5678
            // is a conflict, and the work is rolled back.
            dbProjectedEntity.GenerateConcurrencyToken();
            if (dbProjectedEntity.ConcurrencyConflict(clientProjectedEntity))
            {
                this._repositoryManager.RollbackChanges();
                throw new OptimisticConcurrencyException(String.Format("Concurrency error for {0} with ID {1}",
                    typeName,
                    (clientProjection as IProjectedDomainEntity).UID));
            }
        }

        private TDomainEntity FromProjection<TProjectedEntity>(TProjectedEntity projectedEntity, TDomainEntity domainEntity) where TProjectedEntity : IProjectedEntity
        {
            var projectionMapping = _mappingProvider.GetMappingInstance<TDomainEntity, TProjectedEntity>();
            if (projectionMapping == null)
            {
                throw new Exception();
            }
            else
            {
                // The mapping writes the projection's values onto the entity and may swap the
                // instance through ref.
                projectionMapping.FromProjection(projectedEntity, ref domainEntity);
                // Identity comes from the projection, not the mapping: UID is replaced by a clone,
                // and Parent only when the projection has one, so a null Parent keeps the entity's
                // existing value.
                if (projectedEntity is IProjectedDomainEntity)
                {
                    IProjectedDomainEntity projection = projectedEntity as IProjectedDomainEntity;
                    domainEntity.UID = (IIdentifier)projection.UID.Clone();
                    if (projection.Parent != null)
                    {
                        domainEntity.Parent = (IParentIdentifier)projection.Parent.Clone();
                    }
                }
                return domainEntity;
            }
        }

        private TProjectedEntity ToProjection<TProjectedEntity>(TDomainEntity domainEntity) where TProjectedEntity : IProjectedEntity
        {
            var projectionMapping = _mappingProvider.GetMappingInstance<TDomainEntity, TProjectedEntity>();
            if (projectionMapping == null)
            {
                throw new Exception();
            }
            else
            {
                // Uses the same expression ConstructProjectedFindQuery hands to the query,
                // compiled on each call and run in memory on one entity.
                TProjectedEntity projection = projectionMapping.ToProjection(this._repositoryManager.State).Compile().Invoke(domainEntity);
                if (projection is IProjectedDomainEntity)
                {
                    IProjectedDomainEntity projectedDomainEntity = projection as IProjectedDomainEntity;
                    // Clones UID and Parent from the entity so the projection does not share
                    // identifier objects with it.
                    projectedDomainEntity.UID = (IIdentifier)domainEntity.UID.Clone();
                    if (domainEntity.Parent != null)
                    {
                        projectedDomainEntity.Parent = (IParentIdentifier)domainEntity.Parent.Clone();
                    }
                }
                return projection;
            }
        }

        private TDomainEntity FromProjection<TProjectedEntity>(TProjectedEntity projection, CRUD operation, bool recordDeltas) where TProjectedEntity : IProjectedEntity
        {
            TDomainEntity domainEntity;
            if (operation == CRUD.Create)
            {
                // Needs a parameterless constructor on TDomainEntity.
                domainEntity = Activator.CreateInstance<TDomainEntity>();
                // The generic token call also writes the projection type's name onto the caller's
                // UID when that type is an IProjectedDomainEntity.
                projection.GenerateConcurrencyToken();
            }
            else
            {
                // Update and Delete need an existing row, which is found by the projection's UID
                // directly in the data provider, not through the cache.
                if (!(projection is IProjectedDomainEntity))
                {
                    throw new InvalidOperationException(string.Format("Not allowed to modify {0} entities", typeof(TDomainEntity).Name));
                }

                domainEntity = this._nHibernateDataProvider.FindByKey((projection as IProjectedDomainEntity).UID);
                if (domainEntity == null)
                {
                    throw new InvalidDataException(string.Format("Unable to access the existing {0}", typeof(TDomainEntity).Name));
                }

                // Rolls back and throws if the stored row's token no longer matches the client's.
                this.CheckConcurrency<TProjectedEntity>(domainEntity, projection);
            }

            TDomainEntity dbValuesBeforeMappingToClientValues = default(TDomainEntity);
            // Only audited updates snapshot the stored values; for creates, deletes and unaudited
            // updates the before value passed to GetDeltas and StoreEvent is null.
            if (_auditWrapper.AuditingEnabled && operation == CRUD.Update)
            {
                dbValuesBeforeMappingToClientValues = (TDomainEntity)domainEntity.Clone();
            }

            domainEntity = this.FromProjection<TProjectedEntity>(projection, domainEntity);
            if (recordDeltas)
            {
                // Compares the snapshot with the mapped entity and may replace the shared
                // validation context through ref.
                this._comparer.GetDeltas<TDomainEntity>(dbValuesBeforeMappingToClientValues, domainEntity, ref _validationContext);
            }

            // The event is only stored here; Add, Update and Remove log it after the data provider
            // call succeeds.
            _auditWrapper.StoreEvent(_repositoryManager.Token, operation, domainEntity, dbValuesBeforeMappingToClientValues);
            return domainEntity;
        }

        private List<TProjectedEntity> FindInternal<TProjectedEntity>(Specification<TDomainEntity> criteria = null) where TProjectedEntity : IProjectedEntity
        {
            // Label example: criteria of type IDSpecification<Order> on an Order repository gives
            // "Order().Find(IDSpecification`1)", since Type.Name of a generic type keeps the arity
            // suffix.
            _repositoryManager.ProfilePush(string.Format("{0}Find({1})", this.RepositoryName, (criteria != null) ? criteria.GetType().Name : string.Empty));
            // Results are cached per entity type, projection type and criteria.
            // Cache.Add receives a factory that builds and runs the query.
            CacheIdentifier<TDomainEntity, TProjectedEntity> cacheId = new CacheIdentifier<TDomainEntity, TProjectedEntity>(criteria);
            ICollection<TProjectedEntity> results = _repositoryManager.Cache.Add<TProjectedEntity>(cacheId, () =>
            {
                IQueryable<TProjectedEntity> query = this.ConstructProjectedFindQuery<TProjectedEntity>(criteria);
                return this.ConvertResults<TProjectedEntity>(query);
            });

            _repositoryManager.ProfilePop();
            // The cast relies on the cache returning the List built by ConvertResults.
            return (List<TProjectedEntity>)results;
        }

        private IQueryable<TProjectedEntity> ConstructProjectedFindQuery<TProjectedEntity>(Specification<TDomainEntity> criteria) where TProjectedEntity : IProjectedEntity
        {
            // Because this runs only inside the cache factory, read permission is checked when a
            // result is built, not when a cached one is returned.
            if (!CanRead)
            {
                throw new InvalidOperationException(string.Format("Not allowed to read {0} entities", typeof(TDomainEntity).Name));
            }

            IProjectionMapping<TDomainEntity, TProjectedEntity> projectionMapping = _mappingProvider.GetMappingInstance<TDomainEntity, TProjectedEntity>();
            return _nHibernateDataProvider.ConstructProjectedFindQuery<TProjectedEntity>(criteria, _repositoryManager.Token, projectionMapping.ToProjection(_repositoryManager.State));
        }

        private List<TProjectedEntity> ConvertResults<TProjectedEntity>(IQueryable<TProjectedEntity> query) where TProjectedEntity : IProjectedEntity
        {
            // ToList runs the query. Tokens are stamped before navigation is attached, which
            // matches CheckConcurrency, where a fresh projection with no navigation is hashed.
            List<TProjectedEntity> results = query.ToList();
            results.GenerateConcurrencyToken();

            if (results.Count > 0)
            {
                foreach (TProjectedEntity result in results)
                {
                    if (typeof(IProjectedDomainEntity).IsAssignableFrom(typeof(TProjectedEntity)))
                    {
                        IProjectedDomainEntity projectedDomainEntity = result as IProjectedDomainEntity;
                        // Navigation is attached only to projections that are
                        // IProjectedDomainEntity, and only when the manager has a factory.
                        if (_repositoryManager.NavigationFactory != null)
                        {
                            _repositoryManager.NavigationFactory.AttachNavigation(projectedDomainEntity);
                        }
                    }
                }
            }

            return results;
        }

        private int CountInternal(Specification<TDomainEntity> criteria = null)
        {
            // Counts go straight to the data provider with the manager's token and never use the
            // cache.
            return _nHibernateDataProvider.Count(criteria, _repositoryManager.Token);
        }

        private void LogEvent()
        {
            // Called only after a successful add, update or remove.
            _auditWrapper.LogEvent();
        }
    }
}
