/*
 * Holds one band's auto-enrolment figures (lower threshold, earnings trigger and upper threshold)
 * and answers, for any pay period, what each figure is. Each figure has an annual value plus
 * separately stored weekly, monthly, fortnightly and four-weekly values. A caller with an
 * EmployeePaymentPeriod is mapped through AEDateCalculator to a QualifyingEarningsPeriod. The
 * lookup then either returns a stored value or divides the annual value by the periods-per-year
 * from GetDivisorAndMultiplier and rounds it. The private rounding settings only affect that
 * derived path, so they must be set before a lookup to take effect. Clone and GetHashCode leave
 * them out.
 */
using System;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Calculation;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace PensionProviders.DomainServices.Projections
{
    /// <summary>
    /// Auto-enrolment earnings thresholds for one band. For each pay period, a value is either
    /// stored directly or worked out from the annual figure.
    /// </summary>
    public class AutoEnrolmentBand : SDK.DomainServices.Projections.BaseProjectedDomainEntity<SDK.DomainServices.AutoEnrolmentBandIdentifier>
    {
        /// <summary>
        /// These default to 1 and pick RoundPay in the derived-period branches below. A value of 0
        /// or less switches to rounding to whole units instead.
        /// </summary>
        private int LowerThresholdRounding = 1; //Used for calcs
        private int EarningsTriggerRounding = 1; //Used for calcs
        private int UpperThresholdRounding = 1; //Used for calcs

        public AutoEnrolmentBand(IState state)
            : base(state)
        {
        }

        public override Type EntityType
        {
            get { return typeof(AutoEnrolmentBandEntity); }
        }

        /// <summary>
        /// Annual values. A null here makes the Annual lookup throw, while the derived periods turn
        /// the same null into 0.
        /// </summary>
        public double? LowerThreshold { get; set; }
        public double? EarningsTrigger { get; set; }
        public double? UpperThreshold { get; set; }

        /// <summary>
        /// The stored per-period values are returned as they are, with no check that they agree
        /// with the annual value divided by periods per year.
        /// </summary>
        public virtual double? EarningsTriggerWeekly { get; set; }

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
        /// UID is not copied into the clone.
        /// </summary>
        public override object Clone()
        {
            // Only the threshold properties are copied, so the clone starts with every rounding
            // setting back at 1, whatever was set on this instance.
            return new AutoEnrolmentBand(State)
            {
                LowerThreshold = LowerThreshold,
                EarningsTrigger = EarningsTrigger,
                UpperThreshold = UpperThreshold,
                EarningsTriggerWeekly = EarningsTriggerWeekly,
                EarningsTriggerMonthly = EarningsTriggerMonthly,
                EarningsTrigger2Weekly = EarningsTrigger2Weekly,
                EarningsTrigger4Weekly = EarningsTrigger4Weekly,

                LowerThresholdWeekly = LowerThresholdWeekly,
                LowerThresholdMonthly = LowerThresholdMonthly,
                LowerThreshold2Weekly = LowerThreshold2Weekly,
                LowerThreshold4Weekly = LowerThreshold4Weekly,

                UpperThresholdWeekly = UpperThresholdWeekly,
                UpperThresholdMonthly = UpperThresholdMonthly,
                UpperThreshold2Weekly = UpperThreshold2Weekly,
                UpperThreshold4Weekly = UpperThreshold4Weekly
            };
        }

        public override int GetHashCode()
        {
            // Starts at 37 and folds in all fifteen threshold values in a fixed order through the
            // inherited Hash helper. The rounding settings and UID are not passed in, so two bands
            // that differ only in those hash the same.
            var hash = 37;

            Hash(ref hash, LowerThreshold);
            Hash(ref hash, EarningsTrigger);
            Hash(ref hash, UpperThreshold);

            Hash(ref hash, EarningsTriggerWeekly);
            Hash(ref hash, EarningsTriggerMonthly);
            Hash(ref hash, EarningsTrigger2Weekly);
            Hash(ref hash, EarningsTrigger4Weekly);

            Hash(ref hash, LowerThresholdWeekly);
            Hash(ref hash, LowerThresholdMonthly);
            Hash(ref hash, LowerThreshold2Weekly);
            Hash(ref hash, LowerThreshold4Weekly);

            Hash(ref hash, UpperThresholdWeekly);
            Hash(ref hash, UpperThresholdMonthly);
            Hash(ref hash, UpperThreshold2Weekly);
            Hash(ref hash, UpperThreshold4Weekly);

            return hash;
        }

        public DateTime EndOfTaxYear()
        {
            // If UID is null or not an AutoEnrolmentBandIdentifier, the cast or the member access
            // throws. The same holds for ValidFrom.
            return ((AutoEnrolmentBandIdentifier)UID).EndOfTaxYear;
        }

        public DateTime ValidFrom()
        {
            return ((AutoEnrolmentBandIdentifier)UID).ValidFrom;
        }

        public int GetLowerThresholdRounding()
        {
            return LowerThresholdRounding;
        }

        /// <summary>
        /// Any int is accepted with no check. It is read on each later derived lookup, not captured
        /// at construction.
        /// </summary>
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

        public double GetEarningsTriggerForAutomaticEnrolment(EmployeePaymentPeriod period)
        {
            // Which branch of the overload below runs depends entirely on how AEDateCalculator
            // maps the payment period. A payment period mapped to Weekly reads
            // EarningsTriggerWeekly and never uses rounding.
            return GetEarningsTriggerForAutomaticEnrolment(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }

        /// <summary>
        /// Annual, weekly, monthly, fortnightly and four-weekly return the stored value, and throw
        /// InvalidOperationException if that value is null. Other periods are worked out from the
        /// annual trigger.
        /// </summary>
        public double GetEarningsTriggerForAutomaticEnrolment(QualifyingEarningsPeriod period)
        {
            // dayMonthConversion receives the periods-per-year divisor from
            // GetDivisorAndMultiplier.
            int dayMonthConversion, multiplier;
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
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
                    // Example: an annual trigger of 10000 for Quarterly gives 10000 / 4 = 2500
                    // before rounding. The multiplier is always 1, so it does not change the
                    // result.
                    GetDivisorAndMultiplier(period, out dayMonthConversion, out multiplier);
                    // For a period with no divisor, or no annual trigger, this returns the annual
                    // value, or 0 when that is null.
                    if (dayMonthConversion == 0 || !EarningsTrigger.HasValue)
                        return EarningsTrigger.GetValueOrDefault();
                    // RoundPay is given the setting itself as its first argument, so a setting of
                    // 2 and a setting of 1 both take this branch but are passed on differently.
                    if (GetEarningsTriggerRounding() > 0)
                    {
                        using (var rounding = new PayCalcRounding())
                        {
                            // A double divided by an int gives a double, so there is no integer
                            // truncation. For example, 10001 / 4 = 2500.25 reaches RoundPay
                            // unrounded. The zero-divisor check above matters because a double
                            // division by 0 would give infinity rather than throw.
                            return rounding.RoundPay(GetEarningsTriggerRounding(), EarningsTrigger.Value / dayMonthConversion) * multiplier;
                        }
                    }
                    using (var rounding = new PayCalcRounding())
                    {
                        // Reached when the setting is 0 or negative. The same 2500.25 is passed to
                        // Round with 0 as its second argument. A new PayCalcRounding is created
                        // and disposed on each call.
                        return rounding.Round(EarningsTrigger.Value / dayMonthConversion, 0) * multiplier;
                    }
            }
        }

        public double GetQualifingEarningsLowerThreshold(EmployeePaymentPeriod period)
        {
            // Maps the payment period and delegates, so the stored-or-derived choice is made by
            // the QualifyingEarningsPeriod overload.
            return GetQualifingEarningsLowerThreshold(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }

        /// <summary>
        /// Follows the same rules as the earnings trigger: stored values for the common periods,
        /// derived values for the rest.
        /// </summary>
        public double GetQualifingEarningsLowerThreshold(QualifyingEarningsPeriod period)
        {
            int dayMonthConversion, multiplier;
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    return LowerThreshold.Value;
                case QualifyingEarningsPeriod.Weekly:
                    return LowerThresholdWeekly.Value;
                case QualifyingEarningsPeriod.Monthly:
                    return LowerThresholdMonthly.Value;
                case QualifyingEarningsPeriod.Fortnightly:
                    return LowerThreshold2Weekly.Value;
                case QualifyingEarningsPeriod.FourWeekly:
                    return LowerThreshold4Weekly.Value;
                default:
                    // Example: an annual lower threshold of 6000 for TriAnnual gives 6000 / 3 =
                    // 2000 before rounding.
                    GetDivisorAndMultiplier(period, out dayMonthConversion, out multiplier);
                    // As with the trigger, a missing annual lower threshold gives 0 here, whereas
                    // asking for Annual directly throws.
                    if (dayMonthConversion == 0 || !LowerThreshold.HasValue)
                        return LowerThreshold.GetValueOrDefault();
                    if (GetLowerThresholdRounding() > 0)
                    {
                        using (var rounding = new PayCalcRounding())
                        {
                            // Example: 6000 over Quarterly is 6000 / 4 = 1500.0 before RoundPay,
                            // using the lower-threshold setting and not the trigger's.
                            return rounding.RoundPay(GetLowerThresholdRounding(), LowerThreshold.Value / dayMonthConversion) * multiplier;
                        }
                    }
                    using (var rounding = new PayCalcRounding())
                    {
                        return rounding.Round(LowerThreshold.Value / dayMonthConversion, 0) * multiplier;
                    }
            }
        }

        public double GetQualifingEarningsUpperThreshold(EmployeePaymentPeriod period)
        {
            // Same mapping and delegation as the other two payment-period overloads.
            return GetQualifingEarningsUpperThreshold(AEDateCalculator.EarningsPeriodFromPaymentPeriod(period));
        }

        /// <summary>
        /// Follows the same rules as the earnings trigger, using the upper threshold.
        /// </summary>
        public double GetQualifingEarningsUpperThreshold(QualifyingEarningsPeriod period)
        {
            int dayMonthConversion, multiplier;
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
                    // Example: an annual upper threshold of 50000 for BiAnnual gives 50000 / 2 =
                    // 25000 before rounding.
                    GetDivisorAndMultiplier(period, out dayMonthConversion, out multiplier);
                    if (dayMonthConversion == 0 || !UpperThreshold.HasValue)
                        return UpperThreshold.GetValueOrDefault();
                    // Only UpperThresholdRounding is consulted here. Changing the trigger or
                    // lower-threshold settings has no effect on upper-threshold results.
                    if (GetUpperThresholdRounding() > 0)
                    {
                        using (var rounding = new PayCalcRounding())
                        {
                            return rounding.RoundPay(GetUpperThresholdRounding(), UpperThreshold.Value / dayMonthConversion) * multiplier;
                        }
                    }
                    using (var rounding = new PayCalcRounding())
                    {
                        // Example: an annual upper threshold of 50001 over Biannual is 25000.5
                        // before Round with 0 as its second argument.
                        return rounding.Round(UpperThreshold.Value / dayMonthConversion, 0) * multiplier;
                    }
            }
        }

        /// <summary>
        /// Gives the number of periods in a year. A divisor of 0 is what the callers check for to
        /// return the annual value unchanged. Annual and any unlisted period get 0.
        /// </summary>
        public void GetDivisorAndMultiplier(QualifyingEarningsPeriod period, out int divisor, out int multiplier)
        {
            // Both out parameters are assigned on every path, including default, so callers can
            // read them after any period.
            switch (period)
            {
                case QualifyingEarningsPeriod.Annual:
                    divisor = 0;
                    multiplier = 1;
                    break;
                // Within this class, the Weekly, Monthly, Fortnightly and FourWeekly divisors are
                // never used by the three lookups, because those periods return stored values
                // before reaching their default branch. They only matter to other callers of this
                // public method.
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
                case QualifyingEarningsPeriod.FourWeekly:
                    divisor = 13;
                    multiplier = 1;
                    break;
                // Biannual, FourMonthly and Quarterly are the periods that the lookups actually
                // derive from the annual value, with divisors 2, 3 and 4.
                case QualifyingEarningsPeriod.Biannual:
                    divisor = 2;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.FourMonthly:
                    divisor = 3;
                    multiplier = 1;
                    break;
                case QualifyingEarningsPeriod.Quarterly:
                    divisor = 4;
                    multiplier = 1;
                    break;
                // Any other period falls back to divisor 0, so the lookups return the annual value
                // unchanged for it (or 0 if the annual value is null), not a per-period share.
                default:
                    divisor = 0;
                    multiplier = 1;
                    break;
            }
        }
    }
}
