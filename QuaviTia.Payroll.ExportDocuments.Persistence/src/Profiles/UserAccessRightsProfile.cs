/*
 * Defines two-way AutoMapper mappings between the persistence user and access-right records and
 * the domain UserAccessRights and AccessRights types. The AccessRights collection on the user is
 * converted through the second map in the same profile.
 */
using AutoMapper;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Profiles
{
    public class UserAccessRightsProfile : Profile
    {
        public UserAccessRightsProfile()
        {
            // Reference on the record becomes Id on the domain object, and ForPath repeats each
            // pairing for the reverse direction.
            CreateMap<SgtblUserNames, UserAccessRights>()
                .ForMember(x => x.Id, opt => opt.MapFrom(sg => sg.Reference))
                .ForMember(x => x.UserName, opt => opt.MapFrom(sg => sg.UserName))
                .ForMember(x => x.AccessRights, opt => opt.MapFrom(sg => sg.SgtblAccessRights))
                .ReverseMap()
                .ForPath(sg => sg.Reference, opt => opt.MapFrom(x => x.Id))
                .ForPath(sg => sg.UserName, opt => opt.MapFrom(x => x.UserName))
                .ForPath(sg => sg.SgtblAccessRights, opt => opt.MapFrom(x => x.AccessRights))
                ;

            CreateMap<SgtblAccessRights, AccessRights>()
                .ForMember(x => x.AccessRightReference, opt => opt.MapFrom(sg => sg.AccessRightReference))
                .ForMember(x => x.UserReference, opt => opt.MapFrom(sg => sg.UserReference))
                .ReverseMap()
                .ForPath(sg => sg.UserReference, opt => opt.MapFrom(x => x.UserReference))
                .ForPath(sg => sg.AccessRightReference, opt => opt.MapFrom(x => x.AccessRightReference))
                .ForPath(sg => sg.UserReferenceNavigation, opt => opt.Ignore())
                ;
        }
    }
}
