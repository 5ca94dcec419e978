/*
 * Two flat read models for historical payslips. ViewOnlinePayslipsHistorical follows the layout of
 * ViewOnlinePayslips but makes EmployeeUUID, Reference, ProcessDate, PayslipUUID and ProcessPeriod
 * non-virtual, with ProcessDate non-nullable. It also drops the pension and APC to-date figures
 * and LoanTotalTD, and renames some line references. ViewOnlinePayslipsHistoricalPensionData
 * carries pension figures per period and to date. Both classes hold Reference and ProcessDate, so
 * a pension row can be paired with payslip rows on those two values.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// As in ViewOnlinePayslips, one object carries the header and totals plus at most one payment,
    /// deduction, attachment and loan line, so a payslip with several lines spans several objects.
    /// </summary>
    public class ViewOnlinePayslipsHistorical
    {
        public string EmployeeUUID { get; set;  }
        public int Reference { get; set; }
        /// <summary>
        /// ProcessDate is non-nullable here, unlike in ViewOnlinePayslips, so an unset value reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime ProcessDate { get; set; }
        public string PayslipUUID { get; set; }
        public short ProcessPeriod { get; set; }
        public virtual string Paye { get; set; }
        public virtual string EmailAddress { get; set; }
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
        public virtual DateTime? LeaverDate { get; set; }
        /// <summary>
        /// Spelled TaxPaid here, where ViewOnlinePayslips uses Taxpaid, so mapping code written for
        /// one class does not match the other by name.
        /// </summary>
        public virtual double? TaxPaid { get; set; }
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

        public virtual double? TotalGrossTD { get; set; }
        public virtual double? GrossForTaxTD { get; set; }
        public virtual double? TaxPaidTD { get; set; }
        public virtual double? EarningsForNITD { get; set; }
        public virtual double? Nitd { get; set; }
        public virtual double? EmployerNITD { get; set; }
        public virtual string PayslipComment { get; set; }
        public virtual double? RndNetPay { get; set; }
        public virtual double? HolidayTakenTD { get; set; }
        public virtual double? HolidayRemainingTD { get; set; }


        /// <summary>
        /// PaymentReference, DeductionReference and AttachReference stand in the places of
        /// PaymentRef, DeductionRef and AttachmentReference in ViewOnlinePayslips.
        /// </summary>
        public virtual int? PaymentReference { get; set; }
        public virtual string PaymentDescription { get; set; }
        public virtual double? PaymentHours { get; set; }
        public virtual double? PaymentRate { get; set; }
        public virtual double? PaymentTotal { get; set; }

        public virtual int? DeductionReference { get; set; }
        public virtual string DeductionDescription { get; set; }
        public virtual double? DeductionHours { get; set; }
        public virtual double? DeductionRate { get; set; }
        public virtual double? DeductionTotal { get; set; }

        public virtual int? AttachReference { get; set; }
        public virtual string AttachmentDescription { get; set; }
        public virtual double? AttachmentTotal { get; set; }

        public virtual int? LoanReference { get; set; }
        public virtual string LoanDescription { get; set; }
        public virtual double? LoanTotal { get; set; }

        public virtual short? PaymentInstance { get; set; }

        public virtual short? DeductionInstance { get; set; }

        public virtual short? AttachInstance { get; set; }

        public virtual int? LoanInstance { get; set; }


    }


    /// <summary>
    /// Pension figures per period and to date for one employee reference and process date.
    /// Reference and ProcessDate are non-virtual and non-nullable, and every amount is nullable, so
    /// a missing figure reads as null rather than 0.
    /// </summary>
    public class ViewOnlinePayslipsHistoricalPensionData
    {
        public int Reference { get; set; }
        public DateTime ProcessDate { get; set; }
        public virtual double? PensionIncPerPeriod { get; set; }
        public virtual double? EmployerPensionPerPeriod { get; set; }
        public virtual double? EmployeePensionAPCPerPeriod { get; set; }
        public virtual double? EmployerPensionAPCPerPeriod { get; set; }
        public virtual double? EmployerPensionTD { get; set; }
        public virtual double? EmployeePensionTD { get; set; }
        public virtual double? EmployerAPCTD { get; set; }
        public virtual double? EmployeeAPCTD { get; set; }
    }
}
