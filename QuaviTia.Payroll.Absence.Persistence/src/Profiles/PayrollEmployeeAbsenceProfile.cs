/*
 * Registers AutoMapper mappings between the domain absence model, a cache model and the
 * persistence notification entity. The notification map converts between string and Guid ids, and
 * it takes employee names and the employment id from nested navigation objects.
 */
using AutoMapper;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Absence.Persistence.Profiles
{
    public class PayrollEmployeeAbsenceProfile : Profile
    {
        public PayrollEmployeeAbsenceProfile()
        {
            // These two maps, and the same-type copy maps, match members by name only, with no
            // custom rules.
            CreateMap<PayrollEmployeeAbsence, PayrollEmployeeAbsence>();
            CreateMap<CacheEmployeeAbsence, PayrollEmployeeAbsence>();
            // Ignoring ReferenceNavigation leaves the target's navigation object as it is when one
            // notification is copied onto another.
            CreateMap<SgtblEmployeeAbsenceNotification, SgtblEmployeeAbsenceNotification>().ForMember(x => x.ReferenceNavigation, opt => opt.Ignore());

            // Id must be a Guid string in braces ("B" format), otherwise ParseExact throws.
            // EmploymentId falls back to Guid.Empty if either navigation level is null. A null
            // ImportDate becomes DateTime.MinValue, and any time of day is dropped. The reverse
            // map writes Id back as a lowercase braced string.
            CreateMap<SgtblEmployeeAbsenceNotification, PayrollEmployeeAbsence>()
                .ForMember(x => x.Id, x => { x.MapFrom(e=>System.Guid.ParseExact(e.Id.ToLowerInvariant(), "B"));})
                .ForMember(x => x.Reference, x => { x.MapFrom(e=>e.Reference);})
                .ForMember(x => x.Forename, x =>{ x.MapFrom(e=>e.ReferenceNavigation!=null ? e.ReferenceNavigation.Forename:null);})
                .ForMember(x => x.Surname, x => { x.MapFrom(e=>e.ReferenceNavigation!=null ? e.ReferenceNavigation.Surname:null);})
                .ForMember(x => x.EmploymentId, x => { x.MapFrom(e=>e.ReferenceNavigation!=null && e.ReferenceNavigation.ReferenceNavigation!=null ? System.Guid.ParseExact(e.ReferenceNavigation.ReferenceNavigation.Uuid.ToLower(), "B") : System.Guid.Empty);})
                .ForMember(x => x.ExternalHrAbsenceId, x => { x.MapFrom(e=>e.HRAbsenceId);})
                .ForMember(x => x.Created, x =>{ x.MapFrom(e=>e.CreatedOn);})
                .ForMember(x => x.Imported, x => { x.MapFrom(e=>e.ImportDate.GetValueOrDefault().Date);})
                .ReverseMap()
                .ForMember(x => x.Id, x => { x.MapFrom(e=>e.Id.ToString("B").ToLowerInvariant());})
                .ForMember(x => x.HRAbsenceId, x => { x.MapFrom(e=>e.ExternalHrAbsenceId);})
                .ForMember(x => x.RequestType, c => c.MapFrom(x => x.RequestType))
                .ForMember(x => x.ReferenceNavigation, opt => opt.Ignore());
        }

    }
}
