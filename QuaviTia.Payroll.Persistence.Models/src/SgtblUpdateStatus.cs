/*
 * Carries one record of a payroll update as an Entity Framework entity. Its scalar properties hold
 * period dates, tax week and month, statutory pay weeks and recovered amounts, pension and
 * outstanding-item options, and posting flags. Its navigation properties lead to the employee
 * details record, three single history records and six collections of history lines. The
 * constructor fills the six collections with empty sets, so a new instance can take children
 * before anything is loaded. The navigations are virtual, so lazy-loading proxies can override
 * them if the context enables them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblUpdateStatus
    {
        /// <summary>
        /// Each set starts empty rather than null, so callers can Add to it at once, and a HashSet
        /// keeps one copy of an entity it already holds by equality. When the entity is loaded,
        /// Entity Framework adds to these same collections.
        /// </summary>
        public SgtblUpdateStatus()
        {
            SgtblAttachmentHistory = new HashSet<SgtblAttachmentHistory>();
            SgtblDeductionHistory = new HashSet<SgtblDeductionHistory>();
            SgtblLoanHistory = new HashSet<SgtblLoanHistory>();
            SgtblPaymentHistory = new HashSet<SgtblPaymentHistory>();
            SgtblPensionHistory = new HashSet<SgtblPensionHistory>();
            SgtblTaxCreditHistory = new HashSet<SgtblTaxCreditHistory>();
        }

        /// <summary>
        /// A non-nullable int, so an object that never had it set holds 0.
        /// </summary>
        public int Reference { get; set; }
        /// <summary>
        /// PeriodStart, PeriodEnd and ProcessDate are non-nullable, so an unset one reads as
        /// DateTime.MinValue rather than null, unlike the nullable dates further down.
        /// </summary>
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public string HistoryRef { get; set; }
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// Tax week, tax month and tax year start are nullable shorts; null means no value was
        /// stored, which is distinct from zero.
        /// </summary>
        public short? TaxWeek { get; set; }
        public short? TaxMonth { get; set; }
        public short? TaxYearStart { get; set; }
        public string PaymentMethod { get; set; }
        public string PaymentPeriod { get; set; }
        /// <summary>
        /// Manual8Wks is a plain bool and is false when unset, while the figure Nigross8Wks beside
        /// it can be null.
        /// </summary>
        public bool Manual8Wks { get; set; }
        public double? Nigross8Wks { get; set; }
        public bool NlpostFlag { get; set; }
        public DateTime? NlpostDate { get; set; }
        public bool OnHoliday { get; set; }
        public short? HolPrd { get; set; }
        public double? HolBase { get; set; }
        public double? HolPay { get; set; }
        public DateTime? StartPiwdate { get; set; }
        public double? Sspwks { get; set; }
        public short? Sspband { get; set; }
        public double? Smpwks { get; set; }
        public double? Smprecovd { get; set; }
        public double? Smpniccomp { get; set; }
        public double? NicholRecovd { get; set; }
        public short? RefundFlag { get; set; }
        public string ChequeNo { get; set; }
        public double? EmployerPensCur { get; set; }
        public double? EmployerPensHol { get; set; }
        public double? EmployeePensCur { get; set; }
        public double? EmployeePensHol { get; set; }
        /// <summary>
        /// InactiveYear and Leaver are non-nullable and default to false. Later flags such as
        /// EbankPostFlag and FinalPayRun are bool? and can also be null, so code reading them has
        /// to handle null as a third state.
        /// </summary>
        public bool InactiveYear { get; set; }
        public bool Leaver { get; set; }
        public string Sconref { get; set; }
        public DateTime? EndPiwdate { get; set; }
        public short? WaitDays { get; set; }
        public short? UpdateVersion { get; set; }
        public double? AvcamountCur { get; set; }
        public double? AvcamountHol { get; set; }
        public int? Status { get; set; }
        public bool? EbankPostFlag { get; set; }
        public double? TotalHours { get; set; }
        public double? TotalPay { get; set; }
        public bool? SelForHistReport { get; set; }
        public double? Sapwks { get; set; }
        public double? Saprecovd { get; set; }
        public double? Sapniccomp { get; set; }
        public double? Sppwks { get; set; }
        public double? Sppawks { get; set; }
        public double? Spprecovd { get; set; }
        public double? Sppniccomp { get; set; }
        public bool? FinalPayRun { get; set; }
        public bool? IncludeOutstandingSxP { get; set; }
        public bool? IncludeOutstandingLoans { get; set; }
        public bool? IncludeOutstandingHolidayFund { get; set; }
        public double? SmpweeksCurrentlyDue { get; set; }
        public double? SapweeksCurrentlyDue { get; set; }
        public double? SppweeksCurrentlyDue { get; set; }
        public double? SppaweeksCurrentlyDue { get; set; }
        public string NlpostReference { get; set; }
        public DateTime? NlbankPostDate { get; set; }
        public string NlbankPostReference { get; set; }
        public bool? CsaExportPerformed { get; set; }
        public short? JobHolderStatus { get; set; }
        public short? AutoEnrolmentStatus { get; set; }
        public double? ApcamountCur { get; set; }
        public double? ApcamountHol { get; set; }
        public double? EmployerApcamountCur { get; set; }
        public double? EmployerApcamountHol { get; set; }
        public double? PensionableHrsCur { get; set; }
        public double? PensionableHrsHol { get; set; }
        public double? ShPpwks { get; set; }
        public double? ShPprecovd { get; set; }
        public double? ShPpniccomp { get; set; }
        public double? ShPpweeksCurrentlyDue { get; set; }
        public double? Spbpwks { get; set; }
        public double? Spbprecovd { get; set; }
        public double? Spbpniccomp { get; set; }
        public double? SpbpweeksCurrentlyDue { get; set; }
        public DateTime? SystemDate { get; set; }
        public double? Sncpwks { get; set; }
        public double? Sncprecovd { get; set; }
        public double? Sncpniccomp { get; set; }
        public double? SncpweeksCurrentlyDue { get; set; }
        public bool? IsNorthernIrelandEmployee { get; set; }
        public bool? SpbpnidueToMiscarriage { get; set; }

        /// <summary>
        /// The single employee details record this row belongs to; it stays null until it is loaded
        /// or set.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
        /// <summary>
        /// Each of these three navigations refers to at most one history record for this row.
        /// </summary>
        public virtual SgtblEmployeeCumulativeHistory SgtblEmployeeCumulativeHistory { get; set; }
        public virtual SgtblEmployeeHistory SgtblEmployeeHistory { get; set; }
        public virtual SgtblPayValuesHistory SgtblPayValuesHistory { get; set; }
        /// <summary>
        /// Collection navigations that begin as the empty sets made in the constructor.
        /// </summary>
        public virtual ICollection<SgtblAttachmentHistory> SgtblAttachmentHistory { get; set; }
        public virtual ICollection<SgtblDeductionHistory> SgtblDeductionHistory { get; set; }
        public virtual ICollection<SgtblLoanHistory> SgtblLoanHistory { get; set; }
        public virtual ICollection<SgtblPaymentHistory> SgtblPaymentHistory { get; set; }
        public virtual ICollection<SgtblPensionHistory> SgtblPensionHistory { get; set; }
        public virtual ICollection<SgtblTaxCreditHistory> SgtblTaxCreditHistory { get; set; }
    }
}
