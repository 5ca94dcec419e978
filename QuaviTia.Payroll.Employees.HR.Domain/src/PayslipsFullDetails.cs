using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
  /// <summary>
  /// A flat row that repeats the payslip header alongside a single payment, deduction, attachment
  /// or loan line. The instance and reference fields tell the lines of one payslip apart, and a
  /// payslip spans many rows sharing PayslipUUID.
  /// </summary>
  public class PayslipsFullDetails : IEntity
  {
    /// <summary>
    /// Gets or sets the unique identifier.
    /// </summary>
    /// <value>
    /// The unique identifier.
    /// </value>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the YTD holiday taken
    /// </summary>
    /// <value>
    /// The YTD holiday taken
    /// </value>
    public double? HolidayTakenTD { get; set; }

    /// <summary>
    /// Gets or sets the net pay.
    /// </summary>
    /// <value>
    /// The net pay.
    /// </value>
    public double? RndNetPay { get; set; }

    /// <summary>
    /// Gets or sets the payslip comment.
    /// </summary>
    /// <value>
    /// The payslip comment.
    /// </value>
    public string PayslipComment { get; set; }

    /// <summary>
    /// Gets or sets the year to date employer APC
    /// </summary>
    /// <value>
    /// The year to date employer APC
    /// </value>
    public double? EmployerPensionAPCTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date employee APC
    /// </summary>
    /// <value>
    /// The year to date employee APC
    /// </value>
    public double? EmployeePensionAPCTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date employer pension
    /// </summary>
    /// <value>
    /// The year to date employer pension
    /// </value>
    public double? EmployerPensionTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date employer NI
    /// </summary>
    /// <value>
    /// The year to date employer NI
    /// </value>
    public double? EmployerNITD { get; set; }

    /// <summary>
    /// Gets or sets the remaining holiday
    /// </summary>
    /// <value>
    /// The remaining holiday
    /// </value>
    public double? HolidayRemainingTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date pension included
    /// </summary>
    /// <value>
    /// The year to date pension included
    /// </value>
    public double? PensionIncTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date earnings for NI
    /// </summary>
    /// <value>
    /// The year to date earnings for NI
    /// </value>
    public double? EarningsForNITD { get; set; }

    /// <summary>
    /// Gets or sets the year to date tax paid
    /// </summary>
    /// <value>
    /// The year to date tax paid
    /// </value>
    public double? TaxPaidTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date gross for tax
    /// </summary>
    /// <value>
    /// The year to date gross for tax
    /// </value>
    public double? GrossForTaxTD { get; set; }

    /// <summary>
    /// Gets or sets the year to date gross
    /// </summary>
    /// <value>
    /// The year to date gross
    /// </value>
    public double? TotalGrossTD { get; set; }

    /// <summary>
    /// Gets or sets the holiday fund HolidayFundCF
    /// </summary>
    /// <value>
    /// The holiday fund HolidayFundCF
    /// </value>
    public double? HolidayFundCF { get; set; }

    /// <summary>
    /// Gets or sets the holiday fund accrued.
    /// </summary>
    /// <value>
    /// The holiday fund accrued.
    /// </value>
    public double? HolidayFundAccrued { get; set; }

    /// <summary>
    /// Gets or sets the employer pension included
    /// </summary>
    /// <value>
    /// The employer pension included
    /// </value>
    public double? EmployerPensionInc { get; set; }

    /// <summary>
    /// Gets or sets the NITD
    /// </summary>
    /// <value>
    /// The NITD
    /// </value>
    public double? Nitd { get; set; }

    /// <summary>
    /// Gets or sets the employer NI
    /// </summary>
    /// <value>
    /// The employer NI
    /// </value>
    public double? EmployerNI { get; set; }

    /// <summary>
    /// Gets or sets the payment ref
    /// </summary>
    /// <value>
    /// The payment ref
    /// </value>
    public int? PaymentRef { get; set; }

    /// <summary>
    /// Gets or sets the payment hours
    /// </summary>
    /// <value>
    /// The payment hours
    /// </value>
    public double? PaymentHours { get; set; }

    /// <summary>
    /// Gets or sets the deduction instance
    /// </summary>
    /// <value>
    /// The deduction instance
    /// </value>
    public short? DeductionInstance { get; set; }

    /// <summary>
    /// Gets or sets the payment instance
    /// </summary>
    /// <value>
    /// The payment instance
    /// </value>
    public short? PaymentInstance { get; set; }

    /// <summary>
    /// Gets or sets the loan total (year to date)
    /// </summary>
    /// <value>
    /// The loan total (year to date)
    /// </value>
    public double? LoanTotalTD { get; set; }

    /// <summary>
    /// Gets or sets the loan total (MTD)
    /// </summary>
    /// <value>
    /// The loan total (MTD)
    /// </value>
    public double? LoanTotal { get; set; }

    /// <summary>
    /// Gets or sets the loan description
    /// </summary>
    /// <value>
    /// The loan description
    /// </value>
    public string LoanDescription { get; set; }

    /// <summary>
    /// Gets or sets the loan reference
    /// </summary>
    /// <value>
    /// The loan reference
    /// </value>
    public int? LoanReference { get; set; }

    /// <summary>
    /// Gets or sets the attachment total
    /// </summary>
    /// <value>
    /// The attachment total
    /// </value>
    public double? AttachmentTotal { get; set; }

    /// <summary>
    /// Gets or sets the payment description
    /// </summary>
    /// <value>
    /// The payment description
    /// </value>
    public string PaymentDescription { get; set; }

    /// <summary>
    /// Gets or sets the attachment description
    /// </summary>
    /// <value>
    /// The attachment description
    /// </value>
    public string AttachmentDescription { get; set; }

    /// <summary>
    /// Gets or sets the deduction total
    /// </summary>
    /// <value>
    /// The deduction total
    /// </value>
    public double? DeductionTotal { get; set; }

    /// <summary>
    /// Gets or sets the deduction rate
    /// </summary>
    /// <value>
    /// The deduction rate
    /// </value>
    public double? DeductionRate { get; set; }

    /// <summary>
    /// Gets or sets the deduction hours
    /// </summary>
    /// <value>
    /// The deduction hours
    /// </value>
    public double? DeductionHours { get; set; }

    /// <summary>
    /// Gets or sets the deduction description
    /// </summary>
    /// <value>
    /// The deduction description
    /// </value>
    public string DeductionDescription { get; set; }

    /// <summary>
    /// Gets or sets the deduction ref
    /// </summary>
    /// <value>
    /// The deduction ref
    /// </value>
    public int? DeductionRef { get; set; }

    /// <summary>
    /// Gets or sets the payment total.
    /// </summary>
    /// <value>
    /// The payment total.
    /// </value>
    public double? PaymentTotal { get; set; }

    /// <summary>
    /// Gets or sets the payment rate.
    /// </summary>
    /// <value>
    /// The payment rate.
    /// </value>
    public double? PaymentRate { get; set; }

    /// <summary>
    /// Gets or sets the attachment reference
    /// </summary>
    /// <value>
    /// The attachment reference
    /// </value>
    public int? AttachmentReference { get; set; }

    /// <summary>
    /// Gets or sets the pensions inc
    /// </summary>
    /// <value>
    /// The pensions inc
    /// </value>
    public double? PensionsInc { get; set; }

    /// <summary>
    /// Gets or sets the earnings for NI.
    /// </summary>
    /// <value>
    /// The earnings for NI.
    /// </value>
    public double? EarningsForNI { get; set; }

    /// <summary>
    /// Gets or sets the gross for tax.
    /// </summary>
    /// <value>
    /// The gross for tax.
    /// </value>
    public double? GrossForTax { get; set; }

    /// <summary>
    /// Gets or sets the termination date.
    /// </summary>
    /// <value>
    /// The termination date.
    /// </value>
    public DateTime? LeaverDate { get; set; }

    /// <summary>
    /// Gets or sets the national insurance number
    /// </summary>
    /// <value>
    /// The national insurance number
    /// </value>
    public string Ni { get; set; }

    /// <summary>
    /// Gets or sets the post code
    /// </summary>
    /// <value>
    /// The post code
    /// </value>
    public string Postcode { get; set; }

    /// <summary>
    /// Gets or sets the country
    /// </summary>
    /// <value>
    /// The country
    /// </value>
    public string Country { get; set; }

    /// <summary>
    /// Gets or sets the address line5
    /// </summary>
    /// <value>
    /// The address line5
    /// </value>
    public string Line5 { get; set; }

    /// <summary>
    /// Gets or sets the address line4
    /// </summary>
    /// <value>
    /// The address line4
    /// </value>
    public string Line4 { get; set; }

    /// <summary>
    /// Gets or sets the address line3
    /// </summary>
    /// <value>
    /// The address line3
    /// </value>
    public string Line3 { get; set; }

    /// <summary>
    /// Gets or sets the address line2
    /// </summary>
    /// <value>
    /// The address line2
    /// </value>
    public string Line2 { get; set; }

    /// <summary>
    /// Gets or sets the address line1
    /// </summary>
    /// <value>
    /// The address line1
    /// </value>
    public string Line1 { get; set; }

    /// <summary>
    /// Gets or sets the surname.
    /// </summary>
    /// <value>
    /// The surname.
    /// </value>
    public string Surname { get; set; }

    /// <summary>
    /// Gets or sets the forename.
    /// </summary>
    /// <value>
    /// The forename.
    /// </value>
    public string Forename { get; set; }

    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    /// <value>
    /// The title.
    /// </value>
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the reference.
    /// </summary>
    /// <value>
    /// The reference.
    /// </value>
    public int Reference { get; set; }

    /// <summary>
    /// Gets or sets the email address.
    /// </summary>
    /// <value>
    /// The email address.
    /// </value>
    public string EmailAddress { get; set; }

    /// <summary>
    /// Gets or sets the process date.
    /// </summary>
    /// <value>
    /// The process date.
    /// </value>
    public DateTime? ProcessDate { get; set; }

    /// <summary>
    /// Gets or sets the attach instance
    /// </summary>
    /// <value>
    /// The attach instance
    /// </value>
    public short? AttachInstance { get; set; }

    /// <summary>
    /// Gets or sets the payslip uuid.
    /// </summary>
    /// <value>
    /// The payslip uuid.
    /// </value>
    public string PayslipUUID { get; set; }

    /// <summary>
    /// Gets or sets the total attachment costs.
    /// </summary>
    /// <value>
    /// The total attachment costs.
    /// </value>
    public double? TotalAttachmentCosts { get; set; }

    /// <summary>
    /// Gets or sets the total gross.
    /// </summary>
    /// <value>
    /// The total gross.
    /// </value>
    public double? TotalGross { get; set; }

    /// <summary>
    /// Gets or sets the payment period.
    /// </summary>
    /// <value>
    /// The payment period.
    /// </value>
    public EmployeePaymentPeriod PaymentPeriod { get; set; }

    /// <summary>
    /// Gets or sets the payment method.
    /// </summary>
    /// <value>
    /// The payment method.
    /// </value>
    public EmployeePaymentMethod PaymentMethod { get; set; }

    /// <summary>
    /// Gets or sets the department.
    /// </summary>
    /// <value>
    /// The department.
    /// </value>
    public string Department { get; set; }

    /// <summary>
    /// Gets or sets the tax code.
    /// </summary>
    /// <value>
    /// The tax code.
    /// </value>
    public string TaxCode { get; set; }

    /// <summary>
    /// Gets or sets the salary sacrifice amount.
    /// </summary>
    /// <value>
    /// The salary sacrifice amount.
    /// </value>
    public double? SalarySacrificeAmount { get; set; }

    /// <summary>
    /// Gets or sets the taxpaid.
    /// </summary>
    /// <value>
    /// The taxpaid.
    /// </value>
    public double? Taxpaid { get; set; }

    /// <summary>
    /// Gets or sets the ssp.
    /// </summary>
    /// <value>
    /// The ssp.
    /// </value>
    public double? Ssp { get; set; }

    /// <summary>
    /// Gets or sets the pp.
    /// </summary>
    /// <value>
    /// The pp.
    /// </value>
    public double? Pp { get; set; }

    /// <summary>
    /// Gets or sets the holiday fund paid.
    /// </summary>
    /// <value>
    /// The holiday fund paid.
    /// </value>
    public double? HolidayFundPaid { get; set; }

    /// <summary>
    /// Gets or sets the postgraduateloan.
    /// </summary>
    /// <value>
    /// The postgraduateloan.
    /// </value>
    public double? Postgraduateloan { get; set; }

    /// <summary>
    /// Gets or sets the studentloan.
    /// </summary>
    /// <value>
    /// The studentloan.
    /// </value>
    public double? Studentloan { get; set; }

    /// <summary>
    /// Gets or sets the apc.
    /// </summary>
    /// <value>
    /// The apc.
    /// </value>
    public double? Apc { get; set; }

    /// <summary>
    /// Gets or sets the avc.
    /// </summary>
    /// <value>
    /// The avc.
    /// </value>
    public double? Avc { get; set; }

    /// <summary>
    /// Gets or sets the pension.
    /// </summary>
    /// <value>
    /// The pension.
    /// </value>
    public double? Pension { get; set; }

    /// <summary>
    /// Gets or sets the national insurance.
    /// </summary>
    /// <value>
    /// The national insurance.
    /// </value>
    public double? NationalInsurance { get; set; }

    /// <summary>
    /// Gets or sets the holiday pay.
    /// </summary>
    /// <value>
    /// The holiday pay.
    /// </value>
    public double? HolidayPay { get; set; }

    /// <summary>
    /// Gets or sets the loan instance.
    /// </summary>
    /// <value>
    /// The loan instance.
    /// </value>
    public int? LoanInstance { get; set; }

    /// <summary>
    /// Gets or sets the process period.
    /// </summary>
    /// <value>
    /// The process period.
    /// </value>
    public short ProcessPeriod { get; set; }
  }
}
