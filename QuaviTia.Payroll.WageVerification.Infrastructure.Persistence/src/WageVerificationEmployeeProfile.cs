/*
 * Builds one EmployeeConsent from an employee details row and its document-hosting row: Uuid comes
 * from the details row, and IncludeMembers pulls the remaining values through the second map.
 */
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class WageVerificationEmployeeProfile: Profile
    {
        public WageVerificationEmployeeProfile()
        {
            //Employee Details
            CreateMap<SgtblEmployeeDetails, EmployeeConsent>()
                .ForMember(o => o.Uuid, s=> s.MapFrom(x=>x.Uuid))
                .IncludeMembers(s=>s.SgtblEmployeeDocumentHosting)
                .ReverseMap();
            
            // IncludeMembers relies on this map; OptedIn is taken from WageVerificationStatus.
            CreateMap<SgtblEmployeeDocumentHosting, EmployeeConsent>()
                .ForMember(o=>o.Reference, s=>s.MapFrom(x=>x.Reference))
                .ForMember(o=>o.OptedIn, s=>s.MapFrom(x =>x.WageVerificationStatus))
                .ReverseMap();
        }
    }
}
