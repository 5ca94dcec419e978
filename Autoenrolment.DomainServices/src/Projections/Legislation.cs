/*
 * Projects a single set of statutory payroll settings onto a shared IState as nullable properties,
 * with whole-number limits held as short and rates and amounts held as double. The existing
 * comments sort them into editable values, prior tax year values and flat minimum contribution
 * rates. The class holds no rules of its own, and its only behaviour is copying and hashing. Clone
 * copies the whole object with MemberwiseClone instead of listing properties, while GetHashCode
 * lists each property by hand. A new setting therefore needs a line in GetHashCode but no change
 * to Clone.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
#pragma warning disable CS1591 // The DomainModelGenerator does not support xml doc comments.

    public class Legislation : BaseProjectedDomainEntity<LegislationIdentifier>
    {
        public Legislation(IState state) : base(state)
        {
        }

        /// <summary>
        /// Reports LegislationEntity as the entity type this projection stands for, matching the
        /// LegislationIdentifier it is keyed on.
        /// </summary>
        public override Type EntityType => typeof(LegislationEntity);

        /// <summary>
        /// A shallow copy sharing State; every setting is a value, so the copy stands alone.
        /// </summary>
        public override object Clone()
        {
            // MemberwiseClone runs no constructor and also copies base fields, so unlike the other
            // projections this copy needs no property list kept up to date.
            return MemberwiseClone();
        }

        // User editable fields
        public short? SSPWaitDays { get; set; }
        /// <summary>
        /// Whole-number settings such as this one use short?, so a value above 32767 cannot be
        /// stored.
        /// </summary>
        public short? SSPLinkDays { get; set; }
        public short? SSPMaxWks { get; set; }
        public short? SSPTranWks { get; set; }
        public short? SMPMaxHigh { get; set; }
        public short? SMPMaxLow { get; set; }
        public short? SAPMaxHigh { get; set; }
        public short? SAPMaxLow { get; set; }
        public short? SPPMaxWeeks { get; set; }
        public double? SMPLowRate { get; set; }
        public double? SMPPerc { get; set; }
        public double? SMPLowRatePerc { get; set; }
        public double? SAPLowRate { get; set; }
        public double? SAPPerc { get; set; }
        public double? SAPLowRatePerc { get; set; }
        public double? SPPRate { get; set; }
        public double? SPPRatePerc { get; set; }
        public double? SMPRecovdLrgEmp { get; set; }
        public double? SMPRecovdSmlEmp { get; set; }
        public double? SMPNICStdCompnPerc { get; set; }
        public double? CarPerc { get; set; }
        public double? CarMaxPrice { get; set; }
        public double? CarMaxCapital { get; set; }
        public double? CarClassicPrice { get; set; }
        public short? CarClassicAge { get; set; }
        public double? SMPNICompnSml { get; set; }
        public double? CarsNoCC { get; set; }
        public double? CarMinAccessory { get; set; }
        public double? FuelRedElec { get; set; }
        public double? FuelRedHybrid { get; set; }
        public double? FuelRedBiFuel { get; set; }
        public double? FuelRedConv { get; set; }
        public double? SLRThreshold { get; set; }
        public double? SLRRate { get; set; }

        //Current Year Prior tax Year Values
        public short? SMPMaxLowPrvYr { get; set; }
        /// <summary>
        /// Together with SMPMaxLowPrvYr above, each value in this group matches a current-year
        /// property of the same name and type without the PrvYr suffix. The one exception is
        /// CarFuelRate, which has neither the suffix nor a current-year counterpart.
        /// </summary>
        public double? SMPLowRatePrvYr { get; set; }
        public double? SMPLowRatePercPrvYr { get; set; }
        public double? CarFuelRate { get; set; }
        public short? SAPMaxHighPrvYr { get; set; }
        public short? SAPMaxLowPrvYr { get; set; }
        public double? SAPLowRatePrvYr { get; set; }
        public double? SAPPercPrvYr { get; set; }
        public double? SAPLowRatePercPrvYr { get; set; }
        public short? SPPMaxWeeksPrvYr { get; set; }
        public double? SPPRatePrvYr { get; set; }
        public double? SPPRatePercPrvYr { get; set; }

        // AE flat minimum rates
        public double? AeMinimumErContribution { get; set; }
        public double? AeMinimumEeContribution { get; set; }
        public double? AeMinimumTotalContribution { get; set; }

        /// <summary>
        /// Starts from 37 and passes each of the 49 settings to Entity.Hash in declaration order. A
        /// property added to the class stays out of the hash until a line is added here.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, SSPWaitDays);
            Entity.Hash(ref hash, SSPLinkDays);
            Entity.Hash(ref hash, SSPMaxWks);
            Entity.Hash(ref hash, SSPTranWks);
            Entity.Hash(ref hash, SMPMaxHigh);
            Entity.Hash(ref hash, SMPMaxLow);
            Entity.Hash(ref hash, SAPMaxHigh);
            Entity.Hash(ref hash, SAPMaxLow);
            Entity.Hash(ref hash, SPPMaxWeeks);
            Entity.Hash(ref hash, SMPLowRate);
            Entity.Hash(ref hash, SMPPerc);
            Entity.Hash(ref hash, SMPLowRatePerc);
            Entity.Hash(ref hash, SAPLowRate);
            Entity.Hash(ref hash, SAPPerc);
            Entity.Hash(ref hash, SAPLowRatePerc);
            Entity.Hash(ref hash, SPPRate);
            Entity.Hash(ref hash, SPPRatePerc);
            Entity.Hash(ref hash, SMPRecovdLrgEmp);
            Entity.Hash(ref hash, SMPRecovdSmlEmp);
            Entity.Hash(ref hash, SMPNICStdCompnPerc);
            Entity.Hash(ref hash, CarPerc);
            Entity.Hash(ref hash, CarMaxPrice);
            Entity.Hash(ref hash, CarMaxCapital);
            Entity.Hash(ref hash, CarClassicPrice);
            Entity.Hash(ref hash, CarClassicAge);
            Entity.Hash(ref hash, SMPNICompnSml);
            Entity.Hash(ref hash, CarsNoCC);
            Entity.Hash(ref hash, CarMinAccessory);
            Entity.Hash(ref hash, FuelRedElec);
            Entity.Hash(ref hash, FuelRedHybrid);
            Entity.Hash(ref hash, FuelRedBiFuel);
            Entity.Hash(ref hash, FuelRedConv);
            Entity.Hash(ref hash, SLRThreshold);
            Entity.Hash(ref hash, SLRRate);
            Entity.Hash(ref hash, SMPMaxLowPrvYr);
            Entity.Hash(ref hash, SMPLowRatePrvYr);
            Entity.Hash(ref hash, SMPLowRatePercPrvYr);
            Entity.Hash(ref hash, CarFuelRate);
            Entity.Hash(ref hash, SAPMaxHighPrvYr);
            Entity.Hash(ref hash, SAPMaxLowPrvYr);
            Entity.Hash(ref hash, SAPLowRatePrvYr);
            Entity.Hash(ref hash, SAPPercPrvYr);
            Entity.Hash(ref hash, SAPLowRatePercPrvYr);
            Entity.Hash(ref hash, SPPMaxWeeksPrvYr);
            Entity.Hash(ref hash, SPPRatePrvYr);
            Entity.Hash(ref hash, SPPRatePercPrvYr);
            Entity.Hash(ref hash, AeMinimumErContribution);
            Entity.Hash(ref hash, AeMinimumEeContribution);
            Entity.Hash(ref hash, AeMinimumTotalContribution);

            return hash;
        }
    }

#pragma warning restore CS1591 // The DomainModelGenerator does not support xml doc comments.
}
