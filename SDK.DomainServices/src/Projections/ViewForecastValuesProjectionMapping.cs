/*
 * Maps a row of the forecast values view to its projection as an expression tree, copying members
 * unchanged and giving the caller's state to the constructor. FromProjection always throws.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewForecastValuesProjectionMapping
        : BaseProjectionMapping<ViewForecastValuesEntity, ViewForecastValuesProjection>
    {
        public override Expression<Func<ViewForecastValuesEntity, ViewForecastValuesProjection>> ToProjection(IState state)
        {
            // The CurVal and IncVal figures are copied separately. IncValTotal is not derived here
            // from IncValWages, IncValPen and IncValNI, nor CurValTotal from its parts, so both
            // totals come straight from the entity.
            return (domainEntity) => new ViewForecastValuesProjection(state)
            {
                UID = domainEntity.UID,
				DeptCCRef = domainEntity.DeptCCRef,
				DeptCCRefAndName = domainEntity.DeptCCRefAndName,
				CurValTotal = domainEntity.CurValTotal,
				CurValWages = domainEntity.CurValWages,
				CurValPen = domainEntity.CurValPen,
				CurValNI = domainEntity.CurValNI,
				IncValTotal = domainEntity.IncValTotal,
				IncValWages = domainEntity.IncValWages,
				IncValPen = domainEntity.IncValPen,
				IncValNI = domainEntity.IncValNI,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewForecastValuesProjection projectedEntity, ref ViewForecastValuesEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
