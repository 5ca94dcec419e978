/*
 * Supplies a concrete repository for domain entity types that passes its three dependencies
 * straight to Repository and turns on all four permission flags, so calls never hit the base
 * class's CanCreate, CanRead, CanUpdate or CanDelete exceptions.
 */
namespace SDK.Persistence.nHibernate
{
    using SDK.DomainServices.Interfaces;

    public class DomainEntityRepository<TEntity> : Repository<TEntity>
        where TEntity : class, IDomainEntity
    {
        public DomainEntityRepository(  IRepositoryManager repositoryManager,
                                        IMappingProvider mappingProvider,
                                        INHibernateDataProvider<TEntity> nHibernateDataProvider)
             : base(repositoryManager, mappingProvider, nHibernateDataProvider) { }

        protected override bool CanCreate { get { return true; } }

        protected override bool CanRead { get { return true; } }

        protected override bool CanUpdate { get { return true; } }

        protected override bool CanDelete { get { return true; } }
    }
}
