/*
 * Holds one band of auto-enrolment earnings figures and answers threshold queries by pay period.
 * The band has three kinds of figure: lower threshold, upper threshold and earnings trigger. Each
 * kind has an annual figure plus stored weekly, monthly, fortnightly and four-weekly figures. Each
 * getter family turns an employee payment period into a qualifying earnings period. It then
 * returns the stored figure for the annual and the four stored periods, and for any other period
 * divides the annual figure by a divisor from GetDivisorAndMultiplier and rounds the result.
 * Private rounding settings for each kind pick which rounding call that derived path uses.
 */
using System;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Interfaces.DataProxies.Navigation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.DomainServices.Projections
{
    public class AutoEnrolmentBand : BaseProjectedDomainEntity<AutoEnrolmentBandIdentifier>, IAutoenrolmentBand
    {
        /// <summary>
        /// Rounding settings for derived figures, one for each kind. All three start at 1, so
        /// derived values go through RoundPay by default. Only a setting of 0 or below switches the
        /// derived path to Round. They are reached only through the Get and Set methods below.
        /// </summary>
        private int LowerThresholdRounding = 1;
        private int EarningsTriggerRounding = 1;
        private int UpperThresholdRounding = 1;
        public AutoEnrolmentBand(IState state) : base(state) {}

        public override Type EntityType => typeof(AutoEnrolmentBandEntity);

        /// <summary>
        /// Annual figures. Each is returned as it is for the Annual period, and is the base that
        /// derived periods divide.
        /// </summary>
        public double? LowerThreshold { get; set; }

        public double? EarningsTrigger { get; set; }

        public double? UpperThreshold { get; set; }

        /// <summary>
        /// Stored period figures, returned without division or rounding. The 2Weekly figures serve
        /// Fortnightly and the 4Weekly figures serve FourWeekly.
        /// </summary>
        public virtual double? EarningsTriggerWeekly { get; set;}

        public virtual double? EarningsTriggerMonthly { get; set; }

        public virtual double? EarningsTrigger2Weekly { get; set; }

        public virtual double? EarningsTrigger4Weekly { get; set; }

        public virtual double? LowerThresholdWeekly { get; set; }

        public virtual double? LowerThresholdMonthly { get; set; }

        public virtual double? LowerThreshold2Weekly { get; set; }

        public virtual double? LowerThreshold4Weekly { get; set; }

        public virtual double? UpperThresholdWeekly { get; set; }

        public virtual double? UpperThresholdMonthly { get; set; }

        public virtual double? UpperThreshold2Weekly { get; set; }

        public virtual double? UpperThreshold4Weekly { get; set; }

        /// <summary>
        /// Copies the state and all fifteen threshold figures. The rounding fields are not copied,
        /// so the copy starts with each rounding setting at 1.
        /// </summary>
        public override object Clone()
        {
            return new AutoEnrolmentBand(this.State)
            {
                LowerThreshold=this.LowerThreshold,
                EarningsTrigger=this.EarningsTrigger,
                UpperThreshold=this.UpperThreshold,
                EarningsTriggerWeekly=this.EarningsTriggerWeekly,
                EarningsTriggerMonthly=this.EarningsTriggerMonthly,
                EarningsTrigger2Weekly=this.EarningsTrigger2Weekly,
                EarningsTrigger4Weekly=this.EarningsTrigger4Weekly,
                LowerThresholdWeekly=this.LowerThresholdWeekly,
                LowerThresholdMonthly=this.LowerThresholdMonthly,
                LowerThreshold2Weekly=this.LowerThreshold2Weekly,
                LowerThreshold4Weekly=this.LowerThreshold4Weekly,
                UpperThresholdWeekly=this.UpperThresholdWeekly,
                UpperThresholdMonthly=this.UpperThresholdMonthly,
                UpperThreshold2Weekly=this.UpperThreshold2Weekly,
                UpperThreshold4Weekly=this.UpperThreshold4Weekly
            };
        }

        /// <summary>
        /// Folds the fifteen threshold figures, in a fixed order, into a seed of 37 through
        /// Entity.Hash. Rounding settings play no part, so bands that differ only in rounding
        /// produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, LowerThreshold);
            Entity.Hash(ref hash, EarningsTrigger);
            Entity.Hash(ref hash, UpperThreshold);
            Entity.Hash(ref hash, EarningsTriggerWeekly);
            Entity.Hash(ref hash, EarningsTriggerMonthly);
            Entity.Hash(ref hash, EarningsTrigger2Weekly);
            Entity.Hash(ref hash, EarningsTrigger4Weekly);
            Entity.Hash(ref hash, LowerThresholdWeekly);
            Entity.Hash(ref hash, LowerThresholdMonthly);
            Entity.Hash(ref hash, LowerThreshold2Weekly);
            Entity.Hash(ref hash, LowerThreshold4Weekly);
            Entity.Hash(ref hash, UpperThresholdWeekly);
            Entity.Hash(ref hash, UpperThresholdMonthly);
            Entity.Hash(ref hash, UpperThreshold2Weekly);
            Entity.Hash(ref hash, UpperThreshold4Weekly);

            return hash;
        }

        #region Band Methods
        /// <summary>
        /// Reads the date from the band's identifier. The `as` cast yields null if UID is some
        /// other type, and the member access then throws.
        /// </summary>
        public DateTime EndOfTaxYear()
        {
            return (UID as AutoEnrolmentBandIdentifier).EndOfTaxYear;
        }

        public DateTime ValidFrom()
        {
            return (UID as AutoEnrolmentBandIdentifier).ValidFrom;
        }

        /// <summary>
        /// Accessor pairs for the private rounding settings. The Get methods are what the threshold
        /// getters read, so a setting changed here takes effect on the next derived query.
        /// </summary>
        public int GetLowerThresholdRounding()
        {
            return LowerThresholdRounding;
        }

        public void SetLowerThresholdRounding(int value)
        {
            LowerThresholdRounding = value;
        }

        public int GetEarningsTriggerRounding()
        {
            return EarningsTriggerRounding;
        }

        public void SetEarningsTriggerRounding(int value)
        {
            EarningsTriggerRounding = value;
        }

        public int GetUpperThresholdRounding()
        {
            return UpperThresholdRounding;
        }

        public void SetUpperThresholdRounding(int value)
        {
            UpperThresholdRounding = value;
        }

        /// <summary>
        /// Maps the payment period through AEDateCalculator and delegates, so both overloads give
        /// the same result for matching periods.
        /// </summary>
        public double GetEarningsTriggerForAutomaticEnrolment(EmployeePaymentPeriod period)
        {
            return GetEarningsTriggerForAutomaticEnrolment(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }

        /// <summary>
        /// Returns the trigger figure for one qualifying period. For example, Quarterly with an
        /// annual trigger of 10000 takes the default branch. The divisor is 4, so 2500 goes to
        /// RoundPay with the default rounding of 1, and the result is multiplied by 1.
        /// </summary>
        public double GetEarningsTriggerForAutomaticEnrolment(QualifyingEarningsPeriod period)
        {
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    // The stored figure must be set for these five periods. Reading .Value on an
                    // empty nullable throws InvalidOperationException.
                    return EarningsTrigger.Value;
                case QualifyingEarningsPeriod.Weekly:
                    return EarningsTriggerWeekly.Value;
                case QualifyingEarningsPeriod.Monthly:
                    return EarningsTriggerMonthly.Value;
                case QualifyingEarningsPeriod.Fortnightly:
                    return EarningsTrigger2Weekly.Value;
                case QualifyingEarningsPeriod.FourWeekly:
                    return EarningsTrigger4Weekly.Value;
                default:
                    // Reached for Quarterly, Biannual, FourMonthly and any other value not listed
                    // above.
                    int divisor;
                    int multiplier;
                    GetDivisorAndMultiplier(period, out divisor, out multiplier);

                    // A divisor of 0 comes from any period the divisor table does not list. That
                    // case, like a missing annual figure, skips the division and falls through to
                    // return the annual figure undivided, or 0 if none is set.
                    if (divisor != 0 && EarningsTrigger != null)
                    {
                        // A positive rounding setting is passed to RoundPay together with the
                        // divided value.
                        if (GetEarningsTriggerRounding() > 0)
                        {
                            using (PayCalcRounding rounding = new PayCalcRounding())
                            {
                                return rounding.RoundPay(GetEarningsTriggerRounding(), EarningsTrigger.Value/divisor) * multiplier;
                            }
                            
                        }
                        // Rounding settings of 0 or below use Round with zero as its second
                        // argument.
                        using (PayCalcRounding rounding = new PayCalcRounding())
                        {
                            return rounding.Round(EarningsTrigger.Value/divisor, 0) * multiplier;
                        }
                        
                    }

                    return EarningsTrigger.GetValueOrDefault();
            }
        }

        public double GetQualifingEarningsLowerThreshold(EmployeePaymentPeriod period)
        {
            return GetQualifingEarningsLowerThreshold(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }

        /// <summary>
        /// Same scheme as the trigger getter, applied to the lower threshold. For example, Biannual
        /// with an annual figure of 6000 gives divisor 2, so 3000 is rounded and multiplied by 1.
        /// </summary>
        public double GetQualifingEarningsLowerThreshold(QualifyingEarningsPeriod period)
        {
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    return LowerThreshold.Value;
                case QualifyingEarningsPeriod.Weekly:
                    return  LowerThresholdWeekly.Value;
                case QualifyingEarningsPeriod.Monthly:
                    return LowerThresholdMonthly.Value;
                case QualifyingEarningsPeriod.Fortnightly:
                    return LowerThreshold2Weekly.Value;
                case QualifyingEarningsPeriod.FourWeekly:
                    return LowerThreshold4Weekly.Value;
                default:
                    int divisor;
                    int multiplier;
                    GetDivisorAndMultiplier(period, out divisor, out multiplier);

                    // A zero divisor or a missing annual figure falls through to the annual
                    // figure, or to 0 if none is set.
                    if (divisor != 0 && LowerThreshold != null)
                    {
                        if (GetLowerThresholdRounding() > 0)
                        {
                            using (PayCalcRounding rounding = new PayCalcRounding())
                            {
                                return rounding.RoundPay(GetLowerThresholdRounding(), LowerThreshold.Value / divisor) * multiplier;
                            }
                            
                        }
                        using (PayCalcRounding rounding = new PayCalcRounding())
                        {
                            return rounding.Round(LowerThreshold.Value/divisor, 0) * multiplier;
                        }
                        
                    }

                    return LowerThreshold.GetValueOrDefault();
            }
        }

        public double GetQualifingEarningsUpperThreshold(EmployeePaymentPeriod period)
        {
            return GetQualifingEarningsUpperThreshold(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }
        
        /// <summary>
        /// Same scheme again for the upper threshold. For example, FourMonthly with an annual
        /// figure of 45000 gives divisor 3, so 15000 is rounded and then multiplied by 1.
        /// </summary>
        public double GetQualifingEarningsUpperThreshold(QualifyingEarningsPeriod period)
        {
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    return UpperThreshold.Value;
                case QualifyingEarningsPeriod.Weekly:
                    return UpperThresholdWeekly.Value;
                case QualifyingEarningsPeriod.Monthly:
                    return UpperThresholdMonthly.Value;
                case QualifyingEarningsPeriod.Fortnightly:
                    return UpperThreshold2Weekly.Value;
                case QualifyingEarningsPeriod.FourWeekly:
                    return UpperThreshold4Weekly.Value;
                default:
                    int divisor;
                    int multiplier;
                    GetDivisorAndMultiplier(period, out divisor, out multiplier);

                    // A zero divisor or a missing annual figure returns the annual figure
                    // undivided, or 0 if none is set.
                    if (divisor != 0 && UpperThreshold != null)
                    {
                        if (GetUpperThresholdRounding() > 0)
                        {
                            using (PayCalcRounding rounding = new PayCalcRounding())
                            {
                                var r = rounding.RoundPay(GetUpperThresholdRounding(), UpperThreshold.Value / divisor) * multiplier;
                                return r;
                            }
                            
                        }

                        using (PayCalcRounding rounding = new PayCalcRounding())
                        {
                            var r = rounding.Round(UpperThreshold.Value/divisor, 0) * multiplier;
                            return r;
                        }
                    }

                    return UpperThreshold.GetValueOrDefault();
            }
        }

        /// <summary>
        /// Gives the number of periods in a year for each qualifying period: 52 weeks, 12 months,
        /// 26 fortnights, 4 quarters, 13 four-week spans, 2 halves or 3 four-month spans. Annual
        /// and unlisted values get 0, which the getters treat as no division. Every case sets the
        /// multiplier to 1.
        /// </summary>
        public void GetDivisorAndMultiplier(QualifyingEarningsPeriod period, out int divisor, out int multiplier)
        {
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    divisor = 0;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Weekly:
                    divisor = 52;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Monthly:
                    divisor = 12;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Fortnightly:
                    divisor = 26;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Quarterly:
                    divisor = 4;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.FourWeekly:
                    divisor = 13;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Biannual:
                    divisor = 2;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.FourMonthly:
                    divisor = 3;
                    multiplier = 1;
                    break;

                default:
                    divisor = 0;
                    multiplier = 1;
                    break;
            }
        }
        #endregion
    }
}
