/*
 * Flat record of one historical payslip entry: an integer Reference and process date, TD and
 * per-period pay, tax, NI, pension and holiday figures, single breakdown fields for a payment,
 * loan, attachment and deduction, and the employee's name, address, NI number, tax code and
 * payment details. As an IEntity it is keyed by a Guid Id.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class HistoricalPayslipsFullDetails : IEntity
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        /// <summary>
        /// PayslipUUID is held as a string, while Id is a Guid.
        /// </summary>
        public string PayslipUUID { get; set; }
        public DateTime? ProcessDate { get; set; }
        /// <summary>
        /// Amounts and hours are nullable doubles, so a missing figure stays null rather than
        /// reading as zero.
        /// </summary>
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

        //Payment Breakdowns
        public int? PaymentReference { get; set; }
        public string PaymentDescription { get; set; }
        public double? PaymentHours { get; set; }
        /// <summary>
        /// DeductionInstance sits with the payment fields here; the instance numbers are nullable
        /// shorts, except LoanInstance, which is an int.
        /// </summary>
        public short? DeductionInstance { get; set; }

        public short? PaymentInstance { get; set; }
        /* End Payment Breakdowns*/

        //Loan Breakdowns
        public double? LoanTotal { get; set; }
        public string LoanDescription { get; set; }
        public int? LoanReference { get; set; }
        public double? AttachmentTotal { get; set; }
        public string AttachmentDescription { get; set; }
        public int? AttachReference { get; set; }
        /* End Loan Breakdowns*/

        //Deductions Breakdowns
        public double? DeductionTotal { get; set; }
        public double? DeductionRate { get; set; }
        public double? DeductionHours { get; set; }
        public string DeductionDescription { get; set; }
        public int? DeductionReference { get; set; }
        /* End Deduction Breakdowns*/

        //Taxable Payment Breakdown Values
        public double? PaymentTotal { get; set; }
        public double? PaymentRate { get; set; }
        public double? EarningsForNI { get; set; }
        /// <summary>
        /// AttachInstance is listed among the taxable payment values, though the attachment amounts
        /// sit with the loans above.
        /// </summary>
        public short? AttachInstance { get; set; }
        public double? GrossForTax { get; set; }

        /// <summary>
        /// PaymentPeriod and PaymentMethod are non-nullable enums, so an unset record takes each
        /// enum's default value.
        /// </summary>
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        /// <summary>
        /// Paye is stored as one string here, unlike CompanyRegistrationDetails, which builds it
        /// from district and office reference.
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
        /// <summary>
        /// Ni is a plain string with no format check in this type.
        /// </summary>
        public string Ni { get; set; }
        public double? TotalGross { get; set; }
        public DateTime? LeaverDate { get; set; }
        public double? TotalAttachmentCosts { get; set; }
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
