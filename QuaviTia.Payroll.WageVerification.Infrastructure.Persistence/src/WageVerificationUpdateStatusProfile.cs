/*
 * Maps update status rows to the domain EmployeeUpdateStatus, naming Reference, PeriodStart,
 * PeriodEnd and SystemDate explicitly. ProjectTo in the update status repository uses this map to
 * build its SQL select.
 */
using AutoMapper;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Persistence
{
    public class WageVerificationUpdateStatusProfile : Profile
    {
        public WageVerificationUpdateStatusProfile()
        {
            CreateMap<SgtblUpdateStatus, EmployeeUpdateStatus>()
               .ForMember(o => o.Reference, opt => opt.MapFrom(x => x.Reference))
               .ForMember(o => o.PeriodStart, opt => opt.MapFrom(x => x.PeriodStart))
               .ForMember(o => o.PeriodEnd, opt => opt.MapFrom(x => x.PeriodEnd))
               .ForMember(o => o.SystemDate, opt => opt.MapFrom(x => x.SystemDate));
        }
    }
}
