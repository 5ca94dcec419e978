/*
 * Pairs a cached absence with a payroll person and a FluentValidation result, and maps both ways
 * to CombinedEmployeeAbsence.
 */
using AutoMapper;
using QuaviTia.Payroll.Absence.Application.Aggregates;
using QuaviTia.Payroll.Shared.Presentation;
using FluentValidation.Results;

namespace QuaviTia.Payroll.Absence.Presentation.Dto
{
	[AutoMap(typeof(CombinedEmployeeAbsence), ReverseMap = true)]
	public class CombinedEmployeeAbsenceDto
	{
		public CacheEmployeeAbsenceDto CacheEmployeeAbsence { get; set; }
		public PersonDto PayrollEmployee { get; set; }
		/// <summary>
		/// The FluentValidation type is exposed directly rather than through a DTO.
		/// </summary>
		public ValidationResult ValidationResults { get; set; }
	}
}
