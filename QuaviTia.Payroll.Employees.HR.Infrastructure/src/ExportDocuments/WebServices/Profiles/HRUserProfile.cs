/*
 * AutoMapper profile that converts the org web service's user and role records into the domain
 * HRUser and HRUserRole types, with ReverseMap also registering each conversion in the other
 * direction.
 */
using AutoMapper;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Org;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.ExportDocuments.WebServices.Profiles
{
    public class HRUserProfile : Profile
    {
        public HRUserProfile()
        {
            // Status and Roles are ignored, so mapping a user leaves them at whatever the
            // destination already holds.
            CreateMap<Anonymous18, HRUser>()
            .ForMember(target => target.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(target => target.EmailAddress, opt => opt.MapFrom(src => src.Email))
            .ForMember(target => target.Status, opt => opt.Ignore())
            .ForMember(target => target.Roles, opt => opt.Ignore()).ReverseMap();

            // Flattens the nested Business, ProductInstance and Role objects into flat ids and the
            // role name.
            CreateMap<Anonymous24, HRUserRole>()
            .ForMember(target => target.BusinessId, opt => opt.MapFrom(src => src.Business.Id))
            .ForMember(target => target.ProductInstanceId, opt => opt.MapFrom(src => src.ProductInstance.Id))
            .ForMember(target => target.RoleId, opt => opt.MapFrom(src => src.Role.Id))
            .ForMember(target => target.RoleName, opt => opt.MapFrom(src => src.Role.Name)).ReverseMap();

            // Unlike the map above, RoleName has no explicit rule here.
            CreateMap<RolesRemoved, HRUserRole>()
            .ForMember(target => target.BusinessId, opt => opt.MapFrom(src => src.BusinessId))
            .ForMember(target => target.ProductInstanceId, opt => opt.MapFrom(src => src.ProductInstanceId))
            .ForMember(target => target.RoleId, opt => opt.MapFrom(src => src.RoleId)).ReverseMap();
        }
    }
}
