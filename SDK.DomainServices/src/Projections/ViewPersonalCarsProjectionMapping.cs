/*
 * Exposes the personal-cars view as read-only projections: ToProjection copies a car's identity
 * and descriptive fields into a new projection, and FromProjection throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPersonalCarsProjectionMapping : BaseProjectionMapping<ViewPersonalCarsEntity, ViewPersonalCarsProjection>
    {
        public override Expression<Func<ViewPersonalCarsEntity, ViewPersonalCarsProjection>> ToProjection(IState state)
        {
            // Each projection receives the captured IState; projection members not assigned here
            // keep their constructor defaults.
            return domainEntity => new ViewPersonalCarsProjection(state)
            {
                UID = domainEntity.UID,
                Registration = domainEntity.Registration,
                Make = domainEntity.Make,
                Model = domainEntity.Model,
                Colour = domainEntity.Colour,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewPersonalCarsProjection projectedEntity, ref ViewPersonalCarsEntity domainEntity)
        {
            // Throwing here blocks any attempt to save car data through this mapping.
            throw new NotSupportedException();
        }
    }
}
