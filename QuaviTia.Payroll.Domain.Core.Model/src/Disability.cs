/*
 * Holds a disability registration number against a Guid identity; the number is free text with no
 * format check.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Disability : IEntity
    {
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        [JsonPropertyName("disabilityRegistrationNumber")]
        public string DisabilityRegistrationNumber { get; set; }
    }
}
