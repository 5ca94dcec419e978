/*
 * Builds a LINQ expression that turns each statutory-rates view entity into a projection by
 * copying every column into the property of the same name, with no arithmetic or conversion along
 * the way. The IState given to ToProjection is captured by the lambda and passed to each new
 * projection's constructor, so every row built from one call shares that state object. Callers
 * apply the returned expression to a query over the entities. Only the forward direction works
 * here. FromProjection throws unconditionally, so a maintainer adding a column needs an entity
 * property, a projection property and one assignment in the initializer, and nothing on the
 * reverse side.
 */
using System;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Maps the statutory rates view to projections. Current-year values and their PrvYr
    /// counterparts are separate columns. Each one must be assigned to its own matching property,
    /// because swapping a pair compiles cleanly but silently mixes tax years. ValidFrom and
    /// EndOfTaxYear identify which rate row is projected. This mapping only copies them and applies
    /// no date filter.
    /// </summary>
    public class ViewLegislationProjectionMapping : BaseProjectionMapping<ViewLegislationEntity, ViewLegislationProjection>
    {
        /// <summary>
        /// Expression trees cannot hold statement bodies, so any derived rate has to be computed
        /// outside this mapping or inside the projection itself, not here.
        /// </summary>
        public override Expression<Func<ViewLegislationEntity, ViewLegislationProjection>> ToProjection(IState state)
        {
            // The initializer is long but must remain one expression. Splitting it into helper
            // calls would break translation by the query provider.
            return domainEntity =>
                new ViewLegislationProjection(state) {
                    UID = domainEntity.UID,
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
                    AutoenrolmentMinimumAge = domainEntity.AutoenrolmentMinimumAge,
                    AutoenrolmentLowerAge = domainEntity.AutoenrolmentLowerAge,
                    AutoenrolmentUpperAge = domainEntity.AutoenrolmentUpperAge,
                    AutoenrolmentMinimumEmployerContribution = domainEntity.AutoenrolmentMinimumEmployerContribution,
                    AutoenrolmentMinimumEmployeeContribution = domainEntity.AutoenrolmentMinimumEmployeeContribution,
                    AutoenrolmentMinimumTotalContribution = domainEntity.AutoenrolmentMinimumTotalContribution,
                    EmploymentAllowanceAnnualLimit = domainEntity.EmploymentAllowanceAnnualLimit,
                    GARRADEXPensionPayFactor = domainEntity.GARRADEXPensionPayFactor,
                    GARRADEXDefaultWTEHours = domainEntity.GARRADEXDefaultWTEHours,
                    ValidFrom = domainEntity.ValidFrom,
                    ShPPMaxWeeks = domainEntity.ShPPMaxWeeks,
                    ShPPMaxWeeksPrvYr = domainEntity.ShPPMaxWeeksPrvYr,
                    ShPPRate = domainEntity.ShPPRate,
                    ShPPRatePerc = domainEntity.ShPPRatePerc,
                    ShPPRatePrvYr = domainEntity.ShPPRatePrvYr,
                    ShPPRatePercPrvYr = domainEntity.ShPPRatePercPrvYr,
                    MaxSPLITDays = domainEntity.MaxSPLITDays,
                    EndOfTaxYear = domainEntity.EndOfTaxYear,
                    ApprenticeLevyDeferred = domainEntity.ApprenticeLevyDeferred,
                    ApprenticeLevyDeferredDate = domainEntity.ApprenticeLevyDeferredDate,
                    ApprenticeLevyRate = domainEntity.ApprenticeLevyRate,
                    ApprenticeLevyAllowance = domainEntity.ApprenticeLevyAllowance,
                    ApprenticeLevyThreshold = domainEntity.ApprenticeLevyThreshold,
                };
        }

        /// <summary>
        /// The view is read-only, so a projection is never written back onto the entity.
        /// </summary>
        public override void FromProjection(ViewLegislationProjection projectedEntity, ref ViewLegislationEntity domainEntity)
        {
            // The exception is raised before either argument is read. A null projection, or a null
            // entity reference, therefore gets the same NotSupportedException as any other input.
            // The ref parameter is never assigned, so the caller's entity variable keeps the
            // reference it had before the call. A write-back attempt through the base mapping type
            // fails at once, rather than returning as if the entity had been updated.
            throw new NotSupportedException();
        }
    }
}
