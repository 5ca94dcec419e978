/*
 * Maps PayslipsSummaryDetails to PayslipsSummaryDTO and back, taking Uuid from Id; the other
 * members map by matching names.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class PayslipsSummaryProfile : Profile
    {
        public PayslipsSummaryProfile()
        {
            CreateMap<PayslipsSummaryDetails, PayslipsSummaryDTO>()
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
