/*
 * Named email address entity whose Value is mandatory and must look like an email address.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class EmailAddress : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only values. EmailAddressAttribute alone
        /// lets null through, so the pair together makes Value mandatory.
        /// </summary>
        [EmailAddress]
        [Required(ErrorMessage = "The field Email Address must not be empty.")]
        [JsonPropertyName("value")]
        public virtual string Value { get; set; }
   }
}
