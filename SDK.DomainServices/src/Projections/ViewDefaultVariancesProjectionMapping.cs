/*
 * Maps default-variance entities one way into projections, copying the description and the four
 * variance fields by name. The reverse mapping is rejected.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices.Projections
{
/// <summary>
/// Projection mapping for ViewDefaultVariances.
/// </summary>
    public class ViewDefaultVariancesProjectionMapping : BaseProjectionMapping<ViewDefaultVariancesEntity, ViewDefaultVariancesProjection>
    {
        #region Overrides of BaseProjectionMapping<T,T2>

        public override Expression<Func<ViewDefaultVariancesEntity, ViewDefaultVariancesProjection>> ToProjection(IState state)
        {
            // The initializer only reads members and calls the constructor, with no derivation.
            // VarianceTypeText comes straight from the entity, not from VarianceType, so a change
            // to one on the entity is not reflected in the other here.
            return domainEntity => new ViewDefaultVariancesProjection(state) 
            {
                UID = domainEntity.UID,
                Description = domainEntity.Description,
                IncForVariance = domainEntity.IncForVariance,
                VarianceType = domainEntity.VarianceType,
                VarianceAmount = domainEntity.VarianceAmount,
                VarianceTypeText = domainEntity.VarianceTypeText

            };
        }

        #endregion

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewDefaultVariancesProjection projectedEntity, ref ViewDefaultVariancesEntity domainEntity)
        {
            // No argument is read before this throw.
            throw new NotSupportedException();
        }
    }

}
