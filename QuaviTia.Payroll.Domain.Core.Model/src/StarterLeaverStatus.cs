/*
 * Links a status, its type and a reject note to StarterLeaverId.
 */
using System;
using QuaviTia.Payroll.Common;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class StarterLeaverStatus : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// The wire names here, StarterLeaverId with a capital S and stateType for StatusType,
        /// differ from the camelCase pattern and must match incoming JSON exactly.
        /// </summary>
        [JsonPropertyName("StarterLeaverId")]
        public virtual Guid StarterLeaverId { get; set; }

        [JsonPropertyName("stateType")]
        public virtual StatusTypes StatusType { get; set; }

        [JsonPropertyName("status")]
        public virtual States Status { get; set; }

        [JsonPropertyName("rejectNote")]
        public virtual string RejectNote { get; set; }
    }
}
