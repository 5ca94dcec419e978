/*
 * Maps ViewStatutoryFundingEntity to ViewStatutoryFundingProjection for reading only. ToProjection
 * returns an expression tree that builds the projection with the caller's IState. It copies UID,
 * EndOfTaxYear and SmallEmployerFlag plus nine monthly series, each held as twelve separate
 * properties M1 to M12, for 111 assignments in all. FromProjection throws, so changes made to a
 * projection cannot be pushed back to the entity through this class.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
	/// <summary>
	/// Supplies the two type arguments that the base projection mapping works over. The class
	/// declares no fields of its own, so one instance can serve any number of ToProjection calls.
	/// </summary>
	public class ViewStatutoryFundingProjectionMapping : BaseProjectionMapping<ViewStatutoryFundingEntity, ViewStatutoryFundingProjection>
	{
		/// <summary>
		/// Builds the expression fresh on each call and captures state, so every projection created
		/// from the result is constructed with that IState. As an Expression&lt;Func&lt;...&gt;&gt;
		/// it can be passed to a LINQ Select for a provider to translate, or compiled with
		/// Compile() for in-memory use. Run in memory against a null entity, the first member
		/// access throws NullReferenceException.
		/// </summary>
		public override Expression<Func<ViewStatutoryFundingEntity, ViewStatutoryFundingProjection>> ToProjection(IState state)
		{
			// The twelve months of each series map index to index with no summing, shifting or
			// carry-over. An entity's AmountDueM4 becomes the projection's AmountDueM4, and
			// AmountDueM5 is taken only from the entity's AmountDueM5. The series are TaxFunding,
			// SSPRecovered, SSPSMPFundingReceived, TaxFundingReceived, TaxNICPaid, EmployerNIC,
			// AmountDue, EmploymentAllowance and ApprenticeshipLevy. No total across months is
			// produced here. Adding a series means adding all twelve lines; omitting one month
			// leaves that projection property at whatever its constructor sets.
			return domainEntity => new ViewStatutoryFundingProjection(state)
			{
				UID = domainEntity.UID,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				SmallEmployerFlag = domainEntity.SmallEmployerFlag,
				TaxFundingM1 = domainEntity.TaxFundingM1,
				TaxFundingM2 = domainEntity.TaxFundingM2,
				TaxFundingM3 = domainEntity.TaxFundingM3,
				TaxFundingM4 = domainEntity.TaxFundingM4,
				TaxFundingM5 = domainEntity.TaxFundingM5,
				TaxFundingM6 = domainEntity.TaxFundingM6,
				TaxFundingM7 = domainEntity.TaxFundingM7,
				TaxFundingM8 = domainEntity.TaxFundingM8,
				TaxFundingM9 = domainEntity.TaxFundingM9,
				TaxFundingM10 = domainEntity.TaxFundingM10,
				TaxFundingM11 = domainEntity.TaxFundingM11,
				TaxFundingM12 = domainEntity.TaxFundingM12,
				SSPRecoveredM1 = domainEntity.SSPRecoveredM1,
				SSPRecoveredM2 = domainEntity.SSPRecoveredM2,
				SSPRecoveredM3 = domainEntity.SSPRecoveredM3,
				SSPRecoveredM4 = domainEntity.SSPRecoveredM4,
				SSPRecoveredM5 = domainEntity.SSPRecoveredM5,
				SSPRecoveredM6 = domainEntity.SSPRecoveredM6,
				SSPRecoveredM7 = domainEntity.SSPRecoveredM7,
				SSPRecoveredM8 = domainEntity.SSPRecoveredM8,
				SSPRecoveredM9 = domainEntity.SSPRecoveredM9,
				SSPRecoveredM10 = domainEntity.SSPRecoveredM10,
				SSPRecoveredM11 = domainEntity.SSPRecoveredM11,
				SSPRecoveredM12 = domainEntity.SSPRecoveredM12,
				SSPSMPFundingReceivedM1 = domainEntity.SSPSMPFundingReceivedM1,
				SSPSMPFundingReceivedM2 = domainEntity.SSPSMPFundingReceivedM2,
				SSPSMPFundingReceivedM3 = domainEntity.SSPSMPFundingReceivedM3,
				SSPSMPFundingReceivedM4 = domainEntity.SSPSMPFundingReceivedM4,
				SSPSMPFundingReceivedM5 = domainEntity.SSPSMPFundingReceivedM5,
				SSPSMPFundingReceivedM6 = domainEntity.SSPSMPFundingReceivedM6,
				SSPSMPFundingReceivedM7 = domainEntity.SSPSMPFundingReceivedM7,
				SSPSMPFundingReceivedM8 = domainEntity.SSPSMPFundingReceivedM8,
				SSPSMPFundingReceivedM9 = domainEntity.SSPSMPFundingReceivedM9,
				SSPSMPFundingReceivedM10 = domainEntity.SSPSMPFundingReceivedM10,
				SSPSMPFundingReceivedM11 = domainEntity.SSPSMPFundingReceivedM11,
				SSPSMPFundingReceivedM12 = domainEntity.SSPSMPFundingReceivedM12,
				TaxFundingReceivedM1 = domainEntity.TaxFundingReceivedM1,
				TaxFundingReceivedM2 = domainEntity.TaxFundingReceivedM2,
				TaxFundingReceivedM3 = domainEntity.TaxFundingReceivedM3,
				TaxFundingReceivedM4 = domainEntity.TaxFundingReceivedM4,
				TaxFundingReceivedM5 = domainEntity.TaxFundingReceivedM5,
				TaxFundingReceivedM6 = domainEntity.TaxFundingReceivedM6,
				TaxFundingReceivedM7 = domainEntity.TaxFundingReceivedM7,
				TaxFundingReceivedM8 = domainEntity.TaxFundingReceivedM8,
				TaxFundingReceivedM9 = domainEntity.TaxFundingReceivedM9,
				TaxFundingReceivedM10 = domainEntity.TaxFundingReceivedM10,
				TaxFundingReceivedM11 = domainEntity.TaxFundingReceivedM11,
				TaxFundingReceivedM12 = domainEntity.TaxFundingReceivedM12,
				TaxNICPaidM1 = domainEntity.TaxNICPaidM1,
				TaxNICPaidM2 = domainEntity.TaxNICPaidM2,
				TaxNICPaidM3 = domainEntity.TaxNICPaidM3,
				TaxNICPaidM4 = domainEntity.TaxNICPaidM4,
				TaxNICPaidM5 = domainEntity.TaxNICPaidM5,
				TaxNICPaidM6 = domainEntity.TaxNICPaidM6,
				TaxNICPaidM7 = domainEntity.TaxNICPaidM7,
				TaxNICPaidM8 = domainEntity.TaxNICPaidM8,
				TaxNICPaidM9 = domainEntity.TaxNICPaidM9,
				TaxNICPaidM10 = domainEntity.TaxNICPaidM10,
				TaxNICPaidM11 = domainEntity.TaxNICPaidM11,
				TaxNICPaidM12 = domainEntity.TaxNICPaidM12,
				EmployerNICM1 = domainEntity.EmployerNICM1,
				EmployerNICM2 = domainEntity.EmployerNICM2,
				EmployerNICM3 = domainEntity.EmployerNICM3,
				EmployerNICM4 = domainEntity.EmployerNICM4,
				EmployerNICM5 = domainEntity.EmployerNICM5,
				EmployerNICM6 = domainEntity.EmployerNICM6,
				EmployerNICM7 = domainEntity.EmployerNICM7,
				EmployerNICM8 = domainEntity.EmployerNICM8,
				EmployerNICM9 = domainEntity.EmployerNICM9,
				EmployerNICM10 = domainEntity.EmployerNICM10,
				EmployerNICM11 = domainEntity.EmployerNICM11,
				EmployerNICM12 = domainEntity.EmployerNICM12,
				AmountDueM1 = domainEntity.AmountDueM1,
				AmountDueM2 = domainEntity.AmountDueM2,
				AmountDueM3 = domainEntity.AmountDueM3,
				AmountDueM4 = domainEntity.AmountDueM4,
				AmountDueM5 = domainEntity.AmountDueM5,
				AmountDueM6 = domainEntity.AmountDueM6,
				AmountDueM7 = domainEntity.AmountDueM7,
				AmountDueM8 = domainEntity.AmountDueM8,
				AmountDueM9 = domainEntity.AmountDueM9,
				AmountDueM10 = domainEntity.AmountDueM10,
				AmountDueM11 = domainEntity.AmountDueM11,
				AmountDueM12 = domainEntity.AmountDueM12,
				EmploymentAllowanceM1 = domainEntity.EmploymentAllowanceM1,
				EmploymentAllowanceM2 = domainEntity.EmploymentAllowanceM2,
				EmploymentAllowanceM3 = domainEntity.EmploymentAllowanceM3,
				EmploymentAllowanceM4 = domainEntity.EmploymentAllowanceM4,
				EmploymentAllowanceM5 = domainEntity.EmploymentAllowanceM5,
				EmploymentAllowanceM6 = domainEntity.EmploymentAllowanceM6,
				EmploymentAllowanceM7 = domainEntity.EmploymentAllowanceM7,
				EmploymentAllowanceM8 = domainEntity.EmploymentAllowanceM8,
				EmploymentAllowanceM9 = domainEntity.EmploymentAllowanceM9,
				EmploymentAllowanceM10 = domainEntity.EmploymentAllowanceM10,
				EmploymentAllowanceM11 = domainEntity.EmploymentAllowanceM11,
				EmploymentAllowanceM12 = domainEntity.EmploymentAllowanceM12,
				ApprenticeshipLevyM1 = domainEntity.ApprenticeshipLevyM1,
				ApprenticeshipLevyM2 = domainEntity.ApprenticeshipLevyM2,
				ApprenticeshipLevyM3 = domainEntity.ApprenticeshipLevyM3,
				ApprenticeshipLevyM4 = domainEntity.ApprenticeshipLevyM4,
				ApprenticeshipLevyM5 = domainEntity.ApprenticeshipLevyM5,
				ApprenticeshipLevyM6 = domainEntity.ApprenticeshipLevyM6,
				ApprenticeshipLevyM7 = domainEntity.ApprenticeshipLevyM7,
				ApprenticeshipLevyM8 = domainEntity.ApprenticeshipLevyM8,
				ApprenticeshipLevyM9 = domainEntity.ApprenticeshipLevyM9,
				ApprenticeshipLevyM10 = domainEntity.ApprenticeshipLevyM10,
				ApprenticeshipLevyM11 = domainEntity.ApprenticeshipLevyM11,
				ApprenticeshipLevyM12 = domainEntity.ApprenticeshipLevyM12,
			};
		}
		
		/// <summary>
		/// Not supported: each call throws NotSupportedException before touching domainEntity. The
		/// monthly values held in a projection are never written back to a
		/// ViewStatutoryFundingEntity by this mapping.
		/// </summary>
		public override void FromProjection(ViewStatutoryFundingProjection projectedEntity, ref ViewStatutoryFundingEntity domainEntity)
		{
			throw new NotSupportedException();
		}
	}
}
