/*
 * Describes pay as a basic amount and contracted hours, each with its own SalaryEvery frequency.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class Salary : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Every value except Id is nullable, so null can mark a field as unset where 0 would read
        /// as a real amount.
        /// </summary>
        [JsonPropertyName("basic")]
        public virtual double? Basic { get; set; }

        [JsonPropertyName("frequency")]
        public virtual SalaryEvery? Frequency { get; set; }

        [JsonPropertyName("contractedHours")]
        public virtual double? ContractedHours { get; set; }

        [JsonPropertyName("contractedHoursFrequency")]
        public virtual SalaryEvery? ContractedHoursFrequency { get; set; }
    }
}
