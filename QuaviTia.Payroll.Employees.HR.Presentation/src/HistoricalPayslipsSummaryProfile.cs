/*
 * Maps HistoricalPayslipsSummaryDetails to its DTO and back. Only Uuid needs an explicit rule,
 * taken from Id, while the other members map by matching names.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class HistoricalPayslipsSummaryProfile : Profile
    {
        public HistoricalPayslipsSummaryProfile()
        {
            CreateMap<HistoricalPayslipsSummaryDetails, HistoricalPayslipsSummaryDTO>()
                .ForMember(
                    c => c.Uuid,
                    opt =>
                    {
                        opt.MapFrom(sg => sg.Id);
                    })
                .ReverseMap();
        }
    }
}
