/*
 * Adds a one-way map from CombinedEmployeeAbsence to its DTO, alongside the two-way map that the
 * DTO's AutoMap attribute declares.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Application;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class CombinedEmployeeAbsenceProfile : Profile
    {
        public CombinedEmployeeAbsenceProfile()
        {
            CreateMap<CombinedEmployeeAbsence, CombinedEmployeeAbsenceDto>();
        }
    }
}
