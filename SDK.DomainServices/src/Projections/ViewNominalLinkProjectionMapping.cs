/*
 * Turns nominal link transaction rows into read-only projections, using an expression that copies
 * each column and attaches the caller's IState, and refusing writes in FromProjection.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    public class ViewNominalLinkProjectionMapping : BaseProjectionMapping<ViewNominalLinkEntity, ViewNominalLinkProjection>
    {
        public override Expression<Func<ViewNominalLinkEntity, ViewNominalLinkProjection>> ToProjection(IState state)
        {
            // Amount is copied as stored whatever TranType says, so any sign or direction implied
            // by the transaction type is left to consumers. TranDate and VatMonth are also passed
            // through without being checked against each other.
            return domainEntity =>
                new ViewNominalLinkProjection(state) {
                    UID = domainEntity.UID,
                    NominalCode = domainEntity.NominalCode,
                    CostCentre = domainEntity.CostCentre,
                    Dept = domainEntity.Dept,
                    Narrative = domainEntity.Narrative,
                    ReferenceNo = domainEntity.ReferenceNo,
                    Amount = domainEntity.Amount,
                    TranDate = domainEntity.TranDate,
                    TranType = domainEntity.TranType,
                    Source = domainEntity.Source,
                    VatMonth = domainEntity.VatMonth,
                    PosterAccessLevel = domainEntity.PosterAccessLevel,
                    EeRef = domainEntity.EeRef,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewNominalLinkProjection projectedEntity, ref ViewNominalLinkEntity domainEntity)
        {
            // Throws NotSupportedException every time.
            throw new NotSupportedException();
        }
    }
}
