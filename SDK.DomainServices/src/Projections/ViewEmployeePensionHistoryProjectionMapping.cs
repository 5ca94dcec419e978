/*
 * Maps a pension history view row to its projection with an expression that copies each column by
 * name and passes the IState given to ToProjection into every projection's constructor, while
 * mapping back throws. The same field names appear in the pension group of the pay element history
 * mapping, so a column added here would need adding there too to keep the two alike.
 */
namespace SDK.DomainServices.Projections
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;

    public class ViewEmployeePensionHistoryProjectionMapping : BaseProjectionMapping<ViewEmployeePensionHistoryEntity, ViewEmployeePensionHistoryProjection>
    {	 
        public override Expression<Func<ViewEmployeePensionHistoryEntity, ViewEmployeePensionHistoryProjection>> ToProjection(IState state)
        {
            // Normal, advanced, override and deferred amounts are separate properties copied side
            // by side, and none is chosen over another here. With Override set, EmployeeAmount and
            // EmployeeOverrideAmount both still arrive exactly as stored.
            return domainEntity => new ViewEmployeePensionHistoryProjection(state)
            {
				UID = domainEntity.UID,
				HistoryRef = domainEntity.HistoryRef,
				SchemeRef = domainEntity.SchemeRef,
				EmployeeReference = domainEntity.EmployeeReference,
				JoinedScheme = domainEntity.JoinedScheme,
				EmployeeAmount = domainEntity.EmployeeAmount,
				EmployerAmount = domainEntity.EmployerAmount,
				AVCAmount = domainEntity.AVCAmount,
				EmployeeAPCAmount = domainEntity.EmployeeAPCAmount,
				EmployerAPCAmount = domainEntity.EmployerAPCAmount,
				SalarySacrificeAmount = domainEntity.SalarySacrificeAmount,
				EmployeeAmountAdvanced = domainEntity.EmployeeAmountAdvanced,
				EmployerAmountAdvanced = domainEntity.EmployerAmountAdvanced,
				AVCAmountAdvanced = domainEntity.AVCAmountAdvanced,
				EmployeeAPCAmountAdvanced = domainEntity.EmployeeAPCAmountAdvanced,
				EmployerAPCAmountAdvanced = domainEntity.EmployerAPCAmountAdvanced,
				SalarySacrificeAmountAdvanced = domainEntity.SalarySacrificeAmountAdvanced,
				SCONRef = domainEntity.SCONRef,
				PensionDescription = domainEntity.PensionDescription,
				Override = domainEntity.Override,
				OverrideDescription = domainEntity.OverrideDescription,
				EmployeeOverrideAmount = domainEntity.EmployeeOverrideAmount,
				EmployerOverrideAmount = domainEntity.EmployerOverrideAmount,
				DeductDeferredAmounts = domainEntity.DeductDeferredAmounts,
				DeferredEmployeeAmount = domainEntity.DeferredEmployeeAmount,
				DeferredEmployerAmount = domainEntity.DeferredEmployerAmount,
            };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewEmployeePensionHistoryProjection projectedEntity, ref ViewEmployeePensionHistoryEntity domainEntity)
        {
            // Throws without reading projectedEntity or writing domainEntity.
            throw new NotSupportedException();
        }
    }
}
