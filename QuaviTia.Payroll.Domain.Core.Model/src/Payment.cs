/*
 * Payment line with a Guid identity, a validated description and optional hours, rate and total,
 * the same shape as Deduction. Total is stored as given, not computed from Hours and Rate.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Payment : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Shares the 1-to-90 description pattern; null or empty values still pass, and failures
        /// use the default message.
        /// </summary>
        [JsonPropertyName("description")]
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$=*~#<>\'\s-]{1,90}$")]
        public virtual string Description { get; set; }

        [JsonPropertyName("hours")]
        public virtual double? Hours { get; set; }

        [JsonPropertyName("rate")]
        public virtual double? Rate { get; set; }

        [JsonPropertyName("total")]
        public virtual double? Total { get; set; }
    }
}
