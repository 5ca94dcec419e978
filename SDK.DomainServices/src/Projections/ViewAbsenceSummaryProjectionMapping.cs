/*
 * Builds read-only projections of the absence summary view. ToProjection yields an expression tree
 * that copies the identifier, a total for each absence category, nine custom totals and the two
 * shared parental values. FromProjection refuses the reverse direction.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;


namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceSummaryProjectionMapping : BaseProjectionMapping<ViewAbsenceSummaryEntity, ViewAbsenceSummaryProjection>
    {
        public override Expression<Func<ViewAbsenceSummaryEntity, ViewAbsenceSummaryProjection>> ToProjection(IState state)
        {
            // Each member is assigned from the entity member of the same name. A column added to
            // both the view and the projection therefore needs a matching line here, or the
            // projection member keeps its default value.
            return domainEntity =>
            new ViewAbsenceSummaryProjection(state)
            {
                UID = domainEntity.UID,
                Authorised = domainEntity.Authorised,
                Unauthorised = domainEntity.Unauthorised,
                Medical = domainEntity.Medical,
                Educational = domainEntity.Educational,
                Compassionate = domainEntity.Compassionate,
                Maternity = domainEntity.Maternity,
                Paternity = domainEntity.Paternity,
                Adoption = domainEntity.Adoption,
                Jury = domainEntity.Jury,
                Employment = domainEntity.Employment,
                Punctuality = domainEntity.Punctuality,
                OtherTotal = domainEntity.OtherTotal,
                Custom1 = domainEntity.Custom1,
                Custom2 = domainEntity.Custom2,
                Custom3 = domainEntity.Custom3,
                Custom4 = domainEntity.Custom4,
                Custom5 = domainEntity.Custom5,
                Custom6 = domainEntity.Custom6,
                Custom7 = domainEntity.Custom7,
                Custom8 = domainEntity.Custom8,
                Custom9 = domainEntity.Custom9,
                SharedParentalP = domainEntity.SharedParentalP,
                SharedParentalT = domainEntity.SharedParentalT
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewAbsenceSummaryProjection projectedEntity, ref ViewAbsenceSummaryEntity domainEntity)
        {
            // This throws on entry whatever the arguments are, including null, before reading
            // either of them.
            throw new NotSupportedException();
        }
    }
}
