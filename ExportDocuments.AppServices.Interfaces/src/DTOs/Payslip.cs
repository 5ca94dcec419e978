/*
 * Models one payslip as an IUploadInsertItem. It holds employment and employee identity, address,
 * payment method, period and status, many optional money amounts, and lists of deductions,
 * payments, attachments and loans. The three enum types come from the nested types of
 * ESSClient.Model.Payslip through the static using. Inside this namespace, the name Payslip refers
 * to this class, not to that one.
 */
using System;
using System.Collections.Generic;
using ESSClient.Model;
using static ESSClient.Model.Payslip;
using ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class Payslip : IUploadInsertItem
    {
        public string Id { get; set; }
        public string EmploymentId { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string Postcode { get; set; }
        public string Comment { get; set; }
        public PaymentMethodEnum? PaymentMethod { get; set; }
        public PaymentPeriodEnum? PaymentPeriod { get; set; }
        /// <summary>
        /// Unlike PaymentMethod and PaymentPeriod, Status is not nullable, so an unset payslip
        /// holds the enum's default value.
        /// </summary>
        public StatusEnum Status { get; set; }
        /// <summary>
        /// Amounts are nullable decimals, so a missing amount (null) stays distinct from zero, and
        /// decimal keeps currency values exact where double would round.
        /// </summary>
        public decimal? NITD { get; set; }
        public decimal? AdminFee { get; set; }
        public decimal? Apc { get; set; }
        public decimal? Avc { get; set; }
        /// <summary>
        /// These four lists are null until assigned. A payslip with no entries may hold either null
        /// or an empty list, so readers should handle both.
        /// </summary>
        public List<Deduction> Deductions { get; set; }
        public List<Payment> Payments { get; set; }
        public List<Attachment> Attachments { get; set; }
        public List<Loan> Loans { get; set; }
        public string Department { get; set; }
        public decimal? EarningsForNI { get; set; }
        public decimal? EarningsForNITD { get; set; }
        public decimal? EmployeeAPCTD { get; set; }
        public decimal? EmployerAPCTD { get; set; }
        public decimal? EmployerNI { get; set; }
        public decimal? EmployerNITD { get; set; }
        public decimal? EmployerPensionInc { get; set; }
        public decimal? EmployerPensionTD { get; set; }
        public decimal? GrossForTax { get; set; }
        public decimal? GrossForTaxTD { get; set; }
        public decimal? HolidayFundAccrued { get; set; }
        public decimal? HolidayFundCF { get; set; }
        public decimal? HolidayFundPaid { get; set; }
        public decimal? HolidayPay { get; set; }
        public decimal? HolidayRemainingTD { get; set; }
        public decimal? HolidayTakenTD { get; set; }
        public decimal? NationalInsurance { get; set; }
        /// <summary>
        /// NiNumber, Ref and TaxCode are strings, so letters and leading zeros are kept as given.
        /// </summary>
        public string NiNumber { get; set; }
        public decimal? Pension { get; set; }
        public decimal? PensionInc { get; set; }
        public decimal? PensionIncTD { get; set; }
        public decimal? Pp { get; set; }
        public DateTime? ProcessDate { get; set; }
        /// <summary>
        /// A nullable int, held apart from ProcessDate and PublishedDate.
        /// </summary>
        public int? ProcessPeriod { get; set; }
        public DateTime? PublishedDate { get; set; }
        public string Ref { get; set; }
        public decimal? RndNetPay { get; set; }
        public decimal? RoundingCF { get; set; }
        public decimal? SalarySacrificeAmount { get; set; }
        public decimal? Sap { get; set; }
        public decimal? Smp { get; set; }
        public decimal? Spbp { get; set; }
        public decimal? Spp { get; set; }
        public decimal? Ssp { get; set; }
        public decimal? StudentLoan { get; set; }
        public decimal? PostGraduateLoan { get; set; }
        public string TaxCode { get; set; }
        public decimal? TaxPaid { get; set; }
        public decimal? TaxPaidTD { get; set; }
        public decimal? TotalAttachmentCosts { get; set; }
        public decimal? TotalGross { get; set; }
        public decimal? TotalGrossTD { get; set; }
    }
}
