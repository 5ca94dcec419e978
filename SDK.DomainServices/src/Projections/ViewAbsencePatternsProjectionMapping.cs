/*
 * Maps the absence patterns view onto a projection that carries only the identifier and its two
 * pattern values; mapping back throws.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;


namespace SDK.DomainServices.Projections
{
    public class ViewAbsencePatternsProjectionMapping : BaseProjectionMapping<ViewAbsencePatternsEntity, ViewAbsencePatternsProjection>
    {
        public override Expression<Func<ViewAbsencePatternsEntity, ViewAbsencePatternsProjection>> ToProjection(IState state)
        {
            // Because this is an expression tree, a query provider can translate it into a select
            // of just these three values instead of loading whole entities.
            return domainEntity =>
            new ViewAbsencePatternsProjection(state)
            {
                UID = domainEntity.UID,
                QDPattern = domainEntity.QDPattern,
                HolPattern = domainEntity.HolPattern
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewAbsencePatternsProjection projectedEntity, ref ViewAbsencePatternsEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
