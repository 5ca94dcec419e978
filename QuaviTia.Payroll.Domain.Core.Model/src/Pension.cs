/*
 * Describes a pension by its text and an optional date range, keyed by Id as an IEntity.
 */
using System;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class Pension : IEntity
    {        
        /// <summary>
        /// Id has no JsonPropertyName, so default serializer options write it as Id, not id.
        /// </summary>
        public Guid Id { get; set; }

        [JsonPropertyName("description")]
        public virtual string Description { get; set; }
        
        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }
    }
}
