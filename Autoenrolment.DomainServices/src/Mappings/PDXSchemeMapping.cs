using System.Linq.Expressions;
using Autoenrolment.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Mappings
{
    /// <summary>
    /// The <see cref="IMapping"/> that maps <see cref="PDXPensionSchemeEntity"/> instances to/from <see cref="PDXScheme"/> persistent instances, thus allowing for their persistence.
    /// </summary>
    public class PDXSchemeMapping : BaseProjectionMapping<PDXPensionSchemeEntity, PDXScheme>
    {

        /// <summary>
        /// Maps from the domain entity
        /// </summary>
        /// <param name="state">The State of the DomainEntities</param>
        /// <returns>A Lambda expression to define how to get to the projection, the generic from the Mapping information abstraction and the concrete from the mapping itself</returns>
        public override System.Linq.Expressions.Expression<System.Func<PDXPensionSchemeEntity, PDXScheme>> ToProjection(IState state)
        {
            // Projection for a provider scheme link, which carries only the UID, the pension
            // reference and the pension UID. Unlike the other mappings here, it sets no Parent.
            return (domainEntity) => new PDXScheme(state)
            {
                UID = domainEntity.UID,
                
                PensionReference = domainEntity.PensionReference,
                PensionUID = domainEntity.PensionUID
            };
        }



        /// <summary>
        /// Maps from the mapping abstraction to the entity
        /// </summary>
        /// <param name="projectedEntity">The projection value</param>
        /// <param name="domainEntity">The Domain Entity retrieved from the mapping repository</param>
        public override void FromProjection(PDXScheme projectedEntity, ref PDXPensionSchemeEntity domainEntity)
        {
            // Both link fields are copied back, and UID is left as the domain entity holds it.
            // PensionUID and PensionReference are assigned independently, so nothing here checks
            // that they still point at the same scheme.
            domainEntity.PensionReference = projectedEntity.PensionReference;
            domainEntity.PensionUID = projectedEntity.PensionUID;
        }
    }
}
