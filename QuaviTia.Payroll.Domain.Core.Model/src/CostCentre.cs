/*
 * Cost centre entity with a Guid identity, an integer Reference that carries no validation, and a
 * short code plus a display name checked by patterns.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class CostCentre : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("reference")]
        public int Reference { get; set; }

        /// <summary>
        /// 1 to 3 ASCII letters or digits, e.g. "A12"; null or empty pass the attribute.
        /// </summary>
        [JsonPropertyName("costCentreReference")]
        [RegularExpression(@"^[a-zA-Z0-9]{1,3}$", ErrorMessage = "The field Cost Centre Reference is invalid.")]
        public virtual string CostCentreReference { get; set; }

        /// <summary>
        /// Up to 30 characters. This pattern allows a literal space but not tabs or other
        /// whitespace, unlike the \s-based description patterns.
        /// </summary>
        [JsonPropertyName("costCentreName")]
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$= *~#<>\'-]{0,30}$", ErrorMessage = "The field Cost Centre Name is invalid.")]
        public virtual string CostCentreName { get; set; }
    }
}
