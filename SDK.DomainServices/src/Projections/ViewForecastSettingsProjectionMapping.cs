/*
 * Maps a row of the forecast settings view to its projection as an expression tree, copying each
 * member unchanged and giving the caller's state to the projection's constructor. Writing back is
 * refused by FromProjection.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{
    public class ViewForecastSettingsProjectionMapping
        : BaseProjectionMapping<ViewForecastSettingsEntity, ViewForecastSettingsProjection>
    {
        public override Expression<Func<ViewForecastSettingsEntity, ViewForecastSettingsProjection>> ToProjection(IState state)
        {
            // DeptCCRef, DeptCCName and DeptCCUserDefRef are each copied as separate members.
            // AmountOfChange is copied as held, with no reading of TypeOfChange. The captured
            // state is shared by every projection this expression builds.
            return (domainEntity) => new ViewForecastSettingsProjection(state)
            {
                UID = domainEntity.UID,
				ByDepartment = domainEntity.ByDepartment,
				EmployeeFilter = domainEntity.EmployeeFilter,
				DeptCCRef = domainEntity.DeptCCRef,
				PaymentReference = domainEntity.PaymentReference,
				TypeOfChange = domainEntity.TypeOfChange,
				AmountOfChange = domainEntity.AmountOfChange,
				PaymentName = domainEntity.PaymentName,
				NameOfChange = domainEntity.NameOfChange,
				DeptCCName = domainEntity.DeptCCName,
				DeptCCUserDefRef = domainEntity.DeptCCUserDefRef,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewForecastSettingsProjection projectedEntity, ref ViewForecastSettingsEntity domainEntity)
        {
            throw new NotSupportedException();
        }
    }
}
