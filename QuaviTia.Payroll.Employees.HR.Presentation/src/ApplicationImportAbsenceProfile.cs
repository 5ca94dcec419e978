/*
 * Registers a one-way AutoMapper map from the domain CacheEmployeeAbsence to
 * CacheEmployeeAbsenceDto.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class ApplicationImportAbsenceProfile : Profile
    {
        public ApplicationImportAbsenceProfile()
        {
            CreateMap<CacheEmployeeAbsence, CacheEmployeeAbsenceDto>();
        }
    }
}
