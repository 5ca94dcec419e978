/*
 * Records a student loan plan with optional dates, priority and protected earnings.
 */
using System;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class StudentLoan : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// Priority and ProtectedEarnings are nullable, so null marks them as unset; PlanTypes is a
        /// plain enum and falls back to its default when the JSON omits it.
        /// </summary>
        [JsonPropertyName("priority")]
        public virtual short? Priority { get; set; }

        [JsonPropertyName("protectedEarnings")]
        public virtual double? ProtectedEarnings { get; set; }

        [JsonPropertyName("planTypes")]
        public virtual StudentLoanPlanType PlanTypes { get; set; }
    }
}
