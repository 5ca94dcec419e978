/*
 * Apprenticeship period with a Guid identity and optional start and end dates; nothing here
 * requires EndDate to follow StartDate or to be present.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Apprenticeship : IEntity
    {
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        [JsonPropertyName("startDate")]
        public virtual DateTime? StartDate { get; set; }

        [JsonPropertyName("endDate")]
        public virtual DateTime? EndDate { get; set; }
    }
}
