/*
 * Defines an AutoMapper map from the SgtblUserNames persistence row to the domain User, replacing
 * nullable database values with plain ones. Integer flags become true only when they have a value
 * other than zero. A null password becomes an empty string, a null AccessAnnually becomes false,
 * and a null SecurityClearance becomes -1. ReverseMap adds a User-to-SgtblUserNames map, and the
 * ForAllOtherMembers call after it applies to that reverse map, ignoring its members that are not
 * configured otherwise.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class UserProfile : AutoMapper.Profile
    {
        /// <summary>
        /// The maps are registered when the profile is constructed and take effect once the profile
        /// is added to an AutoMapper configuration.
        /// </summary>
        public UserProfile()
        {
            // For example, AccessFort null gives false, 0 gives false and 3 gives true.
            // SecurityClearance null gives -1, while a stored 2 stays 2.
            CreateMap<SgtblUserNames, User>()
                .ForMember(o => o.Reference, s => s.MapFrom(e => e.Reference))
                .ForMember(o => o.Name, s => s.MapFrom(e => e.UserName))
                .ForMember(o => o.Password, s => s.MapFrom(e => e.Password ?? string.Empty))
                .ForMember(o => o.AccessAnnually, s => s.MapFrom(e => e.AccessAnnually ?? false))
                .ForMember(o => o.AccessFort, s => s.MapFrom(e => (e.AccessFort.HasValue && e.AccessFort != 0)))
                .ForMember(o => o.AccessFour, s => s.MapFrom(e => (e.AccessFour.HasValue && e.AccessFour != 0)))
                .ForMember(o => o.AccessLower, s => s.MapFrom(e => (e.AccessLower.HasValue && e.AccessLower != 0)))
                .ForMember(o => o.AccessMonthly, s => s.MapFrom(e => (e.AccessMonthly.HasValue && e.AccessMonthly != 0)))
                .ForMember(o => o.AccessWeekly, s => s.MapFrom(e => (e.AccessWeekly.HasValue && e.AccessWeekly != 0)))
                .ForMember(o => o.BureauManagerCreated, s => s.MapFrom(e => e.BureauManagerCreated))
                .ForMember(o => o.SecurityAnswer, s => s.MapFrom(e => e.SecurityAnswer))
                .ForMember(o => o.SecurityQuestion, s => s.MapFrom(e => e.SecurityQuestion))
                .ForMember(o => o.SecurityClearance, s => s.MapFrom(e => e.SecurityClearance ?? -1))
                .ForMember(o => o.SuppressAutoEnrolMessages, s => s.MapFrom(e => e.SuppressAutoEnrolMessages))
                .ForMember(o => o.SuppressEmployeeMessages, s => s.MapFrom(e => (e.SuppressEmployeeMessages.HasValue && e.SuppressEmployeeMessages != 0)))
                .ForMember(o => o.SuppressOtherMessages, s => s.MapFrom(e => (e.SuppressOtherMessages.HasValue && e.SuppressOtherMessages != 0)))
                .ForMember(o => o.SuppressProcessMessages, s => s.MapFrom(e => (e.SuppressProcessMessages.HasValue && e.SuppressProcessMessages != 0)))
                .ForMember(o => o.Uuid, s => s.MapFrom(e => e.Uuid))
                .ReverseMap().ForAllOtherMembers(opt => opt.Ignore());
        }
    }
}
