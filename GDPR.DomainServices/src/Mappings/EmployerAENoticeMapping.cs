/*
 * Maps received employer AE notices between EmployerAENoticeReceivedEntity and EmployerAENotice.
 * The expression copies UID, Parent, Notes and Reference into a new projection. FromProjection
 * copies Notes and Reference back and leaves UID and Parent as the entity had them.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployerAENoticeMapping : BaseProjectionMapping<EmployerAENoticeReceivedEntity, EmployerAENotice>
    {
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployerAENoticeReceivedEntity, EmployerAENotice>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // This is kept as an expression so that a caller decides when to evaluate it, and each
            // projection gets the captured state.
            Expression<Func<EmployerAENoticeReceivedEntity, EmployerAENotice>> result =
#pragma warning restore
                domainEntity => new EmployerAENotice(state)
                {
                    UID = domainEntity.UID,
                    Parent = domainEntity.Parent,
                    Notes = domainEntity.Notes,
                    Reference = domainEntity.Reference
                };
            MappingToProjection();
            return result;
        }

        public override void FromProjection(EmployerAENotice projectedEntity, ref EmployerAENoticeReceivedEntity domainEntity)
        {
            // Both fields are overwritten unconditionally, nulls included.
            domainEntity.Notes = projectedEntity.Notes;
            domainEntity.Reference = projectedEntity.Reference;
            MappingFromProjection();
        }
    }
}
