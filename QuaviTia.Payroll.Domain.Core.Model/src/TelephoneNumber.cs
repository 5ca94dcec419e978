/*
 * Stores a named telephone value that is checked against a character whitelist.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class TelephoneNumber : IEntity
    {
        [JsonPropertyName("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// The pattern allows 0 to 30 characters from the listed set, so 07700 900123 passes while
        /// a 31-character value fails; Name has no check.
        /// </summary>
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$=*~#<>\'\s-]{0,30}$", ErrorMessage = "The field Telephone contains invalid characters.")]
        [JsonPropertyName("value")]
        public virtual string Value { get; set; }

        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }
    }
}
