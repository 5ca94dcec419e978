/*
 * Runs person.ValidateLeaver() and turns each failure into a DataAnnotations ValidationResult
 * wrapped in a ValidationResultHolder, so callers get one list type.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Validation.Extensions;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuaviTia.Payroll.Validation
{
	public class LeaverEntityValidator
	{
		public static ICollection<IValidationResultHolder> Validate(Person person)
		{
			var valResults = new List<IValidationResultHolder>();
			var validationResult = person.ValidateLeaver();

			if (!validationResult.Errors.Any())
			{
				return valResults;
			}

			foreach (var entity in validationResult.Errors)
			{
				// The failing property's path is the only member name, which ties each message to
				// its field.
				var members = new List<string> { entity.PropertyName };
				valResults.Add(new ValidationResultHolder(new ValidationResult(entity.ErrorMessage, members)));
			}

			return valResults;
		}
	}
}
