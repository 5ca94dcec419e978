/*
 * Maps ViewCompanyTablesEntity to ViewCompanyTablesProjection through an expression tree returned
 * by ToProjection, and FromProjection throws for the reverse direction. The IState handed to
 * ToProjection is captured by the lambda, so all projections built by one returned tree share that
 * state object through their constructor. Values are copied property by property under the same
 * names, with nothing computed. This list has the same properties as
 * ViewCompanyTablesCurrentProjectionMapping plus six ShPP-prefixed ones: ShPPMaxWeeks, ShPPRate,
 * ShPPRatePerc and their PrvYr forms.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCompanyTables
	/// </summary>
	public class ViewCompanyTablesProjectionMapping : BaseProjectionMapping<ViewCompanyTablesEntity, ViewCompanyTablesProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCompanyTablesEntity to a ViewCompanyTablesProjection.
		/// </summary>
		public override Expression<Func<ViewCompanyTablesEntity, ViewCompanyTablesProjection>> ToProjection(IState state)
		{
			// The result is an Expression<Func<...>>, so callers receive a tree they can examine,
			// translate or compile rather than ready-to-run code. Each assignment is a direct read
			// of the matching entity member. A renamed or retyped property on either side fails to
			// compile here, and a projection property omitted from the list keeps its constructor
			// value. The ShPP entries are read from their own entity members alongside the SPP
			// ones; for example, ShPPRate and SPPRate are filled independently. If compiled and
			// invoked with a null entity, the UID read throws NullReferenceException.
			return domainEntity => new ViewCompanyTablesProjection(state)
			{
				// Map Properties
				UID = domainEntity.UID,
				EndOfTaxYear = domainEntity.EndOfTaxYear,
				ValidFrom = domainEntity.ValidFrom,
				SSPWaitDays = domainEntity.SSPWaitDays,
				SSPLinkDays = domainEntity.SSPLinkDays,
				SSPMaxWks = domainEntity.SSPMaxWks,
				SSPTranWks = domainEntity.SSPTranWks,
				SSPPercThresh = domainEntity.SSPPercThresh,
				SSPNICCompn = domainEntity.SSPNICCompn,
				SSPMaxAgeFemale = domainEntity.SSPMaxAgeFemale,
				SSPMaxAgeMale = domainEntity.SSPMaxAgeMale,
				SMPMaxHigh = domainEntity.SMPMaxHigh,
				SMPMaxLow = domainEntity.SMPMaxLow,
				SAPMaxHigh = domainEntity.SAPMaxHigh,
				SAPMaxLow = domainEntity.SAPMaxLow,
				SPPMaxWeeks = domainEntity.SPPMaxWeeks,
				ShPPMaxWeeks = domainEntity.ShPPMaxWeeks,
				SMPLowRate = domainEntity.SMPLowRate,
				SMPPerc = domainEntity.SMPPerc,
				SMPLowRatePerc = domainEntity.SMPLowRatePerc,
				SAPLowRate = domainEntity.SAPLowRate,
				SAPPerc = domainEntity.SAPPerc,
				SAPLowRatePerc = domainEntity.SAPLowRatePerc,
				SPPRate = domainEntity.SPPRate,
				ShPPRate = domainEntity.ShPPRate,
				SPPRatePerc = domainEntity.SPPRatePerc,
				ShPPRatePerc = domainEntity.ShPPRatePerc,
				SMPRecovdLrgEmp = domainEntity.SMPRecovdLrgEmp,
				SMPRecovdSmlEmp = domainEntity.SMPRecovdSmlEmp,
				SMPNICStdCompnPerc = domainEntity.SMPNICStdCompnPerc,
				KCodeRegLim = domainEntity.KCodeRegLim,
				CarTaxYearDate = domainEntity.CarTaxYearDate,
				CarPerc = domainEntity.CarPerc,
				CarAgeToDate = domainEntity.CarAgeToDate,
				CarOldAge = domainEntity.CarOldAge,
				CarP32Mth = domainEntity.CarP32Mth,
				CarListPerc = domainEntity.CarListPerc,
				CarMaxPrice = domainEntity.CarMaxPrice,
				CarMaxCapital = domainEntity.CarMaxCapital,
				CarClassicPrice = domainEntity.CarClassicPrice,
				CarClassicAge = domainEntity.CarClassicAge,
				SMPNICompnSml = domainEntity.SMPNICompnSml,
				CarsNoCC = domainEntity.CarsNoCC,
				CarMinAccessory = domainEntity.CarMinAccessory,
				FuelRedElec = domainEntity.FuelRedElec,
				FuelRedHybrid = domainEntity.FuelRedHybrid,
				FuelRedE85 = domainEntity.FuelRedE85,
				FuelRedBiFuel = domainEntity.FuelRedBiFuel,
				FuelRedConv = domainEntity.FuelRedConv,
				EmergencyTaxCode = domainEntity.EmergencyTaxCode,
				ScottishBRVariance = domainEntity.ScottishBRVariance,
				SLRThreshold = domainEntity.SLRThreshold,
				SLRRate = domainEntity.SLRRate,
				SMPMaxHighPrvYr = domainEntity.SMPMaxHighPrvYr,
				SMPMaxLowPrvYr = domainEntity.SMPMaxLowPrvYr,
				SMPLowRatePrvYr = domainEntity.SMPLowRatePrvYr,
				SMPPercPrvYr = domainEntity.SMPPercPrvYr,
				CarFuelRate = domainEntity.CarFuelRate,
				SAPMaxHighPrvYr = domainEntity.SAPMaxHighPrvYr,
				SAPMaxLowPrvYr = domainEntity.SAPMaxLowPrvYr,
				SAPLowRatePrvYr = domainEntity.SAPLowRatePrvYr,
				SAPPercPrvYr = domainEntity.SAPPercPrvYr,
				SAPLowRatePercPrvYr = domainEntity.SAPLowRatePercPrvYr,
				SPPMaxWeeksPrvYr = domainEntity.SPPMaxWeeksPrvYr,
				ShPPMaxWeeksPrvYr = domainEntity.ShPPMaxWeeksPrvYr,
				SPPRatePrvYr = domainEntity.SPPRatePrvYr,
				ShPPRatePrvYr = domainEntity.ShPPRatePrvYr,
				SPPRatePercPrvYr = domainEntity.SPPRatePercPrvYr,
				ShPPRatePercPrvYr = domainEntity.ShPPRatePercPrvYr,
				ApplySSPAgeRestrictions = domainEntity.ApplySSPAgeRestrictions,
				MaxKITDays = domainEntity.MaxKITDays,
				LegalMinHolidayWeeks = domainEntity.LegalMinHolidayWeeks,
				SmallEmployerFlag = domainEntity.SmallEmployerFlag,
				AutoenrolmentMinimumAge = domainEntity.AutoenrolmentMinimumAge,
				AutoenrolmentLowerAge = domainEntity.AutoenrolmentLowerAge,
				AutoenrolmentUpperAge = domainEntity.AutoenrolmentUpperAge,
				AutoenrolmentMinimumEmployerContribution = domainEntity.AutoenrolmentMinimumEmployerContribution,
				AutoenrolmentMinimumEmployeeContribution = domainEntity.AutoenrolmentMinimumEmployeeContribution,
				AutoenrolmentMinimumTotalContribution = domainEntity.AutoenrolmentMinimumTotalContribution,
				GARRADEXPensionPayFactor = domainEntity.GARRADEXPensionPayFactor,
				GARRADEXDefaultWTEHours = domainEntity.GARRADEXDefaultWTEHours
				};
		}

		/// <summary>
		/// This interface implementation is intentionally not supported.
		/// </summary>
		/// <param name="projectedEntity">The projected entity to map to a new or existing domain entity.</param>
		/// <param name="domainEntity">The domain entity to map from the projected entity.</param>
		public override void FromProjection(ViewCompanyTablesProjection projectedEntity, ref ViewCompanyTablesEntity domainEntity)
		{
			// Throws unconditionally, without reading projectedEntity or assigning the ref
			// parameter, so the caller's domainEntity is left unchanged. A
			// ViewCompanyTablesProjection cannot be turned back into an entity through this class.
			throw new NotImplementedException();
		}
	}
}
