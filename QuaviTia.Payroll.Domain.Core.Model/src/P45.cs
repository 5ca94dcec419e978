/*
 * Holds details from a P45: student and postgraduate loan flags and plan type, a statement, gross
 * and tax figures, and the previous employment's tax code, district, reference and week-1 basis,
 * along with related dates. None of the fields is validated here. The gross and tax figures are
 * non-nullable, so an unset value reads as 0.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class P45 : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("hasStudentLoan")]
        public virtual bool HasStudentLoan { get; set; }

        /// <summary>
        /// Stored whatever HasStudentLoan holds; nothing in this class ties the plan type to that
        /// flag.
        /// </summary>
        [JsonPropertyName("studentLoanPlanType")]
        public virtual StudentLoanPlanType StudentLoanPlanType { get; set; }

        [JsonPropertyName("hasPostgraduateLoan")]
        public virtual bool HasPostgraduateLoan { get; set; }

        [JsonPropertyName("statement")]
        public virtual Statements Statement { get; set; }

        [JsonPropertyName("newEmploymentStartDate")]
        public virtual DateTime? NewEmploymentStartDate { get; set; }

        /// <summary>
        /// A plain double rather than a nullable one, so "not supplied" and an actual 0 look the
        /// same to callers.
        /// </summary>
        [JsonPropertyName("p45Gross")]
        public virtual double P45Gross { get; set; }

        [JsonPropertyName("p45Tax")]
        public virtual double P45Tax { get; set; }

        [JsonPropertyName("previousEmploymentStartDate")]
        public virtual DateTime? PreviousEmploymentEndDate { get; set; }

        /// <summary>
        /// Free text with no pattern, unlike Employment.Tax, so lower-case or malformed codes are
        /// kept exactly as entered.
        /// </summary>
        [JsonPropertyName("previousEmploymentTaxCode")]
        public virtual string PreviousEmploymentTaxCode { get; set; }

        [JsonPropertyName("previousEmploymentTaxDistrict")]
        public virtual string PreviousEmploymentTaxDistrict { get; set; }

        [JsonPropertyName("previousEmploymentTaxReference")]
        public virtual string PreviousEmploymentTaxReference { get; set; }

        [JsonPropertyName("previousEmploymentWeek1Basis")]
        public virtual bool PreviousEmploymentWeek1Basis { get; set; }

        [JsonPropertyName("endOfTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }
    }
}
