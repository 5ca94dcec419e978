/*
 * Maps the API's EmployeeAbsence to CacheEmployeeAbsence, which is applied to each fetched page.
 */
using AutoMapper;
using ESSClient.Model;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.WebServices
{
    public class MappingProfile : Profile
    {
        public MappingProfile()
        {
            CreateMap<EmployeeAbsence, CacheEmployeeAbsence>();
        }
    }
}
