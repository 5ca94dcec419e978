/*
 * Stamps projected entities with a concurrency token taken from their hash code, and compares two
 * such entities to detect a conflict. The list and generic overloads act only when the projection
 * type itself is an IProjectedDomainEntity. Each list item goes through the generic single-item
 * overload, which also writes the projection type's full name onto the UID.
 */
namespace SDK.Persistence.nHibernate
{
    using System.Collections.Generic;
    using SDK.DomainServices.Interfaces;

    public static class EntityExtensions
    {
        public static void GenerateConcurrencyToken(this IProjectedDomainEntity entity)
        {
            entity.UID.ConcurrencyToken = entity.GetHashCode();
        }

        public static void GenerateConcurrencyToken<TProjectedEntity>(
            this List<TProjectedEntity> items)
            where TProjectedEntity : IEntity
        {
            if (typeof(IProjectedDomainEntity).IsAssignableFrom(typeof(TProjectedEntity)))
            {
                foreach (TProjectedEntity item in items)
                {
                    GenerateConcurrencyToken(item);
                }
            }
        }

        public static void GenerateConcurrencyToken<TProjectedEntity>(this TProjectedEntity item) 
            where TProjectedEntity : IEntity
        {
            if (typeof(IProjectedDomainEntity).IsAssignableFrom(typeof(TProjectedEntity))
                && item is IProjectedDomainEntity)
            {
                var projectedDomainEntity = item as IProjectedDomainEntity;
                projectedDomainEntity.GenerateConcurrencyToken();
                projectedDomainEntity.UID.ProjectionType = typeof(TProjectedEntity).FullName;
            }
        }

        public static bool ConcurrencyConflict(
            this IProjectedDomainEntity entity,
            IProjectedDomainEntity otherEntity)
        {
            // A conflict is any difference in runtime type or token: the same type with tokens 42
            // and 42 gives false, while equal tokens on different types give true.
            return !(otherEntity.GetType() == entity.GetType()
                 && otherEntity.UID.ConcurrencyToken == entity.UID.ConcurrencyToken);
        }
    }
}
