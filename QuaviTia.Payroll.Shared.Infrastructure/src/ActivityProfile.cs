/*
 * Configures AutoMapper conversion between the SgtblActivity row and the Activity domain object,
 * turning the row's integer Activity column into the LockType enum named Lock.
 */
using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Persistence.Models;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Shared.Infrastructure.Persistence
{
    public class ActivityProfile: Profile
    {
        public ActivityProfile()
        {
              CreateMap<SgtblActivity, Activity>()
                .ForMember(o => o.Lock, s => s.MapFrom(x => (LockType)x.Activity))
                .ForMember(o => o.MachineName, s => s.MapFrom(x => x.MachineName))
                .ForMember(o => o.OsUserName, s => s.MapFrom(x => x.OsUserName))
                .ForMember(o => o.Reference, s => s.MapFrom(x => x.Reference))
                .ForMember(o => o.UserName, s => s.MapFrom(x => x.UserName))
                .ReverseMap();
        }
    }
}
