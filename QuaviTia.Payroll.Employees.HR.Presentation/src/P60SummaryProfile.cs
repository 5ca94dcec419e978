/*
 * Maps P60SummaryDetails to P60SummaryDTO and back.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class P60SummaryProfile : Profile
    {
        public P60SummaryProfile()
        {
            CreateMap<P60SummaryDetails, P60SummaryDTO>()
                .ForMember(
                    c => c.Uuid,
                    opt =>
                    {
                        // Uuid is the one member whose source name differs, and it comes from Id.
                        opt.MapFrom(sg => sg.Id);
                    })
                .ForMember(
                    c => c.CostCentre,
                    opt =>
                    {
                        // CostCentre, Department and RegisteredForOnlineDocuments are mapped
                        // explicitly from same-named members, which gives the same result as
                        // AutoMapper's name matching.
                        opt.MapFrom(sg => sg.CostCentre);
                    })
                .ForMember(
                    c => c.Department,
                    opt =>
                    {
                        opt.MapFrom(sg => sg.Department);
                    })
                 .ForMember(
                    c => c.RegisteredForOnlineDocuments,
                    opt =>
                    {
                        opt.MapFrom(sg => sg.RegisteredForOnlineDocuments);
                    })
                .ReverseMap();
        }
    }
}
