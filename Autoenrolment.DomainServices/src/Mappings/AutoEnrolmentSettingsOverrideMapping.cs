/*
 * Maps the override entity to and from a projection whose only editable value is SchemeReference,
 * alongside its UID and Parent.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;

    using SDK.DomainServices;

    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices.Interfaces;

    internal class AutoEnrolmentSettingsOverrideMapping : BaseProjectionMapping<AutoEnrolmentSettingsOverrideEntity, AutoEnrolmentSettingsOverride>
    {
        public override Expression<Func<AutoEnrolmentSettingsOverrideEntity, AutoEnrolmentSettingsOverride>> ToProjection(IState state)
        {
            return domainEntity => new AutoEnrolmentSettingsOverride(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    SchemeReference = domainEntity.SchemeReference
                };
        }

        /// <summary>
        /// Only SchemeReference is written back; the UID and Parent shown on the projection are
        /// never written back to the entity.
        /// </summary>
        public override void FromProjection(AutoEnrolmentSettingsOverride projectedEntity, ref AutoEnrolmentSettingsOverrideEntity domainEntity)
        {
            domainEntity.SchemeReference = projectedEntity.SchemeReference;
        }
    }
}
