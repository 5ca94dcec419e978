/*
 * Maps PayslipSettings to PayslipSettingsDTO and back purely by AutoMapper's naming conventions,
 * with no member rules.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class PayslipSettingsProfile : Profile
    {
        public PayslipSettingsProfile()
        { 
            CreateMap<PayslipSettings, PayslipSettingsDTO>()
                .ReverseMap();
        }
    }
}
