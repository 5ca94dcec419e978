/*
 * Maps PayslipsSummaryDetails to PayslipsSummaryDTO and back; only Uuid needs a rule, taken from
 * Id, and ReverseMap sends it back to Id.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class PayslipsSummaryProfile : Profile
    {
        public PayslipsSummaryProfile()
        {
            CreateMap<PayslipsSummaryDetails, PayslipsSummaryDTO>()
                .ForMember(c => c.Uuid, 
                    opt => opt.MapFrom(sg => sg.Id))
                .ReverseMap();
        }
    }
}
