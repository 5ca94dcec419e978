/*
 * Maps the persistence record SgtblEeRepSeln to EmployeeReportSelection and back, taking the
 * employee and user references from Reference and UserId.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Profiles
{
    public class EmployeeReportSelectionProfile : Profile
    {
        public EmployeeReportSelectionProfile()
        {
            // ReverseMap also inverts both renames for the other direction.
            CreateMap<QuaviTia.Payroll.Persistence.Models.SgtblEeRepSeln, EmployeeReportSelection>()
                .ForMember(x => x.EmployeeReference, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(x => x.UserReference, opt => opt.MapFrom(sg => sg.UserId))
                .ReverseMap();
        }
    }
}
