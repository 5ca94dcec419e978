/*
 * Converts statutory rate records between the stored entity and the Legislation view, in both
 * directions. ToProjection returns an expression tree that builds each view object with the
 * supplied IState. FromProjection then copies edited values back onto an existing entity that the
 * caller owns. The two methods list the same 49 rate fields in the same order, which keeps them
 * easy to compare line by line. Only UID and Parent flow one way, from entity to view.
 */
namespace Autoenrolment.DomainServices.Mappings
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using DomainServices.Projections;

    /// <summary>
    /// Maps the statutory rate record field for field; the view adds no derived values, so each
    /// property name must match on both sides.
    /// </summary>
    public class LegislationMapping : BaseProjectionMapping<LegislationEntity, Legislation>
    {
        /// <summary>
        /// Every property added to the view needs a line here and in FromProjection, otherwise it
        /// either shows its default or is silently dropped on save.
        /// </summary>
        public override Expression<Func<LegislationEntity, Legislation>> ToProjection(IState state)
        {
            // Because the result is an expression tree rather than a compiled delegate, the body
            // stays a single member-initializer with plain property reads. The state argument is
            // captured as a closure value, so every Legislation built from one returned expression
            // receives the same IState instance.
            return domainEntity => new Legislation(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                SSPWaitDays = domainEntity.SSPWaitDays,
                SSPLinkDays = domainEntity.SSPLinkDays,
                SSPMaxWks = domainEntity.SSPMaxWks,
                SSPTranWks = domainEntity.SSPTranWks,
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
                CarPerc = domainEntity.CarPerc,
                CarMaxPrice = domainEntity.CarMaxPrice,
                CarMaxCapital = domainEntity.CarMaxCapital,
                CarClassicPrice = domainEntity.CarClassicPrice,
                CarClassicAge = domainEntity.CarClassicAge,
                SMPNICompnSml = domainEntity.SMPNICompnSml,
                CarsNoCC = domainEntity.CarsNoCC,
                CarMinAccessory = domainEntity.CarMinAccessory,
                FuelRedElec = domainEntity.FuelRedElec,
                FuelRedHybrid = domainEntity.FuelRedHybrid,
                FuelRedBiFuel = domainEntity.FuelRedBiFuel,
                FuelRedConv = domainEntity.FuelRedConv,
                SLRThreshold = domainEntity.SLRThreshold,
                SLRRate = domainEntity.SLRRate,
                SMPMaxLowPrvYr = domainEntity.SMPMaxLowPrvYr,
                SMPLowRatePrvYr = domainEntity.SMPLowRatePrvYr,
                SMPLowRatePercPrvYr = domainEntity.SMPLowRatePercPrvYr,
                CarFuelRate = domainEntity.CarFuelRate,
                SAPMaxHighPrvYr = domainEntity.SAPMaxHighPrvYr,
                SAPMaxLowPrvYr = domainEntity.SAPMaxLowPrvYr,
                SAPLowRatePrvYr = domainEntity.SAPLowRatePrvYr,
                SAPPercPrvYr = domainEntity.SAPPercPrvYr,
                SAPLowRatePercPrvYr = domainEntity.SAPLowRatePercPrvYr,
                SPPMaxWeeksPrvYr = domainEntity.SPPMaxWeeksPrvYr,
                SPPRatePrvYr = domainEntity.SPPRatePrvYr,
                SPPRatePercPrvYr = domainEntity.SPPRatePercPrvYr,
                AeMinimumErContribution = domainEntity.AeMinimumErContribution,
                AeMinimumEeContribution = domainEntity.AeMinimumEeContribution,
                AeMinimumTotalContribution = domainEntity.AeMinimumTotalContribution
            };
        }

        /// <summary>
        /// Writes edited rates back in place. UID and Parent are not copied; every other projected
        /// field is written here.
        /// </summary>
        public override void FromProjection(Legislation projectedEntity, ref LegislationEntity domainEntity)
        {
            // Each assignment writes through the ref parameter, so the caller's own entity is
            // updated even if LegislationEntity were a struct; the variable itself is never
            // replaced. A null projectedEntity fails here on the first read, before any field has
            // been written.
            domainEntity.SSPWaitDays = projectedEntity.SSPWaitDays;
            domainEntity.SSPLinkDays = projectedEntity.SSPLinkDays;
            domainEntity.SSPMaxWks = projectedEntity.SSPMaxWks;
            domainEntity.SSPTranWks = projectedEntity.SSPTranWks;
            // These five maxima sit in the same position as in ToProjection, so a property added
            // on one side and missed on the other shows up as an offset when the two lists are
            // compared.
            domainEntity.SMPMaxHigh = projectedEntity.SMPMaxHigh;
            domainEntity.SMPMaxLow = projectedEntity.SMPMaxLow;
            domainEntity.SAPMaxHigh = projectedEntity.SAPMaxHigh;
            domainEntity.SAPMaxLow = projectedEntity.SAPMaxLow;
            domainEntity.SPPMaxWeeks = projectedEntity.SPPMaxWeeks;
            // Rates and percentages are copied exactly as they come, with no rounding, range check
            // or conversion, so whatever scale the view holds is the scale that gets stored.
            domainEntity.SMPLowRate = projectedEntity.SMPLowRate;
            domainEntity.SMPPerc = projectedEntity.SMPPerc;
            domainEntity.SMPLowRatePerc = projectedEntity.SMPLowRatePerc;
            domainEntity.SAPLowRate = projectedEntity.SAPLowRate;
            domainEntity.SAPPerc = projectedEntity.SAPPerc;
            domainEntity.SAPLowRatePerc = projectedEntity.SAPLowRatePerc;
            domainEntity.SPPRate = projectedEntity.SPPRate;
            domainEntity.SPPRatePerc = projectedEntity.SPPRatePerc;
            // These three follow the maxima and rates in the same relative order as the projection
            // list; an extra line here with no partner in ToProjection would write a value the
            // view never loaded, which is its default.
            domainEntity.SMPRecovdLrgEmp = projectedEntity.SMPRecovdLrgEmp;
            domainEntity.SMPRecovdSmlEmp = projectedEntity.SMPRecovdSmlEmp;
            domainEntity.SMPNICStdCompnPerc = projectedEntity.SMPNICStdCompnPerc;
            // The five Car fields are assigned one by one, with no rule tying them together, so
            // each can change on its own.
            domainEntity.CarPerc = projectedEntity.CarPerc;
            domainEntity.CarMaxPrice = projectedEntity.CarMaxPrice;
            domainEntity.CarMaxCapital = projectedEntity.CarMaxCapital;
            domainEntity.CarClassicPrice = projectedEntity.CarClassicPrice;
            domainEntity.CarClassicAge = projectedEntity.CarClassicAge;
            domainEntity.SMPNICompnSml = projectedEntity.SMPNICompnSml;
            domainEntity.CarsNoCC = projectedEntity.CarsNoCC;
            domainEntity.CarMinAccessory = projectedEntity.CarMinAccessory;
            // The four FuelRed values are written separately; nothing here checks that they agree
            // with one another or with CarFuelRate.
            domainEntity.FuelRedElec = projectedEntity.FuelRedElec;
            domainEntity.FuelRedHybrid = projectedEntity.FuelRedHybrid;
            domainEntity.FuelRedBiFuel = projectedEntity.FuelRedBiFuel;
            domainEntity.FuelRedConv = projectedEntity.FuelRedConv;
            domainEntity.SLRThreshold = projectedEntity.SLRThreshold;
            domainEntity.SLRRate = projectedEntity.SLRRate;
            // The PrvYr fields are separate properties from their current-year counterparts, so
            // saving a change to a current-year rate leaves its previous-year value untouched
            // unless the view changed it too.
            domainEntity.SMPMaxLowPrvYr = projectedEntity.SMPMaxLowPrvYr;
            domainEntity.SMPLowRatePrvYr = projectedEntity.SMPLowRatePrvYr;
            domainEntity.SMPLowRatePercPrvYr = projectedEntity.SMPLowRatePercPrvYr;
            domainEntity.CarFuelRate = projectedEntity.CarFuelRate;
            domainEntity.SAPMaxHighPrvYr = projectedEntity.SAPMaxHighPrvYr;
            domainEntity.SAPMaxLowPrvYr = projectedEntity.SAPMaxLowPrvYr;
            domainEntity.SAPLowRatePrvYr = projectedEntity.SAPLowRatePrvYr;
            domainEntity.SAPPercPrvYr = projectedEntity.SAPPercPrvYr;
            domainEntity.SAPLowRatePercPrvYr = projectedEntity.SAPLowRatePercPrvYr;
            domainEntity.SPPMaxWeeksPrvYr = projectedEntity.SPPMaxWeeksPrvYr;
            domainEntity.SPPRatePrvYr = projectedEntity.SPPRatePrvYr;
            domainEntity.SPPRatePercPrvYr = projectedEntity.SPPRatePercPrvYr;
            // These three assignments end the list. With them, each of the 49 fields that follow
            // UID and Parent in ToProjection has exactly one matching line in this method. A new
            // rate therefore means one more line at the end of both lists.
            domainEntity.AeMinimumErContribution = projectedEntity.AeMinimumErContribution;
            domainEntity.AeMinimumEeContribution = projectedEntity.AeMinimumEeContribution;
            domainEntity.AeMinimumTotalContribution = projectedEntity.AeMinimumTotalContribution;
        }
    }
}
