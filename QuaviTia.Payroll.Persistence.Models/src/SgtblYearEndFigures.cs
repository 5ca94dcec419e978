/*
 * Entity holding year-end figures: nullable amounts, completion and printed flags for sections and
 * reports, two runs of twelve monthly int slots, and an Id. It declares no navigation properties
 * and no constructor, so each nullable member stays null until a value is set.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblYearEndFigures
    {
        public double? Irpayments { get; set; }
        public double? Sspfunds { get; set; }
        public double? FundsReceived { get; set; }
        public double? TaxCreditFunding { get; set; }
        public double? TaxDeducted { get; set; }
        public double? Nicholiday { get; set; }
        public double? Ssprecovered { get; set; }
        public double? Cisdeductions { get; set; }
        /// <summary>
        /// Each completion or printed flag is bool? and has three states: true, false, or null when
        /// never set.
        /// </summary>
        public bool? SectionOneCompleted { get; set; }
        public bool? SectionTwoCompleted { get; set; }
        public bool? SectionThreeCompleted { get; set; }
        public bool? IntSubsCompleted { get; set; }
        public bool? SspRecUsingManual { get; set; }
        public bool? ReportOnePrinted { get; set; }
        public bool? ReportTwoPrinted { get; set; }
        public bool? ReportThreePrinted { get; set; }
        public bool? ReportFourPrinted { get; set; }
        public bool? UseManualIrpayments { get; set; }
        /// <summary>
        /// Month1 through Month12 are separate columns rather than a collection. Code that works
        /// across months has to name each property, for example TmpSsprecMonth3 for the third slot.
        /// </summary>
        public int? TmpSsprecMonth1 { get; set; }
        public int? TmpSsprecMonth2 { get; set; }
        public int? TmpSsprecMonth3 { get; set; }
        public int? TmpSsprecMonth4 { get; set; }
        public int? TmpSsprecMonth5 { get; set; }
        public int? TmpSsprecMonth6 { get; set; }
        public int? TmpSsprecMonth7 { get; set; }
        public int? TmpSsprecMonth8 { get; set; }
        public int? TmpSsprecMonth9 { get; set; }
        public int? TmpSsprecMonth10 { get; set; }
        public int? TmpSsprecMonth11 { get; set; }
        public int? TmpSsprecMonth12 { get; set; }
        public int? TmpTaxNicmonth1 { get; set; }
        public int? TmpTaxNicmonth2 { get; set; }
        public int? TmpTaxNicmonth3 { get; set; }
        public int? TmpTaxNicmonth4 { get; set; }
        public int? TmpTaxNicmonth5 { get; set; }
        public int? TmpTaxNicmonth6 { get; set; }
        public int? TmpTaxNicmonth7 { get; set; }
        public int? TmpTaxNicmonth8 { get; set; }
        public int? TmpTaxNicmonth9 { get; set; }
        public int? TmpTaxNicmonth10 { get; set; }
        public int? TmpTaxNicmonth11 { get; set; }
        public int? TmpTaxNicmonth12 { get; set; }
        public double? TaxFreeIncentives { get; set; }
        public bool? ReportsArchived { get; set; }
        /// <summary>
        /// Id is the only non-nullable member, so it is the one value always present; it reads 0
        /// until assigned.
        /// </summary>
        public int Id { get; set; }
    }
}
