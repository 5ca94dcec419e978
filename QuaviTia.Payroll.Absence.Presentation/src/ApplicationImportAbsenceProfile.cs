/*
 * Declares the AutoMapper map that turns cached domain absences into the DTOs returned by the
 * import controller.
 */
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using AutoMapper;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public class ApplicationImportAbsenceProfile : Profile
    { 
        public ApplicationImportAbsenceProfile()
        {
            CreateMap<CacheEmployeeAbsence, CacheEmployeeAbsenceDto>();
        }
    }
}
