/*
 * Deduction line with a Guid identity, a validated description and optional hours, rate and total,
 * all doubles; Total is stored as given, not computed from Hours and Rate.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Deduction : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// 1 to 90 characters from the shared description set, though null or empty pass; without
        /// an ErrorMessage the attribute's default text is reported.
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
