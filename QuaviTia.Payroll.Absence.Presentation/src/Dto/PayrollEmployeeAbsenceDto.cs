/*
 * Describes an absence on the payroll side, adding name, reference, import time and actioned flag
 * to the fields of the cached form, and AutoMapper maps it both ways to PayrollEmployeeAbsence.
 */
using AutoMapper;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;

namespace QuaviTia.Payroll.Absence.Presentation.Dto
{
	/// <summary>
	/// Data Transfer Object for PayrollEmployeeAbsenceData
	/// </summary>
	[AutoMap(typeof(PayrollEmployeeAbsence), ReverseMap = true)]
	public class PayrollEmployeeAbsenceDto
	{
		public string Forename { get; set; }
		public string Surname { get; set; }

		public Guid Id { get; set; }
		public int Reference { get; set; }
		public Guid EmploymentId { get; set; }

		public int ExternalHrAbsenceId { get; set; }

		public string AbsenceType { get; set; }

		public bool? Paid { get; set; }

		public string RequestType { get; set; }

		public string Units { get; set; }

		/// <summary>
		/// This is a double here but a float in CacheEmployeeAbsenceDto, so copying from here to
		/// there can lose precision.
		/// </summary>
		public double? RequestedAmount { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public DateTime? Updated { get; set; }

		public DateTime? Created { get; set; }

		public DateTime? Imported { get; set; }

		public EmployeeAbsenceStatus? Status { get; set; }

		/// <summary>
		/// Nullable, unlike the plain bool IsActioned on AbsenceActionDto.
		/// </summary>
		public bool? Actioned { get; set; }
	}
}
