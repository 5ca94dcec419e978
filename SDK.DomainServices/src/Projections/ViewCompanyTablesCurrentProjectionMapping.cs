/*
 * Maps ViewCompanyTablesCurrentEntity to ViewCompanyTablesCurrentProjection through an expression
 * tree built by ToProjection, while FromProjection rejects the opposite direction by throwing. The
 * IState given to ToProjection is closed over by the lambda and passed to the constructor of every
 * projection the tree creates. Each listed property is copied straight across under the same name,
 * with no calculation. The property list matches the one in ViewCompanyTablesProjectionMapping
 * except that the six ShPP-prefixed properties, both current and PrvYr, are absent here. A change
 * meant for both mappings therefore has to be made in each of them.
 */
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace SDK.DomainServices.Projections
{

	/// <summary>
	/// Projection Mapping Class for ViewCompanyTablesCurrent
	/// </summary>
	public class ViewCompanyTablesCurrentProjectionMapping : BaseProjectionMapping<ViewCompanyTablesCurrentEntity, ViewCompanyTablesCurrentProjection>
	{

		/// <summary>
		/// Gets the expression that converts a ViewCompanyTablesCurrentEntity to a ViewCompanyTablesCurrentProjection.
		/// </summary>
		public override Expression<Func<ViewCompanyTablesCurrentEntity, ViewCompanyTablesCurrentProjection>> ToProjection(IState state)
		{
			// Returned as an expression tree, not a compiled delegate, so the caller decides
			// whether to translate it or compile and run it. Each current-year value and its PrvYr
			// counterpart are read from separate entity members, so they can differ. For example,
			// SMPMaxHigh and SMPMaxHighPrvYr are never derived from one another here. Any
			// projection property not assigned below keeps the value its constructor sets. A
			// compiled version invoked on a null entity throws NullReferenceException at the first
			// member read.
			return domainEntity => new ViewCompanyTablesCurrentProjection(state)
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
				SMPLowRate = domainEntity.SMPLowRate,
				SMPPerc = domainEntity.SMPPerc,
				SMPLowRatePerc = domainEntity.SMPLowRatePerc,
				SAPLowRate = domainEntity.SAPLowRate,
				SAPPerc = domainEntity.SAPPerc,
				SAPLowRatePerc = domainEntity.SAPLowRatePerc,
				SPPRate = domainEntity.SPPRate,
				SPPRatePerc = domainEntity.SPPRatePerc,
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
				SPPRatePrvYr = domainEntity.SPPRatePrvYr,
				SPPRatePercPrvYr = domainEntity.SPPRatePercPrvYr,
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
		public override void FromProjection(ViewCompanyTablesCurrentProjection projectedEntity, ref ViewCompanyTablesCurrentEntity domainEntity)
		{
			// Every call ends here with an exception, and neither argument is touched, so
			// domainEntity as passed by ref stays exactly as the caller had it. Only the
			// ToProjection direction is usable for this pair of types.
			throw new NotImplementedException();
		}
	}
}
