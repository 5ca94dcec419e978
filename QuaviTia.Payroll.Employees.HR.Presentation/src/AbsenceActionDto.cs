/*
 * Carries one absence identifier and whether it has been actioned; AutoMapper maps it both ways
 * with AbsenceAction.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    [AutoMap(typeof(AbsenceAction), ReverseMap = true)]
    public class AbsenceActionDto
    {
        public string AbsenceId { get; set; }

        public bool IsActioned { get; set; }
    }
}
