/*
 * Carries one employee's pay-period data: identity, dates, annual and period earnings, deductions,
 * and itemised payment lists. AutoMapper builds it from the domain EmployeePayload by matching
 * property names. The three list properties hold WageVerificationPayloadPaymentDeduction items.
 */
namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using System;
    using System.Collections.Generic;
    using AutoMapper;

    [AutoMap(typeof(QuaviTia.Payroll.WageVerification.Domain.EmployeePayload))]
    public class WageVerificationEmployeePayloadDTO
    {
        public string Id { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public DateTime? EmploymentStartDate { get; set; }
        public string NiNumber { get; set; }
        public string PayFrequency { get; set; }
        public DateTime? PayDate { get; set; }
        public DateTime? PeriodStart { get; set; }
        public DateTime? PeriodEnd { get; set; }
        public decimal? GrossBasicAnnual { get; set; }
        public decimal? RollingGrossAnnual { get; set; }
        public decimal? RollingNetAnnual { get; set; }
        public decimal? GrossEarnings { get; set; }
        public decimal? GrossVariableEarnings { get; set; }
        public decimal? TotalTaxEarnings { get; set; }
        public decimal? TaxDeductions { get; set; }
        public decimal? NationalInsuranceDeduction { get; set; }
        public decimal? StudentLoanDeduction { get; set; }
        public decimal? PensionDeduction { get; set; }
        public decimal? ReimbursementsAllowances { get; set; }
        public decimal? TotalDeductions { get; set; }
        public decimal? NetEarnings { get; set; }
        /// <summary>
        /// IsAdvanced is a plain bool, so it reads false when unset, unlike the nullable
        /// PeriodsAdvanced and IsDirector beside it.
        /// </summary>
        public bool IsAdvanced { get; set; }
        public short? PeriodsAdvanced { get; set; }
        public bool? IsDirector { get; set; }
        /// <summary>
        /// Starts as the string "826" on every new instance. Any later assignment replaces it.
        /// </summary>
        public string Currency { get; set; } = "826";
        public string TaxCode { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// FactoredPayments, Payments and Deductions share one item type. They start null, not
        /// empty, until something assigns them.
        /// </summary>
        public List<WageVerificationPayloadPaymentDeduction> FactoredPayments { get; set; }
        public List<WageVerificationPayloadPaymentDeduction> Payments { get; set; }
        public List<WageVerificationPayloadPaymentDeduction> Deductions { get; set; }
    }
}
