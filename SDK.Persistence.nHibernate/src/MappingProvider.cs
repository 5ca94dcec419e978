/*
 * Finds and instantiates the projection mapping class for a projected entity type by scanning that
 * type's own assembly with reflection.
 */
using System;
using System.Linq;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    public class MappingProvider : IMappingProvider
    {

        public IProjectionMapping<TDomainEntity, TProjectedEntity> GetMappingInstance<TDomainEntity, TProjectedEntity>()
            where TDomainEntity : class, IDomainEntity
            where TProjectedEntity : IProjectedEntity
        {
            // No match throws a plain Exception with no message; the found type needs a public
            // parameterless constructor for Activator.
            var type = GetMappingType<TProjectedEntity>();
            if (type == null)
                throw new Exception();
            return (IProjectionMapping<TDomainEntity, TProjectedEntity>)Activator.CreateInstance(type);
        }

        private System.Type GetMappingType<TProjectedEntity>() where TProjectedEntity : IProjectedEntity
        {
            var mappingAssembly = typeof(TProjectedEntity).Assembly;
            foreach (var type in mappingAssembly.GetTypes())
            {
                // Matching is by interface name only; a type implementing two closed
                // IProjectionMapping interfaces makes GetInterface throw AmbiguousMatchException.
                var mappingType = type.GetInterface("IProjectionMapping`2");
                if (mappingType != null && mappingType.IsGenericType && mappingType.GetGenericArguments().Count() > 1 &&
                    mappingType.GetGenericArguments()[1] == typeof(TProjectedEntity))
                    return type;
            }
            return null;
        }
    }
}
