/*
 * Maps the failures from person.Validate() into ValidationResultHolder entries, in the same way as
 * the leaver version.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Validation.Extensions;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuaviTia.Payroll.Validation
{
	public class PersonEntityValidator
	{
		public static ICollection<IValidationResultHolder> Validate(Person person)
		{
			var valResults = new List<IValidationResultHolder>();
			var validationResult = person.Validate();

			// With no failures the method returns an empty list, never null. The loop would give
			// the same result if it ran zero times.
			if (!validationResult.Errors.Any())
			{
				return valResults;
			}

			foreach (var entity in validationResult.Errors)
			{
				var members = new List<string> { entity.PropertyName };
				// Each entry names only the failing property's path.
				valResults.Add(new ValidationResultHolder(new ValidationResult(entity.ErrorMessage, members)));
			}

			return valResults;
		}
	}
}
