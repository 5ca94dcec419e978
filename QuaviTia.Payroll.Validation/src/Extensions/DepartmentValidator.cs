using QuaviTia.Payroll.Domain.Core.Model;
using FluentValidation;

namespace QuaviTia.Payroll.Validation.Extensions
{
    /// <summary>
    /// Defines a validator for a Department.
    /// </summary>
    public class DepartmentValidator : AbstractValidator<Department>
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="DepartmentValidator"/> class.
        /// </summary>
        public DepartmentValidator()
        {
            // An empty name fails this pattern because of the "+". Allowed characters match the
            // cost centre name rule, and there is a separate 30-character limit.
            RuleFor(d => d.DepartmentName)
                .Matches(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$= *~#<>\'-]+$")
                .WithMessage("The field 'Department Name' is invalid.")
                .MaximumLength(30)
                .WithMessage("The field 'Department Name' is too long.");

            // The reference must be 1 to 3 ASCII letters or digits, with no spaces or punctuation.
            RuleFor(d => d.DepartmentReference)
                .Matches(@"^[a-zA-Z0-9]{1,3}$")
                .WithMessage("The field 'Department Reference' is invalid.");
        }
    }
}
