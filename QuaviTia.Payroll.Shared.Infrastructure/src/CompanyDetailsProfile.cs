using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class CompanyDetailsProfile : Profile
    {
        public CompanyDetailsProfile()
        {
            // The company name is read from the company address row; the HR set-up status is held
            // in the CakeSetupStatus column. On write-back the name, the address row and the Uuid
            // are left as stored.
            CreateMap<SgtblCompanyDetails, CompanyDetails>()
                .ForMember(o => o.SageHrSetupStatus, s => s.MapFrom(x => x.CakeSetupStatus ?? SageHrSetupStatus.NotStarted))
                .ForMember(o => o.CompanyName, s => s.MapFrom(x => x.SgtblCompanyAddress.Name))
                .ReverseMap()
                .ForPath(x => x.CakeSetupStatus, s => s.MapFrom(o => o.SageHrSetupStatus))
                .ForPath(x => x.SgtblCompanyAddress.Name, s => s.Ignore())
                .ForPath(x => x.Uuid, s => s.Ignore());
        }
    }
}
