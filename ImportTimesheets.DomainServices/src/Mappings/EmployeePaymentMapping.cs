using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ImportTimesheets.DomainServices.Projections;

namespace ImportTimesheets.DomainServices.Mappings
{
	#region EmployeePaymentMapping
	public class EmployeePaymentMapping : BaseProjectionMapping<EmployeePaymentEntity, EmployeePayment>
	{

		/// <summary>
		/// Converts a Domain Entity to a Projected Entity
		/// </summary>
		/// <param name="state"></param>
		/// <returns></returns>
		public override Expression<Func<EmployeePaymentEntity, EmployeePayment>> ToProjection(IState state)
		{
			// The cast assumes every payment UID is an EmployeePaymentIdentifier; any other
			// identifier type makes the projection fail.
			return domainEntity => new EmployeePayment(state)
			{
				Reference = ((EmployeePaymentIdentifier)domainEntity.UID).Reference,
				Description = domainEntity.Description,
				UID = domainEntity.UID,
				CurrentHoursOrNumber = domainEntity.CurrentHoursOrNumber,
				Status = domainEntity.Status
			};
		}

		/// <summary>
		/// Converts a Projected Entity populated by the user to a Domain Entity
		/// </summary>
		/// <param name="projectedEntity"></param>
		/// <param name="domainEntity"></param>
		public override void FromProjection(EmployeePayment projectedEntity, ref EmployeePaymentEntity domainEntity)
		{
			domainEntity.Description = projectedEntity.Description;
			// Unlike the other mappings, UID is copied back, so the projection decides which
			// payment record this entity identifies.
			domainEntity.UID = projectedEntity.UID;
			domainEntity.CurrentHoursOrNumber = projectedEntity.CurrentHoursOrNumber;
			domainEntity.Status = projectedEntity.Status;
		}
	}
	#endregion
}
