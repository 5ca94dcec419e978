/*
 * Turns rows of the pending-scheme details view into projection objects and refuses the reverse
 * direction: ToProjection supplies a field-for-field copy as an expression, and FromProjection
 * always throws.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    public class ViewPendingSchemeDetailsProjectionMapping : BaseProjectionMapping<ViewPendingSchemeDetailsEntity, ViewPendingSchemeDetailsProjection>
    {
        public override Expression<Func<ViewPendingSchemeDetailsEntity, ViewPendingSchemeDetailsProjection>> ToProjection(IState state)
        {
            // The lambda captures state, so each projection built from this expression receives
            // the same IState instance; returning an Expression rather than a delegate lets a LINQ
            // provider translate the copies instead of running them.
            return domainEntity => new ViewPendingSchemeDetailsProjection(state)
            {
                UID = domainEntity.UID,
                PensionReference = domainEntity.PensionReference,
                EmployerPercFixFlag = domainEntity.EmployerPercFixFlag,
                EmployerPercFix = domainEntity.EmployerPercFix,
                EmployeePercFixFlag = domainEntity.EmployeePercFixFlag,
                EmployeePercFix = domainEntity.EmployeePercFix,
                UseQualifyingEarnings = domainEntity.UseQualifyingEarnings,
                QualifyingEarnings = domainEntity.QualifyingEarnings,
                Pensionable = domainEntity.Pensionable,
                Earnings = domainEntity.Earnings,
             };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewPendingSchemeDetailsProjection projectedEntity, ref ViewPendingSchemeDetailsEntity domainEntity)
        {
            // The failure comes at run time, so nothing at compile time stops a caller from
            // attempting a write-back.
            throw new NotSupportedException();
        }
    }
}
