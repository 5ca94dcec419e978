/*
 * Declares the AutoMapper map that turns application-layer CombinedEmployeeAbsence aggregates into
 * the DTOs returned by the import controller's Get.
 */
using QuaviTia.Payroll.Absence.Application.Aggregates;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using AutoMapper;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class CombinedEmployeeAbsenceProfile : Profile
    {
        public CombinedEmployeeAbsenceProfile()
        {
            CreateMap<CombinedEmployeeAbsence, CombinedEmployeeAbsenceDto>();
        }
    }
}
