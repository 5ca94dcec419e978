/*
 * Maps a ViewP11HeadingEntity row onto a ViewP11HeadingProjection through an expression tree that
 * passes the caller's IState into each new projection, and rejects mapping back. The numbered
 * members come in four-slot sets: previous tax codes, previous dates, start dates, daily rates and
 * stop dates. They are copied slot for slot, so slot 3 on the entity always lands in slot 3 on the
 * projection, with no reordering or gap filling.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

#region SDK.DomainEntities

namespace SDK.DomainServices.Projections
{
    public class ViewP11HeadingProjectionMapping : BaseProjectionMapping<ViewP11HeadingEntity, ViewP11HeadingProjection>
    {
        public override Expression<Func<ViewP11HeadingEntity, ViewP11HeadingProjection>> ToProjection(IState state)
        {
            // TaxCodeCurrent is kept apart from the four TaxCodePrev slots. Members left out of
            // this initializer keep the projection's constructor or default values.
            return domainEntity => new ViewP11HeadingProjection(state)
            {
                UID = domainEntity.UID,
                TaxCodeCurrent = domainEntity.TaxCodeCurrent,
                TaxCodePrev1 = domainEntity.TaxCodePrev1,
                TaxCodePrev2 = domainEntity.TaxCodePrev2,
                TaxCodePrev3 = domainEntity.TaxCodePrev3,
                TaxCodePrev4 = domainEntity.TaxCodePrev4,
                DatePrev1 = domainEntity.DatePrev1,
                DatePrev2 = domainEntity.DatePrev2,
                DatePrev3 = domainEntity.DatePrev3,
                DatePrev4 = domainEntity.DatePrev4,
                YearEnd = domainEntity.YearEnd,
                TCStartDate1 = domainEntity.TCStartDate1,
                TCStartDate2 = domainEntity.TCStartDate2,
                TCStartDate3 = domainEntity.TCStartDate3,
                TCStartDate4 = domainEntity.TCStartDate4,
                TCDailyRate1 = domainEntity.TCDailyRate1,
                TCDailyRate2 = domainEntity.TCDailyRate2,
                TCDailyRate3 = domainEntity.TCDailyRate3,
                TCDailyRate4 = domainEntity.TCDailyRate4,
                TCStopDate1 = domainEntity.TCStopDate1,
                TCStopDate2 = domainEntity.TCStopDate2,
                TCStopDate3 = domainEntity.TCStopDate3,
                TCStopDate4 = domainEntity.TCStopDate4
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewP11HeadingProjection projectedEntity, ref ViewP11HeadingEntity domainEntity)
        {
            // The exception is thrown without reading either argument, and the ref entity is left
            // exactly as the caller passed it.
            throw new NotSupportedException();
        }
    }
}

#endregion
