/*
 * Holds one cached employee absence for transfer, and AutoMapper's attribute maps it both ways to
 * CacheEmployeeAbsence.
 */
using AutoMapper;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Domain.Model;
using System;

namespace QuaviTia.Payroll.Absence.Presentation.Dto
{
	/// <summary>
	/// Data Transfer Object for CacheEmployeeAbsenceData
	/// </summary>
	[AutoMap(typeof(CacheEmployeeAbsence), ReverseMap = true)]

	public class CacheEmployeeAbsenceDto
	{
		public Guid Id { get; set; }

		public Guid CompanyId { get; set; }

		public Guid EmploymentId { get; set; }

		/// <summary>
		/// An integer id, unlike the Guid keys above it.
		/// </summary>
		public int ExternalHrAbsenceId { get; set; }

		public string AbsenceType { get; set; }

		public bool? Paid { get; set; }

		public string RequestType { get; set; }

		public string Units { get; set; }

		/// <summary>
		/// This is single precision here but double in PayrollEmployeeAbsenceDto.
		/// </summary>
		public float? RequestedAmount { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public DateTime? Updated { get; set; }

		public DateTime? Created { get; set; }

		/// <summary>
		/// Nullable, so a record may carry no status.
		/// </summary>
		public EmployeeAbsenceStatus? Status { get; set; }

	}
}
