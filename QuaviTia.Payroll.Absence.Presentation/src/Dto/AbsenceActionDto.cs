/*
 * Holds an absence id and an actioned flag; AutoMapper maps it both ways to AbsenceAction.
 */
using AutoMapper;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.Presentation.Dto
{
	[AutoMap(typeof(AbsenceAction), ReverseMap = true)]
	public class AbsenceActionDto
	{
		public string AbsenceId { get; set; }
		public bool IsActioned { get; set; }
	}
}
