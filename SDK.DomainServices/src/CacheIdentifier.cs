/*
 * Identifies a cached query by its pair of entity types and its specification, so that two
 * identifiers built from equal specifications for the same types can be matched with Equivalent.
 */
using LinqSpecs;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class CacheIdentifier<TDomainEntity, TProjectedEntity> : ICacheIdentifier
        where TDomainEntity : IDomainEntity
        where TProjectedEntity : IProjectedEntity
    {
        public string ActionDescription { get; set; }
        public int QueryUid { get; set; }

        private readonly Specification<TDomainEntity> _specification;

        public CacheIdentifier(Specification<TDomainEntity> specification)
        {
            _specification = specification;
            if (specification != null)
            {
                ActionDescription = $"Query {typeof(TProjectedEntity)} using {specification.GetType()}";
                // The hash code becomes the numeric key compared first in Equivalent; with a null
                // specification QueryUid keeps its default of 0.
                QueryUid = specification.GetHashCode();
            }
            else
            {
                // A null specification describes a query over all entities of the projected type.
                ActionDescription = $"Query All {typeof(TProjectedEntity)}";
            }
        }

        /// <summary>
        /// Matches on the two generic type arguments, QueryUid and an equal specification, and
        /// ActionDescription is ignored. The argument must be a generic type with at least two type
        /// arguments, or the indexing throws.
        /// </summary>
        public bool Equivalent(ICacheIdentifier cacheIdentifier)
        {
            if (typeof(TDomainEntity) != cacheIdentifier.GetType().GetGenericArguments()[0])
            {
                return false;
            }
            if (typeof(TProjectedEntity) != cacheIdentifier.GetType().GetGenericArguments()[1])
            {
                return false;
            }

            if (QueryUid != cacheIdentifier.QueryUid)
            {
                return false;
            }
            // If the argument is another ICacheIdentifier implementation the cast yields null, so
            // this check passes only when this identifier's specification is null too.
            if (!Equals(_specification, (cacheIdentifier as CacheIdentifier<TDomainEntity, TProjectedEntity>)?._specification))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Returns the description set in the constructor, or whatever was assigned to
            // ActionDescription later.
            return ActionDescription;
        }
    }
}
