/*
 * Captures a new starter's loan flags, student loan plan type, start date and statement choice.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class StarterChecklist : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("hasStudentLoan")]
        public virtual bool HasStudentLoan { get; set; }

        /// <summary>
        /// This enum is not nullable, so it holds the enum's default when the JSON omits it and
        /// cannot by itself show that no plan was given; read it together with HasStudentLoan.
        /// </summary>
        [JsonPropertyName("studentLoanPlanType")]
        public virtual StudentLoanPlanType StudentLoanPlanType { get; set; }

        [JsonPropertyName("hasPostgraduateLoan")]
        public virtual bool HasPostgraduateLoan { get; set; }

        [JsonPropertyName("newEmploymentStartDate")]
        public virtual DateTime? NewEmploymentStartDate { get; set; }

        [JsonPropertyName("statement")]
        public virtual Statements Statement { get; set; }
    }
}
