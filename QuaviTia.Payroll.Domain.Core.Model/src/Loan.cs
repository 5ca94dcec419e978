/*
 * Loan entry with a Guid identity, a validated description and an optional double total.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Loan : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Uses the 1-to-90 description pattern shared with Deduction and Payment. Null or empty
        /// pass, and failures report the default message.
        /// </summary>
        [JsonPropertyName("description")]
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$=*~#<>\'\s-]{1,90}$")]
        public virtual string Description { get; set; }

        [JsonPropertyName("total")]
        public virtual double? Total { get; set; }
    }
}
