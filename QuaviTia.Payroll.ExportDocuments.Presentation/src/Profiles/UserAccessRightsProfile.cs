/*
 * Maps UserAccessRights to UserAccessRightsDTO and back, taking UserId from Id and copying
 * UserName and AccessRights from same-named members. ReverseMap inverts these simple paths, so
 * UserId flows back into Id.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Profiles
{
    public class UserAccessRightsProfile : Profile
    {
        public UserAccessRightsProfile() 
        {
            CreateMap<UserAccessRights, UserAccessRightsDTO>()
                .ForMember(dto => dto.UserId, 
                    opt => opt.MapFrom(x => x.Id))
                .ForMember(dto => dto.UserName, 
                    opt => opt.MapFrom(x => x.UserName))
                .ForMember(dto => dto.AccessRights, 
                    opt => opt.MapFrom(x => x.AccessRights))
                .ReverseMap();
        }
    }
}
