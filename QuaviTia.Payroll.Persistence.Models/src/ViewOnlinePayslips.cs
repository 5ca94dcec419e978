/*
 * Flat read model for online payslips. It holds employee identity and address fields, figures for
 * the period, to-date totals, and one payment, deduction, attachment and loan line with their
 * instance numbers. Because the object holds a single set of line fields beside the header and
 * totals, a payslip with several lines needs several objects that repeat the header values. No
 * navigation properties or constructor are declared.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class ViewOnlinePayslips
    {
        /// <summary>
        /// Uuid, Paye and ProcessPeriod are the only non-virtual properties, so a subclass or proxy
        /// cannot override them as it can the rest.
        /// </summary>
        public string Uuid { get; set; }
        public string Paye { get; set; }
        /// <summary>
        /// ProcessPeriod is a non-nullable short and reads 0 when unset.
        /// </summary>
        public short ProcessPeriod { get; set; }
        public virtual string EmailAddress { get; set; }
        public virtual int Reference { get; set; }
        public virtual string Title { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Surname { get; set; }
        public virtual string Line1 { get; set; }
        public virtual string Line2 { get; set; }
        public virtual string Line3 { get; set; }

        public virtual string Line4 { get; set; }
        public virtual string Line5 { get; set; }
        public virtual string Country { get; set; }
        public virtual string Postcode { get; set; }
        public virtual string Ni { get; set; }
        /// <summary>
        /// LeaverDate and ProcessDate are nullable here, so an employee with no leaver date, or a
        /// row with no process date, holds null.
        /// </summary>
        public virtual DateTime? LeaverDate { get; set; }
        public virtual DateTime? ProcessDate { get; set; }
        public virtual string PayslipUUID { get; set; }
        public virtual double? Taxpaid { get; set; }
        public virtual double? TotalAttachmentCosts { get; set; }
        public virtual double? NationalInsurance { get; set; }
        public virtual double? Pension { get; set; }
        public virtual double? Avc { get; set; }
        public virtual double? Apc { get; set; }
        public virtual double? Studentloan { get; set; }
        public virtual double? Postgraduateloan { get; set; }
        public virtual double? HolidayFundPaid { get; set; }
        public virtual double? HolidayPay { get; set; }
        public virtual double? Ssp { get; set; }

        public virtual double? Pp { get; set; }
        public virtual double? SalarySacrificeAmount { get; set; }
        public virtual string TaxCode { get; set; }
        public virtual string Department { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual string PaymentPeriod { get; set; }
        public virtual double? TotalGross { get; set; }
        public virtual double? GrossForTax { get; set; }
        public virtual double? EarningsForNI { get; set; }
        public virtual double? PensionsInc { get; set; }
        public virtual double? EmployerNI { get; set; }
        public virtual double? EmployerPensionInc { get; set; }
        public virtual double? HolidayFundAccrued { get; set; }
        public virtual double? HolidayFundCF { get; set; }

        /// <summary>
        /// Names ending in TD hold to-date totals, set against the matching period figures above,
        /// such as TotalGrossTD beside TotalGross.
        /// </summary>
        public virtual double? TotalGrossTD { get; set; }
        public virtual double? GrossForTaxTD { get; set; }
        public virtual double? TaxPaidTD { get; set; }
        public virtual double? EarningsForNITD { get; set; }
        public virtual double? Nitd { get; set; }
        public virtual double? PensionIncTD { get; set; }
        public virtual double? EmployerNITD { get; set; }
        public virtual double? EmployerPensionTD { get; set; }
        public virtual double? EmployeePensionAPCTD { get; set; }
        public virtual double? EmployerPensionAPCTD { get; set; }
        public virtual string PayslipComment { get; set; }
        public virtual double? RndNetPay { get; set; }
        public virtual double? HolidayTakenTD { get; set; }
        public virtual double? HolidayRemainingTD { get; set; }


        /// <summary>
        /// The line fields are all nullable, so a row without a payment, deduction, attachment or
        /// loan line holds null in that group.
        /// </summary>
        public virtual int? PaymentRef { get; set; }
        public virtual string PaymentDescription { get; set; }
        public virtual double? PaymentHours { get; set; }
        public virtual double? PaymentRate { get; set; }
        public virtual double? PaymentTotal { get; set; }

        public virtual int? DeductionRef { get; set; }
        public virtual string DeductionDescription { get; set; }
        public virtual double? DeductionHours { get; set; }
        public virtual double? DeductionRate { get; set; }
        public virtual double? DeductionTotal { get; set; }

        public virtual int? AttachmentReference { get; set; }
        public virtual string AttachmentDescription { get; set; }
        public virtual double? AttachmentTotal { get; set; }

        /// <summary>
        /// LoanTotalTD is the only to-date figure among the line groups.
        /// </summary>
        public virtual int? LoanReference { get; set; }
        public virtual string LoanDescription { get; set; }
        public virtual double? LoanTotal { get; set; }
        public virtual double? LoanTotalTD { get; set; }

        public virtual short? PaymentInstance { get; set; }

        public virtual short? DeductionInstance { get; set; }

        public virtual short? AttachInstance { get; set; }

        /// <summary>
        /// LoanInstance is an int?, while the other three instance numbers are short?.
        /// </summary>
        public virtual int? LoanInstance { get; set; }


    }
}
