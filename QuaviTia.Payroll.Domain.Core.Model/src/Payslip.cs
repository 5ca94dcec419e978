/*
 * Holds one payslip as a flat record that System.Text.Json reads and writes under the fixed names
 * given by each JsonPropertyName. Renaming a C# property therefore leaves the wire format
 * unchanged, while editing a name string changes it. Money fields are doubles that default to 0,
 * and dates are nullable and stay null when unset. The four child collections are arrays that stay
 * null when the JSON omits them. The data annotations on Id and Status take effect only when a
 * DataAnnotations validator is run over the object; the setters themselves accept any value.
 */
using System;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.ComponentModel.DataAnnotations;
using QuaviTia.Payroll.Domain.Core.Model.Annotations;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class Payslip: IEntity
    {
        /// <summary>
        /// A Guid is a value type and is never null, so Required alone lets Guid.Empty through; any
        /// check on the default value has to come from GuidNotEmpty.
        /// </summary>
        [Required]
        [GuidNotEmpty]
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

		/// <summary>
		/// CompanyId and EmploymentId carry no validation attributes, so a payslip with Guid.Empty
		/// in either passes the annotations on this class.
		/// </summary>
		[JsonPropertyName("companyId")]
		public virtual Guid CompanyId { get; set; }

		[JsonPropertyName("employmentId")]
        public virtual Guid EmploymentId { get; set; }

        /// <summary>
        /// Status is a non-nullable enum, so when the JSON omits it the property keeps the enum's
        /// default value.
        /// </summary>
        [Required]
        [JsonPropertyName("status")]
        public virtual PayStatus Status { get; set; }

        [JsonPropertyName("ref")]
        public virtual string Ref { get; set; }

        [JsonPropertyName("forename")]
        public virtual string Forename { get; set; }

        [JsonPropertyName("surname")]
        public virtual string Surname { get; set; }

        [JsonPropertyName("address")]
        public virtual Address Address { get; set; }

		/// <summary>
		/// Null means no process date was set; a DateTime without the ? would default to
		/// DateTime.MinValue instead.
		/// </summary>
		[JsonPropertyName("processDate")]
        public virtual DateTime? ProcessDate { get; set; }

        [JsonPropertyName("processPeriod")]
        public virtual string ProcessPeriod { get; set; }

        [JsonPropertyName("taxPaid")]
        public virtual double TaxPaid { get; set; }

        [JsonPropertyName("totalAttachmentCosts")]
        public virtual double TotalAttachmentCosts { get; set; }

        /// <summary>
        /// System.Text.Json matches property names case-sensitively by default, so incoming JSON
        /// must spell this exactly as niNUmber, capital U included, to fill the property.
        /// </summary>
        [JsonPropertyName("niNUmber")]
        public virtual string NiNUmber { get; set; }

        [JsonPropertyName("nationalInsurance")]
        public virtual string NationalInsurance { get; set; }

        [JsonPropertyName("pension")]
        public virtual double Pension { get; set; }

        [JsonPropertyName("avc")]
        public virtual double Avc { get; set; }

        [JsonPropertyName("apc")]
        public virtual double Apc { get; set; }

        [JsonPropertyName("studentLoan")]
        public virtual double StudentLoan { get; set; }

        [JsonPropertyName("adminFee")]
        public virtual double AdminFee { get; set; }

        [JsonPropertyName("holidayFundPaid")]
        public virtual double HolidayFundPaid { get; set; }

        [JsonPropertyName("holidayPie")]
        public virtual double HolidayPie { get; set; }

        [JsonPropertyName("ssp")]
        public virtual double Ssp { get; set; }

        [JsonPropertyName("sap")]
        public virtual double Sap { get; set; }

        [JsonPropertyName("smp")]
        public virtual double Smp { get; set; }

        [JsonPropertyName("spp")]
        public virtual double Spp { get; set; }

        [JsonPropertyName("pp")]
        public virtual double Pp { get; set; }

        [JsonPropertyName("spbp")]
        public virtual double Spbp { get; set; }
        
        [JsonPropertyName("salarySacrificeAmount")]
        public virtual double SalarySacrificeAmount { get; set; }

        [JsonPropertyName("taxCode")]
        public virtual string TaxCode { get; set; }

		[JsonPropertyName("department")]
        public virtual string Department { get; set; }

        [JsonPropertyName("paymentMethod")]
        public virtual string PaymentMethod { get; set; }

        [JsonPropertyName("paymentPeriod")]
        public virtual string PaymentPeriod { get; set; }

        [JsonPropertyName("totalGross")]
        public virtual double TotalGross { get; set; }

        [JsonPropertyName("grossForTax")]
        public virtual double GrossForTax { get; set; }

        /// <summary>
        /// The wire name here is earningForNI, while the cumulative field below is earningsForNITD;
        /// the two spellings differ, and each must be kept as written for existing JSON to bind.
        /// </summary>
        [JsonPropertyName("earningForNI")]
        public virtual double EarningForNi { get; set; }

        [JsonPropertyName("pensionInc")]
        public virtual double PensionInc { get; set; }

        [JsonPropertyName("employerNI")]
        public virtual double EmployerNi { get; set; }

        [JsonPropertyName("employerPensionInc")]
        public virtual double EmployerPensionInc { get; set; }

        [JsonPropertyName("holidayFundAccrued")]
        public virtual double HolidayFundAccrued { get; set; }

        [JsonPropertyName("holidayFundCF")]
        public virtual double HolidayFundCf { get; set; }

        [JsonPropertyName("roundingCF")]
        public virtual double RoundingCf { get; set; }

        [JsonPropertyName("totalGrossTD")]
        public virtual double TotalGrossTd { get; set; }

        [JsonPropertyName("grossForTaxTD")]
        public virtual double GrossForTaxTd { get; set; }

        [JsonPropertyName("taxPaidTD")]
        public virtual double TaxPaidTd { get; set; }

        [JsonPropertyName("earningsForNITD")]
        public virtual double EarningsForNitd { get; set; }

        [JsonPropertyName("niTD")]
        public virtual double NiTd { get; set; }

        [JsonPropertyName("pensionIncTD")]
        public virtual double PensionIncTd { get; set; }

        [JsonPropertyName("employerNITD")]
        public virtual double EmployerNitd { get; set; }

        [JsonPropertyName("employerPensionTD")]
        public virtual double EmployerPensionTd { get; set; }

        [JsonPropertyName("rndNetPay")]
        public virtual double RndNetPay { get; set; }

        [JsonPropertyName("holidayTakenTD")]
        public virtual double HolidayTakenTd { get; set; }

        [JsonPropertyName("holidayRemainingTD")]
        public virtual double HolidayRemainingTd { get; set; }

        [JsonPropertyName("employeeAPCTD")]
        public virtual double EmployeeApctd { get; set; }

        [JsonPropertyName("employerAPCTD")]
        public virtual double EmployerApctd { get; set; }

        /// <summary>
        /// These arrays are null, not empty, when the JSON leaves them out, so code that iterates
        /// them needs a null check.
        /// </summary>
        [JsonPropertyName("payments")]
        public virtual Payment[] Payments { get; set; }

        [JsonPropertyName("deductions")]
        public virtual Deduction[] Deductions { get; set; }

        [JsonPropertyName("attachments")]
        public virtual Attachment[] Attachments { get; set; }

        [JsonPropertyName("loans")]
        public virtual Loan[] Loans { get; set; }

        /// <summary>
        /// Nullable like ProcessDate; by default a null value is written as JSON null.
        /// </summary>
        [JsonPropertyName("publishedDate")]
        public virtual DateTime? PublishedDate { get; set; }

        [JsonPropertyName("comment")]
        public virtual string Comment { get; set; }
    }
}
