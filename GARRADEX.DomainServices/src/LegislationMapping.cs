/*
 * Converts between stored legislation rows and the Legislation projection. Reading builds a
 * Legislation from the row, and writing copies the pay factor and default WTE hours back onto the
 * row, leaving UID and Parent unchanged.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class LegislationMapping : BaseProjectionMapping<LegislationEntity, Legislation>
    {
        public override Expression<Func<LegislationEntity, Legislation>> ToProjection(IState state)
        {
            return domainEntity => new Legislation(state)
                                   {
                                       UID = domainEntity.UID,
                                       Parent = domainEntity.Parent,
                                       PayFactor = domainEntity.GARRADEXPensionPayFactor ?? 0.0,
                                       DefaultWTEHours = domainEntity.GARRADEXDefaultWTEHours ?? 0.0
                                   };
        }

        public override void FromProjection(Legislation projectedEntity, ref LegislationEntity domainEntity)
        {
            domainEntity.GARRADEXPensionPayFactor = projectedEntity.PayFactor;
            domainEntity.GARRADEXDefaultWTEHours = projectedEntity.DefaultWTEHours;
        }
    }
}
