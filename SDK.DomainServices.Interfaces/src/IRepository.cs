using System.Collections.Generic;

using LinqSpecs;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The repository of one domain entity type. Reads hand back projections of the entity;
    /// queries take specifications over the entity.
    /// </summary>
    public interface IRepository<TDomainEntity> : IBaseRepository
        where TDomainEntity : class, IDomainEntity
    {
        TProjectedEntity FindByKey<TProjectedEntity>(IIdentifier key) where TProjectedEntity : class, IProjectedDomainEntity;

        ICollection<TProjectedEntity> Read<TProjectedEntity>() where TProjectedEntity : IProjectedEntity;

        TProjectedEntity FindOne<TProjectedEntity>(Specification<TDomainEntity> criteria) where TProjectedEntity : IProjectedEntity;

        TProjectedEntity FindOne<TProjectedEntity>() where TProjectedEntity : IProjectedEntity;

        ICollection<TProjectedEntity> Find<TProjectedEntity>(Specification<TDomainEntity> criteria) where TProjectedEntity : IProjectedEntity;

        int Count();

        int Count(Specification<TDomainEntity> criteria);

        /// <summary>
        /// Deletes every row that meets the criteria in one query; returns the number deleted.
        /// </summary>
        int Delete(Specification<TDomainEntity> criteria);

        int Delete();

        bool Exists(IIdentifier key);

        bool Any(Specification<TDomainEntity> criteria);

        void Validate(TDomainEntity entity);

        void ValidateProjection<TProjectedEntity>(TProjectedEntity projection) where TProjectedEntity : IProjectedEntity;
    }
}
