using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class CacheIdentifier<TDomainEntity, TProjectedEntity> : ICacheIdentifier
        where TDomainEntity : IDomainEntity
        where TProjectedEntity : IProjectedEntity
    {
        public string ActionDescription { get; set; }
        public int QueryUid { get; set; }

        /// <summary>
        /// With no specification, QueryUid stays 0 and the description reads "Query All".
        /// </summary>
        public CacheIdentifier(CompositeSpecification<TDomainEntity> specification)
        {
            if (specification != null)
            {
                ActionDescription = $"Query {typeof(TProjectedEntity)} using {specification.GetType()}";
                QueryUid = specification.GetHashCode();
            }
            else
            {
                ActionDescription = $"Query All {typeof(TProjectedEntity)}";
            }
        }

        /// <summary>
        /// Matches only on the two generic type arguments and QueryUid, and ActionDescription is
        /// ignored. The argument must be a generic type with at least two type arguments, or the
        /// indexing throws.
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
            return true;
        }

        public override string ToString()
        {
            return ActionDescription;
        }
    }
}
