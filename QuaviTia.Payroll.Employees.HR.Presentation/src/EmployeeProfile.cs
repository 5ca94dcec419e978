/*
 * Sets up AutoMapper conversions from the starter/leaver status DTO to its domain type, and from
 * the person DTO to the employee update type.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class EmployeeProfile : Profile
    {
        public EmployeeProfile()
        {
            CreateMap<StarterLeaverStatusDto, StarterLeaverStatus>();
            CreateMap<PersonDto, EmployeeUpdate>();
        }
    }
}
