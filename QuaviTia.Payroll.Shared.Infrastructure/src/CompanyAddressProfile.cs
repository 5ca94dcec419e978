/*
 * Maps SgtblCompanyAddress rows to Company objects and back; Name is set explicitly, other members
 * match by name.
 */
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class CompanyAddressProfile: Profile
    {
        public CompanyAddressProfile()
        {
            CreateMap<SgtblCompanyAddress, Company>()
               .ForMember(o => o.Name, s => s.MapFrom(e => e.Name))
               .ReverseMap();
        }
    }
}
