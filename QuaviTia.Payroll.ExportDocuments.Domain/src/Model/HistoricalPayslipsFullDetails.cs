/*
 * Holds one flat record for a historical payslip: employee identity, address, tax code and NI
 * number, period and to-date totals, and fields for a single payment, deduction, loan and
 * attachment line. Every amount field is a nullable double, so a missing value stays null rather
 * than reading as zero, and callers must check before doing arithmetic.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class HistoricalPayslipsFullDetails : IEntity
    {
        /// <summary>
        /// Guid identity required by IEntity; Reference is a separate integer key.
        /// </summary>
        public Guid Id { get; set; }
        public int Reference { get; set; }
        /// <summary>
        /// Kept as a string rather than a Guid, so this type enforces no format.
        /// </summary>
        public string PayslipUUID { get; set; }
        public DateTime? ProcessDate { get; set; }
        public double? HolidayTakenTD { get; set; }
        public double? RndNetPay { get; set; }
        public string PayslipComment { get; set; }
        public double? EmployerNITD { get; set; }
        public double? Nitd { get; set; }
        public double? EarningsForNITD { get; set; }
        public double? HolidayRemainingTD { get; set; }
        public double? TaxPaidTD { get; set; }
        public double? TotalGrossTD { get; set; }
        public double? HolidayFundCF { get; set; }
        public double? HolidayFundAccrued { get; set; }
        public double? EmployerPensionInc { get; set; }
        public double? EmployerNI { get; set; }
        public double? PensionsInc { get; set; }
        public double? GrossForTaxTD { get; set; }
        /// <summary>
        /// The payment fields form one line item identified by reference plus instance. The
        /// deduction, loan and attachment fields follow the same pattern of reference, instance,
        /// description and total, though the fields are interleaved in the declaration.
        /// </summary>
        public int? PaymentReference { get; set; }
        public string PaymentDescription { get; set; }
        public double? PaymentHours { get; set; }
        public short? DeductionInstance { get; set; }
        public short? PaymentInstance { get; set; }
        public double? LoanTotal { get; set; }
        public string LoanDescription { get; set; }
        public int? LoanReference { get; set; }
        public double? AttachmentTotal { get; set; }
        public string AttachmentDescription { get; set; }
        public int? AttachReference { get; set; }
        public double? DeductionTotal { get; set; }
        public double? DeductionRate { get; set; }
        public double? DeductionHours { get; set; }
        public string DeductionDescription { get; set; }
        public int? DeductionReference { get; set; }
        public double? PaymentTotal { get; set; }
        public double? PaymentRate { get; set; }
        public double? EarningsForNI { get; set; }
        public short? AttachInstance { get; set; }
        public double? GrossForTax { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        /// <summary>
        /// Arrives here as a ready-made string, whereas CompanyRegistrationDetails builds it from
        /// district and office reference.
        /// </summary>
        public string Paye { get; set; }
        public string EmailAddress { get; set; }
        public string Title { get; set; }
        public string Forename { get; set; }
        public string Surname { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        public string Country { get; set; }
        public string Postcode { get; set; }
        public string Ni { get; set; }
        public double? TotalGross { get; set; }
        /// <summary>
        /// Nullable; null means this record carries no leaver date.
        /// </summary>
        public DateTime? LeaverDate { get; set; }
        public double? TotalAttachmentCosts { get; set; }
        /// <summary>
        /// PaymentMethod and PaymentPeriod are non-nullable enums, so an unset value reads as the
        /// enum's default member.
        /// </summary>
        public EmployeePaymentMethod PaymentMethod { get; set; }
        public string Department { get; set; }
        public string TaxCode { get; set; }
        public double? SalarySacrificeAmount { get; set; }
        public double? Pp { get; set; }
        public double? TaxPaid { get; set; }
        public double? HolidayPay { get; set; }
        public double? Ssp { get; set; }
        public double? Postgraduateloan { get; set; }
        public double? Studentloan { get; set; }
        public double? Apc { get; set; }
        public double? Avc { get; set; }
        public double? Pension { get; set; }
        public double? NationalInsurance { get; set; }
        public double? HolidayFundPaid { get; set; }
        public int? LoanInstance { get; set; }
    }
}
