/*
 * Models an employee record used by the mailbox. JsonPropertyName attributes fix the camel-case
 * names that System.Text.Json reads and writes. Most properties are virtual, but the pay and tax
 * totals are not, so a derived type can override identity, loan and date members but not those
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public class MailboxEmployee
    {
        [JsonPropertyName("reference")] public virtual int Reference { get; set; }

        [JsonPropertyName("title")] public virtual string Title { get; set; }

        [JsonPropertyName("forename")] public virtual string Forename { get; set; }

        [JsonPropertyName("surname")] public virtual string Surname { get; set; }

        [JsonPropertyName("niNumber")] public virtual string NiNumber { get; set; }

        [JsonPropertyName("dateOfBirth")] public virtual DateTime DateOfBirth { get; set; }

        [JsonPropertyName("hasStudentLoan")] public virtual bool HasStudentLoan { get; set; }

        [JsonPropertyName("studentLoan")] public virtual StudentLoan StudentLoan { get; set; }

        [JsonPropertyName("hasPostgraduateLoan")]
        public virtual bool HasPostgraduateLoan { get; set; }

        [JsonPropertyName("postGraduateLoan")]
        public virtual PostGraduateLoan PostGraduateLoan { get; set; }

        [JsonPropertyName("worksNumber")] public virtual string WorksNumber { get; set; }

        [JsonPropertyName("startDate")] public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")] public virtual DateTime? EndDate { get; set; }

        [JsonPropertyName("taxCodeHistory")]
        public virtual ICollection<TaxCodeHistory> TaxCodeHistory { get; set; }

        [JsonPropertyName("previousPay")] public double PreviousPay { get; set; }

        [JsonPropertyName("previousTax")] public double PreviousTax { get; set; }

        /// <summary>
        /// The JSON name is "totalPayTD" while the property is TotalGrossPayTD, so serialized data
        /// uses the shorter name.
        /// </summary>
        [JsonPropertyName("totalPayTD")] public double TotalGrossPayTD { get; set; }

        [JsonPropertyName("totalTaxablePayTD")]
        public double TotalTaxablePayTD { get; set; }

        [JsonPropertyName("totalTaxTD")] public double TotalTaxTD { get; set; }

        [JsonPropertyName("foreignTaxCreditTD")]
        public double ForeignTaxCreditTD { get; set; }

        /// <summary>
        /// The JSON name ends in "Td", not "TD" like the other totals, and it must match exactly
        /// when data is read by name.
        /// </summary>
        [JsonPropertyName("adjustedTaxPaidTd")]
        public double AdjustedTaxPaidTd { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the value fields are copied, but StudentLoan,
        /// PostGraduateLoan and the TaxCodeHistory collection are shared with the original. Adding
        /// to the clone's tax code history therefore also changes the original. The "as" cast
        /// cannot yield null here, because MemberwiseClone keeps the runtime type.
        /// </summary>
        public MailboxEmployee Clone()
        {
            return MemberwiseClone() as MailboxEmployee;
        }
    }
}
