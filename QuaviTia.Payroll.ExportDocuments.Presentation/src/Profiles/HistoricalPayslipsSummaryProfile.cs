/*
 * Maps HistoricalPayslipsSummaryDetails to its DTO and back; the only explicit rule copies Id into
 * Uuid, and other members map by AutoMapper's naming conventions.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class HistoricalPayslipsSummaryProfile : Profile
    {
        public HistoricalPayslipsSummaryProfile()
        {
            CreateMap<HistoricalPayslipsSummaryDetails, HistoricalPayslipsSummaryDTO>()
                .ForMember(c => c.Uuid, 
                    opt => opt.MapFrom(sg => sg.Id))
                .ReverseMap();
        }
    }
}
