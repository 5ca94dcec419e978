/*
 * Declares a lookup that returns the projection mapping for a pair of domain and projected entity
 * types.
 */
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    public interface IMappingProvider
    {
        IProjectionMapping<TDomainEntity, TProjectedEntity> GetMappingInstance<TDomainEntity, TProjectedEntity>()
            where TDomainEntity : class, IDomainEntity
            where TProjectedEntity : IProjectedEntity;
    }
}
