/*
 * Maps cost-centre entities to a projection carrying UID, Parent, Name and ShortReference, and
 * copies Name and ShortReference back.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;
    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    public class CostCentreMapping : BaseProjectionMapping<CostCentreEntity, CostCentre>
    {
        public override Expression<Func<CostCentreEntity, CostCentre>> ToProjection(IState state)
        {
            return domainEntity => new CostCentre(state)
                {
                    UID = domainEntity.UID, 
                    Parent = domainEntity.Parent,
                    Name = domainEntity.Name,
                    ShortReference = domainEntity.ShortReference
                };
        }

        /// <summary>
        /// Only the two descriptive fields are writable through the projection. UID and Parent on
        /// the entity are never changed by this method.
        /// </summary>
        public override void FromProjection(CostCentre projectedEntity, ref CostCentreEntity domainEntity)
        {
            domainEntity.Name = projectedEntity.Name;
            domainEntity.ShortReference = projectedEntity.ShortReference;
        }
    }
}
