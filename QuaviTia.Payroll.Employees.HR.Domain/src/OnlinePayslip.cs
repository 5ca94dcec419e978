/*
 * Holds one payslip for an employment in the JSON shape used for online payslips: identity and
 * publish status, name and address, the period's pay figures, year-to-date totals, and nested
 * payments, deductions, attachments and loans. System.Text.Json's JsonPropertyName sets each key,
 * so a C# name and its JSON key can differ, as with PostGraduateLoan and "postgradLoan". Renaming
 * a property leaves the JSON as it is, but editing an attribute string changes the serialized
 * shape. System.Text.Json does not enforce the Required attributes from DataAnnotations; they only
 * take effect where a validator is run over the object.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class OnlinePayslip
    {
        /// <summary>
        /// Id is a string under the key "id", while EmploymentId is a Guid. Required means a
        /// DataAnnotations validator rejects a null Id; for strings it also rejects empty ones by
        /// default.
        /// </summary>
        [Required]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// This key keeps PascalCase, unlike the camelCase keys around it. With the default
        /// case-sensitive deserializer, input has to use exactly this spelling.
        /// </summary>
        [JsonPropertyName("SuppressNotifications")]
        public bool SuppressNotifications { get; set; }

        [Required]
        [JsonPropertyName("employmentId")]
        public Guid EmploymentId { get; set; }

        /// <summary>
        /// System.Text.Json writes enums as their numeric value unless a string enum converter is
        /// configured. If the key is missing, the value is the enum's default.
        /// </summary>
        [Required]
        [JsonPropertyName("status")]
        public ExportDocumentPublishStatus Status { get; set; }

        [JsonPropertyName("ref")]
        public string Ref { get; set; }

        [Required]
        [JsonPropertyName("forename")]
        public string Forename { get; set; }

        [Required]
        [JsonPropertyName("surname")]
        public string Surname { get; set; }

        [JsonPropertyName("addressLine1")]
        public string AddressLine1 { get; set; }

        [JsonPropertyName("addressLine2")]
        public string AddressLine2 { get; set; }

        [JsonPropertyName("addressLine3")]
        public string AddressLine3 { get; set; }

        [JsonPropertyName("addressLine4")]
        public string AddressLine4 { get; set; }

        [JsonPropertyName("addressLine5")]
        public string AddressLine5 { get; set; }

        [JsonPropertyName("postcode")]
        public string Postcode { get; set; }

        /// <summary>
        /// ProcessDate is nullable but Required, so null can be stored, yet a DataAnnotations
        /// validator rejects it.
        /// </summary>
        [Required]
        [JsonPropertyName("processDate")]
        public DateTime? ProcessDate { get; set; }

        /// <summary>
        /// ProcessPeriod is a non-nullable int, so a missing key gives 0 rather than null.
        /// </summary>
        [JsonPropertyName("processPeriod")]
        public int ProcessPeriod { get; set; }

        /// <summary>
        /// The nullable amounts here and below stay null when their key is absent, which keeps "not
        /// supplied" apart from a real zero.
        /// </summary>
        [JsonPropertyName("taxPaid")]
        public double? TaxPaid { get; set; }

        [JsonPropertyName("totalAttachmentCosts")]
        public double? TotalAttachmentCosts { get; set; }

        [JsonPropertyName("niNumber")]
        public string NiNumber { get; set; }

        [JsonPropertyName("nationalInsurance")]
        public double? NationalInsurance { get; set; }

        [JsonPropertyName("pension")]
        public double? Pension { get; set; }

        [JsonPropertyName("avc")]
        public double? Avc { get; set; }

        [JsonPropertyName("apc")]
        public double? Apc { get; set; }

        [JsonPropertyName("studentLoan")]
        public double? StudentLoan { get; set; }

        /// <summary>
        /// Here the JSON key "postgradLoan" does not match the property name.
        /// </summary>
        [JsonPropertyName("postgradLoan")]
        public double? PostGraduateLoan { get; set; }

        [JsonPropertyName("adminFee")]
        public double? AdminFee { get; set; }

        [JsonPropertyName("holidayFundPaid")]
        public double? HolidayFundPaid { get; set; }

        [JsonPropertyName("holidayPay")]
        public double? HolidayPay { get; set; }

        [JsonPropertyName("ssp")]
        public double? Ssp { get; set; }

        [JsonPropertyName("sap")]
        public double? Sap { get; set; }

        [JsonPropertyName("smp")]
        public double? Smp { get; set; }

        [JsonPropertyName("spp")]
        public double? Spp { get; set; }

        [JsonPropertyName("pp")]
        public double? Pp { get; set; }

        [JsonPropertyName("spbp")]
        public double? Spbp { get; set; }

        [JsonPropertyName("sncp")]
        public double? Sncp { get; set; }

        [JsonPropertyName("salarySacrificeAmount")]
        public double? SalarySacrificeAmount { get; set; }

        [JsonPropertyName("taxCode")]
        public string TaxCode { get; set; }

        [JsonPropertyName("department")]
        public string Department { get; set; }

        /// <summary>
        /// PaymentMethod and PaymentPeriod are non-nullable enums, so a missing key gives the
        /// enum's zero value.
        /// </summary>
        [JsonPropertyName("paymentMethod")]
        public EmployeePaymentMethod PaymentMethod { get; set; }

        [JsonPropertyName("paymentPeriod")]
        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        [JsonPropertyName("totalGross")]
        public double? TotalGross { get; set; }

        [JsonPropertyName("grossForTax")]
        public double? GrossForTax { get; set; }

        /// <summary>
        /// The key spells the suffix "NI" in upper case, while the property uses "Ni".
        /// </summary>
        [JsonPropertyName("earningsForNI")]
        public double? EarningsForNi { get; set; }

        [JsonPropertyName("pensionInc")]
        public double? PensionInc { get; set; }

        [JsonPropertyName("employerNI")]
        public double? EmployerNi { get; set; }

        [JsonPropertyName("employerPensionInc")]
        public double? EmployerPensionInc { get; set; }

        [JsonPropertyName("holidayFundAccrued")]
        public double? HolidayFundAccrued { get; set; }

        [JsonPropertyName("holidayFundCF")]
        public double? HolidayFundCf { get; set; }

        [JsonPropertyName("roundingCF")]
        public double? RoundingCf { get; set; }

        /// <summary>
        /// Properties ending in Td are keyed with an upper-case "TD" suffix.
        /// </summary>
        [JsonPropertyName("totalGrossTD")]
        public double? TotalGrossTd { get; set; }

        [JsonPropertyName("grossForTaxTD")]
        public double? GrossForTaxTd { get; set; }

        [JsonPropertyName("taxPaidTD")]
        public double? TaxPaidTd { get; set; }

        [JsonPropertyName("earningsForNITD")]
        public double? EarningsForNiTd { get; set; }

        /// <summary>
        /// The key "NITD" is entirely upper case, so the C# name NiTd does not show how it appears
        /// in JSON.
        /// </summary>
        [JsonPropertyName("NITD")]
        public double? NiTd { get; set; }

        [JsonPropertyName("pensionIncTD")]
        public double? PensionIncTd { get; set; }

        [JsonPropertyName("employerNITD")]
        public double? EmployerNiTd { get; set; }

        [JsonPropertyName("employerPensionTD")]
        public double? EmployerPensionTd { get; set; }

        [JsonPropertyName("rndNetPay")]
        public double? RndNetPay { get; set; }

        [JsonPropertyName("holidayTakenTD")]
        public double? HolidayTakenTd { get; set; }

        [JsonPropertyName("holidayRemainingTD")]
        public double? HolidayRemainingTd { get; set; }

        [JsonPropertyName("employeeAPCTD")]
        public double? EmployeeApcTd { get; set; }

        [JsonPropertyName("employerAPCTD")]
        public double? EmployerApcTd { get; set; }

        /// <summary>
        /// Payments, Deductions, Attachments and Loans have no initializer. They are null whenever
        /// the key is absent or the object is built without them, so callers must null-check before
        /// iterating.
        /// </summary>
        [JsonPropertyName("payments")]
        public ICollection<Payment> Payments { get; set; }

        [JsonPropertyName("deductions")]
        public ICollection<Deduction> Deductions { get; set; }

        [JsonPropertyName("attachments")]
        public ICollection<Attachment> Attachments { get; set; }

        [JsonPropertyName("loans")]
        public ICollection<Loan> Loans { get; set; }

        /// <summary>
        /// PublishedDate is optional and not Required, so a payslip can be valid without one.
        /// </summary>
        [JsonPropertyName("publishedDate")]
        public DateTime? PublishedDate { get; set; }

        [JsonPropertyName("comment")]
        public string Comment { get; set; }
    }
}
