/*
 * Tells AutoMapper how to build the domain CompanyRegistration from a company address row and from
 * a company details row; the address map names each field, while the details map matches members
 * by name except the identifier.
 */
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class CompanyRegistrationProfile: Profile
    {
        public CompanyRegistrationProfile()
        {
            // Only the listed members come from the address row; ForAllOtherMembers ignores the
            // rest, such as Id, so they keep their defaults.
            CreateMap<SgtblCompanyAddress, CompanyRegistration>()
                .ForMember(o=>o.Name,s=>s.MapFrom(e=>e.Name))
                .ForMember(o=>o.AddressLine1, s=>s.MapFrom(e=>e.Addr1))
                .ForMember(o=>o.AddressLine2, s=>s.MapFrom(e=>e.Addr2))
                .ForMember(o=>o.AddressLine3, s=>s.MapFrom(e=>e.Addr3))
                .ForMember(o=>o.AddressLine4, s=>s.MapFrom(e=>e.Addr4))
                .ForMember(o=>o.AddressLine5, s=>s.MapFrom(e=>e.Addr5))
                .ForMember(o=>o.Postcode, s=>s.MapFrom(e=>e.Postcode))
                .ForMember(o=>o.Telephone, s=>s.MapFrom(e=>e.Tel))
                .ForMember(o=>o.Email, s=>s.MapFrom(e=>e.Email))
                .ForMember(o=>o.Paye, s=>s.MapFrom(e=>e.TaxDistrict+"/" +e.TaxRef))
                .ForMember(o=>o.Ref, s=>s.MapFrom(e=>e.Id))
                .ForAllOtherMembers(opt=>opt.Ignore());
            //Compnay Details    
            CreateMap<SgtblCompanyDetails, CompanyRegistration>()
                .ForMember(o=>o.Id, s=>s.MapFrom(x=>new System.Guid(x.Uuid)))
                .ReverseMap();
        }
    }
}
