/*
 * Checks a telephone number's Value against one pattern of listed letters, digits, accented
 * letters, punctuation and whitespace, up to 30 characters.
 */
using FluentValidation;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Validation
{
    /// <summary>
    /// Defines a validator for a Telephone Number.
    /// </summary>
    public class TelephoneNumberValidator : AbstractValidator<TelephoneNumber>
    {
        public TelephoneNumberValidator()
        {
            // The {0,30} count also matches zero characters, so an empty value passes.
            RuleFor(telphoneNumber => telphoneNumber.Value)
                .Matches(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$=*~#<>\'\s-]{0,30}$")
                .WithMessage("The field 'Personal Telephone Number' contains invalid characters.");
        }
    }
}
