/*
 * Maps absence history view rows onto projections as an expression tree. It copies the identifier
 * and each absence field: the start and end dates, the category and type, the day and hour counts,
 * the narrative and the diary character. The reverse mapping throws.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices;


namespace SDK.DomainServices.Projections
{
    public class ViewAbsenceHistoryProjectionMapping : BaseProjectionMapping<ViewAbsenceHistoryEntity, ViewAbsenceHistoryProjection>
    {
        public override Expression<Func<ViewAbsenceHistoryEntity, ViewAbsenceHistoryProjection>> ToProjection(IState state)
        {
            // The lambda captures the state, so every projection built from one returned
            // expression shares the same state instance.
            return domainEntity =>
            new ViewAbsenceHistoryProjection(state)
            {
                UID = domainEntity.UID,
                AbsStartDate = domainEntity.AbsStartDate,
                HalfDayType = domainEntity.HalfDayType,
                AbsEndDate = domainEntity.AbsEndDate,
                AbsCategory = domainEntity.AbsCategory,
                AbsenceType = domainEntity.AbsenceType,
                NoOfDays = domainEntity.NoOfDays,
                Narrative = domainEntity.Narrative,
                DateSetPermanent = domainEntity.DateSetPermanent,
                DiaryChar = domainEntity.DiaryChar,
                Hourly = domainEntity.Hourly,
                NumberOfHours = domainEntity.NumberOfHours
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewAbsenceHistoryProjection projectedEntity, ref ViewAbsenceHistoryEntity domainEntity)
        {
            // Throwing instead of ignoring the call makes an attempted update fail visibly rather
            // than silently do nothing.
            throw new NotSupportedException();
        }
    }
}
