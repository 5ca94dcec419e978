/*
 * Gathers payroll parameters tied to one non-nullable EndOfTaxYear. It covers Ssp, Smp, Sap, Spp,
 * ShPp and Spbp limits and rates; car and fuel figures; Ae ages and contributions; the employment
 * allowance limit; Nhs pension factors; apprentice levy values; and Sxp thresholds. Many groups
 * come in current, PrvYr and NextYear variants held in separate properties, so a reader must pick
 * the variant for the period it handles. Every member except EndOfTaxYear is nullable, so a
 * missing value reads as null, not zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblLegislationDetails
    {
        /// <summary>
        /// The Ssp group uses shorts for day and week counts and doubles for thresholds and
        /// compensation values, so whole counts and fractional values stay apart by type.
        /// </summary>
        public short? SspwaitDays { get; set; }
        public short? SsplinkDays { get; set; }
        public short? SspmaxWks { get; set; }
        public short? SsptranWks { get; set; }
        public double? SsppercThresh { get; set; }
        public double? Sspniccompn { get; set; }
        /// <summary>
        /// Female and male age limits are separate values. ApplySspageRestrictions, further down,
        /// is its own nullable flag and is not derived from them.
        /// </summary>
        public short? SspmaxAgeFemale { get; set; }
        public short? SspmaxAgeMale { get; set; }
        /// <summary>
        /// High and Low maximums are short counts, while the LowRate, Perc and LowRatePerc values
        /// beside them are doubles. Sap repeats this layout.
        /// </summary>
        public short? SmpmaxHigh { get; set; }
        public short? SmpmaxLow { get; set; }
        public short? SapmaxHigh { get; set; }
        public short? SapmaxLow { get; set; }
        public short? SppmaxWeeks { get; set; }
        public double? SmplowRate { get; set; }
        public double? Smpperc { get; set; }
        public double? SmplowRatePerc { get; set; }
        public double? SaplowRate { get; set; }
        public double? Sapperc { get; set; }
        public double? SaplowRatePerc { get; set; }
        public double? Spprate { get; set; }
        public double? SppratePerc { get; set; }
        /// <summary>
        /// Recovery values for large and small employers are separate properties, so the caller
        /// chooses which one applies.
        /// </summary>
        public double? SmprecovdLrgEmp { get; set; }
        public double? SmprecovdSmlEmp { get; set; }
        public double? SmpnicstdCompnPerc { get; set; }
        /// <summary>
        /// Car figures store dates as DateTime, ages and the P32 month as shorts, and prices,
        /// percentages and capital limits as doubles.
        /// </summary>
        public DateTime? CarTaxYearDate { get; set; }
        public double? CarPerc { get; set; }
        public DateTime? CarAgeToDate { get; set; }
        public short? CarOldAge { get; set; }
        public short? CarP32Mth { get; set; }
        public double? CarListPerc { get; set; }
        public double? CarMaxPrice { get; set; }
        public double? CarMaxCapital { get; set; }
        public double? CarClassicPrice { get; set; }
        public short? CarClassicAge { get; set; }
        public double? SmpnicompnSml { get; set; }
        public double? CarsNoCc { get; set; }
        public double? CarMinAccessory { get; set; }
        /// <summary>
        /// Fuel reductions are held one property per fuel kind rather than in a lookup, so a new
        /// kind needs a new property.
        /// </summary>
        public double? FuelRedElec { get; set; }
        public double? FuelRedHybrid { get; set; }
        public double? FuelRedE85 { get; set; }
        public double? FuelRedBiFuel { get; set; }
        public double? FuelRedConv { get; set; }
        public double? Slrthreshold { get; set; }
        public double? Slrrate { get; set; }
        /// <summary>
        /// Each PrvYr property repeats a current-year shape for the previous year. Nothing links it
        /// to its current counterpart, so both must be set.
        /// </summary>
        public short? SmpmaxHighPrvYr { get; set; }
        public short? SmpmaxLowPrvYr { get; set; }
        public double? SmplowRatePrvYr { get; set; }
        public double? SmppercPrvYr { get; set; }
        public double? SmplowRatePercPrvYr { get; set; }
        public double? CarFuelRate { get; set; }
        public short? SapmaxHighPrvYr { get; set; }
        public short? SapmaxLowPrvYr { get; set; }
        public double? SaplowRatePrvYr { get; set; }
        public double? SappercPrvYr { get; set; }
        public double? SaplowRatePercPrvYr { get; set; }
        public short? SppmaxWeeksPrvYr { get; set; }
        public double? SppratePrvYr { get; set; }
        public double? SppratePercPrvYr { get; set; }
        /// <summary>
        /// EndOfTaxYear is the only non-nullable member here; if never set it reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public bool? ApplySspageRestrictions { get; set; }
        public short? MaxKitdays { get; set; }
        public double? LegalMinHolWks { get; set; }
        /// <summary>
        /// The three Ae contribution minimums are stored independently, so the total is not
        /// computed from the employer and employee values.
        /// </summary>
        public short? AeMinimumAge { get; set; }
        public short? AeLowerAge { get; set; }
        public short? AeUpperAge { get; set; }
        public double? AeMinimumErContribution { get; set; }
        public double? AeMinimumEeContribution { get; set; }
        public double? AeMinimumTotalContribution { get; set; }
        public double? EmploymentAllowanceLimit { get; set; }
        public double? NhspensionPayFactor { get; set; }
        public double? NhsdefaultWtehours { get; set; }
        public short? ShPpmaxWeeks { get; set; }
        public short? ShPpmaxWeeksPrvYr { get; set; }
        public double? ShPprate { get; set; }
        public double? ShPpratePerc { get; set; }
        public double? ShPpratePrvYr { get; set; }
        public double? ShPpratePercPrvYr { get; set; }
        public short? MaxSplitdays { get; set; }
        /// <summary>
        /// The deferral flag and its date are separate nullable values, and the types allow a true
        /// flag with a null date.
        /// </summary>
        public bool? ApprenticeLevyDeferred { get; set; }
        public DateTime? ApprenticeLevyDeferredDate { get; set; }
        public double? ApprenticeLevyRate { get; set; }
        public double? ApprenticeLevyAllowance { get; set; }
        public double? ApprenticeLevyThreshold { get; set; }
        /// <summary>
        /// NextYear variants exist only for these rate values, not for week counts or percentages.
        /// </summary>
        public double? SmplowRateNextYear { get; set; }
        public double? SaplowRateNextYear { get; set; }
        public double? SpprateNextYear { get; set; }
        public double? ShPprateNextYear { get; set; }
        /// <summary>
        /// Spbp follows the same current, PrvYr and NextYear layout as Spp and ShPp.
        /// </summary>
        public short? SpbpmaxWeeks { get; set; }
        public short? SpbpmaxWeeksPrvYr { get; set; }
        public double? Spbprate { get; set; }
        public double? SpbpratePerc { get; set; }
        public double? SpbpratePrvYr { get; set; }
        public double? SpbpratePercPrvYr { get; set; }
        public double? SpbprateNextYear { get; set; }
        /// <summary>
        /// SxpThreshold has a previous-year value but no next-year one.
        /// </summary>
        public double? SxpThreshold { get; set; }
        public double? SxpThresholdPrvYr { get; set; }
    }
}
