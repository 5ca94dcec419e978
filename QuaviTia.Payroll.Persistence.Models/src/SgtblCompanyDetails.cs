/*
 * Carries one record of company-level payroll settings as plain get/set properties; it checks
 * nothing, derives nothing and holds no hidden state, so any limits on these values must be kept
 * by the code that fills or reads it. Most value-type properties are nullable, so an unset or
 * missing value stays null instead of quietly becoming zero, false or DateTime.MinValue. The few
 * that are not nullable always hold a value, and a new instance has them at zero or false. The
 * linked address comes through SgtblCompanyAddress, and the setup status uses an enum from
 * QuaviTia.Payroll.Common, which is why that namespace is imported.
 */
using QuaviTia.Payroll.Common;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblCompanyDetails Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblCompanyDetails
    {
        public double? CashRound { get; set; }
        /// <summary>
        /// RetireMale and RetireFemale are plain shorts, unlike most numbers here, so they can
        /// never be null and read 0 until assigned; code cannot tell an unset value from a real
        /// zero.
        /// </summary>
        public short RetireMale { get; set; }
        public short RetireFemale { get; set; }
        public int? FirstCheque { get; set; }
        public int? NextCheque { get; set; }
        public string NltransReference { get; set; }
        public string GlobalNlnic { get; set; }
        public string GlobalNlpensn { get; set; }
        public string GlobalNlwage { get; set; }
        public string GlobalNladj { get; set; }
        public string GlobalNlssp { get; set; }
        public string GlobalNlsmp { get; set; }
        public string GlobalNlnetBs { get; set; }
        public string GlobalNltaxBs { get; set; }
        public string GlobalNlnicbs { get; set; }
        public string GlobalPensnBs { get; set; }
        /// <summary>
        /// These dates are nullable, so readers must handle null before doing date arithmetic; a
        /// comparison between a DateTime? holding null and a real date yields false rather than
        /// throwing.
        /// </summary>
        public DateTime? HolYearStartDate { get; set; }
        public DateTime? AbsYearStartDate { get; set; }
        public bool? AutoNicholFlag { get; set; }
        public bool? IncStatWkFlag { get; set; }
        public DateTime? ProcessDate { get; set; }
        public DateTime? StartTaxYear { get; set; }
        public DateTime? EndTaxYear { get; set; }
        public short? CurrTaxWeek { get; set; }
        public short? CurrTaxMonth { get; set; }
        public short? MaxPay { get; set; }
        public short? MaxAdj { get; set; }
        public short? MaxAttach { get; set; }
        public short? MaxEmployeeBank { get; set; }
        public short? MaxCompanyBank { get; set; }
        public short? MaxPensn { get; set; }
        public short? MaxHol { get; set; }
        public short? MaxAnalysis { get; set; }
        public bool? AddAbsCommentFlag { get; set; }
        public bool? V52diaryStyleFlag { get; set; }
        /// <summary>
        /// ShowZeroVal is a plain bool among nullable flags, so it is false by default and has no
        /// third, unset state.
        /// </summary>
        public bool ShowZeroVal { get; set; }
        public bool? GlobalRecalcFlag { get; set; }
        public string Analysis1 { get; set; }
        public string Analysis2 { get; set; }
        public string Analysis3 { get; set; }
        public string Analysis4 { get; set; }
        public string Analysis5 { get; set; }
        public bool? ForecastByCv { get; set; }
        public string Econ { get; set; }
        public string CustomAbsence1 { get; set; }
        public string CustomAbsence2 { get; set; }
        public string CustomAbsence3 { get; set; }
        public string CustomAbsence4 { get; set; }
        public string CustomAbsence5 { get; set; }
        public string CustomAbsence6 { get; set; }
        public string CustomAbsence7 { get; set; }
        public string CustomAbsence8 { get; set; }
        public string CustomAbsence9 { get; set; }
        public short? NationalHolidays { get; set; }
        public bool? AutoUpdateDiaryFlag { get; set; }
        /// <summary>
        /// NlinkEnabled is likewise non-nullable and false until set, while the Nlink options after
        /// it are nullable and may be null even when it is true.
        /// </summary>
        public bool NlinkEnabled { get; set; }
        public short? NlinkDestination { get; set; }
        public string NlinkPath { get; set; }
        public bool? NlinkCcoverride { get; set; }
        public bool? NlinkEedataPnl { get; set; }
        public bool? NlinkEedataBs { get; set; }
        public short? CustomReportSettings { get; set; }
        public bool? NlinkBlankOverride { get; set; }
        public bool? AutoAdvanceNetToGross { get; set; }
        public int? StoreHistData { get; set; }
        public bool? NlinkEedataPnlcc { get; set; }
        public bool? NlinkEedataBscc { get; set; }
        public bool? VarianceBasedAvePay { get; set; }
        public bool? VarianceBasedLastUpdate { get; set; }
        public bool? AdviseVariances { get; set; }
        public string VarianceBasis { get; set; }
        public bool? MultipleYtdsExist { get; set; }
        public DateTime? CessationDate { get; set; }
        public bool? NlinkUseFunds { get; set; }
        public string NlinkDataPath { get; set; }
        public bool? OnlineUpdateCheck { get; set; }
        public bool? OnlineUpdatePrompt { get; set; }

        /// <summary>
        /// MinimumWageOptOut.
        /// </summary>
        public bool MinimumWageOptOut { get; set; }
        public string DefaultStatement { get; set; }
        public bool? ClearEnterPaymentNotes { get; set; }
        public short? MaxConcurrentUsers { get; set; }
        public bool? MergedData { get; set; }
        public bool? UseOldSspentry { get; set; }
        public string CsaRef { get; set; }

        /// <summary>
        /// SgtblCompanyDetails Id.
        /// </summary>
        public int Id { get; set; }
        public DateTime? LastPensionPaymentMade { get; set; }
        public string Sautref { get; set; }
        public string CorporationTaxRef { get; set; }
        public bool? NetOfForeignTax { get; set; }
        public bool? PensionPayeScheme { get; set; }
        public string Uuid { get; set; }
        public bool? RegisteredForOnlinePayslips { get; set; }
        public bool? CompletedOnlinePayslipsSetup { get; set; }
        public bool? RegisteredForOnlineTimesheets { get; set; }
        public bool? ApprenticeshipLevyCoSplit { get; set; }
        public double? ApprenticeshipLevyCoAllowance { get; set; }
        public double? ApprenticeshipLevyCoThreshold { get; set; }
        public bool? RegisteredForOnlineDocuments { get; set; }
        public short? WageVerificationStatus { get; set; }
        /// <summary>
        /// The property is a nullable enum, so null stays distinct from every defined
        /// SageHrSetupStatus member.
        /// </summary>
        public SageHrSetupStatus? CakeSetupStatus { get; set; }
        public bool? RegisteredForOnlineStarters { get; set; }
        /// <summary>
        /// The constructor does not set this reference, so it is null on a new instance until
        /// something assigns the related address.
        /// </summary>
        public SgtblCompanyAddress SgtblCompanyAddress { get; set; }

        /// <summary>
        /// The parameterless constructor does no work; every property keeps its type's default, so
        /// reference and nullable properties start null.
        /// </summary>
        public SgtblCompanyDetails()
        {
        }
    }
}
