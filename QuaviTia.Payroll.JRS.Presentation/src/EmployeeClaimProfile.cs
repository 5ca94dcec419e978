/*
 * Sets up a two-way AutoMapper map between EmployeeClaimDTO and the domain EmployeeClaim.
 */
using AutoMapper;
using QuaviTia.Payroll.JRS.Domain.Model;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public class EmployeeClaimProfile : Profile
    {
        public EmployeeClaimProfile()
        {
            CreateMap<EmployeeClaimDTO, EmployeeClaim>()
                .ReverseMap();

        }
    }
}
