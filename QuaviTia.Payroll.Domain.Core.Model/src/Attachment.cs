/*
 * Entry with a Guid identity, a validated description and an optional double total.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Attachment : IEntity
    {
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Requires 1 to 90 characters from letters, accented Latin letters, digits, whitespace and
        /// listed punctuation, yet null or empty still pass because RegularExpressionAttribute
        /// skips them. No ErrorMessage is set, so the attribute's default message is reported.
        /// </summary>
        [JsonPropertyName("description")]
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$=*~#<>\'\s-]{1,90}$")]
        public virtual string Description { get; set; }

        [JsonPropertyName("total")]
        public virtual double? Total { get; set; }
    }
}
