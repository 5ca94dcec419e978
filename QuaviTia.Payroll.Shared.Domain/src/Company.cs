/*
 * Holds a company name that validation accepts only as 1 to 90 characters from the pattern's set
 * of letters, accented letters, digits, spaces and punctuation.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class Company
    {
        [RegularExpression(@"^[a-zA-Z0-9_ .ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$= *~#<>']{1,90}$", ErrorMessage = "The field Company Name is invalid.")]
        [JsonPropertyName("name")]
        public virtual string Name { get; set; }
    }
}
