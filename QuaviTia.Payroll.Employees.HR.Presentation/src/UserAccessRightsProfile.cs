/*
 * Maps UserAccessRights to UserAccessRightsDTO and back.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class UserAccessRightsProfile : Profile
    {
        public UserAccessRightsProfile()
        {
            CreateMap<UserAccessRights, UserAccessRightsDTO>()
                .ForMember(
                    dto => dto.UserId,
                    opt =>
                    {
                        // UserId is filled from Id, the only member whose name differs; UserName
                        // and AccessRights map from same-named members.
                        opt.MapFrom(x => x.Id);
                    })
                .ForMember(
                    dto => dto.UserName,
                    opt =>
                    {
                        opt.MapFrom(x => x.UserName);
                    })
                .ForMember(
                    dto => dto.AccessRights,
                    opt =>
                    {
                        opt.MapFrom(x => x.AccessRights);
                    })
                .ReverseMap();
        }
    }
}
