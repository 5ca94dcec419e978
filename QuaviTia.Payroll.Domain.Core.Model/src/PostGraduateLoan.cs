/*
 * Records a postgraduate loan with an optional date range, a priority and a protected earnings
 * amount.
 */
using System;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class PostGraduateLoan : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set;}

        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// Priority is a float, so fractional values such as 1.5 are stored as given; JSON that
        /// omits it yields 0.
        /// </summary>
        [JsonPropertyName("priority")]
        public virtual float Priority { get; set; }

        [JsonPropertyName("protectedEarnings")]
        public virtual double ProtectedEarnings { get; set; }
    }
}
