using QuaviTia.Payroll.Domain.Core.Model;
using FluentValidation;

namespace QuaviTia.Payroll.Validation.Extensions
{
    /// <summary>
    /// Defines a validator for a CostCentre.
    /// </summary>
    public class CostCentreValidator : AbstractValidator<CostCentre>
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="CostCentreValidator"/> class.
        /// </summary>
        public CostCentreValidator()
        {
            // The pattern needs at least one character, so an empty name fails as invalid. Length
            // over 30 is reported separately.
            RuleFor(c => c.CostCentreName)
                .Matches(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$= *~#<>\'-]+$")
                .WithMessage("The field 'Cost Centre Name' is invalid.")
                .MaximumLength(30)
                .WithMessage("The field 'Cost Centre Name' is too long.");

            // The reference must be 1 to 3 ASCII letters or digits, for example "A12". Spaces and
            // accented letters are rejected.
            RuleFor(c => c.CostCentreReference)
                .Matches(@"^[a-zA-Z0-9]{1,3}$")
                .WithMessage("The field 'Cost Centre Reference' is invalid.");
        }
    }
}
