/*
 * Pairs a Person with a validated note.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class RejectPerson : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("person")]
        public virtual Person Person { get; set; }

        /// <summary>
        /// The note may hold up to 500 characters from the listed set and must not begin with
        /// whitespace. For example, "Wrong NI number." passes, while a note with a leading space or
        /// a hyphen fails.
        /// </summary>
        [RegularExpression(@"^(?!\s)[a-zA-Z0-9_ ',;!""\.£@$% ^&\*\(\)\[\]\n\r]{0,500}$", ErrorMessage = "The note contains invalid characters.")]
        [JsonPropertyName("note")]
        public virtual string Note { get; set; }
    }
}
