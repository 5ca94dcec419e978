/*
 * Carries a complete payslip for display, mapped both ways to the domain Payslip: company and
 * employment links, employee details, per-period pay and deduction amounts, Td counterparts of
 * many of those amounts, and arrays of payment, deduction, attachment and loan lines. It only
 * holds values: no member computes one figure from another, so totals such as TotalGross and
 * RndNetPay must arrive already calculated.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using Common;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(Payslip), ReverseMap = true)]
    public class PayslipDto
    {
        /// <summary>
        /// Id has no DisplayName, unlike the company and employment links below it.
        /// </summary>
        public Guid Id { get; set; }

        [DisplayName("Company Id")]
        public Guid CompanyId { get; set; }

        [DisplayName("Employment Id")]
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// Status is the PayStatus enum, while PaymentMethod and PaymentPeriod further down are
        /// plain strings, not the enums EmploymentDto uses.
        /// </summary>
        [DisplayName("Status")]
        public PayStatus Status { get; set; }

        [DisplayName("Ref")]
        public string Ref { get; set; }

        [DisplayName("Forename")]
        public string Forename { get; set; }

        [DisplayName("Surname")]
        public string Surname { get; set; }

        [DisplayName("Address")]
        public AddressDto Address { get; set; }

        [DisplayName("Process Date")]
        public DateTime? ProcessDate { get; set; }

        [DisplayName("Address Period")]
        public string ProcessPeriod { get; set; }

        /// <summary>
        /// Money amounts are double, so they are binary floating point and values such as 0.1 are
        /// not held exactly.
        /// </summary>
        [DisplayName("Tax Paid")]
        public double TaxPaid { get; set; }

        [DisplayName("Total Attachment Costs")]
        public double TotalAttachmentCosts { get; set; }

        [DisplayName("Ni Number")]
        public string NiNUmber { get; set; }

        /// <summary>
        /// NationalInsurance is a string, whereas EmployerNi and NiTd are doubles.
        /// </summary>
        [DisplayName("National Insurance")]
        public string NationalInsurance { get; set; }

        [DisplayName("Pension")]
        public double Pension { get; set; }

        [DisplayName("Avc")]
        public double Avc { get; set; }

        [DisplayName("Apc")]
        public double Apc { get; set; }

        [DisplayName("Student Loan")]
        public double StudentLoan { get; set; }

        [DisplayName("Admin Fee")]
        public double AdminFee { get; set; }

        [DisplayName("Holiday Fund Paid")]
        public double HolidayFundPaid { get; set; }

        [DisplayName("Holiday Pie")]
        public double HolidayPie { get; set; }

        [DisplayName("Ssp")]
        public double Ssp { get; set; }

        [DisplayName("Sap")]
        public double Sap { get; set; }

        [DisplayName("Smp")]
        public double Smp { get; set; }

        /// <summary>
        /// Spp has its own label, distinct from the Ssp field above.
        /// </summary>
        [DisplayName("Spp")]
        public double Spp { get; set; }

        [DisplayName("Pp")]
        public double Pp { get; set; }

        [DisplayName("Spbp")]
        public double Spbp { get; set; }

        [DisplayName("Salary Sacrifice Amount")]
        public double SalarySacrificeAmount { get; set; }

        [DisplayName("TaxCode")]
        public string TaxCode { get; set; }

        [DisplayName("Department")]
        public string Department { get; set; }

        [DisplayName("Payment Method")]
        public string PaymentMethod { get; set; }

        [DisplayName("Payment Period")]
        public string PaymentPeriod { get; set; }

        [DisplayName("Total Gross")]
        public double TotalGross { get; set; }

        [DisplayName("Gross For Tax")]
        public double GrossForTax { get; set; }

        [DisplayName("Earning For Ni")]
        public double EarningForNi { get; set; }

        [DisplayName("Pension Inc")]
        public double PensionInc { get; set; }

        [DisplayName("Employer Ni")]
        public double EmployerNi { get; set; }

        [DisplayName("EmployerPension Inc")]
        public double EmployerPensionInc { get; set; }

        [DisplayName("Holiday Fund Accrued")]
        public double HolidayFundAccrued { get; set; }

        [DisplayName("Holiday Fund Cf")]
        public double HolidayFundCf { get; set; }

        [DisplayName("Rounding Cf")]
        public double RoundingCf { get; set; }

        /// <summary>
        /// Members ending in Td pair with the per-period member of the same stem, for example
        /// TaxPaid with TaxPaidTd, and are held separately rather than summed here.
        /// </summary>
        [DisplayName("Total Gross Td")]
        public double TotalGrossTd { get; set; }

        [DisplayName("Gross For Tax Td")]
        public double GrossForTaxTd { get; set; }

        [DisplayName("Tax Paid Td")]
        public double TaxPaidTd { get; set; }

        [DisplayName("Earnings For Ni Td")]
        public double EarningsForNitd { get; set; }

        [DisplayName("Ni Td")]
        public double NiTd { get; set; }

        [DisplayName("Pension Inc Td")]
        public double PensionIncTd { get; set; }

        [DisplayName("Employer Ni Td")]
        public double EmployerNitd { get; set; }

        [DisplayName("Employer Pension Td")]
        public double EmployerPensionTd { get; set; }

        /// <summary>
        /// RoundingCf and RndNetPay are independent stored values; no rounding happens in this
        /// class.
        /// </summary>
        [DisplayName("Rnd Net Pay")]
        public double RndNetPay { get; set; }

        [DisplayName("Holiday Taken Td")]
        public double HolidayTakenTd { get; set; }

        [DisplayName("Holiday Remaining Td")]
        public double HolidayRemainingTd { get; set; }

        [DisplayName("Employee Apc td")]
        public double EmployeeApctd { get; set; }

        [DisplayName("Employer Apc td")]
        public double EmployerApctd { get; set; }

        /// <summary>
        /// The line arrays stay null until assigned or mapped, so readers need a null check before
        /// iterating.
        /// </summary>
        [DisplayName("Payments")]
        public PaymentDto[] Payments { get; set; }

        [DisplayName("Deductions")]
        public DeductionDto[] Deductions { get; set; }

        [DisplayName("Attachments")]
        public AttachmentDto[] Attachments { get; set; }

        [DisplayName("Loans")]
        public LoanDto[] Loans { get; set; }

        /// <summary>
        /// Nullable, so a payslip that has not been published can carry no date at all.
        /// </summary>
        [DisplayName("Published Date")]
        public DateTime? PublishedDate { get; set; }

        [DisplayName("Comment")]
        public string Comment { get; set; }
    }
}
