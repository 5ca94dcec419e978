/*
 * Groups tax settings with their validity dates and an optional sequence id.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class TaxParameters : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// EndOfTaxYear and ValidFrom are non-nullable, so JSON that omits them leaves
        /// DateTime.MinValue rather than null.
        /// </summary>
        [JsonPropertyName("endOfTaxYear")]
        public DateTime EndOfTaxYear { get; set; }

        [JsonPropertyName("validFrom")]
        public DateTime ValidFrom { get; set; }

        [JsonPropertyName("kCodeRegLim")]
        public double? KCodeRegLim { get; set; }

        /// <summary>
        /// EmergencyTaxCode is plain text; new TaxCode(EmergencyTaxCode) throws if it is null.
        /// </summary>
        [JsonPropertyName("emergencyTaxCode")]
        public string EmergencyTaxCode { get; set; }

        [JsonPropertyName("scottishBrVariance")]
        public double? ScottishBrVariance { get; set; }

        [JsonPropertyName("sequenceId")]
        public int? SequenceId { get; set; }
    }
}
