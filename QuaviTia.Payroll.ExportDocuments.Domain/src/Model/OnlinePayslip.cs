using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    /// <summary>
    /// One payslip as serialised to the portal, with property names fixed by JsonPropertyName.
    /// Renaming a property's JSON name changes the payload the portal receives.
    /// </summary>
    public class OnlinePayslip
    {
        /// <summary>
        /// Provide id for the Payslip. It should only consist of letters,
        /// numbers, hyphens and underscores. The id must be unique per month
        /// for a given employee, but do not provide today's date as part of
        /// the id. Omitting the id will result in a randomly generated id, but
        /// you will no longer be able to refer to records you create without
        /// this value.
        /// </summary>
        [Required]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Required. The Uuid supplied in Sage Dashboard for the company your
        /// record is for.
        /// </summary>
        [Required]
        [JsonPropertyName("companyId")]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Required. The employee Uuid that the record is for.
        /// </summary>
        [Required]
        [JsonPropertyName("employmentId")]
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// Sets whether the payslip is published to the portal.
        /// </summary>
        [Required]
        [JsonPropertyName("status")]
        public ExportDocumentPublishStatus Status { get; set; }

        /// <summary>
        /// Required. The latest process reference for this employee. This
        /// should be unique per month.
        /// </summary>
        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        /// <summary>
        /// Required. The employee's forenames.
        /// </summary>
        [Required]
        [JsonPropertyName("forename")]
        public string Forename { get; set; }

        /// <summary>
        /// Required. The employee's surname.
        /// </summary>
        [Required]
        [JsonPropertyName("surname")]
        public string Surname { get; set; }

        /// <summary>
        /// Optional. The first line of the employee's address.
        /// </summary>
        [JsonPropertyName("addressLine1")]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Optional. The second line of the employee's address.
        /// </summary>
        [JsonPropertyName("addressLine2")]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Optional. The third line of the employee's address.
        /// </summary>
        [JsonPropertyName("addressLine3")]
        public string AddressLine3 { get; set; }

        /// <summary>
        /// Optional. The fourth line of the employee's address.
        /// </summary>
        [JsonPropertyName("addressLine4")]
        public string AddressLine4 { get; set; }

        /// <summary>
        /// Optional. The fifth line of the employee's address.
        /// </summary>
        [JsonPropertyName("addressLine5")]
        public string AddressLine5 { get; set; }

        /// <summary>
        /// Optional. The post code part of the employee's address.
        /// </summary>
        [JsonPropertyName("postcode")]
        public string Postcode { get; set; }

        /// <summary>
        /// Required. The employee payslip's process date.
        /// </summary>
        [Required]
        [JsonPropertyName("processDate")]
        public DateTime? ProcessDate { get; set; }       

        /// <summary>
        /// The number of the pay period within the tax year.
        /// </summary>
        [JsonPropertyName("processPeriod")]
        public int ProcessPeriod { get; set; }

        /// <summary>
        /// Required. Tax paid total for the process period.
        /// </summary>
        [JsonPropertyName("taxPaid")]
        public double? TaxPaid { get; set; }

        /// <summary>
        /// Required. Attachment total for the process period.
        /// </summary>
        [JsonPropertyName("totalAttachmentCosts")]
        public double? TotalAttachmentCosts { get; set; }

        /// <summary>
        /// Optional. The NI number.
        /// </summary>
        [JsonPropertyName("niNumber")]
        public string NiNumber { get; set; }

        /// <summary>
        /// Required. The national insurance total for the process period.
        /// </summary>
        [JsonPropertyName("nationalInsurance")]
        public double? NationalInsurance { get; set; }

        /// <summary>
        /// Optional. The pension value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("pension")]
        public double? Pension { get; set; }

        /// <summary>
        /// Optional. The AVC value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("avc")]
        public double? Avc { get; set; }

        /// <summary>
        /// Optional. The APC value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("apc")]
        public double? Apc { get; set; }

        /// <summary>
        /// Optional. The student loan for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("studentLoan")]
        public double? StudentLoan { get; set; }

        /// <summary>
        /// Optional. The post graduate loan value for the process period,
        /// can be zero or null.
        /// </summary>
        [JsonPropertyName("postgradLoan")]
        public double? PostGraduateLoan { get; set; }

        /// <summary>
        /// Optional. The admin fee for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("adminFee")]
        public double? AdminFee { get; set; }

        /// <summary>
        /// Optional. The holiday fund paid for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("holidayFundPaid")]
        public double? HolidayFundPaid { get; set; }

        /// <summary>
        /// Optional. The holiday pay for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("holidayPay")]
        public double? HolidayPay { get; set; }

        /// <summary>
        /// Optional. The ssp for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("ssp")]
        public double? Ssp { get; set; }

        /// <summary>
        /// Optional. The sap for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("sap")]
        public double? Sap { get; set; }

        /// <summary>
        /// Optional. The smp for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("smp")]
        public double? Smp { get; set; }

        /// <summary>
        /// Optional. The spp for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("spp")]
        public double? Spp { get; set; }

        /// <summary>
        /// Optional. The pp value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("pp")]
        public double? Pp { get; set; }

        /// <summary>
        /// Optional. The spbp value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("spbp")]
        public double? Spbp { get; set; }

        /// <summary>
        /// Optional. The sncp for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("sncp")]
        public double? Sncp { get; set; }

        /// <summary>
        /// Optional. The salary sacrifice value for the process period, can be zero
        /// or null.
        /// </summary>
        [JsonPropertyName("salarySacrificeAmount")]
        public double? SalarySacrificeAmount { get; set; }

        /// <summary>
        /// Optional. The tax code calculated by Sage 50 Payroll.
        /// </summary>
        [JsonPropertyName("taxCode")]
        public string TaxCode { get; set; }

        /// <summary>
        /// Optional. The employee's current department.
        /// </summary>
        [JsonPropertyName("department")]
        public string Department { get; set; }

        /// <summary>
        /// Optional. The employee's payment method
        /// </summary>
        [JsonPropertyName("paymentMethod")]
        public EmployeePaymentMethod PaymentMethod { get; set; }

        /// <summary>
        /// Optional. The payment period that the employee is paid at, e.g.
        /// weekly, monthly.
        /// </summary>
        [JsonPropertyName("paymentPeriod")]
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        /// <summary>
        /// Optional. The employee's gross pay for the process period.
        /// </summary>
        [JsonPropertyName("totalGross")]
        public double? TotalGross { get; set; }

        /// <summary>
        /// Optional. The employee's gross pay for tax calculations.
        /// </summary>
        [JsonPropertyName("grossForTax")]
        public double? GrossForTax { get; set; }

        /// <summary>
        /// Optional. The earnings used for NI calculations.
        /// </summary>
        [JsonPropertyName("earningsForNI")]
        public double? EarningsForNi { get; set; }

        /// <summary>
        /// Optional. The total pension value for the period (i.e. the employee's contribution
        /// toward his pension + the employer's contribution toward the employee's pension).
        /// </summary>
        [JsonPropertyName("pensionInc")]
        public double? PensionInc { get; set; }

        /// <summary>
        /// Optional. The employer's NI contribution for the process period.
        /// </summary>
        [JsonPropertyName("employerNI")]
        public double? EmployerNi { get; set; }

        /// <summary>
        /// Optional. The employer pension contribution.
        /// </summary>
        [JsonPropertyName("employerPensionInc")]
        public double? EmployerPensionInc { get; set; }

        /// <summary>
        /// Optional. The holiday fund accrual for the process period.
        /// </summary>
        [JsonPropertyName("holidayFundAccrued")]
        public double? HolidayFundAccrued { get; set; }

        /// <summary>
        /// Optional. The holiday carry forward for the process period.
        /// </summary>
        [JsonPropertyName("holidayFundCF")]
        public double? HolidayFundCf { get; set; }

        /// <summary>
        /// Optional. The pounds and pence remainder left over when calculating
        /// the employee's net pay.
        /// </summary>
        [JsonPropertyName("roundingCF")]
        public double? RoundingCf { get; set; }

        /// <summary>
        /// Required. The year to date value for the gross amount.
        /// </summary>
        [JsonPropertyName("totalGrossTD")]
        public double? TotalGrossTd { get; set; }

        /// <summary>
        /// Required. The year to date value for gross for tax.
        /// </summary>
        [JsonPropertyName("grossForTaxTD")]
        public double? GrossForTaxTd { get; set; }

        /// <summary>
        /// Required. The year to date value for tax.
        /// </summary>
        [JsonPropertyName("taxPaidTD")]
        public double? TaxPaidTd { get; set; }

        /// <summary>
        /// Required. The year to date value for earnings for NI.
        /// </summary>
        [JsonPropertyName("earningsForNITD")]
        public double? EarningsForNiTd { get; set; }

        /// <summary>
        /// Required. The year to date value for NI.
        /// </summary>
        [JsonPropertyName("NITD")]
        public double? NiTd { get; set; }

        /// <summary>
        /// Required. The year to date value for pension.
        /// </summary>
        [JsonPropertyName("pensionIncTD")]
        public double? PensionIncTd { get; set; }

        /// <summary>
        /// Required. The year to date value for employer NI.
        /// </summary>
        [JsonPropertyName("employerNITD")]
        public double? EmployerNiTd { get; set; }

        /// <summary>
        /// Required. The year to date value for employer pension.
        /// </summary>
        [JsonPropertyName("employerPensionTD")]
        public double? EmployerPensionTd { get; set; }

        /// <summary>
        /// Required. The year to date value for net pay.
        /// </summary>
        [JsonPropertyName("rndNetPay")]
        public double? RndNetPay { get; set; }

        /// <summary>
        /// Required. The year to date value for holiday taken.
        /// </summary>
        [JsonPropertyName("holidayTakenTD")]
        public double? HolidayTakenTd { get; set; }

        /// <summary>
        /// Required. The year to date value for holiday remaining.
        /// </summary>
        [JsonPropertyName("holidayRemainingTD")]
        public double? HolidayRemainingTd { get; set; }

        /// <summary>
        /// Required. The year to date value for employee APC.
        /// </summary>
        [JsonPropertyName("employeeAPCTD")]
        public double? EmployeeApcTd { get; set; }

        /// <summary>
        /// Required. The year to date value for employer APC.
        /// </summary>
        [JsonPropertyName("employerAPCTD")]
        public double? EmployerApcTd { get; set; }

        /// <summary>
        /// Required. The employee's list of payments. This list can be empty,
        /// but the key has to be present.
        /// </summary>
        [JsonPropertyName("payments")]
        public ICollection<Payment> Payments { get; set; }

        /// <summary>
        /// Required. The employee's list of deductions. This list can be empty,
        /// but the key has to be present.
        /// </summary>
        [JsonPropertyName("deductions")]
        public ICollection<Deduction> Deductions { get; set; }

        /// <summary>
        /// Required. The employee's list of attachments. This list can be empty,
        /// but the key has to be present.
        /// </summary>
        [JsonPropertyName("attachments")]
        public ICollection<Attachment> Attachments { get; set; }

        /// <summary>
        /// Required. The employee's list of loans. This list can be empty,
        /// but the key has to be present.
        /// </summary>
        [JsonPropertyName("loans")]
        public ICollection<Loan> Loans { get; set; }

        /// <summary>
        /// Null for a payslip that has not yet been published.
        /// </summary>
        [JsonPropertyName("publishedDate")]
        public DateTime? PublishedDate { get; set; }

        /// <summary>
        /// Free text that is printed on the payslip.
        /// </summary>
        [JsonPropertyName("comment")]
        public string Comment { get; set; }

    }
}
