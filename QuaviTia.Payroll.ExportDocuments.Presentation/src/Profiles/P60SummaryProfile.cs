/*
 * Maps P60SummaryDetails to P60SummaryDTO and back, copying Id into Uuid. CostCentre, Department
 * and RegisteredForOnlineDocuments are named explicitly from same-named source members, and the
 * rest map by convention. ReverseMap inverts these simple paths, so Uuid flows back to Id.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class P60SummaryProfile : Profile
    {
        public P60SummaryProfile()
        {
            CreateMap<P60SummaryDetails, P60SummaryDTO>()
                .ForMember(c => c.Uuid,
                    opt => opt.MapFrom(sg => sg.Id))
                .ForMember(c => c.CostCentre,
                    opt => opt.MapFrom(sg => sg.CostCentre))
                .ForMember(c => c.Department,
                    opt => opt.MapFrom(sg => sg.Department))
                .ForMember(c => c.RegisteredForOnlineDocuments,
                    opt => opt.MapFrom(sg => sg.RegisteredForOnlineDocuments))
                .ReverseMap();
        }
    }
}
