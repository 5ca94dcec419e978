/*
 * Postal address entity with five free-text lines, a postcode, a country and a country code. Each
 * is serialized under a camel-case JSON name and checked by data-annotation patterns. The patterns
 * apply only when the data-annotations validator is run; the setters themselves accept any string.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Address : IEntity
    {
        public Address()
        {
        }

        [JsonPropertyName("id")]
        public virtual System.Guid Id { get; set; }

        /// <summary>
        /// Allows 0 to 90 characters drawn from ASCII letters and digits, common accented Latin
        /// letters, whitespace and a fixed set of punctuation; the same pattern guards Line2 to
        /// Line5. Null or empty values pass, as RegularExpressionAttribute skips them.
        /// </summary>
        [JsonPropertyName("line1")]
        [RegularExpression("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]{0,90}$", ErrorMessage = "The field Address Line 1 contains invalid characters.")]
        public virtual string Line1 { get; set; }

        [JsonPropertyName("line2")]
        [RegularExpression("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]{0,90}$", ErrorMessage = "The field Address Line 2 contains invalid characters.")]
        public virtual string Line2 { get; set; }

        [JsonPropertyName("line3")]
        [RegularExpression("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]{0,90}$", ErrorMessage = "The field Address Line 3 contains invalid characters.")]
        public virtual string Line3 { get; set; }

        [JsonPropertyName("line4")]
        [RegularExpression("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]{0,90}$", ErrorMessage = "The field Address Line 4 contains invalid characters.")]
        public virtual string Line4 { get; set; }

        [JsonPropertyName("line5")]
        [RegularExpression("^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%\",@‘\\-:;/\\\\!&+?$=*~#<>\\'\\s-]{0,90}$", ErrorMessage = "The field Address Line 5 contains invalid characters.")]
        public virtual string Line5 { get; set; }

        /// <summary>
        /// Up to 8 characters of letters, digits, apostrophes, hyphens, word characters and
        /// whitespace, so "SW1A 1AA" (8 characters) passes but any 9-character value fails. The
        /// layout of the postcode is not checked.
        /// </summary>
        [JsonPropertyName("postcode")]
        [RegularExpression(@"^[a-zA-Z0-9'\-\w\s]{0,8}$", ErrorMessage = "The field Postcode contains invalid characters.")]
        public virtual string Postcode { get; set; }

        /// <summary>
        /// The pattern has no anchors, but RegularExpressionAttribute requires the match to cover
        /// the whole value. In effect it needs a leading letter and then any characters except line
        /// breaks, so "UK" passes and "1UK" fails; CountryCode uses the same rule.
        /// </summary>
        [JsonPropertyName("country")]
        [RegularExpression("[A-Za-z].*", ErrorMessage = "The field Country contains invalid characters.")]
        public virtual string Country { get; set; }

        [JsonPropertyName("countryCode")]
        [RegularExpression("[A-Za-z].*", ErrorMessage = "The field Country Code contains invalid characters.")]
        public virtual string CountryCode { get; set; }
    }
}
